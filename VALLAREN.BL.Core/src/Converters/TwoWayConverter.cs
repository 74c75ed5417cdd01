/*
 * Small MvvmCross binding converters. They square a double and take its root back, give a string's
 * length, turn a bool into 1 or 0, negate a bool, and reverse a string. KmValueConverter maps
 * radius steps to other values depending on whether the current country uses kilometres.
 */
using System;
using System.Globalization;
using MvvmCross.Platform;
using MvvmCross.Platform.Converters;

namespace VALLAREN.BL.Core.Converters
{
	public class TwoWayConverter : MvxValueConverter<double, string>
	{
		protected override string Convert(double value, Type targetType, object parameter, CultureInfo culture)
		{
			return (value*value).ToString();
		}

		/// <summary>
		/// Text that cannot be parsed yields 0, so it converts back to 0; "9" converts back to 3.
		/// </summary>
		protected override double ConvertBack(string value, Type targetType, object parameter, CultureInfo culture)
		{
			double result;
			double.TryParse(value, out result);
			return Math.Sqrt(result);
		}
	}


	public class StringLengthConverter : MvxValueConverter<string>
	{
		protected override object Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			// A null string counts as length 0, just as StringReverseConverter turns null into an
			// empty result.
			value = value ?? string.Empty;
			return value.Length;
		}
	}

	public class BoolToIntConverter : MvxValueConverter<bool>
	{
		protected override object Convert(bool value, Type targetType, object parameter, CultureInfo culture)
		{
			return value ? 1 : 0;
		}
	}

	public class TrueToFalseConverter : MvxValueConverter<bool>
	{
		protected override object Convert(bool value, Type targetType, object parameter, CultureInfo culture)
		{
			return !value;
		}
	}

	public class StringReverseConverter : MvxValueConverter<string>
	{
		protected override object Convert(string value, Type targetType, object parameter, CultureInfo culture)
		{
			value = value ?? string.Empty;
			char[] charArray = value.ToCharArray();
			Array.Reverse(charArray);
			return new string(charArray);
		}
	}

	public class KmValueConverter : MvxValueConverter<int>
	{
		protected override object Convert(int value, Type targetType, object parameter,
			CultureInfo culture)
		{
			// Asks ICountryService about Settings.CurrentCountry on every conversion. In kilometre
			// countries the steps 15, 30 and 45 pass through unchanged; elsewhere they become 10,
			// 20 and 30. Any other value passes through in kilometre countries and becomes 40
			// elsewhere.
			var isKm = Mvx.Resolve<ICountryService>().IsCountryRadiusKM(Settings.CurrentCountry);
			if (value == 15) return isKm ? value : 10;
			if (value == 30) return isKm ? value : 20;
			if (value == 45) return isKm ? value : 30;
			return isKm ? value : 40;
		}
	}
}
