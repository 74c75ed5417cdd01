/*
 * Plain data holder pairing a latitude/longitude position with textual address parts; every
 * property is publicly settable and stays at its default, 0 or null, until assigned.
 */
namespace VALLAREN.BL.Core
{
    public class Address
    {
        public double Latitude { get; set; }
        public double Longitude { get; set; }
        public string Name { get; set; }
        public string Country { get; set; }
        public string PostalCode { get; set; }
        public string Locality { get; set; }
        public string SubLocality { get; set; }
        public string Thoroughfare { get; set; }
        public string SubThoroughfare { get; set; }
        public string AdministrativeArea { get; set; }
        public string SubAdministrativeArea { get; set; }
        public string AddressLine { get; set; }
    }
}
