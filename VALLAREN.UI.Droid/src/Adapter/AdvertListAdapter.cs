/*
 * Fills a RecyclerView with a mixed list of job adverts, courses, ad slots, a loading row and
 * sign-up or info cards, using MvvmCross. The nested template selector turns each
 * MultiItemTemplateModel's Type into an integer view type. OnCreateViewHolder turns that integer
 * into a holder with its inflated layout, and OnBindViewHolder unwraps the model's Item and writes
 * it into the holder's views. Ad slots read the NativeAds and AdViews lists, indexed by counting
 * earlier slots of the same kind in the view model's template list. Holder clicks reach private
 * handlers, which raise the adapter's public events, or run view-model commands directly.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Input;
using AndroidHUD;
using Android.Content;
using Android.Gms.Ads;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Formats;
using Android.App;
using Android.Graphics;
using Android.OS;
using Android.Support.V4.Content;
using Android.Support.V7.Widget;
using Android.Widget;
using FFImageLoading;
using FFImageLoading.Svg.Platform;
using VALLAREN.BL.Core;
using VALLAREN.UI.Droid.Controls;
using VALLAREN.UI.Droid.Views;
using MvvmCross;
using MvvmCross.Core;
using MvvmCross.Binding.BindingContext;
using MvvmCross.Droid.Support.V7.RecyclerView;
using MvvmCross.Droid.Support.V7.RecyclerView.ItemTemplates;
using MvvmCross.Binding.Droid.BindingContext;
using Android.Views;
using Android.Support.V4.View;
using MvvmCross.Localization;
using Android.Util;
using Android.Graphics.Drawables;

namespace VALLAREN.UI.Droid.Adapter
{
	/// <summary>
	/// Gives the Java peer of this adapter a fixed Java class name instead of a generated one.
	/// </summary>
	[Android.Runtime.Register("jr.ui.droid.adapter.AdvertListAdapter")]
	public class AdvertListAdapter : MvxRecyclerAdapter
    {
        /// <summary>
        /// Cast to HomeView by the keyboard and progress-HUD calls below, so the adapter must be
        /// created with that activity as its context, or those calls throw InvalidCastException.
        /// </summary>
        private Context _context;
        /// <summary>
        /// Supplies localized labels through TextSource, the template list used to index ads, the
        /// login state checked by advert rows, and the commands run by card buttons.
        /// </summary>
        private AdvertListViewModel _viewModel;
        public NativeAppInstallAdView mInstallAdView;
        public NativeContentAdView mContentAdView;
        /// <summary>
        /// Loaded native ads in slot order: the n-th BannerViewNative entry of the template list
        /// shows NativeAds[n]. The kind of the first element also decides how every native slot is
        /// drawn, see SelectItemViewType.
        /// </summary>
        public List<NativeAd> NativeAds;
        /// <summary>
        /// Banner views in slot order, indexed like NativeAds but by counting BannerViewDisplay
        /// entries instead.
        /// </summary>
        public List<PublisherAdView> AdViews;

        /// <summary>
        /// View-type codes produced by SelectItemViewType and consumed by GetItemLayoutId and
        /// OnCreateViewHolder. Each must stay unique, because RecyclerView only recycles a holder
        /// into a slot with the same code.
        /// </summary>
        private const int VIEW_ITEM = 0;
        private const int ADS_NATIVE_CONTENT = 1;
        private const int ADS_NATIVE_INSTALL = 2;
        private const int ADS_NATIVE_DISPLAY = 3;
        private const int VIEW_PROG = 4;
        private const int VIEW_ALERT = 5;
        /// <summary>
        /// Direct-employer and new-advert rows reuse the advert row layout and holder; only a flag
        /// set on the holder at creation tells them apart and picks the badge.
        /// </summary>
        private const int DIRECTEMPLOYER = 6;
        private const int VIEW_ITEM_NEW = 7;
        private const int ZERO_RESULT_FROM_FILTER = 8;
        private const int SIGN_FROM_SERP = 9;
        private const int SOCIAL_FROM_SERP = 10;
        private const int WELCOME_FROM_SERP = 11;
        private const int OPEN_EMAIL_FROM_SERP = 12;
        private const int ALREADY_REGISTERED = 13;
        private const int VIEW_COMPLETED = 14;
        private const int EMAIL_AND_SOCIAL = 15;
        private const int VIEW_COURSE = 16;
        private const int VIEW_PLACEHOLDER = 17;

        public bool IsAdvertSaved = false;

        /// <summary>
        /// Raised by OnClick with the tapped advert or course; nothing happens when no handler is
        /// attached.
        /// </summary>
        public event EventHandler<AdvertObjectView> ItemClickListener;
        /// <summary>
        /// Raised by OnSave after it has flipped the advert's IsFavourite, so handlers see the new
        /// value.
        /// </summary>
        public event EventHandler<CustomAdvertObjectView> ItemSaveListener;
        /// <summary>
        /// FacebookListener and GoogleListener are raised with null args after the progress HUD is
        /// shown on HomeView; EmailListener carries the email field's text as it was when Sign up
        /// was tapped.
        /// </summary>
        public event EventHandler FacebookListener;
        public event EventHandler GoogleListener;
        public event EventHandler<string> EmailListener;

        #region Constructor
        /// <summary>
        /// Ignores the passed banner view and, unlike the other constructor, leaves NativeAds and
        /// AdViews null. The null checks in the selector and in binding then turn native slots into
        /// advert rows and leave display slots empty.
        /// </summary>
        public AdvertListAdapter(Context context, PublisherAdView _adView, AdvertListViewModel ViewModel, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            _viewModel = ViewModel;
        }

        /// <summary>
        /// Starts with empty ad lists; while they stay empty, native slots are drawn as advert rows
        /// and display slots get no banner.
        /// </summary>
        public AdvertListAdapter(Context context, AdvertListViewModel ViewModel, IMvxAndroidBindingContext bindingContext) : base(bindingContext)
        {
            _context = context;
            _viewModel = ViewModel;
            NativeAds = new List<NativeAd>();
            AdViews = new List<PublisherAdView>();
        }
        #endregion

        /// <summary>
        /// Creates the holder for a view-type code from SelectItemViewType. Holders receive the
        /// adapter's private handlers as callbacks, so their buttons raise this adapter's events.
        /// An unknown code falls through to null, so every code the selector can return needs a
        /// branch here.
        /// </summary>
        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            if (viewType == VIEW_ITEM || viewType == DIRECTEMPLOYER || viewType == VIEW_ITEM_NEW)
            {
                // The direct-employer and new flags are fixed for the holder's life; RecyclerView
                // reuses a holder only for slots of the same view type, so the flags always match
                // the slot being bound.
                return new AdvertViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.adapter_advert_row, parent, false), _viewModel, BindingContext, OnClick, OnSave, viewType == DIRECTEMPLOYER, viewType == VIEW_ITEM_NEW);
            }
            else if (viewType == ADS_NATIVE_CONTENT)
            {
                // The click callback passed to both native-ad holders is not wired to any view in
                // their constructors.
                return new AdNativeContentViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.template_content_ad, parent, false), BindingContext, OnClick);
            }
            else if (viewType == ADS_NATIVE_INSTALL)
            {
                return new AdNativeInstallViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.template_install_ad, parent, false), BindingContext, OnClick);
            }
            else if (viewType == ADS_NATIVE_DISPLAY)
            {
                // Display slots get a holder with an empty frame; the actual PublisherAdView is
                // moved into it on bind.
                return new BannerViewDisplayHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.template_display_ad, parent, false), BindingContext);
            }
            else if (viewType == VIEW_PROG)
            {
                return new ProgressViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.progress_item, parent, false), BindingContext);
            }
            else if (viewType == VIEW_ALERT)
            {
                return new AlertViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_zero_results, parent, false), BindingContext);
            }
            else if(viewType == ZERO_RESULT_FROM_FILTER)
            {
                return new AlertNoResultFilterViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_noresult_filter, parent, false), BindingContext);
            }
            else if (viewType == SIGN_FROM_SERP)
            {
                // Sign cards get OnEmailClick for the Sign up button and OnTouchEmailEditText for
                // touches on the email field.
                return new SignSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_sign, parent, false), OnEmailClick, OnTouchEmailEditText, BindingContext);
            }
            else if (viewType == SOCIAL_FROM_SERP)
            {
                // Social cards get the Facebook and Google handlers, which show the HUD before
                // raising the matching event.
                return new SocialSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_social, parent, false), OnFacebookClick, OnGoogleClick, BindingContext);

            }
            else if(viewType == WELCOME_FROM_SERP)
            {
                return new WelcomeSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_welcome, parent, false), BindingContext);
            }
            else if (viewType == OPEN_EMAIL_FROM_SERP)
            {
                return new OpenEmailSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_open_email, parent, false), BindingContext);
            }
            else if (viewType == ALREADY_REGISTERED)
            {
                return new AlreadyRegisteredSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_literegistered, parent, false), BindingContext);
            }
            else if(viewType == VIEW_COMPLETED)
            {
                return new CompletedViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_completed, parent, false), BindingContext);
            }
            else if (viewType == EMAIL_AND_SOCIAL)
            {
                // The combined card gets all four callbacks that the sign and social cards get
                // separately.
                return new SocialEmailSerpViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_social_email, parent, false), OnEmailClick, OnTouchEmailEditText, OnFacebookClick, OnGoogleClick, BindingContext);
            }
            else if (viewType == VIEW_COURSE)
            {
                return new CourseViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.course_item, parent, false), BindingContext, OnClick);
            }
            else if (viewType == VIEW_PLACEHOLDER)
            {
                return new PlaceHolderViewHolder(LayoutInflater.From(_context).Inflate(Resource.Layout.alert_serp_placeholder, parent, false), BindingContext);
            }
            return null;
        }

        /// <summary>
        /// Writes the model at position into the holder, branching on the holder's class. Holders
        /// are recycled, so each branch sets both states of any visibility, icon or checkbox it
        /// touches; skipping one would leave the previous row's state showing. Click handlers added
        /// here are guarded so a rebind does not stack a second one.
        /// </summary>
        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            // Every row's model is a MultiItemTemplateModel; Item is the advert payload, and card
            // rows reuse its Title and ViewDetails as card text.
            var item = ((MultiItemTemplateModel)GetItem(position)).Item;

            if (holder is AdvertViewHolder)
            {
                AdvertViewHolder h = holder as AdvertViewHolder;
                if (item is AdvertObjectView)
                {
                    if (item != null)
                    {
                        // IsSponsored is copied to _showNewMarker; the badge below is chosen from
                        // the holder's view-type flags, not from this value.
                        bool isNew = ((AdvertObjectView)item).IsSponsored;
                        // The holder keeps the item so its row and heart handlers, wired once in
                        // the constructor, act on whichever advert is bound now.
                        h._item = ((AdvertObjectView)item);

                        h._title.Text = ((AdvertObjectView)item).TitleOriginal;
                        h._location.Text = ((AdvertObjectView)item).Location;
                        // The location icon is set on every bind, alongside the text.
                        h._location.SetCompoundDrawablesWithIntrinsicBounds(ContextCompat.GetDrawable(_context, Resource.Drawable.pest), null, null, null);

                        // With a null or empty Company the row shows Website with the website
                        // icon; otherwise it shows Company with the briefcase icon. The icon is
                        // set in both branches so a recycled row never keeps the other one.
                        if (String.IsNullOrEmpty(((AdvertObjectView)item).Company))
                        {
                            h._company.SetCompoundDrawablesWithIntrinsicBounds(ContextCompat.GetDrawable(_context, Resource.Drawable.website_icon), null, null, null);
                            h._company.Text = ((AdvertObjectView)item).Website;
                        }
                        else
                        {
                            h._company.SetCompoundDrawablesWithIntrinsicBounds(ContextCompat.GetDrawable(_context, Resource.Drawable.briefcase_copy), null, null, null);
                            h._company.Text = ((AdvertObjectView)item).Company;
                        }
                        h._showNewMarker = isNew;
                        // The heart is made visible on every bind, and its icon and the checkbox
                        // are both set from IsFavourite; the heart click handler toggles from the
                        // checkbox, so the two must agree after binding.
                        h._heart.Visibility = ViewStates.Visible;
                        if (((AdvertObjectView)item).IsFavourite)
                        {
                            h._heart.SetImageResource(Resource.Drawable.favok);
                            h._checkBox.Checked = true;
                        }
                        else
                        {
                            h._heart.SetImageResource(Resource.Drawable.favplus);
                            h._checkBox.Checked = false;
                        }

                        // Badge precedence is promoted, then direct employer, then new: a promoted
                        // advert in a direct-employer row shows the Promoted label. With none of
                        // the three the badge is hidden, which clears any badge left by a recycled
                        // row.
                        if (((AdvertObjectView)item).IsPromoted || h._isDirectEmplyer || h._isNew)
                        {
                            h._badge.Visibility = ViewStates.Visible;
                            if (((AdvertObjectView)item).IsPromoted)
                            {
                                h._badge.SetBackgroundResource(Resource.Drawable.badge_bg_promoted_ad);
                                // ContextCompat.GetColor returns a packed ARGB int, which the
                                // Color constructor wraps for SetTextColor.
                                h._badge.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.advert_badge_text_promoted)));
                                h._badge.Text = _viewModel.TextSource.GetText("PromotedLabel");
                            }
                            else if (h._isDirectEmplyer)
                            {
                                h._badge.SetBackgroundResource(Resource.Drawable.badge_bg_direct_employer);
                                h._badge.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.advert_badge_text_employer)));
                                h._badge.Text = _viewModel.TextSource.GetText("EmployerLabel");
                            }
                            else if (h._isNew)
                            {
                                h._badge.SetBackgroundResource(Resource.Drawable.badge_bg_new_advert);
                                // The new badge reuses the promoted text colour, with its own
                                // background.
                                h._badge.SetTextColor(new Android.Graphics.Color(ContextCompat.GetColor(_context, Resource.Color.advert_badge_text_promoted)));
                                h._badge.Text = _viewModel.TextSource.GetText("NewLabel");
                            }
                        }
                        else
                        {
                            h._badge.Visibility = ViewStates.Gone;
                        }

                        // PublishDate is always written, but the date view is shown only when
                        // IsPublishDateShowable is set.
                        h._date.Text = ((AdvertObjectView)item).PublishDate;
                        if (((AdvertObjectView)item).IsPublishDateShowable)
                        {
                            h._date.Visibility = ViewStates.Visible;
                        }
                        else
                        {
                            h._date.Visibility = ViewStates.Gone;
                        }
                    }
                }
            }
            else if (holder is CourseViewHolder)
            {
                // Course rows reuse AdvertObjectView fields for different text: ClickInfo becomes
                // the description, ViewDetails the provider line and Company the badge text.
                var s = holder as CourseViewHolder;
                if (item != null)
                {
                    s._item = item;
                    s._title.Text = item.Title;
                    s._description.Text = item.ClickInfo;
                    s._offeredBy.Text = item.ViewDetails;
                    s._badge.Text = item.Company;
                    // Background and visibility are set on every bind, so the badge always shows
                    // the course style.
                    s._badge.SetBackgroundResource(Resource.Drawable.badge_bg_course);
                    s._badge.Visibility = ViewStates.Visible;
                }
            }
            else if (holder is AdNativeContentViewHolder)
            {
                // Finds the loaded ad for this slot by counting BannerViewNative entries before
                // position in the view model's template list. Example: with types Item, Native,
                // Item, Native and position 3, one earlier native slot gives i = 1, so
                // NativeAds[1] is shown. This relies on adapter positions matching that list's
                // indices.
                if (NativeAds != null && NativeAds.Count > 0)
                {
                    int i = 0;
                    for (int j = 0; j < position; j++)
                    {
                        if (_viewModel.AdvertMultiTemplateList.ElementAtOrDefault(j).Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewNative)
                        {
                            i++;
                        }
                    }
                    // ElementAtOrDefault gives null when fewer ads than slots are loaded, and the
                    // as cast gives null when the ad at i is an install ad; in either case nothing
                    // is bound.
                    NativeContentAd ad = NativeAds.ElementAtOrDefault(i) as NativeContentAd;

                    if (ad != null)
                    {
                        var h = holder as AdNativeContentViewHolder;

                        // Register the view used for each individual asset.
                        h.NativeContentAdView.LogoView = h.mAdIcon;
                        h.NativeContentAdView.HeadlineView = h.mAdHeadline;
                        h.NativeContentAdView.BodyView = h.mAdBody;
                        h.NativeContentAdView.CallToActionView = h.mAdButton;
                        h.NativeContentAdView.AdvertiserView = h.mWebsite;
                        h.NativeContentAdView.AdChoicesView = h.AdChoices;

                        // By convention, the app is responsible for populating any views in the ad 
                        // that will not be automatically populated for the publisher when the ad
                        // is assigned to a view. (Images aren't included in this list as they're 
                        // automatically placed into any view that's a subclass of ImageView.)
                        (h.NativeContentAdView.AdvertiserView as TextView).Text = ad.Advertiser;
                        (h.NativeContentAdView.HeadlineView as TextView).Text = ad.Headline;
                        (h.NativeContentAdView.BodyView as TextView).Text = ad.Body;
                        (h.NativeContentAdView.CallToActionView as Button).Text = ad.CallToAction;

                        var images = ad.Images;

                        // The logo is optional, so it is only set and made visible when the ad has
                        // one.
                        var adIcon = ad.Logo;
                        if (adIcon != null)
                        {
                            (h.NativeContentAdView.LogoView as ImageView).SetImageDrawable(adIcon.Drawable);
                            h.NativeContentAdView.LogoView.Visibility = ViewStates.Visible;
                        }
                        // This method tells the Google Mobile Ads SDK that you have finished populating your
                        // native ad view with this native ad.
                        h.NativeContentAdView.SetNativeAd(ad);

                        // Clearing the frame before adding the ad view leaves the frame holding
                        // exactly this one view after every bind.
                        h.NativeContentAdView.Visibility = ViewStates.Visible;
                        h.mAdParentView.RemoveAllViews();
                        h.mAdParentView.AddView(h.NativeContentAdView);
                    }
                }
            }
            else if (holder is AdNativeInstallViewHolder)
            {
                // Same slot counting as the content branch; a content ad at this index makes the
                // cast yield null and nothing is bound.
                if (NativeAds != null && NativeAds.Count > 0)
                {
                    int i = 0;
                    for (int j = 0; j < position; j++)
                    {
                        if (_viewModel.AdvertMultiTemplateList.ElementAtOrDefault(j).Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewNative)
                        {
                            i++;
                        }
                    }
                    NativeAppInstallAd ad = NativeAds.ElementAtOrDefault(i) as NativeAppInstallAd;
                    if (ad != null)
                    {
                        var h = holder as AdNativeInstallViewHolder;

                        // Register the view used for each individual asset.
                        h.NativeAppInstallAdView.IconView = h.mAdIcon;
                        h.NativeAppInstallAdView.HeadlineView = h.mAdHeadline;
                        h.NativeAppInstallAdView.BodyView = h.mAdBody;
                        h.NativeAppInstallAdView.CallToActionView = h.mAdButton;
                        // Install ads register a rating bar and price view, where content ads
                        // register an advertiser view and AdChoices.
                        h.NativeAppInstallAdView.StarRatingView = h.mRatingBar;
                        h.NativeAppInstallAdView.PriceView = h.mPrice;

                        // By convention, the app is responsible for populating any views in the ad 
                        // that will not be automatically populated for the publisher when the ad
                        // is assigned to a view. (Images aren't included in this list as they're 
                        // automatically placed into any view that's a subclass of ImageView.)
                        (h.NativeAppInstallAdView.PriceView as TextView).Text = ad.Price;
                        (h.NativeAppInstallAdView.HeadlineView as TextView).Text = ad.Headline;
                        (h.NativeAppInstallAdView.BodyView as TextView).Text = ad.Body;
                        (h.NativeAppInstallAdView.CallToActionView as Button).Text = ad.CallToAction;
                        (h.NativeAppInstallAdView.IconView as ImageView).SetImageDrawable(ad.Icon.Drawable);
                        (h.NativeAppInstallAdView.StarRatingView as RatingBar).Rating = Convert.ToSingle(ad.StarRating);
                        // Called after every asset view has been registered and filled, in the
                        // same order as the content branch.
                        h.NativeAppInstallAdView.SetNativeAd(ad);

                        h.NativeAppInstallAdView.Visibility = ViewStates.Visible;
                        h.mAdParentView.RemoveAllViews();
                        h.mAdParentView.AddView(h.NativeAppInstallAdView);
                    }
                }
            }
            else if (holder is BannerViewDisplayHolder)
            {
                // Display slots are counted separately from native slots, so the n-th
                // BannerViewDisplay entry shows AdViews[n] regardless of how many native slots
                // come before it.
                if (AdViews != null && AdViews.Count() > 0)
                {
                    int i = 0;
                    for (int j = 0; j < position; j++)
                    {
                        if (_viewModel.AdvertMultiTemplateList.ElementAtOrDefault(j).Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay)
                        {
                            i++;
                        }
                    }
                    if (AdViews.ElementAtOrDefault(i) != null)
                    {
                        // A PublisherAdView is a single view instance that may still sit in
                        // another holder's frame from an earlier bind. Android refuses to add a
                        // view that already has a parent, so it is detached first, then the frame
                        // is cleared and the banner added.
                        if (AdViews.ElementAtOrDefault(i).Parent != null)
                        {
                            ((ViewGroup)AdViews.ElementAtOrDefault(i).Parent).RemoveView(AdViews.ElementAtOrDefault(i));
                        }
                        ((BannerViewDisplayHolder)holder).adContainer.RemoveAllViews();
                        ((BannerViewDisplayHolder)holder).adContainer.AddView(AdViews.ElementAtOrDefault(i));
                    }
                }
            }
            else if (holder is ProgressViewHolder)
            {
                ((ProgressViewHolder)holder).progressBar.Indeterminate = true;
            }
            else if (holder is AlertViewHolder)
            {
                // Zero-result card: the text comes from the item's Title and ViewDetails.
                var h = holder as AlertViewHolder;

                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                // The close handler only calls a view-model command and captures nothing from the
                // row, so attaching it on the first bind keeps it valid for every later row this
                // holder shows.
                if (!h.close.HasOnClickListeners)
                    h.close.Click += (s, arg) =>
                    {
                        _viewModel.CloseAlertZeroResultCommand.Execute();
                    };
            }
            else if (holder is AlertNoResultFilterViewHolder)
            {
                var h = holder as AlertNoResultFilterViewHolder;

                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                // Button labels come from the view model's text source, not from the item.
                h.removeFilter.Text = _viewModel.TextSource.GetText("RadiusZeroResultBtnDelete");
                h.modifyFilter.Text = _viewModel.TextSource.GetText("RadiusZeroResultBtnEdit");
                // Neither filter button gets a listener in the holder's constructor, so each one's
                // own HasOnClickListeners is a working first-bind test, and each command is
                // attached once.
                if (!h.removeFilter.HasOnClickListeners)
                    h.removeFilter.Click += (sender, e) => _viewModel.RemoveFilterCommand.Execute();
                if (!h.modifyFilter.HasOnClickListeners)
                    h.modifyFilter.Click += (sender, e) => _viewModel.GoToFilterCommand.Execute();

            }
            else if (holder is SignSerpViewHolder)
            {
                var h = holder as SignSerpViewHolder;
                // The bound position is stored on the holder on each bind.
                h.position = position;
                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                h.email.Hint = _viewModel.TextSource.GetText("EmailPlaceholder");
                h.signUp.Text = _viewModel.TextSource.GetText("AddBtnText");
                // SignAfterSave chooses between two alert icons; both branches set a background,
                // so a recycled card shows the right one.
                if (_viewModel.SignAfterSave)
                {
                    h.alertIcon.SetBackgroundResource(Resource.Drawable.alert_icon_blue);
                }
                else
                {
                    h.alertIcon.SetBackgroundResource(Resource.Drawable.alert_serp_sign_img);
                }

                // Computed from the close button before any handler is added here. signUp already
                // has a listener from the holder's constructor, so its own HasOnClickListeners is
                // true from the start and cannot detect a first bind. Moving this line below the
                // close subscription would make firstBind always false.
                bool firstBind = !h.close.HasOnClickListeners;
                if (firstBind)
                    h.close.Click += (s, arg) =>
                    {
                        _viewModel.CloseSignEmailAlertCommand.Execute();
                    };
                // This second signUp handler only hides the keyboard; the constructor's handler
                // already sends the email text to OnEmailClick, and both run on a tap.
                if (firstBind)
                    h.signUp.Click += (sender, e) =>
                    {
                        ((HomeView)_context).HideSoftKeyboard();
                    };

            }
            else if (holder is SocialSerpViewHolder)
            {
                var h = holder as SocialSerpViewHolder;

                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                // The label is the localized SignInTitle followed by a space, the provider name
                // and two trailing spaces.
                h.facebook.Text = _viewModel.TextSource.GetText("SignInTitle") + " Facebook" + "  ";
                h.google.Text = _viewModel.TextSource.GetText("SignInTitle") + " Google" + "  ";


            }
            else if (holder is SocialEmailSerpViewHolder)
            {
                var h = holder as SocialEmailSerpViewHolder;

                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                h.or.Text = _viewModel.TextSource.GetText("Or");
                h.email.Hint = _viewModel.TextSource.GetText("EmailPlaceholder");
                h.signUp.Text = _viewModel.TextSource.GetText("AddBtnText");

                // Same first-bind test as the sign card, for the same reason: signUp already
                // carries a constructor listener.
                bool firstBind = !h.close.HasOnClickListeners;
                if (firstBind)
                    h.close.Click += (s, arg) =>
                    {
                        _viewModel.CloseSignEmailAndSocialAlertCommand.Execute();
                    };
                if (firstBind)
                    h.signUp.Click += (sender, e) =>
                    {
                        ((HomeView)_context).HideSoftKeyboard();
                    };

                // Provider button labels are built as on the social card; the click handlers come
                // from the holder's constructor.
                h.facebook.Text = _viewModel.TextSource.GetText("SignInTitle") + " Facebook" + "  ";
                h.google.Text = _viewModel.TextSource.GetText("SignInTitle") + " Google" + "  ";


            }
            else if (holder is WelcomeSerpViewHolder)
            {
                var h = holder as WelcomeSerpViewHolder;
                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                // The welcome card has only a close button, attached on first bind like the other
                // cards.
                if (!h.close.HasOnClickListeners)
                    h.close.Click += (s, arg) =>
                    {
                        _viewModel.CloseWelcomeAlertCommand.Execute();
                    };
            }
            else if (holder is OpenEmailSerpViewHolder)
            {
                var h = holder as OpenEmailSerpViewHolder;
                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                h.openEmail.Text = _viewModel.TextSource.GetText("OpenEmail");
                // Both buttons are guarded separately; neither has a listener from the
                // constructor, so each one's own check is a working first-bind test.
                if (!h.close.HasOnClickListeners)
                    h.close.Click += (s, arg) =>
                    {
                        _viewModel.CloseOpenEmailAlertCommand.Execute();
                    };
                if (!h.openEmail.HasOnClickListeners)
                    h.openEmail.Click += (s, arg) =>
                    {
                        _viewModel.OpenEmailCommand.Execute();
                    };
            }
            else if (holder is AlreadyRegisteredSerpViewHolder)
            {
                var h = holder as AlreadyRegisteredSerpViewHolder;
                h.title.Text = item.Title;
                h.descr.Text = item.ViewDetails;
                h.login.Text = _viewModel.TextSource.GetText("SignIn");

                // login has no listener from the constructor, so its own check detects the first
                // bind and the sign-in command is attached once.
                if (!h.login.HasOnClickListeners)
                    h.login.Click += (s, arg) =>
                    {
                        _viewModel.BaseGoToSignInCommand.Execute();
                    };
            }
            else if (holder is CompletedViewHolder)
            {
                var h = holder as CompletedViewHolder;
                // The completed card ignores the item and shows a fixed localized text.
                h.title.Text = _viewModel.TextSource.GetText("CompletedText");
            }
            else if (holder is PlaceHolderViewHolder)
            {
                var h = holder as PlaceHolderViewHolder;
                h.title.Text = item.Title;
                // The description is built by the view model's GetTextToShowOnTitle, not taken
                // from the item.
                h.descr.Text = _viewModel.GetTextToShowOnTitle(true);
            }
        }

        /// <summary>
        /// Target of the click callback given to advert and course holders; raises
        /// ItemClickListener with the holder's bound item, and does nothing when no handler is
        /// attached.
        /// </summary>
        private void OnClick(AdvertObjectView advert)
        {
            if (ItemClickListener != null)
            {
                ItemClickListener(this, advert);
            }
        }

        /// <summary>
        /// Flips the advert's IsFavourite and then raises ItemSaveListener, so handlers see the new
        /// state; with no subscriber neither happens. IsForSave on the argument carries the
        /// checkbox state as the heart handler left it.
        /// </summary>
        private void OnSave(CustomAdvertObjectView advert)
        {
            if (ItemSaveListener != null)
            {
                advert.AdvertObjectView.IsFavourite = !advert.AdvertObjectView.IsFavourite;
                ItemSaveListener(this, advert);
            }
        }

        /// <summary>
        /// Shows the progress HUD on the host HomeView before raising FacebookListener; with no
        /// subscriber neither happens.
        /// </summary>
        private void OnFacebookClick()
        {
            if (FacebookListener != null)
            {
                ((HomeView)_context).ShowAndHUD();
                FacebookListener(this, null);
            }
        }
        /// <summary>
        /// Same as the Facebook handler, but raises GoogleListener.
        /// </summary>
        private void OnGoogleClick()
        {
            if (GoogleListener != null)
            {
                ((HomeView)_context).ShowAndHUD();
                GoogleListener(this, null);
            }
        }

        /// <summary>
        /// Passes the email field's text as it stands; it is not checked here before the HUD is
        /// shown and EmailListener is raised.
        /// </summary>
        private void OnEmailClick(string email)
        {
            if (EmailListener != null)
            {
                ((HomeView)_context).ShowAndHUD();
                EmailListener(this, email);
            }
        }
        /// <summary>
        /// Touch handler for the email fields: asks HomeView to show the soft keyboard for the
        /// touched field. sender is always the ClearableEditText itself, because the holders pass
        /// the field explicitly.
        /// </summary>
        private void OnTouchEmailEditText(object sender, View.TouchEventArgs e)
        {
            ((HomeView)_context).ShowSoftKeyboard((ClearableEditText)sender, 200);
        }

        #region MULTITEMPLATESELECTOR
        /// <summary>
        /// Chooses the integer view type for each model and the layout id for a view type. It keeps
        /// the adapter because the code for native slots depends on which kind of ad was loaded
        /// first.
        /// </summary>
        public class MultiAdvertItemTemplateModelTemplateSelector : MvxTemplateSelector<MultiItemTemplateModel>
        {
            private AdvertListAdapter AdvertListAdapter;

            public MultiAdvertItemTemplateModelTemplateSelector(AdvertListAdapter advertListAdapter)
            {
                AdvertListAdapter = advertListAdapter;
            }

            /// <summary>
            /// Maps a view-type code to a layout id. The three ad codes all map to the display-ad
            /// layout here, while OnCreateViewHolder inflates its own layout for each. A code with
            /// no case throws ArgumentOutOfRangeException.
            /// </summary>
            public override int GetItemLayoutId(int fromViewType)
            {
                switch (fromViewType)
                {
                    case VIEW_ITEM:
                        return Resource.Layout.adapter_advert_row;

                    case ADS_NATIVE_INSTALL:
                        return Resource.Layout.template_display_ad;

                    case ADS_NATIVE_CONTENT:
                        return Resource.Layout.template_display_ad;

                    case ADS_NATIVE_DISPLAY:
                        return Resource.Layout.template_display_ad;

                    case VIEW_PROG:
                        return Resource.Layout.progress_item;

                    case VIEW_ALERT:
                        return Resource.Layout.alert_serp_zero_results;

                    case DIRECTEMPLOYER:
                        return Resource.Layout.adapter_advert_row;

                    case VIEW_ITEM_NEW:
                        return Resource.Layout.adapter_advert_row;

                    case ZERO_RESULT_FROM_FILTER:
                        return Resource.Layout.alert_serp_noresult_filter;

                    case SIGN_FROM_SERP:
                        return Resource.Layout.alert_serp_sign;

                    case SOCIAL_FROM_SERP:
                        return Resource.Layout.alert_serp_social;

                    case WELCOME_FROM_SERP:
                        return Resource.Layout.alert_serp_welcome;

                    case ALREADY_REGISTERED:
                        return Resource.Layout.alert_serp_literegistered;

                    case VIEW_COMPLETED:
                        return Resource.Layout.alert_serp_completed;

                    case EMAIL_AND_SOCIAL:
                        return Resource.Layout.alert_serp_social_email;

                    case VIEW_COURSE:
                        return Resource.Layout.course_item;

                    case VIEW_PLACEHOLDER:
                        return Resource.Layout.alert_serp_placeholder;

                    default:
                        throw new System.ArgumentOutOfRangeException($"Invalid layout value {fromViewType} is invalid.");
                }
            }

            /// <summary>
            /// Turns the model's Type into a view-type code through a chain of equality tests. For
            /// BannerViewNative the code depends on NativeAds[0] only: if the first loaded ad is an
            /// install ad every native slot becomes an install holder, otherwise a content holder.
            /// With no ads loaded the native slot stays VIEW_ITEM and is drawn as an advert row.
            /// </summary>
            protected override int SelectItemViewType(MultiItemTemplateModel forItemObject)
            {
                // Any template type not matched below falls back to VIEW_ITEM.
                int type = VIEW_ITEM;
                if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.ItemView)
                {
                    type = VIEW_ITEM;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewNative)
                {
                    if (AdvertListAdapter.NativeAds != null && AdvertListAdapter.NativeAds.Count > 0)
                    {

                        if (AdvertListAdapter.NativeAds[0] is NativeAppInstallAd)
                        {
                            type = ADS_NATIVE_INSTALL;
                        }
                        else
                        {
                            type = ADS_NATIVE_CONTENT;
                        }
                    }
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.BannerViewDisplay)
                {
                    type = ADS_NATIVE_DISPLAY;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.ZeroResultView)
                {
                    type = VIEW_ALERT;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.DirectEmployerView)
                {
                    type = DIRECTEMPLOYER;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.NewItemView)
                {
                    type = VIEW_ITEM_NEW;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.ZeroResultViewFromFilter)
                {
                    type = ZERO_RESULT_FROM_FILTER;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert)
                {
                    type = SIGN_FROM_SERP;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.SocialViewAlert)
                {
                    type = SOCIAL_FROM_SERP;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.WelcomeAlert)
                {
                    type = WELCOME_FROM_SERP;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.OpenEmailAlert)
                {
                    type = OPEN_EMAIL_FROM_SERP;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.AlreadyRegisteredAlert)
                {
                    type = ALREADY_REGISTERED;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.CompletedView)
                {
                    type = VIEW_COMPLETED;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert)
                {
                    type = EMAIL_AND_SOCIAL;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.CoursesView)
                {
                    type = VIEW_COURSE;
                }
                else if (forItemObject.Type == MultiItemTemplateModel.MultiItemTemplate.PlaceholderTitleView)
                {
                    type = VIEW_PLACEHOLDER;
                }
                return type;

            }

        }
        #endregion

        #region CustomAdvertObjectView

        /// <summary>
        /// Argument of ItemSaveListener: the advert plus the checkbox state at the moment of the
        /// tap. IsForSave copies Checked into a bool, so later changes to the checkbox do not alter
        /// it.
        /// </summary>
        public class CustomAdvertObjectView
        {
            public bool IsForSave { get; set; }
            public AdvertObjectView AdvertObjectView { get; set; }
            public CustomAdvertObjectView(AdvertObjectView advertObjectView, CheckBox isForSave)
            {
                AdvertObjectView = advertObjectView;
                IsForSave = isForSave.Checked;
            }
        }
        #endregion

        #region AdvertViewHolder
        /// <summary>
        /// Holder for advert rows of all three advert view types. Its handlers are wired once in
        /// the constructor and read _item, so a recycled holder always acts on the advert bound
        /// most recently.
        /// </summary>
        public class AdvertViewHolder : MvxRecyclerViewHolder
        {
            public AdvertObjectView _item { get; set; }
            public AdvertListViewModel _viewModel { get; set; }
            public CustomTextView _title;
            public CustomTextView _location;
            public CustomTextView _company;
            public CustomTextView _description;
            public CustomTextView _badge;
            public CustomTextView _date;
            public ImageView _heart;
            public CheckBox _checkBox { get; set; }
            public bool _showNewMarker;
            public bool _isDirectEmplyer;
            public bool _isNew;
            public AdvertViewHolder(View itemView, AdvertListViewModel viewModel, IMvxAndroidBindingContext context, Action<AdvertObjectView> listener, Action<CustomAdvertObjectView> saveListener, bool isDirectEmplyer, bool isNew) : base(itemView, context)
            {
                _title = itemView.FindViewById<CustomTextView>(Resource.Id.adapter_advert_title);
                _location = itemView.FindViewById<CustomTextView>(Resource.Id.adapter_advert_location);
                _company = itemView.FindViewById<CustomTextView>(Resource.Id.adapter_advert_org);
                _date = itemView.FindViewById<CustomTextView>(Resource.Id.adapter_advert_date);
                _heart = itemView.FindViewById<ImageView>(Resource.Id.adapter_advert_save);
                _badge = itemView.FindViewById<CustomTextView>(Resource.Id.badge);
                _checkBox = itemView.FindViewById<CheckBox>(Resource.Id.adapter_advert_save_chbox);

                _isDirectEmplyer = isDirectEmplyer;
                _isNew = isNew;
                _viewModel = viewModel;

                // The heart, checkbox and icon are toggled here only for confirmed or social
                // users; for other users they stay as they are. saveListener runs in both cases,
                // and OnSave flips IsFavourite whenever a handler is subscribed.
                _heart.Click += (sender, e) => {
                    if (_viewModel.IsConfirmed || _viewModel.IsSocialUser)
                    {
                        _checkBox.Checked = !_checkBox.Checked;
                        if (_checkBox.Checked)
                            _heart.SetImageResource(Resource.Drawable.favok);
                        else
                            _heart.SetImageResource(Resource.Drawable.favplus);
                    }
                    saveListener(new CustomAdvertObjectView(_item, _checkBox));
                };

                // A tap anywhere on the row reports the bound advert through the click callback.
                itemView.Click += (sender, e) => listener(_item);
            }
        }
        #endregion

        #region AdNativeInstallViewHolder
        /// <summary>
        /// Holder for native install ads; it looks up every asset view once, so binding only
        /// registers and fills them.
        /// </summary>
        public class AdNativeInstallViewHolder : MvxRecyclerViewHolder
        {
            public NativeAppInstallAdView NativeAppInstallAdView;
            public FrameLayout mAdParentView;
            public ImageView mAdIcon;
            public FFImageLoading.Views.ImageViewAsync mBadge;
            public CustomTextView mAdHeadline;
            public CustomTextView mAdBody;
            public CustomTextView mPrice;
            public Button mAdButton;
            public RatingBar mRatingBar;

            public AdNativeInstallViewHolder(View itemView, IMvxAndroidBindingContext context, Action<AdvertObjectView> listener) : base(itemView, context)
            {
                NativeAppInstallAdView = (NativeAppInstallAdView)itemView.FindViewById(Resource.Id.template_install_ad);
                mAdParentView = (FrameLayout)itemView.FindViewById(Resource.Id.ad_frame);
                mAdIcon = (ImageView)itemView.FindViewById(Resource.Id.content_ad_image);
                mBadge = (FFImageLoading.Views.ImageViewAsync)itemView.FindViewById(Resource.Id.badge);
                mAdHeadline = (CustomTextView)itemView.FindViewById(Resource.Id.content_ad_headline);
                mPrice = (CustomTextView)itemView.FindViewById(Resource.Id.install_price);
                mAdBody = (CustomTextView)itemView.FindViewById(Resource.Id.content_ad_body);
                mAdButton = (Button)itemView.FindViewById(Resource.Id.content_ad_call_to_action);
                mRatingBar = (RatingBar)itemView.FindViewById(Resource.Id.ad_stars);

                // Loads the SVG ad badge into mBadge through FFImageLoading, with the same file as
                // its loading placeholder and an SVG resolver for both the image and the
                // placeholder.
                var source = FFImageLoading.ImageService.Instance.LoadFile("ad_badge.svg").LoadingPlaceholder("ad_badge.svg", FFImageLoading.Work.ImageSource.Filepath).WithCustomDataResolver(new SvgDataResolver(200, 0, true)).WithCustomLoadingPlaceholderDataResolver(new SvgDataResolver(200, 0, true));
                FFImageLoading.TaskParameterExtensions.Into(source, mBadge);
            }

        }
        #endregion

        #region AdNativeContentViewHolder
        /// <summary>
        /// Holder for native content ads; unlike the install holder it exposes an AdChoices view
        /// and an advertiser text field, and has no price or rating views.
        /// </summary>
        public class AdNativeContentViewHolder : MvxRecyclerViewHolder
        {
            public NativeContentAdView NativeContentAdView;
            public FrameLayout mAdParentView;
            public ImageView mAdIcon;
            public FFImageLoading.Views.ImageViewAsync mBadge;
            public AdChoicesView AdChoices;
            public CustomTextView mAdHeadline;
            public CustomTextView mAdBody;
            public CustomTextView mWebsite;
            public Button mAdButton;

            public AdNativeContentViewHolder(View itemView, IMvxAndroidBindingContext context, Action<AdvertObjectView> listener) : base(itemView, context)
            {
                NativeContentAdView = (NativeContentAdView)itemView.FindViewById(Resource.Id.native_ad_content_view);
                mAdParentView = (FrameLayout)itemView.FindViewById(Resource.Id.ad_frame);
                mAdIcon = (ImageView)itemView.FindViewById(Resource.Id.content_ad_image);
                mBadge = (FFImageLoading.Views.ImageViewAsync)itemView.FindViewById(Resource.Id.badge);
                mAdHeadline = (CustomTextView)itemView.FindViewById(Resource.Id.content_ad_headline);
                mWebsite = (CustomTextView)itemView.FindViewById(Resource.Id.content_ad_website);
                mAdBody = (CustomTextView)itemView.FindViewById(Resource.Id.content_ad_body);
                mAdButton = (Button)itemView.FindViewById(Resource.Id.content_ad_call_to_action);
                AdChoices = (AdChoicesView)itemView.FindViewById(Resource.Id.ad_choices);

                // Same badge loading as the install holder, reading the SVG from a path under
                // raw/.
                var source = FFImageLoading.ImageService.Instance.LoadFile("raw/ad_badge.svg").LoadingPlaceholder("raw/ad_badge.svg", FFImageLoading.Work.ImageSource.Filepath).WithCustomDataResolver(new SvgDataResolver(200, 0, true)).WithCustomLoadingPlaceholderDataResolver(new SvgDataResolver(200, 0, true));
                FFImageLoading.TaskParameterExtensions.Into(source, mBadge);
            }
        }
        #endregion

        #region CourseViewHolder

        /// <summary>
        /// Holder for course rows; a row tap goes to the same callback as adverts, so courses also
        /// raise ItemClickListener.
        /// </summary>
        public class CourseViewHolder : MvxRecyclerViewHolder
        {
            public AdvertObjectView _item { get; set; }
            public AdvertListViewModel _viewModel { get; set; }
            public CustomTextView _title;
            public CustomTextView _offeredBy;
            public CustomTextView _description;
            public CustomTextView _badge;
            public CourseViewHolder(View itemView, IMvxAndroidBindingContext context, Action<AdvertObjectView> listener) : base(itemView, context)
            {
                _title = itemView.FindViewById<CustomTextView>(Resource.Id.course_title);
                _description = itemView.FindViewById<CustomTextView>(Resource.Id.course_info);
                _offeredBy = itemView.FindViewById<CustomTextView>(Resource.Id.course_company);
                _badge = itemView.FindViewById<CustomTextView>(Resource.Id.badge);

                itemView.Click += (sender, e) => listener(_item);
            }
        }
        #endregion

        #region BannerViewDisplayHolder

        /// <summary>
        /// Holder whose only view is the frame that a PublisherAdView is moved into on bind.
        /// </summary>
        public class BannerViewDisplayHolder : MvxRecyclerViewHolder
        {
            public FrameLayout adContainer;
            public BannerViewDisplayHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                adContainer = (FrameLayout)itemView.FindViewById(Resource.Id.banner_ad_view_container);
            }
        }
        #endregion

        #region EmptyViewHolder
        public class EmptyViewHolder : MvxRecyclerViewHolder
        {
            public EmptyViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
            }
        }
        #endregion

        #region ProgressViewHolder
        /// <summary>
        /// Holds the loading row's progress bar; binding sets it to indeterminate each time.
        /// </summary>
        public class ProgressViewHolder : MvxRecyclerViewHolder
        {
            public ProgressBar progressBar;
            public ProgressViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                progressBar = (ProgressBar)itemView.FindViewById(Resource.Id.item_progressbar);
            }
        }
        #endregion

        #region AlertViewHolder
        /// <summary>
        /// Holder for the zero-result card; close is looked up here, but its handler is attached in
        /// OnBindViewHolder, where the view model is at hand.
        /// </summary>
        public class AlertViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public ImageView close;
            public AlertViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                close = itemView.FindViewById<ImageView>(Resource.Id.close_alert_serp);
            }
        }
        #endregion

        #region Alert Zero Result from filter
        /// <summary>
        /// Holder for the filter zero-result card; both buttons get their labels and commands on
        /// bind.
        /// </summary>
        public class AlertNoResultFilterViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public CustomButtonView removeFilter;
            public CustomButtonView modifyFilter;
            public AlertNoResultFilterViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                removeFilter = itemView.FindViewById<CustomButtonView>(Resource.Id.remove_filter_btn);
                modifyFilter = itemView.FindViewById<CustomButtonView>(Resource.Id.modify_filter_btn);
            }
        }
        #endregion

        #region SignSERP
        /// <summary>
        /// Sign-up card holder: Sign up sends the current email text to the email callback, and
        /// touching the field forwards the touch with the field as sender. These constructor
        /// handlers are why signUp already has a click listener at its first bind.
        /// </summary>
        public class SignSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public ClearableEditText email;
            public CustomButtonView signUp;
            public FrameLayout close;
            public int position;
            public ImageView alertIcon;
            public SignSerpViewHolder(View itemView, Action<string> EmailListener, EventHandler<View.TouchEventArgs> TouchEvent, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                alertIcon = itemView.FindViewById<ImageView>(Resource.Id.serp_alert_email);
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                email = itemView.FindViewById<ClearableEditText>(Resource.Id.et_email);
                signUp = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_cvitae_save);
                close = itemView.FindViewById<FrameLayout>(Resource.Id.close_alert_serp_open_email);

                signUp.Click += (sender, e) => EmailListener(email.Text);
                email.Touch += (sender, e) => TouchEvent(email, e);
            }
        }
        #endregion

        #region SOCIALSERP
        /// <summary>
        /// Social card holder: the Facebook and Google buttons call their callbacks, wired once
        /// here; their labels are set on bind.
        /// </summary>
        public class SocialSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public CustomButtonView facebook;
            public CustomButtonView google;
            public SocialSerpViewHolder(View itemView, Action facebookListener, Action GoogleListener, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                facebook = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_sign_facebook);
                google = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_sign_google);

                facebook.Click += (sender, e) => facebookListener();
                google.Click += (sender, e) => GoogleListener();

            }
        }
        #endregion

        #region OpenEmailSERP
        /// <summary>
        /// Open-email card holder; both the open-email and close handlers are attached on first
        /// bind.
        /// </summary>
        public class OpenEmailSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public CustomButtonView openEmail;
            public FrameLayout close;
            public OpenEmailSerpViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                openEmail = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_open_email);
                close = itemView.FindViewById<FrameLayout>(Resource.Id.close_alert_serp_open_email);

            }
        }
        #endregion

        #region SocialEmailSERP
        /// <summary>
        /// Combines the sign-up and social cards: the email, touch, Facebook and Google callbacks
        /// are wired here as in those two holders, which leaves only close and a keyboard-hiding
        /// signUp handler to OnBindViewHolder.
        /// </summary>
        public class SocialEmailSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public CustomTextView or;
            public CustomButtonView facebook;
            public CustomButtonView google;
            public CustomButtonView signUp;
            public ClearableEditText email;
            public FrameLayout close;
            public SocialEmailSerpViewHolder(View itemView, Action<string> EmailListener, EventHandler<View.TouchEventArgs> TouchEvent, Action facebookListener, Action GoogleListener, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                or = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_or);
                email = itemView.FindViewById<ClearableEditText>(Resource.Id.et_email);
                signUp = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_cvitae_save);
                facebook = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_sign_facebook);
                google = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_sign_google);
                close = itemView.FindViewById<FrameLayout>(Resource.Id.close_alert_serp_open_email);

                signUp.Click += (sender, e) => EmailListener(email.Text);
                email.Touch += (sender, e) => TouchEvent(email, e);

                facebook.Click += (sender, e) => facebookListener();
                google.Click += (sender, e) => GoogleListener();

            }
        }
        #endregion

        #region WelcomeSERP
        /// <summary>
        /// Declared private, unlike the other holders, so only code inside this adapter can create
        /// or refer to it.
        /// </summary>
        private class WelcomeSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public FrameLayout close;
            public WelcomeSerpViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                close = itemView.FindViewById<FrameLayout>(Resource.Id.close_alert_serp_open_email);
            }
        }
        #endregion

        #region AlreadyRegisteredSERP
        /// <summary>
        /// The login button is looked up under the same id as the sign cards' Sign up button; its
        /// handler is added on first bind.
        /// </summary>
        public class AlreadyRegisteredSerpViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public CustomButtonView login;
            public AlreadyRegisteredSerpViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_title);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.job_alert_tv_body);
                login = itemView.FindViewById<CustomButtonView>(Resource.Id.btn_cvitae_save);
            }
        }
        #endregion

        #region CompletedViewHolder
        /// <summary>
        /// Holder for the completed card; binding sets title from the text source.
        /// </summary>
        public class CompletedViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public ImageView image;
            public CompletedViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.module_user_profile_notifications_me_text);
                image = itemView.FindViewById<ImageView>(Resource.Id.module_user_profile_notifications_me_img);
            }
        }
        #endregion

        #region PlaceholderViewHolder
        /// <summary>
        /// Holder for the placeholder card; binding fills title from the item's Title and descr
        /// from the view model.
        /// </summary>
        public class PlaceHolderViewHolder : MvxRecyclerViewHolder
        {
            public CustomTextView title;
            public CustomTextView descr;
            public PlaceHolderViewHolder(View itemView, IMvxAndroidBindingContext context) : base(itemView, context)
            {
                title = itemView.FindViewById<CustomTextView>(Resource.Id.advert_expiry_message);
                descr = itemView.FindViewById<CustomTextView>(Resource.Id.advert_expiry_action);
            }
        }
        #endregion

        #region Utils
        protected void LogMsg(string msg)
        {
        }
        #endregion
    }
}
