/*
 * Describes one tracking event as Newtonsoft.Json should write it. Each property carries a
 * camelCase JsonProperty name, so renaming a C# property does not change the output key. It holds
 * user, page, search, traffic-source and visit identifiers, and Device is fixed.
 */
using Newtonsoft.Json;

namespace VALLAREN.BL.Core
{
    public class TrackingPayload
    {
        [JsonProperty(PropertyName = "userId")]
        public string UserId 
        {
            get;
            set;
        }

        [JsonProperty(PropertyName = "pageType")]
		public string PageType
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "words")]
		public string Words
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "locations")]
		public string Locations
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "page")]
		public int Page
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "results")]
		public int Results
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "sourceType")]
		public string SourceType
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "sourceMedium")]
		public string SourceMedium
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "sourceSource")]
        public string SourceSource
        {
            get;
            set;
        }

        /// <summary>
        /// Serialized as "layoutType" despite the underscore in the C# name.
        /// </summary>
        [JsonProperty(PropertyName = "layoutType")]
		public string Layout_Type
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "pageViewUuid")]
		public string PageViewUUID
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "visitUuid")]
        public string VisitUUID
        {
            get;
            set;
        }

        /// <summary>
        /// This is a long, while PostgresId is a string in AdvertObjectView, so values must be
        /// converted between the two.
        /// </summary>
        [JsonProperty(PropertyName = "postgresId")]
		public long PostgresId
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "requestUri")]
		public string RequestUri
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "userIp")]
		public string UserIp
		{
			get;
			set;
		}

        [JsonProperty(PropertyName = "device")]
        public string Device
        {
            // Getter-only and always "mobile"; Newtonsoft.Json still writes read-only properties,
            // so every payload has device set to that value.
            get { return "mobile"; }
        }
    }
}
