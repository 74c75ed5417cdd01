/*
 * Formats how long ago a UTC DateTime was as a short English label, choosing the unit from the
 * elapsed seconds.
 */
using System;
using System.Globalization;
using MvvmCross.Platform.Converters;

namespace VALLAREN.BL.Core.Converters
{
	public class TimeAgoConverter : MvxValueConverter<DateTime>
	{
		protected override object Convert(DateTime value, Type targetType, object parameter, CultureInfo culture)
		{
			double seconds = (DateTime.UtcNow - value).TotalSeconds;
			string output;
			int num;
			// Under 30 seconds gives "Just now", under 100 the count in seconds, under an hour in
			// minutes, under a day in hours, and otherwise in days. Counts are truncated, so 7200
			// seconds gives "2h ago".
			if (seconds < 30.0)
			{
				output = "Just now";
				num = 0;
			}
			else if (seconds < 100.0)
			{
				output = "{0}s ago";
				num = (int)seconds;
			}
			else if (seconds < 3600.0)
			{
				output = "{0}m ago";
				num = (int)(seconds / 60.0);
			}
			else if (seconds < 86400.0)
			{
				output = "{0}h ago";
				num = (int)(seconds / 3600.0);
			}
			else
			{
				output = "{0}d ago";
				num = (int)(seconds / 86400.0);
			}

			return string.Format(output, (object)num);
		}
	}
}
