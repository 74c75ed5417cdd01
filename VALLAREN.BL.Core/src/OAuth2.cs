/*
 * Obtains bearer tokens from the country's token endpoint and sends authenticated requests with
 * them. UpdateAccessToken uses MakeAuthenticationRequest to post a password or authorization-code
 * grant, stamps the result with country, username and grant type, and stores it only when it holds
 * an access token. MakeAuthenticateRequest first reuses the last stored token for that type,
 * username and country, fetches a new one when that token is missing or expired, and sends the
 * request with a Bearer header. On 401, 403 or 407 it fetches another token and retries once. The
 * returned string is the body on 200 or 201, an empty string on 404 or 409, and null otherwise,
 * including when offline.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;
using Newtonsoft.Json.Linq;
using System.Net.Http.Headers;

namespace VALLAREN.BL.Core
{
	/// <summary>
	/// MakeRequestAsync and IsConnected come from JRBaseRestClient; every network call here goes
	/// through them.
	/// </summary>
	public class OAuth2:JRBaseRestClient
	{
        /// <summary>
        /// Form field names sent in the token request body; VISIT_UUID is also the JSON property
        /// read back from the token response.
        /// </summary>
        private const string CLIENT_ID_KEY = "client_id";
        private const string CLIENT_SECRET_KEY = "client_secret";
        private const string CODE_KEY = "code";
        private const string REDIRECT_URI_KEY = "redirect_uri";
        private const string GRANT_TYPE_KEY = "grant_type";
        private const string USERNAME_KEY = "username";
        private const string PASSWORD_KEY = "password";
        private const string ACCESS_TOKEN_KEY = "access_token";
        private const string VISIT_UUID = "vuuid";

        /// <summary>
        /// Client values that UpdateAccessToken passes to MakeAuthenticationRequest;
        /// AUTHENTICATION_PASSWORD is used when the password grant is given no password.
        /// </summary>
        private const string CLIENT_ID = "test_id";
        private const string CLIENT_SECRET = "test_secret";
        private const string CODE = "test_code";
        private const string REDIRECT_URI = "test_secret";
        private const string AUTHENTICATION_PASSWORD = "test_password";

		/// <summary>
		/// The lower-cased member name is both the grant_type value sent and the Type stored on
		/// tokens, e.g. Authorization_Code becomes "authorization_code".
		/// </summary>
		public enum Authentication_Type
		{
			Password,
			Authorization_Code
		}

        /// <summary>
        /// Always sends a fresh token request and never reads the stored token;
        /// MakeAuthenticateRequest decides when to call it.
        /// </summary>
        public async Task<UserToken> UpdateAccessToken(Authentication_Type type, string country, string username = null, string password = null)
		{
            UserToken token = await MakeAuthenticationRequest(type,
															 country,
                                                             username,
                                                             password,
															 CLIENT_ID,
															 CLIENT_SECRET,
															 REDIRECT_URI,
                                                             CODE).ConfigureAwait(false);
			if(token!=null)
			{
				token.Country = country;
				token.Username = username;
				token.Type = type.ToString().ToLower();
				// A token without an AccessToken, from a rejected or unparseable response, is
				// still returned to the caller but is not stored.
				if(token.AccessToken!=null)
				{
					Utils.RepositoryFactory.GetUserTokenRepository().Insert(token).ConfigureAwait(false);
				}
			}

            return token;
		}

		/// <summary>
		/// Returns a new UserToken whose AccessToken stays null unless the server answers 200 or
		/// 201 with JSON that can be parsed; callers test AccessToken, not the token reference, to
		/// detect failure.
		/// </summary>
		private async Task<UserToken> MakeAuthenticationRequest(Authentication_Type authentication_type, string country, string username=null, string password = null, string clientid = "test_id", string clientsecret = "test_secret", string redirectUri = "test_secret", string code = "test_code")
		{
            UserToken token = new UserToken();
            token.Type = authentication_type.ToString().ToLower();
            string url = URLBuilder.BuildTokeResourceApiUrl(country);

            MediaTypeWithQualityHeaderValue headers = new MediaTypeWithQualityHeaderValue("application/json");
			Dictionary<string, string> parameters = new Dictionary<string, string>();
			parameters.Add(GRANT_TYPE_KEY, authentication_type.ToString().ToLower());
			parameters.Add(CLIENT_ID_KEY, clientid);
			parameters.Add(CLIENT_SECRET_KEY, clientsecret);

			// The visit UUID is sent only when DeviceInfo already has one, so a first request goes
			// without it and may receive one back.
			if (!string.IsNullOrEmpty(DeviceInfo.VisitUUID))
			{
				parameters.Add(VISIT_UUID, DeviceInfo.VisitUUID);
			}

			switch (authentication_type)
			{
				case Authentication_Type.Password:
					parameters.Add(USERNAME_KEY, username);
					// A null or empty password is replaced by AUTHENTICATION_PASSWORD, so this
					// grant always sends a password field.
					parameters.Add(PASSWORD_KEY, string.IsNullOrEmpty(password) ? AUTHENTICATION_PASSWORD : password);
					break;
				case Authentication_Type.Authorization_Code:
					parameters.Add(REDIRECT_URI_KEY, redirectUri);
					parameters.Add(CODE_KEY, code);
					break;
				// Reached only by an enum value outside the two declared members, e.g. one made by
				// a cast.
				default:
					throw new Exception("Not implemented authentication");
			}

            HttpResponseMessage response = await MakeRequestAsync(url, 
                                                                  HttpMethod.Post,
                                                                  null,
                                                                  null,
                                                                  headers,
                                                                  new FormUrlEncodedContent(parameters)).ConfigureAwait(false);
                    // With no response, the token comes back with only Type set.
                    if (response != null)
                    {
                        var statusCode = response.StatusCode;
            switch (statusCode)
            {
                case System.Net.HttpStatusCode.OK:
                case System.Net.HttpStatusCode.Created:
                var responseString = await response.Content.ReadAsStringAsync(); ;
            if (!string.IsNullOrEmpty(responseString))
            {
                JObject jsonResponse = null;
                                    try{
                        jsonResponse = JObject.Parse(responseString);
                    }catch{ jsonResponse = null; }

                if (jsonResponse != null){
					
					token.AccessToken = jsonResponse[ACCESS_TOKEN_KEY].ToString();
                    // Expiry is set 60 seconds before the server's lifetime ends, so the token is
                    // refreshed before the server rejects it; expires_in 3600 gives now plus 3540
                    // s, and a missing expires_in gives the same 3540 s (59 * 60).
                    token.ExpireDateTime = (jsonResponse.TryGetValue("expires_in", out JToken expires_in)) ? 
                        DateTime.UtcNow.AddSeconds(expires_in.ToObject<Int32>() - 60) : 
                                                                                                              DateTime.UtcNow.AddSeconds(59 * 60);

					// The server may send back a visit UUID, which is kept on the token.
					if(jsonResponse.TryGetValue(VISIT_UUID, out JToken vuuid))
					{
						token.VisitUUID = vuuid.ToObject<string>();
					}
                }
			}
                    break;
                // Authorization failures leave AccessToken null, so the caller sees the same
                // result as a network failure.
                case System.Net.HttpStatusCode.Unauthorized:
                case System.Net.HttpStatusCode.Forbidden:
                case System.Net.HttpStatusCode.ProxyAuthenticationRequired:
                break;
            }
            }


            return token;
		}

		/// <summary>
		/// Offline, no usable token, or any status other than those handled below all give null;
		/// 404 and 409 give an empty string, so callers can tell them apart from a failure.
		/// </summary>
		public async Task<string> MakeAuthenticateRequest(string url, HttpMethod method, Authentication_Type authentication_type, string country, HttpContent content = null, string username = null, string password = null, bool showPopupMessage = false, bool withLoadingMessage = false)
		{
            string result = null;
			bool connection = await IsConnected(true).ConfigureAwait(false);
			if (!connection)
			{
				return result;
			}

			// The lookup key matches the fields UpdateAccessToken stamps on a token: the
			// lower-cased grant type, the username and the country.
			UserToken token = await Utils.RepositoryFactory.GetUserTokenRepository().GetLastUserTokenByUsername(authentication_type.ToString().ToLower(), username, country).ConfigureAwait(false);

			// Because the stored expiry is already 60 s early, this refreshes a token shortly
			// before the server would refuse it.
			if (token == null || string.IsNullOrEmpty(token.AccessToken) || token.ExpireDateTime <= DateTime.UtcNow)
			{
                token = await UpdateAccessToken(authentication_type, country, username, password).ConfigureAwait(false);
			}

            HttpResponseMessage response = null;
            // Without an access token no request is sent, response stays null and the method
            // returns null.
            if (token != null && token.AccessToken != null)
            {
                response = await MakeRequestAsync(url, 
                                                  method, 
                                                  null, 
                                                  new AuthenticationHeaderValue("Bearer", token.AccessToken), 
                                                  null, 
                                                  content,
                                                  null,
												  showPopupMessage,
												  withLoadingMessage).ConfigureAwait(false);
            }

            if (response != null)
            {
                System.Net.HttpStatusCode statusCode = response.StatusCode;
                switch (statusCode)
                {
                    case System.Net.HttpStatusCode.OK:
                    case System.Net.HttpStatusCode.Created:
                        {
                            var responseString = await response.Content.ReadAsStringAsync();
                            result = responseString;
                        }
                        break;
                    case System.Net.HttpStatusCode.NotFound:
                        result = "";
						break;
					case System.Net.HttpStatusCode.Conflict:
						result = "";
						break;
					// The server refused the token even though it looked valid locally, so a new
					// one is fetched regardless of its stored expiry and the request is sent once
					// more.
					case System.Net.HttpStatusCode.Unauthorized:
                    case System.Net.HttpStatusCode.Forbidden:
                    case System.Net.HttpStatusCode.ProxyAuthenticationRequired:
                        token = await UpdateAccessToken(authentication_type, country, username, password).ConfigureAwait(false);

                        // The retry happens only if the new token's expiry has not passed.
                        if (token != null && token.ExpireDateTime >= DateTime.UtcNow)
                        {
                            response = await MakeRequestAsync(url,
                                                              method,
                                                              null,
                                                              new AuthenticationHeaderValue("Bearer", token.AccessToken),
                                                              null,
                                                              content,
                                                              null,
                                                              showPopupMessage,
                                                              withLoadingMessage).ConfigureAwait(false);
                            // The second response is mapped like the first, but another
                            // authorization failure is not retried and leaves result null.
                            if (response != null)
                            {
                                statusCode = response.StatusCode;
                                switch (statusCode)
                                {
                                    case System.Net.HttpStatusCode.OK:
                                    case System.Net.HttpStatusCode.Created:
                                        {
                                            var responseString = await response.Content.ReadAsStringAsync();
                                            result = responseString;
                                        }
                                        break;
									case System.Net.HttpStatusCode.NotFound:
										result = "";
										break;
									case System.Net.HttpStatusCode.Conflict:
										result = "";
										break;
								}
                            }
                        }
                        break;
                }
            }

			return result;
		}
	}
}
