/*
 * Implements the core IGeocoder with Android's Geocoder, searching either by coordinates or by
 * free address text. Each call resolves the application context through MvvmCross and builds a
 * fresh Geocoder. It then asks for at most 10 matches and maps each result into the core Address
 * model with Convert. The results keep the order the platform returned them in.
 */
using Android.Locations;
using Android.Runtime;
using VALLAREN.BL.Core;
using MvvmCross.Platform;
using MvvmCross.Platform.Droid;
using System;
using System.Threading.Tasks;
using System.Linq;
using Address = VALLAREN.BL.Core.Address;

namespace VALLAREN.UI.Droid
{
    public class DroidGeocoder : IGeocoder
    {
        public async Task<Address[]> GetAddressesAsync(double latitude, double longitude)
        {
            var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var geocoder = new Geocoder(context);

            // The 10 is the maximum number of results, so the returned array holds between zero
            // and ten entries.
            var addresses = await geocoder.GetFromLocationAsync(latitude, longitude, 10);

            return addresses.Select(Convert).ToArray();
        }

        public async Task<Address[]> GetAddressesAsync(string addressString)
        {
            var context = Mvx.Resolve<IMvxAndroidGlobals>().ApplicationContext;
            var geocoder = new Geocoder(context);

            var addresses = await geocoder.GetFromLocationNameAsync(addressString, 10);

            return addresses.Select(Convert).ToArray();
        }

        private static Address Convert(Android.Locations.Address address)
        {

            // Only the first address line is kept; any further lines of the platform address are
            // not copied.
            var addressLine = address.GetAddressLine(0);

            // Field names differ between the two models, for example FeatureName becomes Name,
            // CountryName becomes Country and AdminArea becomes AdministrativeArea.
            return new Address
            {
                Latitude = address.Latitude,
                Longitude = address.Longitude,
                Name = address.FeatureName,
                Country = address.CountryName,
                PostalCode = address.PostalCode,
                Locality = address.Locality,
                SubLocality = address.SubLocality,
                Thoroughfare = address.Thoroughfare,
                SubThoroughfare = address.SubThoroughfare,
                AdministrativeArea = address.AdminArea,
                SubAdministrativeArea = address.SubAdminArea,
                AddressLine = addressLine
            };
        }
    }
}
