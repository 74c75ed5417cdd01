/*
 * Splits a URL query string into a dictionary of names and values. The whole string is
 * HTML-decoded first, then cut at each '&'. Each piece is split at its first '=', and both halves
 * are URL-decoded. Only the first value of a repeated name is kept, and pieces without '=' are
 * dropped. The returned HttpQSCollection turns back into "k=v&k=v" text through ToString.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net;

namespace VALLAREN.BL.Core
{
	public class Parser
	{
		public static Dictionary<string, string> ParseQueryString(string query)
		{
			return ParseQueryString(query, Encoding.UTF8);
		}
		internal static Dictionary<string, string> ParseQueryString(string query, Encoding encoding)
		{
			if (query == null)
				throw new ArgumentNullException("query");
			if (encoding == null)
				throw new ArgumentNullException("encoding");
			// An empty query or a lone "?" yields an empty collection instead of going through the
			// parser.
			if (query.Length == 0 || (query.Length == 1 && query[0] == '?'))
				return new HttpQSCollection();

			if (query[0] == '?')
				query = query.Substring(1);

			HttpQSCollection result = new HttpQSCollection();
			ParseQueryString(query, encoding, result);
			return result;
		}

		internal static void ParseQueryString(string query, Encoding encoding, Dictionary<string, string> result)
		{
			if (query.Length == 0){return;}

			String decoded = WebUtility.HtmlDecode(query);
			int decodedLength = decoded.Length;
			int namePos = 0;
			bool first = true;
			// namePos marks the start of the next piece; it becomes -1 once the last piece has
			// been read, which ends the loop.
			while (namePos <= decodedLength)
			{
				int valuePos = -1, valueEnd = -1;
				for (int q = namePos; q < decodedLength; q++)
				{
					if (valuePos == -1 && decoded[q] == '=')
					{
						valuePos = q + 1;
					}
					else if (decoded[q] == '&')
					{
						valueEnd = q;
						break;
					}
				}

				if (first)
				{
					first = false;
					if (decoded[namePos] == '?')
						namePos++;
				}

				string name;
				// A piece with no '=' is treated as a value with a null name, so the check below
				// drops it; e.g. "a=1&b&a=2" yields only a = "1", because "b" has no name and the
				// second "a" is a duplicate.
				if (valuePos == -1)
				{
					name = null;
					valuePos = namePos;
				}
				else
				{
					name = WebUtility.UrlDecode(decoded.Substring(namePos, valuePos - namePos - 1));
				}

				// A trailing '&' gives one more empty piece at the end of the string, which yields
				// an empty nameless value and is skipped.
				if (valueEnd < 0)
				{
					namePos = -1;
					valueEnd = decoded.Length;
				}
				else
				{
					namePos = valueEnd + 1;
				}
				string value = WebUtility.UrlDecode(decoded.Substring(valuePos, valueEnd - valuePos));

				if (!string.IsNullOrEmpty(name) && !result.ContainsKey(name))
				{
					result.Add(name, value);
				}
				if (namePos == -1)
					break;
			}
		}
		#region Nested type: HttpQSCollection
		/// <summary>
		/// ToString writes keys and values as stored, joined with '&amp;', and trims the final
		/// '&amp;'.
		/// </summary>
		sealed class HttpQSCollection : Dictionary<string, string>
		{
			public override string ToString()
			{
				if (Count == 0){return "";}

				StringBuilder stringBuilder = new StringBuilder();

				foreach (string key in Keys)
				{
					stringBuilder.AppendFormat("{0}={1}&", key, this[key]);
				}
				if (stringBuilder.Length > 0)
				{
					stringBuilder.Length--;
				}

				return stringBuilder.ToString();
			}
		}

		#endregion
	}
}
