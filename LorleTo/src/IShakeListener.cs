/*
 * Callback contract with one method, invoked on a shake.
 */
namespace LorleTo
{
    public interface IShakeListener
    {
        void OnShake();
    }
}
