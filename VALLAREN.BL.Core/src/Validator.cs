/*
 * Static input checks: email format by pattern, password by length, and search statements by
 * presence.
 */
using System.Text.RegularExpressions;

namespace VALLAREN.BL.Core
{
    public static class Validator
    {
        public static bool IsEmail(string email)
        {
            if (string.IsNullOrEmpty(email))
                return false;

            string pattern = @"\A(?:[a-z0-9!#$%&'*+/=?^_`{|}~-]+(?:\.[a-z0-9!#$%&'*+/=?^_`{|}~-]+)*@(?:[a-z0-9](?:[a-z0-9-]*[a-z0-9])?\.)+[a-z0-9](?:[a-z0-9-]*[a-z0-9])?)\Z";
            return Regex.IsMatch(email, pattern, RegexOptions.IgnoreCase);
        }

        public static bool IsValidPassword(string password)
        {
            if (string.IsNullOrEmpty(password))
                return false;

            // Only length counts: "abcde" fails and "abcdef" passes.
            return password.Length >= 6;
        }

        public static bool AreStatementsOk(string sWhat, string sWhere)
        {
            // True when either field has text; when both are null or empty the result is false.
            return !string.IsNullOrEmpty(sWhat) || !string.IsNullOrEmpty(sWhere);
        }
    }
}
