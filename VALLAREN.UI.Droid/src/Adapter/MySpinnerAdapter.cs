/*
 * Supplies the rows of a country picker, each showing a flag and the upper-cased country name from
 * the view model's CountryList. Tapping a row runs ChangeCountryCommand and closes the pop-up.
 * Count and GetItemAtPosition read CountryList directly, while GetItem returns null, so callers
 * that need the country use GetItemAtPosition. GetCustomView inflates a row only when no recycled
 * view is given and keeps its holder in the view's Tag. It rebinds the holder's item on each call.
 * The holder acts as the click listener and talks to both the view model and the ICountryPopUp
 * owner.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.Content;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using MvvmCross.Binding.Droid.BindingContext;
using MvvmCross.Binding.Droid.Views;
using VALLAREN.UI.Droid;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using Android.Text;
using Android.Text.Style;
using Android.Graphics;
using VALLAREN.UI.Droid.Views.Fragments;
using System.Threading;

namespace VALLAREN.UI.Droid.Adapter
{
    [Register("jr.ui.droid.adapter.MySpinnerAdapter")]
    public class MySpinnerAdapter : BaseAdapter
    {

        /// <summary>
        /// Every row view handed out is kept here once; the Contains check stops a recycled view
        /// from being added twice.
        /// </summary>
        private readonly IList<Android.Views.View> _views = new List<Android.Views.View>();
        private readonly Context _c;
        private readonly BaseViewModel _viewModel;
        private readonly ICountryPopUp _fragment;
        public MySpinnerAdapter(Context context,ICountryPopUp Fragment, IMvxAndroidBindingContext bindingContext, BaseViewModel data) :
            base(context, bindingContext, SynchronizationContext.Current,data)
        {
            _viewModel = data;
            _fragment = Fragment;
            _c = context;
        }
        public CountryObjectView GetItemAtPosition(int position)
        {
            // ElementAt walks the sequence to the position, and a position past the end throws
            // ArgumentOutOfRangeException.
            CountryObjectView item = _viewModel.CountryList.ElementAt(position) as CountryObjectView;
            return item;
        }

    
        public override Java.Lang.Object GetItem(int position)
        {
            return null;
        }

        public override long GetItemId(int position)
        {
            return position;
        }

        /// <summary>
        /// A null CountryList counts as zero rows.
        /// </summary>
        public override int Count
        {
            get
            {
                if (_viewModel.CountryList != null)
                    return _viewModel.CountryList.Count();
                else
                    return 0;
            }
        }
        public override Android.Views.View GetView(int position, Android.Views.View convertView, Android.Views.ViewGroup parent)
        {
            
            return GetCustomView(position, convertView, parent, false);
            
        }

        private Android.Views.View GetCustomView(int position, Android.Views.View convertView, ViewGroup parent,bool dropdown)
        {
            ViewHolder vh = null;
            if (convertView == null)
            {
                convertView = LayoutInflater.From(_c).Inflate(Resource.Layout.YourResumeFlagPopUpItem, parent, false);
                vh = new ViewHolder(base._context, convertView, _fragment, _viewModel);
                convertView.Tag = vh;
            }
            // The holder is always read back from Tag, whether the view was just inflated or
            // recycled.
            vh = convertView.Tag as ViewHolder;
            // The listener is set again on every bind and _item is replaced below, so a click acts
            // on the country now shown in the row.
            vh._container.SetOnClickListener(vh);
            var item = GetItemAtPosition(position);
            // Drops the last four characters of Filename to get the drawable name; for example,
            // "se.png" becomes "se". A Filename shorter than four characters throws.
            string NewMarker = item.Filename.Substring(0, item.Filename.Length - 4);

            // GetIdentifier returns 0 when no drawable has that name.
            int resId = _c.Resources.GetIdentifier(NewMarker, "drawable", _c.PackageName);
            vh._item = item;
            vh._countryName.Text = item.Name;
            // Name is first set as given, then replaced with its upper-case form when both views
            // were found.
            if (vh._flag != null && vh._countryName != null)
            {
                vh._flag.SetImageResource(resId);
                vh._countryName.Text = item.Name.ToUpper();
            }

            if (!_views.Contains(convertView))
                _views.Add(convertView);
            return convertView;
        }
        public override bool AreAllItemsEnabled()
        {
            return true;
        }

        public override bool IsEnabled(int position)
        {
            return true;
        }
        class ViewHolder : BaseHolder, View.IOnClickListener
        {
            public LinearLayout _container { get; set; }
            public ImageButton _flag { get; set; }
            public TextView _countryName { get; set; }
            public CountryObjectView _item { get; set; }
            public Context _context { get; set; }
            public BaseViewModel viewModel { get; set; }
            public ICountryPopUp _fragment { get; set; }
            public ViewHolder()
            {
            }
            public ViewHolder(Context Context, View view, ICountryPopUp Fragment, BaseViewModel ViewModel)
            {
                _context = Context;
                _fragment = Fragment;
                viewModel = ViewModel;
                _container = view.FindViewById<LinearLayout>(Resource.Id.NewResumeResumeCountryPopUpItemContainer);
                _flag = view.FindViewById<ImageButton>(Resource.Id.NewResumeResumeCountryPopUpItemFlag);
                _countryName = view.FindViewById<TextView>(Resource.Id.NewResumeResumeCountryPopUpItemCountryName);
                // The font is loaded from assets each time a new holder is made.
                Typeface robotoMedium = Typeface.CreateFromAsset(_context.Assets, "fonts/Roboto-Medium.ttf");
                _countryName.Typeface = Typeface.Create(robotoMedium, TypefaceStyle.Normal);
                
            }
            public void OnClick(View v)
            {
                // The command runs first, then the pop-up is dismissed if it is showing, and the
                // owner refreshes its country button either way.
                viewModel.ChangeCountryCommand.Execute(_item);
                if (_fragment.IsShowing())
                {
                    _fragment.DismissCountryPopUp();
                }
                _fragment.CustomizeCountryAndFlagButton();
            }
        }
    }
}
