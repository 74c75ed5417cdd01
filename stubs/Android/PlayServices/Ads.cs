// Stand-in for Xamarin.GooglePlayServices.Ads (DFP banners and native ads): requests are taken and
// fail to load, as when there is no ad to fill them.
using System.Collections.Generic;
using Android.Content;
using Android.Gms.Ads.DoubleClick;
using Android.Gms.Ads.Formats;
using Android.Graphics.Drawables;
using Android.Runtime;
using Android.Util;
using Android.Views;
using Android.Widget;

namespace Android.Gms.Ads
{
    public abstract class AdListener : Java.Lang.Object
    {
        // 3 is the SDK's "no fill" error code.
        internal const int NoFill = 3;
        public virtual void OnAdFailedToLoad(int errorCode) { }
        public virtual void OnAdLoaded() { }
        public virtual void OnAdOpened() { }
    }

    public class AdSize : Java.Lang.Object
    {
        public static readonly AdSize MediumRectangle = new AdSize();
    }

    public class AdLoader : Java.Lang.Object
    {
        readonly AdListener listener;
        AdLoader(AdListener listener) { this.listener = listener; }

        /// <summary>
        /// Fails at once, on the caller's thread, with the no-fill code and never delivers an ad.
        /// The SDK loads in the background and may hand an ad to the native-ad listeners, which
        /// this builder drops.
        /// </summary>
        public void LoadAd(PublisherAdRequest request) => listener?.OnAdFailedToLoad(AdListener.NoFill);

        public class Builder : Java.Lang.Object
        {
            AdListener listener;
            public Builder(Context context, string adUnitId) { }
            public Builder ForAppInstallAd(NativeAppInstallAd.IOnAppInstallAdLoadedListener listener) => this;
            public Builder ForContentAd(NativeContentAd.IOnContentAdLoadedListener listener) => this;
            public Builder WithAdListener(AdListener listener) { this.listener = listener; return this; }
            public AdLoader Build() => new AdLoader(listener);
        }
    }
}

namespace Android.Gms.Ads.DoubleClick
{
    public class PublisherAdRequest : Java.Lang.Object
    {
        public class Builder : Java.Lang.Object
        {
            public Builder AddCustomTargeting(string key, string value) => this;
            public PublisherAdRequest Build() => new PublisherAdRequest();
        }
    }

    public class PublisherAdView : FrameLayout
    {
        public PublisherAdView(Context context) : base(context) { }
        public PublisherAdView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public string AdUnitId { get; set; }
        public AdListener AdListener { get; set; }
        public void SetAdSizes(params AdSize[] adSizes) { }
        /// <summary>
        /// As with AdLoader, the banner never loads, and its sizes and targeting are ignored,
        /// unlike the SDK.
        /// </summary>
        public void LoadAd(PublisherAdRequest request) => AdListener?.OnAdFailedToLoad(AdListener.NoFill);
    }
}

namespace Android.Gms.Ads.Formats
{
    public abstract class NativeAd : Java.Lang.Object
    {
        public abstract class Image : Java.Lang.Object
        {
            public Drawable Drawable { get; set; }
        }
    }

    public abstract class NativeAppInstallAd : NativeAd
    {
        public string Headline { get; set; }
        public string Body { get; set; }
        public string CallToAction { get; set; }
        public string Price { get; set; }
        public double StarRating { get; set; }
        public Image Icon { get; set; }
        public interface IOnAppInstallAdLoadedListener : IJavaObject { void OnAppInstallAdLoaded(NativeAppInstallAd ad); }
    }

    public abstract class NativeContentAd : NativeAd
    {
        public string Headline { get; set; }
        public string Body { get; set; }
        public string CallToAction { get; set; }
        public string Advertiser { get; set; }
        public IList<Image> Images { get; set; }
        public Image Logo { get; set; }
        public interface IOnContentAdLoadedListener : IJavaObject { void OnContentAdLoaded(NativeContentAd ad); }
    }

    public class AdChoicesView : FrameLayout
    {
        public AdChoicesView(Context context) : base(context) { }
        public AdChoicesView(Context context, IAttributeSet attrs) : base(context, attrs) { }
    }

    public class NativeAppInstallAdView : FrameLayout
    {
        public NativeAppInstallAdView(Context context) : base(context) { }
        public NativeAppInstallAdView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public View HeadlineView { get; set; }
        public View BodyView { get; set; }
        public View CallToActionView { get; set; }
        public View IconView { get; set; }
        public View PriceView { get; set; }
        public View StarRatingView { get; set; }
        /// <summary>
        /// Does nothing here. In the SDK this binds the ad to the view so that its clicks and
        /// impressions are tracked.
        /// </summary>
        public void SetNativeAd(NativeAd ad) { }
    }

    public class NativeContentAdView : FrameLayout
    {
        public NativeContentAdView(Context context) : base(context) { }
        public NativeContentAdView(Context context, IAttributeSet attrs) : base(context, attrs) { }
        public View HeadlineView { get; set; }
        public View BodyView { get; set; }
        public View CallToActionView { get; set; }
        public View LogoView { get; set; }
        public View AdvertiserView { get; set; }
        public AdChoicesView AdChoicesView { get; set; }
        public void SetNativeAd(NativeAd ad) { }
    }
}
