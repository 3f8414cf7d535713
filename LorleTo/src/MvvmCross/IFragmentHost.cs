namespace LorleTo.MvvmCross
{
    /// <summary>
    /// A screen that shows view models as fragments; ICustomPresenter.Register maps a view
    /// model type to it.
    /// </summary>
    public interface IFragmentHost
    {
    }
}
