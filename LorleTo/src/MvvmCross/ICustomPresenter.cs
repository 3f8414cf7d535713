/*
 * Contract taking a view model Type and a fragment host.
 */
using System;
using Android.Content;

namespace LorleTo.MvvmCross
{
    public interface ICustomPresenter
    {
        void Register(Type viewModelType, IFragmentHost host);
    }        
}
