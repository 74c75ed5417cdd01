using System;
using Android.Runtime;
using Object = Java.Lang.Object;
using BrameFen.Android;

namespace BrameFen.AndroidPatch
{
	/// <summary>
	/// Mirrors TelladexWillShowPlacesPushNotification so a handler can supply the object it
	/// returns.
	/// </summary>
	public delegate Object MessagingProxyTelladexWillShowPlacesPushNotificationHandler(Object p0,
		PlacesCampaign p1);

	public delegate Object MessagingProxyTelladexWillShowPushNotificationHandler(Object p0,
		PushCampaign p1);

	/// <summary>
	/// The three Register arguments bind this interface to a Java type name, leave its signature
	/// empty as interfaces take none, and name the invoker class that wraps Java-side
	/// implementations; renaming that invoker or assembly breaks the binding at runtime.
	/// </summary>
	[Register("com/telladex/androidpatch/IMessagingProxyListener",
		"",
		"BrameFen.AndroidPatch.IMessagingProxyListenerInvoker")]
	public interface IMessagingProxyListener : IJavaObject, IDisposable
	{
		/// <summary>
		/// The connector string splits across literals only for length; its concatenation must
		/// still spell the invoker type and assembly exactly.
		/// </summary>
		[Register("telladexDidDismissInAppMessage",
			"()V",
			"GetTelladexDidDismissInAppMessageHandler:BrameFen.AndroidPatch" +
			".IMessagingProxyListenerInvoker, BelvoDor")]
		void TelladexDidDismissInAppMessage();

		[Register("telladexDidDisplayInAppMessage",
			"()V",
			"GetTelladexDidDisplayInAppMessageHandler:BrameFen.AndroidPatch" +
			".IMessagingProxyListenerInvoker, BelvoDor")]
		void TelladexDidDisplayInAppMessage();

		[Register("telladexShouldShowPlacesPushNotification",
			"(Lcom/telladex/android/PlacesCampaign;)Z",
			"GetTelladexShouldShowPlacesPushNotification_Lcom_telladex_android_PlacesCampaign_Handler" +
			":BrameFen.AndroidPatch" +
			".IMessagingProxyListenerInvoker, BelvoDor")]
		bool TelladexShouldShowPlacesPushNotification(PlacesCampaign p0);

		/// <summary>
		/// The JNI signature here must match the Java method exactly: one PushCampaign argument,
		/// boolean result; a mismatch fails only when the method is looked up.
		/// </summary>
		[Register("telladexShouldShowPushNotification",
			"(Lcom/telladex/android/PushCampaign;)Z",
			"GetTelladexShouldShowPushNotification_Lcom_telladex_android_PushCampaign_Handler" +
			":BrameFen.AndroidPatch.IMessagingProxyLi" +
			"stenerInvoker, BelvoDor")]
		bool TelladexShouldShowPushNotification(PushCampaign p0);

		[Register("telladexWillDismissInAppMessage",
			"()V",
			"GetTelladexWillDismissInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxy" +
			"ListenerInvoker, BelvoDor")]
		void TelladexWillDismissInAppMessage();

		[Register("telladexWillDisplayInAppMessage",
			"()V",
			"GetTelladexWillDisplayInAppMessageHandler:BrameFen.AndroidPatch.IMessagingProxyListenerInvok" +
			"er, BelvoDor")]
		void TelladexWillDisplayInAppMessage();

		/// <summary>
		/// Both parameter and result are typed java.lang.Object, so callers must cast to the
		/// concrete notification type themselves.
		/// </summary>
		[Register("telladexWillShowPlacesPushNotification",
			"(Ljava/lang/Object;Lcom/telladex/android/PlacesCampaign;)Ljava/lang/Object;",
			"GetTelladexWillShowPlacesPushNotification_Ljava_lang_Object_Lcom_telladex_android_PlacesCampaign" +
			"_Handler:BrameFen.AndroidPatch" +
			".IMessagingProxyListenerInvoker, BelvoDor")]
		Object TelladexWillShowPlacesPushNotification(Object p0, PlacesCampaign p1);

		[Register("telladexWillShowPushNotification",
			"(Ljava/lang/Object;Lcom/telladex/android/PushCampaign;)Ljava/lang/Object;",
			"GetTelladexWillShowPushNotification_Ljava_lang_Object_Lcom_telladex_android_PushCampaign_Handler" +
			":BrameFen.AndroidPatch.IMessagingProxyLis" +
			"tenerInvoker, BelvoDor")]
		Object TelladexWillShowPushNotification(Object p0, PushCampaign p1);
	}
}
