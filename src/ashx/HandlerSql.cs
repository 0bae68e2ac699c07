/*
 * Prepares request text for SQL built by string concatenation: Quote doubles each single quote
 * (O'Neil becomes O''Neil), and Identifier keeps only letters, digits, underscore, comma, space
 * and period; both return null unchanged.
 */
using System.Text;

namespace DRAVIDEX.ashx
{
    internal static class HandlerSql
    {
        public static string Quote(string value)
        {
            return value == null ? value : value.Replace("'", "''");
        }

        public static string Identifier(string value)
        {
            if (value == null)
            {
                return value;
            }
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (char.IsLetterOrDigit(c) || c == '_' || c == ',' || c == ' ' || c == '.')
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
