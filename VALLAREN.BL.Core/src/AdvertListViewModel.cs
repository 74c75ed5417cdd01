/*
 * View model for the advert results list. Initialize chooses one of three paths. It runs a search
 * from What/Where when SortBy is set and ShortUrl is empty, loads one advert's terms from a short
 * URL, or shows recent searches when both are empty. The assembler receives this instance as its
 * ViewModel in the constructor and does the loading through Assembly and LoadMoreAdverts. The
 * dismiss commands remove alert rows from AdvertMultiTemplateList on the main thread, and the
 * banner methods only send analytics events.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using VALLAREN.BL.Core.Helpers.Interfaces;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Core;
using MvvmCross.Plugins.ResourceLoader;
using Plugin.Settings;
using static VALLAREN.BL.Core.MultiItemTemplateModel;

namespace VALLAREN.BL.Core
{
    public class AdvertListViewModel : BaseSignViewModel<AdvertListParameters>
    {
        /// <summary>
        /// Holds a back-reference to this view model, set in the constructor, so the assembler
        /// calls below act on this instance.
        /// </summary>
        private IAdvertListViewModelAssembler _assembler;

        private AdvertListParameters _parameters;

        /// <summary>
        /// Initialize writes _parameters directly, so loading a screen raises no "Parameters"
        /// notification; only this setter does.
        /// </summary>
        public virtual AdvertListParameters Parameters
        {
            get => _parameters;
            set {
                _parameters = value;
                RaisePropertyChanged("Parameters");
            }
        }

        private string _urlContext;
        public virtual string UrlContext {
            get => _urlContext;
            set {
                _urlContext = value;
                RaisePropertyChanged("UrlContext");
            }
        }

        private string _adUnitId;
        public virtual string AdUnitId {
            get => _adUnitId;
            set {
                _adUnitId = value;
                RaisePropertyChanged("AdUnitId");
            }
        }

        /// <summary>
        /// Copied from parameters.From on both the search path and the short-URL path before
        /// loading starts.
        /// </summary>
        public FromNavigationView _navigationFrom;

        private bool _signAfterSave = false;
        /// <summary>
        /// Unlike the neighbouring properties, this setter raises no change notification.
        /// </summary>
        public bool SignAfterSave
        {
            get => _signAfterSave;
            set{
                _signAfterSave = value;
            }
        }


        private bool _isLoadingFinished = false;
        public bool IsLoadingFinished
        {
            get => _isLoadingFinished;
            set
            {
                _isLoadingFinished = value;
                RaisePropertyChanged("IsLoadingFinished");
            }
        }

        /// <summary>
        /// Created empty in the constructor, so the list exists before Initialize runs. Replacing
        /// it through the property raises a notification; direct Clear/Remove calls rely on the
        /// collection's own events.
        /// </summary>
        public ObservableCollectionFast<MultiItemTemplateModel> _advertMultiTemplateList;
        public ObservableCollectionFast<MultiItemTemplateModel> AdvertMultiTemplateList
        {
            get => _advertMultiTemplateList;
            set
            {
                _advertMultiTemplateList = value;
                RaisePropertyChanged("AdvertMultiTemplateList");
            }
        }


        //Para componer o título
        public string GetTextToShowOnTitle(bool applyZeroResultLogic = true)
        {
            //HEADER TITLE
            var whatText = "";
            if (_parameters != null)
            {
                if (!string.IsNullOrEmpty(_parameters?.What))
                {
                    whatText = _parameters.What.ToUpper();
                }
            }

            var whereText = "";
            if (_parameters != null)
            {
                if (!string.IsNullOrEmpty(_parameters?.Where))
                {
                    whereText = _parameters.Where.Trim().ToTitleCase();
                }
            }

            // Fallback title: the name of the CountryList entry matching the current country, or
            // null if none matches. It is kept whenever the zero-result branch does not override
            // it.
            var headerTitle = CountryList.FirstOrDefault(x => x.Code == Settings.CurrentCountry)?.Name;


            // Finds the first row whose Item is flagged zero-result and whose type is ItemView or
            // NewItemView. Rows with a null Item never match.
            var item = AdvertMultiTemplateList.Where(x => x.Item != null ? true.Equals(x.Item.IsZeroResult && (x.Type == MultiItemTemplate.ItemView || x.Type == MultiItemTemplate.NewItemView)) : false).FirstOrDefault();
            // When a zero-result row exists and applyZeroResultLogic is true, the header is
            // replaced only if both What and Where are set and exactly one of the row's
            // SearchTerm/SearchWhere is empty. Example: SearchTerm "car" with no SearchWhere gives
            // "car | " plus the current country name. Any other combination keeps the country
            // name.
            if (AdvertMultiTemplateList != null && item != null && applyZeroResultLogic)
            {
                if(!string.IsNullOrEmpty(_parameters.Where) && !string.IsNullOrEmpty(_parameters.What))
                {
                    if(string.IsNullOrEmpty(item.Item.SearchTerm) && !string.IsNullOrEmpty(item.Item.SearchWhere))
                    {
                        headerTitle = item.Item.SearchWhere;
                    }
                    else if (!string.IsNullOrEmpty(item.Item.SearchTerm) && string.IsNullOrEmpty(item.Item.SearchWhere))
                    {
                        headerTitle = item.Item.SearchTerm + " | " + Settings.CurrentCountryName;
                    }
                }
            }
            else
            {
                headerTitle = whatText + " | " + whereText;
                headerTitle = headerTitle.Trim().StartsWith("|") ? whereText : headerTitle;
                headerTitle = headerTitle.Trim().EndsWith("|") ? whatText : headerTitle;
            }

            return headerTitle;
        }

        public AdvertListViewModel(IAdvertListViewModelAssembler assembler, IBaseViewModelAssembler assemblerBase, IBaseSignViewModelAssembler assemblerSign) : base(assemblerSign, assemblerBase)
        {
            _assembler = assembler;
            _assembler.ViewModel = this;
            _advertMultiTemplateList = new ObservableCollectionFast<MultiItemTemplateModel>();
        }

        /// <summary>
        /// The experiment flag is awaited before anything else. Because of ConfigureAwait(false),
        /// the rest of Initialize may continue on a thread-pool thread rather than the caller's
        /// context.
        /// </summary>
        public override async Task Initialize(AdvertListParameters parameters)
        {
            nextEnabledRaw = await Utils.ExperimentService.GetValue(Settings.CurrentCountry, Constants.ExperimentKey.OPEN_ADVERT_NEXT_ENABLED).ConfigureAwait(false);


            _parameters = parameters;

            // The search/short-URL branch runs when either SortBy or ShortUrl is non-empty. When
            // both are empty, the screen shows recent searches instead; IsFromHomeButton tests the
            // same condition.
            if (!string.IsNullOrEmpty(parameters.SortBy) || !string.IsNullOrEmpty(parameters.ShortUrl))
            {
                if (string.IsNullOrEmpty(parameters.ShortUrl))
                {
                    // Validation runs only when both What and Where are non-null. On failure, it
                    // reports "NoWhatNoWhere" and returns before any assembler setup or loading.
                    if(parameters != null && parameters.What != null && parameters.Where != null && !Validator.AreStatementsOk(parameters.What, parameters.Where))
                    {
                        ReportError("NoWhatNoWhere");
                        return;
                    }

                    if (_parameters != null)
                    {
                        Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ResultPageSearchBtnClick.ToString());

                    }
                    // Ad context, ad unit and login state are set up before the list is cleared
                    // and loading begins.
                    _assembler.SetContextUrl(); // Define urlContext property for ads
                    _assembler.SetAdUnitId(); // Define adUnitId property for ads
                    _assembler.IsUserLogged(); // Verifica se o utilizador está logado

                    // Removes results from any earlier search so the new load starts from an empty
                    // list.
                    if (AdvertMultiTemplateList != null && AdvertMultiTemplateList.Count > 0)
                    {
                        AdvertMultiTemplateList.Clear();
                    }

                    if (parameters != null)
                    {
                        Mvx.Resolve<IProgressLoader>().Show();
                        // Each new search resets sort to relevance and clears distance. Filters
                        // chosen for a previous search therefore do not carry over, and
                        // IsFromHomeButton becomes false afterwards.
                        _parameters.SortBy = Filters.RELEVANCE.ToString();
                        _parameters.Distance = "";
                        // A null Where or What becomes an empty search term.
                        SearchWhereTerm = parameters.Where?.Trim() ?? "";
                        SearchWhatTerm = parameters.What?.Trim() ?? "";
                        _navigationFrom = parameters.From;
                        // Not awaited: Initialize finishes while the assembler is still loading.
                        LoadAdvert();
                    }
                }
                else if (!string.IsNullOrEmpty(parameters.ShortUrl))
                {
                    // Awaited, because What and Where must come from the loaded advert before the
                    // list can load. Writing them through the parameter setters trims them and
                    // raises PropertyChanged.
                    var advert = await _assembler.LoadAdvertWithShortUrl(parameters.ShortUrl);
                    
                    _assembler.SetContextUrl(); // Define urlContext property for ads
                    _assembler.SetAdUnitId(); // Define adUnitId property for ads
                    _assembler.IsUserLogged(); // Verifica se o utilizador está logado
                    if (AdvertMultiTemplateList != null && AdvertMultiTemplateList.Count > 0)
                    {
                        AdvertMultiTemplateList.Clear();
                    }
                    if (parameters != null)
                    {
                        parameters.What = advert.what.Trim();
                        parameters.Where = advert.@where.Trim();
                        _navigationFrom = parameters.From;
                        LoadAdvert();
                    }
                    // Cleared after loading starts, so a later Initialize or IsFromHomeButton on
                    // this same object no longer sees the short URL.
                    _parameters.ShortUrl = null;
                }
                Settings.IsCountryViewShowable = false;
            }
            else
            {
                // Both SortBy and ShortUrl are empty here, so no search runs. Only recent searches
                // are loaded.
                _parameters = parameters;
                _assembler.LoadRecentSearches();
            }
        }

        /// <summary>
        /// True exactly when Initialize took the recent-searches path. It throws if Parameters was
        /// never set.
        /// </summary>
        public bool IsFromHomeButton {
            get {
                return string.IsNullOrEmpty(_parameters.SortBy) && string.IsNullOrEmpty(_parameters.ShortUrl); 
            }
        }
        #region Assembler Calls

        /// <summary>
        /// Assembly is started without waiting for it, so its exceptions do not reach this catch.
        /// </summary>
        public async Task LoadAdvert()
        {
            try
            {
                // Callers in this class also call LoadAdvert without awaiting it, so both loading
                // and its errors run independently of the caller.
                _assembler.Assembly();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        #region Vars
        public override string PageViewName => "ResultsPageView";

        #endregion

        #region Commands
        MvxAsyncCommand _loadMoreAdvertsCommand;
        public IMvxAsyncCommand LoadMoreAdvertsCommand {
            // Yields null while NoMoreAdverts or IsBusy is true, so a bound control gets no
            // command. Otherwise, it returns one cached command whose LoadMoreAdverts call is not
            // awaited.
            get { return _noMoreAdverts || IsBusy ? null : _loadMoreAdvertsCommand ?? (_loadMoreAdvertsCommand = new MvxAsyncCommand(async () => {
                _assembler.LoadMoreAdverts();
            })); }
        }

        /// <summary>
        /// Once this is true, the LoadMoreAdvertsCommand getter returns null on its next read.
        /// </summary>
        private bool _noMoreAdverts = false;
        public bool NoMoreAdverts {
            get { return _noMoreAdverts; }
            set {
                _noMoreAdverts = value;
                RaisePropertyChanged(() => NoMoreAdverts);
            }
        }

        // Send to next activity the SearchFilters 
        IMvxAsyncCommand _goToFilterCommand;
        /// <summary>
        /// Navigates to the filter screen without passing any parameters; the command is created
        /// once and cached.
        /// </summary>
        public IMvxAsyncCommand GoToFilterCommand => _goToFilterCommand ?? (_goToFilterCommand = new MvxAsyncCommand(async () => {

            await Utils.NavigationService.Navigate<FilterViewModel>();

        }));

        IMvxAsyncCommand _openEmailCommand;
        public override IMvxAsyncCommand OpenEmailCommand => _openEmailCommand ?? (_openEmailCommand = new MvxAsyncCommand(async () => {
            DoOpenEmail(true);
        }));

        IMvxAsyncCommand _removeFilterCommand;
        /// <summary>
        /// Resets distance and sort; these are auto-properties, so no change event fires. The list
        /// Clear is queued on the main thread, while LoadAdvert starts immediately on the calling
        /// thread.
        /// </summary>
        public IMvxAsyncCommand RemoveFilterCommand => _removeFilterCommand ?? (_removeFilterCommand = new MvxAsyncCommand(async () => {
            Parameters.Distance = "";
            Parameters.SortBy = Filters.RELEVANCE.ToString();

            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                AdvertMultiTemplateList.Clear();
            });
            LoadAdvert();
        }));

        /// <summary>
        /// A new command object is created on every read. It only logs the native-ad error event.
        /// </summary>
        public IMvxAsyncCommand ErrorOnLoadNativeAds => new MvxAsyncCommand(ErrorOnLoadNativeAdsCommand);

        private async Task ErrorOnLoadNativeAdsCommand()
        {
            Utils.LocalyticsApi.LogEvent(LocalyticsEnum.ErrorOnLoadNativeAds.ToString());
        }

        /// <summary>
        /// Each of these properties builds a new command on every read, unlike the cached commands
        /// above.
        /// </summary>
        public IMvxAsyncCommand CloseSignEmailAlertCommand => new MvxAsyncCommand(CloseSignEmailAlert);
        public IMvxAsyncCommand CloseSignEmailAndSocialAlertCommand => new MvxAsyncCommand(CloseSignEmailAndSocialAlert);
        public IMvxAsyncCommand CloseOpenEmailAlertCommand => new MvxAsyncCommand(CloseOpenEmailAlert);
        public IMvxAsyncCommand CloseAlertZeroResultCommand => new MvxAsyncCommand(CloseAlertZeroResult);
        public IMvxAsyncCommand CloseAlreadyRegisteredAlertCommand => new MvxAsyncCommand(CloseAlreadyRegisteredAlert);
        public IMvxAsyncCommand CloseWelcomeAlertCommand => new MvxAsyncCommand(CloseWelcomeAlert);

        /// <summary>
        /// Each Close* handler queues work on the main thread. The work removes only the first row
        /// of its alert type, so duplicates of that alert stay in the list.
        /// </summary>
        async Task CloseOpenEmailAlert()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.OpenEmailAlert));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        async Task CloseSignEmailAlert()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.EmailViewAlert));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        async Task CloseSignEmailAndSocialAlert()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.EmailAndSocialViewAlert));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        async Task CloseWelcomeAlert()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.WelcomeAlert));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        async Task CloseAlertZeroResult()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.ZeroResultView));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        async Task CloseAlreadyRegisteredAlert()
        {
            MvxMainThreadDispatcher.Instance.RequestMainThreadAction(() =>
            {
                var eAlert = AdvertMultiTemplateList.Where(x => x.Type.Equals(MultiItemTemplate.AlreadyRegisteredAlert));
                AdvertMultiTemplateList.Remove(eAlert.FirstOrDefault());
            });
        }

        MvxAsyncCommand<string> _signUpWithEmailCommand;
        /// <summary>
        /// The string argument comes from the command's caller and is handed to the assembler
        /// without awaiting the result.
        /// </summary>
        public IMvxAsyncCommand<string> SignUpWithEmailCommand => _signUpWithEmailCommand ?? (_signUpWithEmailCommand = new MvxAsyncCommand<string>(async (obj) =>
        {
            _assembler.SignUpWithEmail(obj);
        }));

        /// <summary>
        /// Sends "position" and the numeric value of size as "type". For example, position 3 with a
        /// size whose underlying value is 2 gives {"position":"3","type":"2"}. Facebook banners log
        /// the FB click event and every other type logs the Adw one. Localytics gets the
        /// parameters, while Firebase gets only the event name.
        /// </summary>
        public void ClickOnBanner(BannerType type, int position, BannerSize size)
        {
            var parameters = new Dictionary<string, string> {
                {"position", position.ToString()},
                {"type", Convert.ToInt32(size).ToString() }
            };

            Utils.LocalyticsApi.LogEvent(type == BannerType.Facebook ? LocalyticsEnum.BannerFBClick.ToString() : LocalyticsEnum.BannerAdwClick.ToString(), parameters);
            Utils.FirebaseSerice.TrackEvent(type == BannerType.Facebook ? LocalyticsEnum.BannerFBClick.ToString() : LocalyticsEnum.BannerAdwClick.ToString());
        }

        /// <summary>
        /// Same parameter shape as ClickOnBanner, but it logs a view event to Localytics only.
        /// </summary>
        public void BannerView(BannerType type, int position, BannerSize size)
        {
            var parameters = new Dictionary<string, string> {
                    {"position", position.ToString()},
                    {"type", Convert.ToInt32(size).ToString() }
            };

            Utils.LocalyticsApi.LogEvent(type == BannerType.Facebook ? LocalyticsEnum.BannerFBView.ToString() : LocalyticsEnum.BannerAdwView.ToString(), parameters);
        }

        #endregion
    }
}
