/*
 * Message types published through the MvvmCross messenger, plus a connectivity helper.
 * ErrorMessage turns resource keys into localized title and message text at construction, and
 * AlertMessageWithActions adds named async commands to it. The other messages carry a sign-in
 * state, or an advert to save as a favourite together with its view model. ConnectivityCheck wraps
 * the Connectivity plugin.
 */
using System.Collections.Generic;
using MvvmCross.Platform;
using MvvmCross.Plugins.Messenger;
using VALLAREN.BL.Core;
using MvvmCross.Core.ViewModels;
using MvvmCross.Localization;
using Plugin.Connectivity;
using System.Threading.Tasks;
using System;

namespace VALLAREN.BL.Core
{
    public class AlertMessageWithActions : ErrorMessage
    {
        /// <summary>
        /// Keyed by a label string; the dictionary is stored as passed, not copied, so later
        /// changes the sender makes to it show here.
        /// </summary>
        public Dictionary<string, IMvxAsyncCommand> Commands { get; private set; }

        public AlertMessageWithActions(object sender, string keyTitle, string keyMessage, Dictionary<string, IMvxAsyncCommand> commands, AlertType type = AlertType.Warning)
            : base(sender, keyTitle, keyMessage, type)
        {
            Commands = commands;
        }
    }

    public class ErrorMessage : MvxMessage
    {
        public enum AlertType
        {
            Info,
            Warning,
            Error,
            NoConnection,
            LowConnectivity
        }

        public string Title { get; private set; }

        public string Message { get; private set; }

        public AlertType Type { get; private set; }

        /// <summary>
        /// A null key leaves Title or Message null. A non-null key is resolved through a new
        /// MvxLanguageBinder scoped to the core namespace and BaseViewModel's text set.
        /// </summary>
        public ErrorMessage(object sender, string keyTitle, string keyMessage, AlertType alertType = AlertType.Warning) : base(sender)
        {
            if (keyMessage != null)
            {
                Message = new MvxLanguageBinder(Constants.GeneralNamespace, nameof(BaseViewModel)).GetText(keyMessage);
            }

            if (keyTitle != null)
            {
                Title = new MvxLanguageBinder(Constants.GeneralNamespace, nameof(BaseViewModel)).GetText(keyTitle);
            }

            Type = alertType;
        }


    }

    public class SignSerpMessage : MvxMessage
    {
        public bool IsLogged { get; set; }

        public SignSerpMessage(object sender, bool isLogged) : base(sender)
        {
            IsLogged = isLogged;
        }
    }

    public class FavouriteAdvertSaveMessage : MvxMessage
    {
        public AdvertObjectView AdvertObjectView { get; private set; }
        public BaseViewModel ViewModel { get; private set; }

        public FavouriteAdvertSaveMessage(object sender, AdvertObjectView advertToSave, BaseViewModel viewModel) : base(sender)
        {
            AdvertObjectView = advertToSave;
            ViewModel = viewModel;
        }
    }

    public static class ConnectivityCheck
    {
        public static bool IsConnected()
        {
            return CrossConnectivity.Current.IsConnected;
        }
            
        /// <summary>
        /// Any exception from the plugin's reachability check reaches the caller, so callers must
        /// handle it themselves; ConfigureAwait(false) lets the continuation run off the UI thread.
        /// </summary>
        public async static Task<bool> IsRemoteReachable(string url)
        {
            try
            {
                return await CrossConnectivity.Current.IsRemoteReachable(url).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                throw e;
            }
        }
    }
}
