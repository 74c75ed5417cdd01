/*
 * Binds the list of a job seeker's recent searches and keeps a set of selected positions for
 * multiple selection. Each row shows the search terms, with the "where" part styled apart from the
 * "what" part. A badge shows the count of new jobs unless it is zero, and a check image appears
 * when the row's position is selected. toggleSelection, clearSelections and the selection queries
 * all share one SparseBooleanArray. IsNextItemSelected lets a caller ask whether the following row
 * is selected.
 */
using Android.Widget;
using Android.Views;

using Android.Content;
using Android.Runtime;
using Android.Text;
using Android.Util;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using System.Collections.Generic;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Core.ViewModels;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.BindingContext;
using Android.Support.V7.Widget;
using FFImageLoading.Transformations;
using FFImageLoading.Views;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using Android.Text.Style;
using Android.Graphics;

namespace VALLAREN.UI.Droid.Adapter
{
    [Register("jr.ui.droid.adapter.RecentSearchesListAdapter")]
    public class RecentSearchesListAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Only selected positions are stored, because deselection deletes the key, so Size()
        /// equals the selected count.
        /// </summary>
        private SparseBooleanArray selectedItems;

        public RecentSearchesListAdapter(IMvxAndroidBindingContext bindingContext)
            : base(bindingContext)
        {
            selectedItems = new SparseBooleanArray();
        }

        class RecentViewHolder : MvxRecyclerViewHolder
        {
            public int _position { get; set; }
            public CustomTextView _text { get; set; }
            public ImageButton _deleteButton { get; set; }
            public ImageView _selectedImage  { get; set; }
            public CustomTextView _badge { get; set; }
            public JobSeekerSearchesObjectView _item { get; set; }
            /// <summary>
            /// Child views are found by id once and reused on every bind.
            /// </summary>
            public RecentViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                _text = itemView.FindViewById<CustomTextView>(Resource.Id.NotificationItemSearchName);
                _badge = itemView.FindViewById<CustomTextView>(Resource.Id.RecyclerAdvertObjectExpiredMarker);
                _selectedImage = itemView.FindViewById<ImageView>(Resource.Id.RecyclerKeywordSearchObjectSelectedImage);
            }   
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            // Only the view inflated by the base adapter is kept; it is wrapped in a
            // RecentViewHolder so binding can reach its child views.
            return new RecentViewHolder(base.OnCreateViewHolder(parent, viewType).ItemView, this.BindingContext);
        }
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {

            // A direct cast, so any entry that is not a JobSeekerSearchesObjectView throws
            // InvalidCastException.
            var item = (JobSeekerSearchesObjectView)GetItem(position);
            RecentViewHolder vh = holder as RecentViewHolder;
            if (item != null && vh != null)
            {
                vh._item = item;

                // Both spans start after the joining space. With SearchWhat "Nurse" and
                // SearchWhere "Oslo" the text is "Nurse Oslo", and the spans cover characters 6 to
                // 10, which is just "Oslo".
                if (!string.IsNullOrEmpty(item.SearchWhere))
                {
                    string wholeText = item.SearchWhat + " " + item.SearchWhere;
                    var spannable = new SpannableStringBuilder(wholeText);
                    spannable.SetSpan(new TypefaceSpan("fonts/Roboto-Light.ttf"), item.SearchWhat.Length + 1, wholeText.Length, SpanTypes.ExclusiveExclusive);
                    spannable.SetSpan(new StyleSpan(Android.Graphics.TypefaceStyle.Normal), item.SearchWhat.Length + 1, wholeText.Length, SpanTypes.ExclusiveExclusive);
                    vh._text.TextFormatted = spannable;

                }
                else
                {
                    vh._text.Text = item.SearchWhat;
                }
               

                // A null, empty or "0" count hides the badge, and any other string is shown as it
                // is.
                if (item.NewJob == null || item.NewJob == "0" || string.IsNullOrEmpty(item.NewJob))
                {
                    vh._badge.Visibility = ViewStates.Gone;
                }
                else
                {
                    vh._badge.Text = item.NewJob;
                    vh._badge.Visibility = ViewStates.Visible;
                }
                // Selection is read by position on each bind, so recycled holders show the check
                // image only for selected rows.
                bool isSelected = selectedItems.Get(position, false);
                vh.ItemView.Activated = isSelected;
                if (isSelected)
                {
                    vh._selectedImage.Visibility = ViewStates.Visible;
                }
                else
                {
                    vh._selectedImage.Visibility = ViewStates.Gone;
                }
            }

        }

        /// <summary>
        /// Returns null for a negative position; otherwise it casts directly, which throws for
        /// entries of another type.
        /// </summary>
        public JobSeekerSearchesObjectView GetSelectedSearches(int position)
        {
            if (position >= 0)
                return (JobSeekerSearchesObjectView)GetItem(position);
            return null;

        }
        /// <summary>
        /// Flips the position in the set, mirrors the result onto the search's IsSelected, then
        /// rebinds that one row. pos must be a valid index, since the returned search is
        /// dereferenced.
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
        public void clearSelections()
        {
            selectedItems.Clear();
            // Rebinds every row, so all check images and activated states turn off.
            NotifyDataSetChanged();
        }

        public int getSelectedItemCount()
        {
            return selectedItems.Size();
        }

        /// <summary>
        /// Scans the selected positions for position + 1; for example, with {2, 5} selected,
        /// position 4 returns true.
        /// </summary>
        public bool IsNextItemSelected(int position)
        {
            List<int> selectedPositions = getSelectedItems();
            if (getSelectedItemCount() >= 1)
            {
                foreach (int index in selectedPositions)
                {
                    if (index == position + 1)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        /// <summary>
        /// Keys come back in ascending order, because SparseBooleanArray keeps them sorted.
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
    }
}
