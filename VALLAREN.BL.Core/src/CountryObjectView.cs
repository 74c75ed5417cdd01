/*
 * Describes one selectable country: code, display name, tag, revenue and distance-filter options,
 * all set by the single constructor. It reads shared state only through Selected, which compares
 * against Settings.CurrentCountry.
 */
using System;
namespace VALLAREN.BL.Core
{
	public class CountryObjectView
	{
        public CountryObjectView(string code, string name, string tag, int revenue, bool isDistanceFilterEnabled, bool isKM)
        {
            Code = code;
            Name = name;
            Tag = tag;
            Revenue = revenue;
            IsDistanceFilterEnabled = isDistanceFilterEnabled;
            IsKM = isKM;
        }

		public int Revenue { get; set; }

		public string Code { get; set; }

		public string Name { get; set; }

        public string Tag { get; set; }

        public bool Selected
        {
            // Evaluated on every read and never cached; a null Code throws here.
            get { return Code.Equals(Settings.CurrentCountry); }
        }

        public bool IsDistanceFilterEnabled { get; set; }

        public bool IsKM { get; set; }

		public string Filename
		{
			// Flag image name from the country code, for example "uk" gives "uk.png".
			get { return Code.Replace(" ", "-") + ".png" ; }
		}

		public override string ToString()
		{
			return Name;
		}

	}
}
