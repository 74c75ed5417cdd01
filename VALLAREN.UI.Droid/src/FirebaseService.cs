using System;
using VALLAREN.BL.Core;
using MvvmCross.Platform;
using Firebase.Analytics;
using MvvmCross.Platform.Droid.Platform;

namespace VALLAREN.UI.Droid
{
    public class FirebaseService : IFirebaseService
    {
        void IFirebaseService.TrackEvent(string eventName)
        {
            try
            {
                FirebaseAnalytics
                    .GetInstance(Mvx.Resolve<IMvxAndroidCurrentTopActivity>().Activity)
                    .LogEvent(eventName, null);
            }
            catch (NullReferenceException)
            {
                // If no top activity can be resolved the Firebase call throws
                // NullReferenceException; the event is then reported to Localytics, always under
                // the FireBaseNullReference name whatever eventName was.
                Mvx.GetSingleton<ILocalyticsApi>()
                    .LogEvent(LocalyticsEnum.FireBaseNullReference.ToString());
            }
        }
    }
}
