/*
 * Models a paged course listing: totals, the list of courses, the query criteria and navigation
 * links. Each course nests its provider and locations as inner classes. Member names keep a
 * lowercase camelCase spelling, so a name-matching serializer can fill them directly. Three small
 * key and value holder classes follow in the same namespace.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	public class Courses
	{
		public class Location
		{
			public string locationName { get; set; }
			public double distanceInMiles { get; set; }
		}

		public class Provider
		{
			public int providerId { get; set; }
			public string name { get; set; }
			public string smallLogoUrl { get; set; }
			public string mediumLogoUrl { get; set; }
		}

		public class Cours
		{
			public int courseId { get; set; }
			public string title { get; set; }
			public string studyMethod { get; set; }
			public bool isBeginner { get; set; }
			public bool isIntermediate { get; set; }
			public bool isAdvanced { get; set; }
			public int duration { get; set; }
			public string durationUnit { get; set; }
			public bool isPartTime { get; set; }
			public bool isFullTime { get; set; }
			public double priceFrom { get; set; }
			public double priceTo { get; set; }
			/// <summary>
			/// The discount price and its start and end dates are typed object, so they hold
			/// whatever value is assigned, including null, with no number or date conversion.
			/// </summary>
			public object discountPrice { get; set; }
			public object discountStartDate { get; set; }
			public object discountEndDate { get; set; }
			public string qualification { get; set; }
			public string priceText { get; set; }
			public string durationText { get; set; }
			public bool isBuyNow { get; set; }
			public string excerpt { get; set; }
			public string url { get; set; }
			public string locationsSummary { get; set; }
			public List<Location> locations { get; set; }
			public Provider provider { get; set; }
		}

		public class GeoLocation
		{
			public double longitude { get; set; }
			public double latitude { get; set; }
			public double radius { get; set; }
		}

		public class Criteria
		{
			public string keywords { get; set; }
			public string location { get; set; }
			public GeoLocation geoLocation { get; set; }
			public List<string> fields { get; set; }
		}

		public class Link
		{
			public string href { get; set; }
			public string rel { get; set; }
			public string method { get; set; }
		}

		public int totalItemCount { get; set; }
		public int totalPages { get; set; }
		public List<Cours> courses { get; set; }
		public Criteria criteria { get; set; }
		/// <summary>
		/// Each link carries href, rel and method as plain strings.
		/// </summary>
		public List<Link> links { get; set; }
	}

	public class DataStoreKey
	{
		private string region;
		private string key;
		private string experiment;
	}

	/// <summary>
	/// Pairs a DataStoreKey with a string value through public fields, not properties.
	/// </summary>
	public class DataStoreKeyValue
	{
		public DataStoreKey datastoreKey;
		public string value;
	}

	public class DataStoreKeyValues
	{
		public List<DataStoreKeyValue> list;
	}
}
