/*
 * User-token storage with lookups of the last token by type and country, optionally filtered by
 * username.
 */
using System.Threading.Tasks;

namespace VALLAREN.BL.Core
{
	public interface IUserTokenRepository : IDAO<UserToken>
	{
		Task<UserToken> GetLastUserToken(string tokenType, string country);
		Task<UserToken> GetLastUserTokenByUsername(string tokenType, string username, string country);
	}
}
