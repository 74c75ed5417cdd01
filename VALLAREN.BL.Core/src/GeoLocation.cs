/*
 * Models location lookup data. A GeoLocation has an id, a canonical name and path, a depth,
 * several lists of path strings and synonyms, and a list of latitude and longitude pairs;
 * GeoSearch groups locations under a canonical name.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
    public class GeoCoordinate
    {
        public double latitude { get; set; }
        public double longitude { get; set; }
    }

	public class GeoLocation
	{
		public string id { get; set; }
		public string canonical_path { get; set; }
		public string canonical_name { get; set; }
		public int depth { get; set; }
		public List<string> sponsored_path { get; set; }
		public List<string> organic_path { get; set; }
		public List<string> special_path { get; set; }
		public List<string> search_paths { get; set; }
		public List<string> synonyms { get; set; }
		public List<GeoCoordinate> geo_coordinates { get; set; }
	}

	public class GeoSearch
	{
		public string canonical_name;
		public List<GeoLocation> geo_locations { get; set; }
	}
}
