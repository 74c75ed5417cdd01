namespace VALLAREN.UI.Droid.Helpers
{
    /// <summary>
    /// Keys of texts read through TextSource.
    /// </summary>
    public static class TextKey
    {
        public const string JobSavedToastMessage = "JobSavedToastMessage";
        public const string JobDeletedToastMessage = "JobDeletedToastMessage";
        public const string SignUpToastMessage = "SignUpToastMessage";
    }
}
