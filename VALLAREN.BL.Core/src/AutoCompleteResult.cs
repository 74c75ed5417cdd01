/*
 * Wraps a list of GeoLocation records under the geo_locations member name.
 */
using System.Collections.Generic;

namespace VALLAREN.BL.Core
{
	public class AutoCompleteResult 
	{
		public List<GeoLocation> geo_locations { get; set; }
	}
}
