/*
 * Pager adapter that records which fragment currently lives at each position. InstantiateItem
 * stores the fragment returned by the base under its position. DestroyItem removes that entry
 * before the base tears the fragment down. As a result, GetRegisteredFragment returns only
 * fragments that are instantiated at the moment, and null for any other position.
 */
using System;
using Android.Content;
using System.Collections.Generic;
using Android.Support.V4.App;
using MvvmCross.Droid.Support.V4;
using Android.Util;
using Android.Runtime;
using Android.Views;

namespace VALLAREN.UI.Droid
{
    public class CustomMvxCachingFragmentStatePagerAdapter : MvxCachingFragmentStatePagerAdapter
    {
        SparseArray<MvxFragment> registeredFragments = new SparseArray<MvxFragment>();

        public CustomMvxCachingFragmentStatePagerAdapter(Context context, FragmentManager fragmentManager, IEnumerable<FragmentInfo> fragments)
            : base(context, fragmentManager, fragments)
        {
            
        }

        public override Java.Lang.Object InstantiateItem(ViewGroup container, int position)
        {
            // The cast requires every page to be an MvxFragment; any other page type throws
            // InvalidCastException here.
            var fragment = (MvxFragment)base.InstantiateItem(container, position);
            registeredFragments.Put(position, fragment);
            return fragment;
        }

        public override void DestroyItem(ViewGroup container, int position, Java.Lang.Object objectValue)
        {
            // Removing the entry first ensures a destroyed page is never handed out by
            // GetRegisteredFragment.
            registeredFragments.Remove(position);
            base.DestroyItem(container, position, objectValue);
        }

        public MvxFragment GetRegisteredFragment(int position)
        {
            // SparseArray.Get returns null for a position with no live fragment, for example one
            // scrolled out of the cache.
            return registeredFragments.Get(position);
        }
    }
}
