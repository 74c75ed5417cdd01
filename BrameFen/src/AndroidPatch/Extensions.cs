/*
 * Event-argument types for the two should-show notification callbacks. Each one keeps the campaign
 * it was built with and a Handled flag. That flag has only a getter, so it is fixed when the
 * object is constructed.
 */
using System;
using Android.Runtime;

namespace BrameFen.AndroidPatch
{
    //
    // Summary:
    //     EventArgs class for PlacesCampaign
    public class LocalyticsShouldShowPlacesPushNotificationEventArgs : EventArgs
    {
        public LocalyticsShouldShowPlacesPushNotificationEventArgs(bool handled, global::BrameFen.Android.PlacesCampaign p0)
        {
            Handled = handled;
            this.p0 = p0;
        }

        /// <summary>
        /// Handled has no setter, so a handler can read it but cannot change it. A caller reading
        /// it back after raising the event gets the value passed to the constructor.
        /// </summary>
        public bool Handled { get; }

        global::BrameFen.Android.PlacesCampaign p0;
    }

    //
    // Summary:
    //     EventArgs class for PushCampaign
    public class LocalyticsShouldShowPushNotificationEventArgs : EventArgs
    {
        public LocalyticsShouldShowPushNotificationEventArgs(bool handled, global::BrameFen.Android.PushCampaign p0)
        {
            Handled = handled;
            this.p0 = p0;
        }

        /// <summary>
        /// This works the same as the places variant. Handled stays at whatever value the
        /// constructor received.
        /// </summary>
        public bool Handled { get; }

        global::BrameFen.Android.PushCampaign p0;
    }
} // namespace BrameFen.AndroidPatch
