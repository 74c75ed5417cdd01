/*
 * Shows saved job searches, each row with a what text and optionally a where text, and raises
 * ItemClickListener when a row is tapped. A flag passed to the constructor decides, for the whole
 * adapter, whether rows get a 43 dp left indent and leave out the where text. OnCreateViewHolder
 * builds a SearchViewHolder from the view MvvmCross inflates, passing OnClick as the listener.
 * OnBindViewHolder copies the item's fields into the holder and stores the item, which the click
 * handler later hands to OnClick.
 */
using System;
using Android.Content;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Support.V7.Widget;
using Android.Graphics;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid.Platform;
using VALLAREN.UI.Droid.Helpers;
using FFImageLoading.Transformations;

namespace VALLAREN.UI.Droid.Adapter
{
    public class SearchesListAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Fixed for the adapter's lifetime and passed to every view holder it creates.
        /// </summary>
        private bool IsPaddingLeft;
        public SearchesListAdapter(IMvxAndroidBindingContext bindingContext, bool isPaddingLeft) : base(bindingContext)
        {
            IsPaddingLeft = isPaddingLeft;
        }
        class SearchViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView _what { get; set; }
            public CustomTextView _where { get; set; }
            public JobSeekerSearchesObjectView _item { get; set; }
            /// <summary>
            /// True when the holder was built with left padding; in that case binding leaves the
            /// where view's text untouched.
            /// </summary>
            public bool isWhereInVisible;

            public SearchViewHolder(View itemView, IMvxAndroidBindingContext context, Action<JobSeekerSearchesObjectView> listener, bool isPaddingLeft) : base(itemView, context)
            {
                _what = itemView.FindViewById<CustomTextView>(Resource.Id.tv_search_what);
                _where = itemView.FindViewById<CustomTextView>(Resource.Id.tv_search_where);

                if (isPaddingLeft)
                {
                    // The 43 dp are converted to pixels using the current top activity, and the
                    // top, right and bottom padding are set to 0.
                    _what.SetPadding((int)UiUtils.ConvertDpToPx(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, 43), 0, 0, 0);
                    _where.SetPadding((int)UiUtils.ConvertDpToPx(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, 43), 0, 0, 0);
                    isWhereInVisible = true;
                }
                else
                {
                    isWhereInVisible = false;
                }

                // The lambda reads _item at click time, so it reports the most recently bound
                // item, not the one present at construction.
                itemView.Click += (sender, e) => listener(_item);
            }
        }

        public event EventHandler<JobSeekerSearchesObjectView> ItemClickListener;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = (JobSeekerSearchesObjectView)GetItem(position);
            var viewHolder = holder as SearchViewHolder;

            // Rows whose item is null, or whose holder is not a SearchViewHolder, are left as they
            // were.
            if (item != null && viewHolder != null)
            {
                viewHolder._item = item;

                viewHolder._what.Text = item.SearchWhat;

                if (!viewHolder.isWhereInVisible)
                    viewHolder._where.Text = item.SearchWhere;
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var vh = new SearchViewHolder(((MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType)).ItemView, BindingContext,
                                          OnClick, IsPaddingLeft);

            return vh;
        }

        /// <summary>
        /// Raises the event only when it has a subscriber, with the adapter as the sender.
        /// </summary>
        private void OnClick(JobSeekerSearchesObjectView search)
        {
            if (ItemClickListener != null)
                ItemClickListener(this, search);
        }
    }
}
