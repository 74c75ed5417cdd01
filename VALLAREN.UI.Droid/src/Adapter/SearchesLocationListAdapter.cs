/*
 * Lists location suggestions from AutoCompleteLocationsObjectView items, one text per row, and
 * raises ItemClickListener with the tapped location. OnCreateViewHolder wraps the
 * MvvmCross-inflated view in a SearchLocationViewHolder wired to OnClick. OnBindViewHolder writes
 * the Location text and stores the item. The holder's click handler then passes that stored item
 * back to OnClick, which forwards it to subscribers.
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

namespace VALLAREN.UI.Droid.Adapter
{
    public class SearchesLocationListAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// When true, each holder the adapter creates indents its text by 43 dp on the left.
        /// </summary>
        private bool IsPaddingLeft;
        public SearchesLocationListAdapter(IMvxAndroidBindingContext bindingContext, bool isPaddingLeft) : base(bindingContext)
        {
            IsPaddingLeft = isPaddingLeft;
        }
        class SearchLocationViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView _location { get; set; }
            public AutoCompleteLocationsObjectView _item { get; set; }

            public SearchLocationViewHolder(View itemView, IMvxAndroidBindingContext context, Action<AutoCompleteLocationsObjectView> listener, bool isPaddingLeft) : base(itemView, context)
            {
                _location = itemView.FindViewById<CustomTextView>(Resource.Id.tv_location);

                if (isPaddingLeft)
                    _location.SetPadding((int)UiUtils.ConvertDpToPx(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity, 43), 0, 0, 0);

                // Reads _item when clicked, so the location last bound to this holder is the one
                // reported.
                itemView.Click += (sender, e) => listener(_item);
            }
        }

        public event EventHandler<AutoCompleteLocationsObjectView> ItemClickListener;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = (AutoCompleteLocationsObjectView)GetItem(position);
            var viewHolder = holder as SearchLocationViewHolder;

            // Skipped when the item is null or the holder is of another type, so the row keeps its
            // previous content.
            if (item != null && viewHolder != null)
            {
                viewHolder._item = item;

                viewHolder._location.Text = item.Location;
            }

        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {

            var vh = new SearchLocationViewHolder(((MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType)).ItemView, BindingContext,
                                          OnClick, IsPaddingLeft);

            return vh;
        }

        /// <summary>
        /// The event fires only if it has subscribers, with the adapter as the sender.
        /// </summary>
        private void OnClick(AutoCompleteLocationsObjectView location)
        {
            if (ItemClickListener != null)
                ItemClickListener(this, location);
        }
    }
}
