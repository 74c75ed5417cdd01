/*
 * Binds a recycler list of saved adverts grouped under date headers, and tracks which rows the
 * user has selected. Each entry is a MultiItemTemplateFavouriteModel. The nested template selector
 * maps the entry's Type to view type 0 (header) or 1 (advert row), and OnCreateViewHolder inflates
 * the matching layout into a header or row holder. OnBindViewHolder fills the holder from the
 * entry's Item and reads the set of selected positions to show or hide the delete button.
 * toggleSelection and clearSelections change that set and ask the list to rebind.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;
using VALLAREN.UI.Droid.Views;
using MvvmCross.Binding.Droid.BindingContext;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Support.V7.Widget;
using VALLAREN.UI.Droid.Controls;
using Android.Support.Design.Widget;
using FFImageLoading.Views;
using FFImageLoading;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;

namespace VALLAREN.UI.Droid.Adapter
{
   [Register("jr.ui.droid.adapter.FavouriteAdvertAdapter")]
   public  class FavouriteAdvertAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// These numbers must match what the nested selector's SelectItemViewType returns: 0 for
        /// headers and 1 for advert rows.
        /// </summary>
        private static int VIEW_HEADER
            = 0;
        private static int VIEW_ITEM = 1;
        /// <summary>
        /// The constructor casts the given Context to HomeView, so passing any other Context type
        /// throws InvalidCastException.
        /// </summary>
        HomeView Context;
        /// <summary>
        /// Keyed by adapter position, and only selected positions are stored, because deselection
        /// deletes the key; Size() is therefore the selected count.
        /// </summary>
        private SparseBooleanArray selectedItems;
        public FavouriteAdvertAdapter(Context context, IMvxAndroidBindingContext bindingContext)
            :base(bindingContext)
        {
            Context = (HomeView)context;
            selectedItems = new SparseBooleanArray();
        }
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM)
            {
                return new FavouriteViewHolder(LayoutInflater.From(Context).
                                                              Inflate(Resource.Layout.RecyclerViewFavouriteLabels, parent, false), this.BindingContext);
            }
            else if (viewType == VIEW_HEADER)
            {
                return new FavouriteHeaderViewHolder(LayoutInflater.From(Context).
                                                              Inflate(Resource.Layout.RecyclerViewFavouriteHeader, parent, false), this.BindingContext);
            }
            return null;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
           // Header and row entries both carry an Item; a header uses only its SaveDate.
           var item = (GetItem(position) as MultiItemTemplateFavouriteModel).Item;
            if (holder is FavouriteViewHolder)
            {
                FavouriteViewHolder vh = holder as FavouriteViewHolder;
                if (item != null)
                {
                    bool showNewMarker = item.IsSponsored;
                    vh._item = item;
                  
                    vh._title.Text = item.Title;
                    vh._location.Text = item.Location;
                    vh._showNewMarker = showNewMarker;

                    // With no company, the website icon and the Website text are shown instead;
                    // for example, an empty Company gives icon_website and the Website string.
                    if (string.IsNullOrEmpty(item.Company))
                    {
                       vh._companyOrWebSite.SetImageResource(Resource.Drawable.icon_website);
                       vh._company.Text = item.Website;
                    }
                    else
                    {
                        vh._companyOrWebSite.SetImageResource(Resource.Drawable.icon_company);
                        vh._company.Text = item.Company;
                    }
                    // Both badge views are set either way, so a recycled holder never keeps an
                    // earlier row's expired badge.
                    if (item.IsExpired)
                    {
                        vh._badgeImage.Visibility = ViewStates.Visible;
                        vh._badge.Visibility = ViewStates.Visible;
                        vh._badge.Text = item.ExpiredText;
                    }
                    else
                    {
                        vh._badgeImage.Visibility = ViewStates.Gone;
                        vh._badge.Visibility = ViewStates.Gone;
                    }
                   

                    // Selection is looked up by position on every bind, so recycled holders always
                    // reflect the current set. The row's activated state and the delete button
                    // follow it.
                    bool isSelected = selectedItems.Get(position, false);
                    vh.ItemView.Activated = isSelected;
                    if (isSelected)
                    {
                        vh._deleteButton.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        vh._deleteButton.Visibility = ViewStates.Gone;
                    }

                    // Stores the bound position on the holder for later lookups.
                    vh._position = position;
                  
                }
            }
            else if (holder is FavouriteHeaderViewHolder)
            {
                FavouriteHeaderViewHolder vh = holder as FavouriteHeaderViewHolder;
                if (item != null)
                {
                    // Day, full month name and four-digit year, formatted with the current
                    // culture.
                    vh.HeaderText.Text = item.SaveDate.ToString("dd MMMM yyyy");
                }
            }
        }
        /// <summary>
        /// Returns null for a negative position, and also for any entry that is not a
        /// MultiItemTemplateFavouriteModel because of the as cast.
        /// </summary>
        public MultiItemTemplateFavouriteModel GetSelectedSearches(int position)
        {
            if (position >= 0)
                return GetItem(position) as MultiItemTemplateFavouriteModel;
            return null;
        }
        /// <summary>
        /// Flips the position in the selected set, mirrors the result onto the model's IsSelected,
        /// then rebinds only that row so its delete button appears or disappears. pos must point at
        /// a real entry, since the returned model is dereferenced.
        /// </summary>
        public void toggleSelection(int pos)
        {

            if (selectedItems.Get(pos, false))
            {
                selectedItems.Delete(pos);
                GetSelectedSearches(pos).IsSelected = false;
            }
            else
            {
                selectedItems.Put(pos, true);
                GetSelectedSearches(pos).IsSelected = true;

            }
            NotifyItemChanged(pos);
        }
        /// <summary>
        /// Empties the position set and rebinds every row, so all delete buttons and activated
        /// states turn off.
        /// </summary>
        public void clearSelections()
        {
            selectedItems.Clear();
            NotifyDataSetChanged();
        }

        public int getSelectedItemCount()
        {
            return selectedItems.Size();
        }

        /// <summary>
        /// SparseBooleanArray keeps its keys sorted, so positions come back in ascending order;
        /// every key is a selected one, since deselection removes it.
        /// </summary>
        public List<int> getSelectedItems()
        {
            List<int> items =
                    new List<int>(selectedItems.Size());
            for (int i = 0; i < selectedItems.Size(); i++)
            {
                items.Add(selectedItems.KeyAt(i));
            }
            return items;
        }

        /// <summary>
        /// Child views are found by id once, in the constructor, and reused on every bind.
        /// </summary>
        class FavouriteViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView _title { get; set; }
            public CustomTextView _location { get; set; }
            public CustomTextView _company { get; set; }
            public CustomTextView _badge { get; set; }

            public ImageView _deleteButton { get; set; }
            public ImageView _badgeImage { get; set; }
           public ImageView _companyOrWebSite { get; set; }
           public AdvertObjectView _item { get; set; }
            public bool _showNewMarker;
            public int _position { get; set; }
            public FavouriteViewHolder(View view, IMvxAndroidBindingContext context)
                : base(view, context)
            {
                _company = view.FindViewById<CustomTextView>(Resource.Id.RecyclerKeywordSearchObjectCompanyHolder);
                _badge = view.FindViewById<CustomTextView>(Resource.Id.RecyclerAdvertObjectExpiredMarker);
                _title = view.FindViewById<CustomTextView>(Resource.Id.NotificationItemSearchName);
                _location = view.FindViewById<CustomTextView>(Resource.Id.RecyclerKeywordSearchObjectLocationHolder);
                _deleteButton = view.FindViewById<ImageView>(Resource.Id.RecyclerKeywordSearchObjectDeleteImage);
                _badgeImage = view.FindViewById<ImageView>(Resource.Id.RecyclerAdvertObjectExpiredMarkerImage);
                _companyOrWebSite = view.FindViewById<ImageView>(Resource.Id.RecyclerAdvertObjectCompanyImage);
            }
        }

        public class FavouriteHeaderViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView HeaderText { get; set; }
            public FavouriteHeaderViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                HeaderText = (CustomTextView)itemView.FindViewById(Resource.Id.RecyclerViewBalanceHeaderText);
            }
        }

        /// <summary>
        /// Tells MvvmCross which view type and layout each entry uses; its numbers must agree with
        /// VIEW_HEADER and VIEW_ITEM in the adapter.
        /// </summary>
        public class MultiFavouriteItemTemplateModelTemplateSelector : MvxTemplateSelector<MultiItemTemplateFavouriteModel>
        {

            public override int GetItemLayoutId(int fromViewType)
            {
                switch (fromViewType)
                {
                    case 0:
                        return Resource.Layout.RecyclerViewFavouriteHeader;
                    case 1:
                        return Resource.Layout.RecyclerViewFavouriteLabels;
                    default:
                        throw new ArgumentOutOfRangeException(string.Format("Invalid layout value {0} is invalid.", new object[0]));
                }
            }

            protected override int SelectItemViewType(MultiItemTemplateFavouriteModel forItemObject)
            {
                // Starts at 0, so a Type that is neither HeaderView nor ItemView is treated as a
                // header.
                int viewType = 0;
                if (forItemObject.Type == MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.HeaderView)
                {
                    viewType = 0;
                }
                else if (forItemObject.Type == MultiItemTemplateFavouriteModel.MultiItemTemplateFavourite.ItemView)
                {
                    viewType = 1;
                }
                return viewType;
            }
        }
    }
}
