/*
 * A binding converter for a badge count: it turns a null or empty string into "0" and passes any
 * other string through unchanged.
 */
using MvvmCross.Platform.Converters;
using System;
using System.Globalization;

namespace VALLAREN.BL.Core.Converters
{
	public class DroidBadgeConverter : MvxValueConverter<string> {
		protected override object Convert (string value, Type targetType, object parameter, CultureInfo culture)
		{
			string result = value;
			if (String.IsNullOrEmpty (result)) {
				result= "0";
			}
			return result;
		}
	}

}
