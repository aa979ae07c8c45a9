/*
 * Upper-cases a string one char at a time, with an optional Turkish rule for i and dotless ı and a
 * fixed mapping of long s to 'S'; every other char goes through invariant upper-casing.
 */
using System;
using System.Text;

namespace Keyboard
{
    public static class Case
    {
        /// <summary>
        /// Written by upper on each call and read by toUpper, so toUpper depends on upper setting
        /// it first.
        /// </summary>
        private static bool turkishCaseMapping;

        public static string upper(string word, bool turkishCaseMapping)
        {
            Case.turkishCaseMapping = turkishCaseMapping;
            StringBuilder sb = new StringBuilder();

            foreach (char ch in word) {
                sb.Append(toUpper(ch));
            }

            return sb.ToString();
        }

        /// <summary>
        /// With Turkish mapping, upper("ıi", true) returns "Iİ"; without it, upper("ıi", false)
        /// returns "ıI".
        /// </summary>
        private static char toUpper(char c)
        {
            switch (c) {
                case 'i':
                    if (turkishCaseMapping) return 'İ';
                    else return 'I';
                case 'ı': // dotless i
                    if (turkishCaseMapping) return 'I';
                    else return c;
                case 'ſ': // long s
                    return 'S';
            }

            return Convert.ToChar(Convert.ToString(c).ToUpperInvariant());
        }
    }
}
