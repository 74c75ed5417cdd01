/*
 * Carries a single location string, marked with the Loggable attribute.
 */
namespace VALLAREN.BL.Core
{
	public class AutoCompleteLocationsObjectView
	{
        [Loggable(Use = true)]
        public string Location
        {
            get;
            set;
        }
	}
}
