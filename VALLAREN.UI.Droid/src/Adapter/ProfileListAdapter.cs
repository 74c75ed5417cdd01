/*
 * Binds a list of PrivacyPolicyObjectView items into rows that show a title with an icon to its
 * left. OnCreateViewHolder wraps the holder MvvmCross creates in a ProfileViewHolder, which finds
 * the title view and hooks the row click. OnBindViewHolder fills in the title, looks up the icon
 * by name and stores the item so the click can run its command.
 */
using Android.Content;
using Android.Graphics;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;

namespace VALLAREN.UI.Droid.Adapter
{
    public class ProfileListAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Kept so binding can resolve drawable resources by name.
        /// </summary>
        Context Context;
        public ProfileListAdapter(Context context, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            Context = context;
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            var item = (PrivacyPolicyObjectView)GetItem(position);
            var viewHolder = holder as ProfileViewHolder;
            if (item != null)
            {
                viewHolder._title.Text = item.TextToShow;
                // ImageName is looked up as a drawable resource name in this app's package. The
                // resulting drawable is set as the left compound drawable at its intrinsic size.
                viewHolder._title.SetCompoundDrawablesWithIntrinsicBounds(ContextCompat.GetDrawable(Context, Context.Resources.GetIdentifier(item.ImageName, "drawable", Context.PackageName)), null, null, null);
                // The click handler is attached only once per holder, so it acts on whichever item
                // the holder currently shows.
                viewHolder._item = item;
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            return new ProfileViewHolder((MvxRecyclerViewHolder)base.OnCreateViewHolder(parent, viewType), BindingContext);
        }



        public class ProfileViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView _title { get; set; }
            public PrivacyPolicyObjectView _item { get; set; }

            public ProfileViewHolder(MvxRecyclerViewHolder holder, IMvxAndroidBindingContext context) : base(holder.ItemView, context)
            {
                _title = holder.ItemView.FindViewById<CustomTextView>(Resource.Id.tv_title);

                // Runs the bound item's Command with a null parameter.
                ItemView.Click += delegate
                {
                    _item.Command.Execute(null);
                };

            }
        }
    }
}
