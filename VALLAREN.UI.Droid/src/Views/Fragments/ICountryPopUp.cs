namespace VALLAREN.UI.Droid.Views.Fragments
{
    /// <summary>
    /// A screen with the country pop-up, as the country list adapter sees it.
    /// </summary>
    public interface ICountryPopUp
    {
        bool IsShowing();
        void DismissCountryPopUp();
        void CustomizeCountryAndFlagButton();
    }
}
