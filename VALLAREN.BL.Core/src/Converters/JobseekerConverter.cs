/*
 * Parses a '~'-separated list of saved searches into JobSeekerSearchesObjectView items. Each entry
 * holds '|'-separated fields, which fill the view's three text arguments, and every item gets id
 * 0.
 */
using System;
using System.Linq;
using VALLAREN.BL.Core;

namespace VALLAREN.BL.Core.Converters
{
	public static class JobseekerConverter
	{
		public static ObservableCollectionFast<JobSeekerSearchesObjectView> FromStringToSearches(string statements)
		{
			var searches = new ObservableCollectionFast<JobSeekerSearchesObjectView>();

			var resultToSplit = statements.Split('~');
			foreach (var result in resultToSplit)
			{
				// Entries without '|' are skipped. The rest are read by index, so each needs at
				// least three fields, and any extra fields are ignored.
				if (result.Contains('|'.ToString()))
				{
					var splittedResult = result.Split('|');
					var newResult = new JobSeekerSearchesObjectView(0, splittedResult[0], splittedResult[1],
						splittedResult[2]);
					searches.Add(newResult);
				}
			}

			return searches;
		}
	}
}
