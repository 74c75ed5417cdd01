using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using VALLAREN.BL.Core;
using MvvmCross.Droid.Shared.Attributes;

namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// The results filter, opened from the filter icon of the results title: sort by relevance or
    /// date and, where the country has it, a distance. Apply reloads the results and closes it.
    /// </summary>
    [
        Register("jr.ui.droid.views.fragments.FilterView"),
        MvxFragment(typeof(MainViewModel), Resource.Id.content_frame, true)
    ]
    public class FilterView : BaseFragment<FilterViewModel>
    {
        protected override int FragmentId => Resource.Layout.FilterView;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var view = base.OnCreateView(inflater, container, savedInstanceState);
            var relevance = view.FindViewById<RadioButton>(Resource.Id.radio_relevance);
            var date = view.FindViewById<RadioButton>(Resource.Id.radio_date);
            date.Checked = ViewModel.FilterSelected == Filters.PUBLISH_DATE.ToString();
            relevance.Checked = !date.Checked;
            relevance.Click += (s, e) => ViewModel.FilterSelected = Filters.RELEVANCE.ToString();
            date.Click += (s, e) => ViewModel.FilterSelected = Filters.PUBLISH_DATE.ToString();
            view.FindViewById<Button>(Resource.Id.filter_button).Click += (s, e) =>
            {
                ViewModel.ApplyFilterCommand.Execute();
                ViewModel.CloseCommand.Execute();
            };
            return view;
        }
    }
}
