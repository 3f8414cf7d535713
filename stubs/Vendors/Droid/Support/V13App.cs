// Stand-in for the Android Support Library v13 (Android.Support.V13.App.FragmentStatePagerAdapter): plain stand-in, a working pager adapter over stubs/Android fragments.
using System;
using System.Collections.Generic;
using Android.App;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Views;

namespace Android.Support.V13.App
{
    /// <summary>
    /// Pages that are fragments (android.app.Fragment). A page the pager asks for is made by GetItem
    /// and added to the pager (its container id) in one transaction per update, run at FinishUpdate;
    /// a page the pager lets go is removed. The primary page gets its menu and user-visible hint on.
    /// </summary>
    public abstract class FragmentStatePagerAdapter : PagerAdapter
    {
        readonly FragmentManager _fragmentManager;
        readonly List<Fragment> _fragments = new List<Fragment>();
        FragmentTransaction _curTransaction;
        Fragment _currentPrimaryItem;

        protected FragmentStatePagerAdapter(FragmentManager fm)
        {
            _fragmentManager = fm;
        }

        protected FragmentStatePagerAdapter(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
        }

        public abstract Fragment GetItem(int position);

        public override void StartUpdate(ViewGroup container)
        {
            if (container.Id == Android.Views.View.NoId || container.Id == 0)
            {
                throw new Java.Lang.IllegalStateException("ViewPager with adapter " + this + " requires a view id");
            }
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            if (_fragments.Count > position && _fragments[position] != null)
            {
                return _fragments[position];
            }
            if (_curTransaction == null)
            {
                _curTransaction = _fragmentManager.BeginTransaction();
            }
            var fragment = GetItem(position);
            while (_fragments.Count <= position)
            {
                _fragments.Add(null);
            }
            fragment.SetMenuVisibility(false);
            fragment.UserVisibleHint = false;
            _fragments[position] = fragment;
            _curTransaction.Add(container.Id, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var fragment = (Fragment)@object;
            if (_curTransaction == null)
            {
                _curTransaction = _fragmentManager.BeginTransaction();
            }
            if (position >= 0 && position < _fragments.Count && _fragments[position] == fragment)
            {
                _fragments[position] = null;
            }
            if (_currentPrimaryItem == fragment)
            {
                _currentPrimaryItem = null;
            }
            _curTransaction.Remove(fragment);
        }

        public override void SetPrimaryItem(ViewGroup container, int position, Java.Lang.Object @object)
        {
            var fragment = @object as Fragment;
            if (fragment == _currentPrimaryItem)
            {
                return;
            }
            if (_currentPrimaryItem != null)
            {
                _currentPrimaryItem.SetMenuVisibility(false);
                _currentPrimaryItem.UserVisibleHint = false;
            }
            if (fragment != null)
            {
                fragment.SetMenuVisibility(true);
                fragment.UserVisibleHint = true;
            }
            _currentPrimaryItem = fragment;
        }

        public override void FinishUpdate(ViewGroup container)
        {
            if (_curTransaction != null)
            {
                _curTransaction.CommitAllowingStateLoss();
                _curTransaction = null;
                _fragmentManager.ExecutePendingTransactions();
            }
        }

        public override bool IsViewFromObject(Android.Views.View view, Java.Lang.Object @object)
        {
            var fragment = @object as Fragment;
            return fragment != null && fragment.View == view;
        }
    }
}
