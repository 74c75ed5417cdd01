/*
 * Sets up the application core at startup: it loads the MvvmCross plugins, builds and registers
 * the localized text provider, registers the services and assemblers, and resolves the platform
 * helpers. It also wires messenger subscriptions for error alerts and for saving adverts or
 * finishing a sign-up from the results list. The constructor runs these steps in a fixed order,
 * because later steps resolve what earlier ones register. Saving an advert branches on the locally
 * stored job seeker: it asks for sign-up, warns about an unconfirmed email, or saves through the
 * list and favourite assemblers. List changes are queued to the main thread.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Plugins.Messenger;
using MvvmCross.Plugins.JsonLocalization;
using MvvmCross.Plugins.Json;
using MvvmCross.Plugins.File;
using MvvmCross.Plugins.ResourceLoader;
using MvvmCross.Plugins.Email;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using System.Collections.Generic;
using System;
using System.Linq;
using MvvmCross.Platform.IoC;
using VALLAREN.BL.Core.Helpers.Interfaces;
using System.Globalization;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
    public abstract class BaseJRApp : MvxApplication
    {
        /// <summary>
        /// Messenger subscriptions are held weakly by default, so each token is kept in a field for
        /// the app's lifetime; dropping it would let the subscription be collected.
        /// </summary>
        MvxSubscriptionToken _errorToken;
        IErrorReporter _errorReporter;

        IErrorReporterWithActions _errorReporterWithActions;
        MvxSubscriptionToken _errorTokenWithActions;

        MvxSubscriptionToken _saveToken;
        MvxSubscriptionToken _saveTokenFavourite;
        MvxSubscriptionToken _signTokenSerp;

        IMvxMessenger SignMessenger;

        /// <summary>
        /// Resolved during construction and held here for the app's lifetime.
        /// </summary>
        IProgressLoader _progressLoader;

        IOnBackAndroid _onBackAndroid;

        protected BaseJRApp()
        {
            Initialize();

            // Plugins load before any Mvx.Resolve<IMvxMessenger> call in the steps below.
            InitialisePlugins();

            InitialiseText();

            // Registers the Service and Assembler types that the later steps resolve, such as
            // ICountryService and IAdvertListViewModelAssembler, so it comes before them.
            InitialiseServices();

            InitialiseProgressLoader();

            BackAndroid();

            // Runs before the save subscription because CheckAdvertToSave reports through
            // _errorReporter, which is assigned here.
            InitialiseErrorSystem();

            InitialiseLocalytics();

            // The returned task is not awaited, so the constructor continues once the IP lookup
            // starts. On a first launch the country may still be empty when FetchExperimentKeys
            // checks it, and the fetch is then skipped.
            PreselectCountry();

            FetchExperimentKeys();

            SubscribeSaveAdvertMessage();

            SubscribeSignUPFromSerp();
        }

        protected abstract void InitialiseStartNavigation();

        static void InitialisePlugins()
        {
           
                // Each EnsureLoaded makes the plugin's services available for resolution.
                MvvmCross.Plugins.Messenger.PluginLoader.Instance.EnsureLoaded();
                MvvmCross.Plugins.File.PluginLoader.Instance.EnsureLoaded();
                MvvmCross.Plugins.Json.PluginLoader.Instance.EnsureLoaded();
                MvvmCross.Plugins.JsonLocalization.PluginLoader.Instance.EnsureLoaded();
                MvvmCross.Plugins.ResourceLoader.PluginLoader.Instance.EnsureLoaded();
                MvvmCross.Plugins.Email.PluginLoader.Instance.EnsureLoaded();

        }

        static void InitialiseText()
        {
            //The text provider needs to be setup before the ApplicationStart is called, as during that 
            //the app start might try to show some text to the user.
            TextProviderBuilder textProviderBuilder = new TextProviderBuilder();

            // CurrentCulture gives a name such as "de-AT", which ResolveLanguage turns into
            // "de-DE".
            var deviceLanguage = CultureInfo.CurrentCulture.ToString();
            textProviderBuilder.LoadResources(ResolveLanguage(deviceLanguage));

            // The builder is registered as well as the provider, so it stays reachable through
            // IMvxTextProviderBuilder after startup.
            Mvx.RegisterSingleton<IMvxTextProviderBuilder>(textProviderBuilder);
            // Registers the provider the builder produced, under the type of its TextProvider
            // property.
            Mvx.RegisterSingleton(textProviderBuilder.TextProvider);
        }

        static string ResolveLanguage(string language)
        {
            // Only the part before the first dash is matched, case-insensitively. For example
            // "fr-CA" becomes "fr" and then "fr-FR". Languages not listed return an empty
            // string.
            string userLanguage = language.Split('-')[0].ToLower();
            string updatedLanguage = "";

            switch (userLanguage)
            {
                case "de":
                    updatedLanguage = "de-DE";
                break;

                case "es":
                    updatedLanguage = "es-ES";
                break;

                case "fr":
                    updatedLanguage = "fr-FR";
                break;

                case "nl":
                    updatedLanguage = "nl-NL";
                break;

                case "it":
                    updatedLanguage = "it-IT";
                    break;

                case "pt":
                    updatedLanguage = "pt-BR";
                    break;

                case "ru":
                    updatedLanguage = "ru-RU";
                    break;
                
                case "sv":
                    updatedLanguage = "se-SE";
                    break;
            }

            return updatedLanguage;
        }

        //message for saving an advert from serp
        protected void SubscribeSaveAdvertMessage()
        {
            // The messenger and both assemblers are resolved once here and captured by the handler
            // for every later message.
            var messenger = Mvx.Resolve<IMvxMessenger>();
            IAdvertListViewModelAssembler saveReporter = Mvx.Resolve<IAdvertListViewModelAssembler>();
            IFavouriteAdvertViewModelAssembler saveReporterFavourite = Mvx.Resolve<IFavouriteAdvertViewModelAssembler>();
            // The handler is an async lambda passed as a plain callback, so nothing awaits it. The
            // catch below is what keeps a failed save from escaping it.
            _saveToken = messenger.Subscribe<FavouriteAdvertSaveMessage>(async (save) =>
            {
                try
                {
                    await CheckAdvertToSave(save, saveReporter, saveReporterFavourite);
                }
                catch (Exception e)
                {
                    Mvx.TaggedError("BaseJRApp", "Saving advert failed: {0}", e);
                }
                finally
                {
                    // Runs after every branch, and after a failure, so the list's loading state
                    // always ends.
                    MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                    {
                        // Only an AdvertListViewModel sender has its loading flag cleared; other
                        // senders are left unchanged.
                        if (save.ViewModel is AdvertListViewModel)
                        {
                            ((AdvertListViewModel)save.ViewModel).IsLoadingFinished = true;
                        }
                    });
                }
            });
        }

        protected void SubscribeSignUPFromSerp()
        {
            // Stored in a field, unlike the local messenger used for saves.
            SignMessenger = Mvx.Resolve<IMvxMessenger>();

            IAdvertListViewModelAssembler serpReporter = Mvx.Resolve<IAdvertListViewModelAssembler>();


            // The handler calls CompleteSignUpFromSerp without awaiting it; that method queues its
            // own work with Task.Run.
            _signTokenSerp = SignMessenger.Subscribe<SignSerpMessage>(async (sign) =>
            {
                CompleteSignUpFromSerp(sign, serpReporter);

            });
        }

        /// <summary>
        /// Branches on the job seeker stored locally for Settings.CurrentCountry, which is also
        /// cached in Utils.JobSeeker. If there is no valid email and the advert is being marked
        /// favourite, it prompts sign-up and undoes the mark. If the email is unconfirmed, it
        /// undoes the toggle and may show a confirmation notice. Otherwise it saves through both
        /// assemblers.
        /// </summary>
        async Task CheckAdvertToSave(FavouriteAdvertSaveMessage save, IAdvertListViewModelAssembler saveAdvertReporter, IFavouriteAdvertViewModelAssembler saveReporterFavourite)
        {
            var jobSeeker = await Mvx.Resolve<IJobSeekerService>().GetJobSeekerLocallyByCountry(Settings.CurrentCountry);
            Utils.JobSeeker = jobSeeker;
            if (!Validator.IsEmail(jobSeeker.Email) && save.AdvertObjectView.IsFavourite)
            {

                var LocalyticsDatas = new Dictionary<string, string>();
                LocalyticsDatas.Add("pageViewName", BaseSignViewModel.BaseSignEnumPage.SignUpPageView.ToString());

                // On Android an open favourites screen is closed first, so the sign-up prompt is
                // visible.
                if (Settings.IsAndroid && saveReporterFavourite.ViewModel != null)
                {
                    //Close favourite view with settings animation
                    saveReporterFavourite.ViewModel.CloseCommand.ExecuteAsync(null);
                }

                // From an open advert the user goes straight to sign-up; from the list, an inline
                // alert is inserted instead.
                if (save.ViewModel is OpenAdvertViewModel)
                {
                    //Navigate directly to signup page
                    save.ViewModel.BaseGoToSignUpCommand.ExecuteAsync(null);
                }

                else
                {
                    //Insert alert for signup with email and social
                 
                    saveAdvertReporter.ViewModel.AdvertMultiTemplateList.RemoveAll(x => x.Type == MultiItemTemplateModel.MultiItemTemplate.AlreadyRegisteredAlert || x.Type == MultiItemTemplateModel.MultiItemTemplate.SocialViewAlert || x.Type == MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert || x.Type == MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert || x.Type == MultiItemTemplateModel.MultiItemTemplate.WelcomeAlert || x.Type == MultiItemTemplateModel.MultiItemTemplate.OpenEmailAlert);

                    // Pairs each row with its index and matches both Id and IsPromoted, so a
                    // promoted copy and a plain copy of one advert stay distinct. For example, if
                    // the match is at index 3, the alert goes in at index 4, directly below it.
                    var indexAdvertSaved = saveAdvertReporter.ViewModel.AdvertMultiTemplateList.Select((v, i) => new { element = v, index = i })
                                        .FirstOrDefault(x => x.element.Item != null && x.element.Item.Id == save.AdvertObjectView.Id && x.element.Item.IsPromoted == save.AdvertObjectView.IsPromoted);
                    // If the advert is not in the list, no alert is inserted; the favourite mark
                    // is still undone below.
                    if (indexAdvertSaved != null)
                    {
                        string title = saveAdvertReporter.ViewModel.TextSource.GetText("SerpSignUpTitleEnabled");
                        string descr = saveAdvertReporter.ViewModel.TextSource.GetText("SignUpFromSaveJobText");

                        saveAdvertReporter.ViewModel.SignAfterSave = true;

                        // The list is changed through the main-thread dispatcher because it backs
                        // the UI.
                        MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                        {
                            saveAdvertReporter.ViewModel.AdvertMultiTemplateList.Insert(indexAdvertSaved.index + 1, new MultiItemTemplateModel() { Item = new AdvertObjectView() { Title = title, ViewDetails = descr }, Type = MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert });
                        });

                    }
                }
                MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                {
                    // This branch is only entered while IsFavourite is true, so the toggle sets it
                    // back to false; nothing was saved.
                    save.AdvertObjectView.IsFavourite = !save.AdvertObjectView.IsFavourite;

                });
            }

            else if (!jobSeeker.IsConfirmed)
            {
                //user confirmation mail not received

                if (((FavouriteAdvertViewModelAssembler)saveReporterFavourite).ViewModel is FavouriteAdvertViewModel)
                {
                    FavouriteAdvertViewModel favouriteViewModel = ((FavouriteAdvertViewModelAssembler)saveReporterFavourite).ViewModel;

                    // Here the toggle reverts whatever state the user asked for, since an
                    // unconfirmed user cannot save.
                    save.AdvertObjectView.IsFavourite = !save.AdvertObjectView.IsFavourite;
                    // The confirmation notice is shown only when an email is stored.
                    if(jobSeeker.Email != null)
                        _errorReporter.ReportError(null, (favouriteViewModel).TextSource.GetText("ConfirmationVerifyAlert"), ErrorMessage.AlertType.Info);
                }
            }
            else
            {
                // Reached when the job seeker is confirmed and either has a valid email or the
                // advert is being unmarked. The favourite assembler is used only while its view
                // model exists.
                saveAdvertReporter.SaveAdvert(save.AdvertObjectView);
                if (saveReporterFavourite.ViewModel != null)
                {
                    saveReporterFavourite.SaveAdvert(save.AdvertObjectView);
                }
            }

        }

        /// <summary>
        /// Does nothing, not even clearing the loading flag, when the list is missing or empty.
        /// Otherwise, on the main thread, it replaces the first sign-up alert in place: with a
        /// welcome alert when logged in, or with a confirm-email alert when not.
        /// </summary>
        async Task CompleteSignUpFromSerp(SignSerpMessage SignSerpMessage, IAdvertListViewModelAssembler AdvertReporter)
        {
            Task.Run(() =>
             {
                  if (AdvertReporter != null && AdvertReporter.ViewModel != null
                     && AdvertReporter.ViewModel.AdvertMultiTemplateList != null && AdvertReporter.ViewModel.AdvertMultiTemplateList.Count > 0)
                  {
                      MvxSingleton<IMvxMainThreadDispatcher>.Instance.RequestMainThreadAction(() =>
                      {
                          if (SignSerpMessage.IsLogged)
                          {
                              // Picks the first of the sign-up alert kinds, including an
                              // OpenEmailAlert, so a pending confirm-email row becomes the welcome
                              // row.
                              var saveAlert = AdvertReporter.ViewModel.AdvertMultiTemplateList.Select((v, i) => new { element = v, index = i })
                                                          .FirstOrDefault(x => x.element.Item != null && (x.element.Type == MultiItemTemplateModel.MultiItemTemplate.SocialViewAlert
                                                           || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.OpenEmailAlert
                                                           || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.AlreadyRegisteredAlert
                                                           || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert
                                                           || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert));

                              if (saveAlert != null && saveAlert.index >= 0)
                              {
                                  // RemoveAt then Insert at the same index swaps the row without
                                  // moving it away from the saved advert.
                                  AdvertReporter.ViewModel.AdvertMultiTemplateList.RemoveAt(saveAlert.index);
                                  AdvertReporter.ViewModel.AdvertMultiTemplateList.Insert(saveAlert.index, new MultiItemTemplateModel()
                                  {
                                      Item = new AdvertObjectView()
                                      {
                                          Title = AdvertReporter.ViewModel.TextSource.GetText("AlertWelcomePageTitle"),
                                          ViewDetails = AdvertReporter.ViewModel.TextSource.GetText("AlertWelcomeSignUpSerp")

                                      },
                                      Type = MultiItemTemplateModel.MultiItemTemplate.WelcomeAlert
                                  }
                                  );
                              }

                          }
                          else
                          {
                              //signup serp from favourite but user not verify email

                              var signUpAlert = AdvertReporter.ViewModel.AdvertMultiTemplateList.Select((v, i) => new { element = v, index = i })
                                                         .FirstOrDefault(x => x.element.Item != null && (x.element.Type == MultiItemTemplateModel.MultiItemTemplate.EmailAndSocialViewAlert
                                                         || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.SocialViewAlert
                                                         || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.AlreadyRegisteredAlert
                                                         || x.element.Type == MultiItemTemplateModel.MultiItemTemplate.EmailViewAlert));

                              // This search leaves out OpenEmailAlert, so an existing
                              // confirm-email row is kept rather than replaced.
                              if (signUpAlert != null && signUpAlert.index >= 0)
                              {
                                  AdvertReporter.ViewModel.AdvertMultiTemplateList.RemoveAt(signUpAlert.index);
                                  AdvertReporter.ViewModel.AdvertMultiTemplateList.Insert(signUpAlert.index, new MultiItemTemplateModel()
                                  {
                                      Item = new AdvertObjectView()
                                      {
                                          Title = AdvertReporter.ViewModel.TextSource.GetText("ConfirmationVerifyAlertTitle"),
                                          ViewDetails = AdvertReporter.ViewModel.TextSource.GetText("ConfirmEmailOL")
                                      },
                                      Type = MultiItemTemplateModel.MultiItemTemplate.OpenEmailAlert
                                  }
                                  );
                              }

                          }
                          // Set on the main thread after either swap, and also when no alert was
                          // found.
                          AdvertReporter.ViewModel.IsLoadingFinished = true;
                      });
                  }
              });
        }
        #region initialises

        void InitialiseProgressLoader()
        {
            _progressLoader = Mvx.Resolve<IProgressLoader>();
        }

        void BackAndroid()
        {
            _onBackAndroid = Mvx.Resolve<IOnBackAndroid>();
        }

        void InitialiseErrorSystem()
        {
            var messenger = Mvx.Resolve<IMvxMessenger>();

            _errorReporter = Mvx.Resolve<IErrorReporter>();

            _errorReporterWithActions = Mvx.Resolve<IErrorReporterWithActions>();

            // Both subscriptions deliver on the main thread, so the reporters can show UI
            // directly. Plain ErrorMessage alerts and AlertMessageWithActions alerts, which carry
            // commands, go to separate reporters.
            _errorToken = messenger.SubscribeOnMainThread<ErrorMessage>((error) =>
            {
                _errorReporter.ReportError(error.Title, error.Message, error.Type);
            });

            _errorTokenWithActions = messenger.SubscribeOnMainThread<AlertMessageWithActions>((error) =>
             {
                     _errorReporterWithActions.ReportError(error.Title, error.Message, error.Commands, error.Type);
             });
        }

        #endregion

        #region services

        private void InitialiseServices()
        {
            // The repository factory works over the SQLite file "db.db3", using the ISQLiteDb
            // already registered before this runs.
            Mvx.RegisterSingleton<IRepositoryFactory>(new RepositoryFactory(Mvx.Resolve<ISQLiteDb>(), "db.db3"));
            Mvx.LazyConstructAndRegisterSingleton<IConnectivityCheckWrapper, ConnectivityCheckWrapper>();

            // CreatableTypes scans the application assembly. Each creatable class whose name ends
            // with the suffix is registered against every interface it implements, and is built on
            // first resolve.
            CreatableTypes().EndingWith("Service").AsInterfaces().RegisterAsLazySingleton();
            CreatableTypes().EndingWith("Assembler").AsInterfaces().RegisterAsLazySingleton();
        }

        private static void InitialiseLocalytics()
        {
            Utils.LocalyticsApi.SetAppVersion(DeviceInfo.AppVersion);
        }

        private static void FetchExperimentKeys()
        {
            // Skipped while no country is stored yet.
            if (!String.IsNullOrEmpty(Settings.CurrentCountry))
            {
                Mvx.Resolve<IExperimentService>().FetchExperimentKeys(Settings.CurrentCountry, Constants.ExperimentKeys.GetAll());
            }
        }

        private static async Task PreselectCountry()
        {
            // The IP lookup happens only while no country has been chosen, so a stored country is
            // never overwritten here.
            if (String.IsNullOrEmpty(Settings.CurrentCountry))
            {
                var countryCodeFromIp = await Mvx.Resolve<ICountryService>().GetCountryFromIp();
                var localyticsLogEventData = new Dictionary<string, string>();
                // "un" counts as no match: the device locale is used instead, with "gb" mapped to
                // "uk", and the event records "KO".
                if (countryCodeFromIp == "un")
                {
                    localyticsLogEventData.Add("match", "KO");
                    if ("gb".Equals(DeviceInfo.Locale))
                    {
                        Settings.CurrentCountry = "uk";
                    }
                    else
                    {
                        Settings.CurrentCountry = DeviceInfo.Locale;
                    }
                }
                else
                {
                    localyticsLogEventData.Add("match", "OK");
                    Settings.CurrentCountry = countryCodeFromIp;
                }

                // The event is logged only in this first-selection path, with match set to OK or
                // KO.
                Utils.LocalyticsApi.LogEvent(LocalyticsEnum.SelectCountryFromIp.ToString(), localyticsLogEventData);
            }
        }
        #endregion
    }
}
