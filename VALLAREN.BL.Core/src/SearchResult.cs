/*
 * Models one page of search results: a count, the list of adverts, and first, next and self links.
 * Member names are kept in lowercase and snake_case as spelled.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	public class SearchResult
	{
		public Info info { get; set; }
		public IList<Result> results { get; set; }
		public Links links { get; set; }
	}

	public class Info
	{
		public int count { get; set; }
	}

	public class Result
	{
		public string id { get; set; }
		public string title { get; set; }
		public string website { get; set; }
		public string company { get; set; }
		public string url { get; set; }
		/// <summary>
		/// There is both a list of locations and a single location string; neither is filled from
		/// the other here.
		/// </summary>
		public IList<string> locations { get; set; }
		public string branch { get; set; }
		public string advert_type { get; set; }
		public string publish_date { get; set; }
		public string import_date { get; set; }
		public string body_snippet { get; set; }
		public string advertId { get; set; }
		public string location { get; set; }
		public string accountName { get; set; }
		/// <summary>
		/// saved is a string, not a bool, while expired is a bool.
		/// </summary>
		public string saved { get; set; }
		public string website_category { get; set; }
		public bool expired { get; set; }
	}

	public class Links
	{
		public string first { get; set; }
		public string next { get; set; }
		public string self { get; set; }
	}
}
