using System.Text.RegularExpressions;

namespace PolygonX.view.utils
{
    /// <summary>
    /// The format checks of the account forms.
    /// </summary>
    public static partial class Utils
    {
        /// <summary>
        /// One "@" between a name and a domain with a dot, no spaces: "a.b@example.com".
        /// </summary>
        public static bool IsValidEmail(string email)
        {
            return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s.]+$");
        }

        /// <summary>
        /// An optional "+" and 7 to 15 digits; spaces, dashes and brackets between them are allowed.
        /// </summary>
        public static bool IsValidPhone(string phone)
        {
            return phone != null && Regex.IsMatch(phone, @"^\+?[\d\s\-()]+$") && Regex.Matches(phone, @"\d").Count is int n && n >= 7 && n <= 15;
        }
    }
}
