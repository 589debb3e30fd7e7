/*
 * Turns a cookie header string into App4Cookie objects. ParseCookieString splits the string at
 * each ';' and passes every piece to the App4Cookie constructor, which sorts one name=value pair
 * into a property. Attributes are not merged into the cookie they follow, so "a=1; Path=/" gives
 * two objects: one with Key "a" and Value "1", and one with only Path set.
 */
using System.Collections.Generic;
using System.Linq;

namespace App4.Android
{
    public class CookieHelpers
    {
        public static List<App4Cookie> ParseCookieString(string cookieString)
        {
            // Null or empty input gives null, not an empty list.
            if (string.IsNullOrEmpty(cookieString))
                return null;
            var cookies = cookieString.Split(';');
            return cookies.Select(s => new App4Cookie(s)).ToList();
        }
    }

    public class App4Cookie
    {
        public string Version { get; set; }
        public string Domain { get; set; }
        public string Path { get; set; }
        public string Value { get; set; }
        public string Key { get; set; }

        public App4Cookie(string s)
        {
            s = s.Trim();

            // Only the first '=' splits the piece, so a value may itself contain '='. A piece
            // without '=' leaves every property null.
            var i = s.IndexOf('=');
            if (i == -1)
                return;

            var key = s.Substring(0, i).Trim();
            var val = s.Substring(i + 1).Trim();

            if (string.Equals(key, "VERSION", System.StringComparison.OrdinalIgnoreCase))
                Version = val;
            else if (string.Equals(key, "DOMAIN", System.StringComparison.OrdinalIgnoreCase))
                Domain = val;
            else if (string.Equals(key, "PATH", System.StringComparison.OrdinalIgnoreCase))
                Path = val;
            else if (string.Equals(key, "EXPIRES", System.StringComparison.OrdinalIgnoreCase))
            {
                // don't care
            }
            else
            {
                Key = key;
                Value = val;
            }
        }
    }
}
