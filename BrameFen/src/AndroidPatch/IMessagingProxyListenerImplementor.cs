/*
 * An adapter that gives Java a listener object whose callbacks run managed handlers. The
 * constructor creates the backing Java instance and stores a sender object. Each interface method
 * reads its matching public handler field and invokes it. Void callbacks receive the sender and
 * empty EventArgs, should-show callbacks return a bool, and will-show callbacks return the
 * handler's object. __IsEmpty tells whether any handler is still attached.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace BrameFen.AndroidPatch {

	// Metadata.xml XPath class reference: path="/api/package[@name='com.localytics.androidpatch']/class[@name='IMessagingProxyListenerImplementor']"
	[global::Android.Runtime.Register ("mono/com/localytics/androidpatch/IMessagingProxyListenerImplementor")]
	internal sealed class IMessagingProxyListenerImplementor : global::Java.Lang.Object, global::BrameFen.AndroidPatch.IMessagingProxyListener {
		/// <summary>
		/// StartCreateInstance allocates the Java object before the base wrapper takes ownership of
		/// its local reference. FinishCreateInstance then runs the Java no-argument constructor on
		/// that handle, and only after that is sender stored.
		/// </summary>
		public IMessagingProxyListenerImplementor (object sender) : base (
			global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/localytics/androidpatch/IMessagingProxyListenerImplementor", "()V"),
			JniHandleOwnership.TransferLocalRef)
		{
			global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
			this.sender = sender;
		}

		/// <summary>
		/// Passed as the first argument to every EventHandler invocation. The two will-show
		/// delegates do not receive it.
		/// </summary>
		private object sender;

		/// <summary>
		/// Public fields that callers combine and remove directly. A null field means that callback
		/// does nothing.
		/// </summary>
		public EventHandler LocalyticsDidDismissInAppMessageHandler;
		public EventHandler LocalyticsDidDisplayInAppMessageHandler;
		public EventHandler<LocalyticsShouldShowPlacesPushNotificationEventArgs> LocalyticsShouldShowPlacesPushNotificationHandler;
		public EventHandler<LocalyticsShouldShowPushNotificationEventArgs> LocalyticsShouldShowPushNotificationHandler;
		public EventHandler LocalyticsWillDismissInAppMessageHandler;
		public EventHandler LocalyticsWillDisplayInAppMessageHandler;
		public MessagingProxyLocalyticsWillShowPlacesPushNotificationHandler LocalyticsWillShowPlacesPushNotificationHandler;
		public MessagingProxyLocalyticsWillShowPushNotificationHandler LocalyticsWillShowPushNotificationHandler;

		public void LocalyticsDidDismissInAppMessage ()
		{
			// Copying the field to a local first means a handler removed between the null check
			// and the call cannot cause a null dereference.
			var h = LocalyticsDidDismissInAppMessageHandler;
			if (h != null)
				h (sender, new EventArgs ());
		}

		public void LocalyticsDidDisplayInAppMessage ()
		{
			var h = LocalyticsDidDisplayInAppMessageHandler;
			if (h != null)
				h (sender, new EventArgs ());
		}

		/// <summary>
		/// With no handler the result is false. With a handler, the result is the Handled value of
		/// the args, which the constructor sets to true and no handler can change.
		/// </summary>
		public bool LocalyticsShouldShowPlacesPushNotification (global::BrameFen.Android.PlacesCampaign p0)
		{
			var h = LocalyticsShouldShowPlacesPushNotificationHandler;
			if (h == null)
				return false;
			var e = new LocalyticsShouldShowPlacesPushNotificationEventArgs (true, p0);
			h (sender, e);
			return e.Handled;
		}

		public bool LocalyticsShouldShowPushNotification (global::BrameFen.Android.PushCampaign p0)
		{
			var h = LocalyticsShouldShowPushNotificationHandler;
			if (h == null)
				return false;
			var e = new LocalyticsShouldShowPushNotificationEventArgs (true, p0);
			h (sender, e);
			return e.Handled;
		}

		public void LocalyticsWillDismissInAppMessage ()
		{
			var h = LocalyticsWillDismissInAppMessageHandler;
			if (h != null)
				h (sender, new EventArgs ());
		}

		public void LocalyticsWillDisplayInAppMessage ()
		{
			var h = LocalyticsWillDisplayInAppMessageHandler;
			if (h != null)
				h (sender, new EventArgs ());
		}

		/// <summary>
		/// Both arguments go straight to the delegate without the sender. The result is null when
		/// no handler is set.
		/// </summary>
		public global::Java.Lang.Object LocalyticsWillShowPlacesPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PlacesCampaign p1)
		{
			var h = LocalyticsWillShowPlacesPushNotificationHandler;
			return h != null ? h (p0, p1) : null;
		}

		public global::Java.Lang.Object LocalyticsWillShowPushNotification (global::Java.Lang.Object p0, global::BrameFen.Android.PushCampaign p1)
		{
			var h = LocalyticsWillShowPushNotificationHandler;
			return h != null ? h (p0, p1) : null;
		}

		/// <summary>
		/// True only when all eight handler fields are null. A null value argument throws
		/// NullReferenceException on the first field access.
		/// </summary>
		internal static bool __IsEmpty (IMessagingProxyListenerImplementor value)
		{
			return value.LocalyticsDidDismissInAppMessageHandler == null && value.LocalyticsDidDisplayInAppMessageHandler == null && value.LocalyticsShouldShowPlacesPushNotificationHandler == null && value.LocalyticsShouldShowPushNotificationHandler == null && value.LocalyticsWillDismissInAppMessageHandler == null && value.LocalyticsWillDisplayInAppMessageHandler == null && value.LocalyticsWillShowPlacesPushNotificationHandler == null && value.LocalyticsWillShowPushNotificationHandler == null;
		}
	}
}
