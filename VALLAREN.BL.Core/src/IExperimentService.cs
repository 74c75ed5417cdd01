/*
 * Fetches experiment keys for a country from a list of key pairs, and reads one value by its
 * region key.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IExperimentService
	{
		Task<string> GetValue(string country, KeyValuePair<string, string> regionKey);
		Task FetchExperimentKeys(string country, List<KeyValuePair<string, string>> list);
	}
}
