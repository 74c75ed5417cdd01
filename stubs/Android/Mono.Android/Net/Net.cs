// Stand-in for Mono.Android (Android.Net): Uri parsed into its parts the way Android's lenient parser does.
using System.Text.RegularExpressions;

namespace Android.Net
{
    public class Uri : Java.Lang.Object
    {
        static readonly Regex Parts = new Regex("^(?:([^:/?#]+):)?(?://([^/?#]*))?([^?#]*)(?:\\?([^#]*))?(?:#(.*))?$");
        readonly string text;
        readonly Match m;
        Uri(string text) { this.text = text; m = Parts.Match(text); }

        static string Part(Match m, int i) => m.Groups[i].Success ? m.Groups[i].Value : null;
        /// <summary>
        /// A null string throws ArgumentNullException from Regex.Match here, where Android's
        /// Uri.parse throws NullPointerException.
        /// </summary>
        public static Uri Parse(string uriString) => new Uri(uriString);
        public string Scheme => Part(m, 1);
        public string Authority => Part(m, 2);
        // An opaque URI (such as mailto:x) has no path.
        public string Path => Scheme != null && !EncodedSchemeSpecificPart.StartsWith("/") ? null : System.Uri.UnescapeDataString(m.Groups[3].Value);
        public string EncodedSchemeSpecificPart => Scheme == null ? text : text.Substring(Scheme.Length + 1).Split('#')[0];
        public Builder BuildUpon() => new Builder(text);
        public override string ToString() => text;

        public sealed class Builder : Java.Lang.Object
        {
            readonly string text;
            internal Builder(string text) { this.text = text; }
            public Uri Build() => new Uri(text);
        }
    }
}
