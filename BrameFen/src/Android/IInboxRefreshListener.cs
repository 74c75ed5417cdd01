/*
 * Declares the managed form of a Java listener interface with one callback that receives a list of
 * inbox campaigns. The Register attributes tie the interface and its method to their Java names
 * and to an invoker type.
 */
using System;
using System.Collections.Generic;
using Android.Runtime;

namespace BrameFen.Android
{
    [global::Android.Runtime.RegisterAttribute("com/localytics/android/InboxRefreshListener", "", "BrameFen.Android.IInboxRefreshListenerInvoker")]
    public interface IInboxRefreshListener : IJavaObject, IDisposable
    {
        [global::Android.Runtime.RegisterAttribute("localyticsRefreshedInboxCampaigns", "(Ljava/util/List;)V", "GetLocalyticsRefreshedInboxCampaigns_Ljava_util_List_Handler:BrameFen.Android.IInboxRefreshListenerInvoker, LocalyticsBindingXamarinAndroid")]
        void LocalyticsRefreshedInboxCampaigns(IList<global::BrameFen.Android.InboxCampaign> p0);
    } // IInboxRefreshListener
}
