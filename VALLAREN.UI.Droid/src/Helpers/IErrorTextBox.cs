namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// A screen whose e-mail and password fields an error dialog can mark as invalid.
    /// </summary>
    public interface IErrorTextBox
    {
        void SetErrorEmailEditText();
        void SetErrorPasswordEditText();
    }
}
