/*
 * Turns a Latin-script key sequence into single accented or special characters. One of 26
 * punctuation keys acts as a dead key, and the key typed after it is looked up in a table chosen
 * by that dead key. IfUsedAsModifierChar decides whether a key counts as such a dead key and
 * raises the text box's deadCharTyped flag. ProcessChar reads the inherited PrevKey, and for
 * letters with two marks also PrevPrevKey, to pick the output. It clears PrevKey whenever it
 * handles a dead key, so one dead key affects only the next character, and keys with no mapping
 * come back unchanged.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// Derives from ScriptClass, whose PrevKey, PrevPrevKey and textBox members it uses, and serves
    /// IScript through the two public methods below. Every table in ProcessChar returns a char
    /// literal, so this script can only produce single UTF-16 code units and never a character
    /// outside the Basic Multilingual Plane.
    /// </summary>
    internal sealed class Latin : ScriptClass, IScript
    {
        /// <summary>
        /// Stores the UTextBox in the inherited textBox field. IfUsedAsModifierChar writes its
        /// deadCharTyped flag through this field, and the quote rows of ProcessChar read its quote
        /// characters through it, so both methods act on this text box.
        /// </summary>
        public Latin(UTextBox textBox)
        {
            this.textBox = textBox;
        }

        /// <summary>
        /// Tests membership in the set of 26 dead keys. IndexOf returns -1 for any other character,
        /// including '\0', which is the value PrevKey holds after ProcessChar clears it. Each
        /// character in the string has a matching case in ProcessChar's outer switch. Adding a dead
        /// key therefore means editing both places; otherwise the key is flagged as dead but its
        /// follow-up character passes through unchanged.
        /// </summary>
        private bool CanBeModifierChar(char c)
        {
            return "^'`:,|(/~<>+\"_*;)\\@$.]=[%#".IndexOf(c) != -1;
        }

        /// <summary>
        /// Reports whether currChar should act as a dead key given the current PrevKey, and mirrors
        /// that answer in textBox.deadCharTyped. The answer is true only for a character from the
        /// modifier set that differs from PrevKey. For example, with PrevKey '\0' a '^' gives true;
        /// with PrevKey '^' a second '^' gives false; and a letter such as 'a' gives false whatever
        /// PrevKey holds.
        /// </summary>
        public bool IfUsedAsModifierChar(char currChar)
        {
            // The flag is cleared first so that every path returning false also leaves it false.
            // Without this, a flag raised for an earlier dead key would still be set when an
            // ordinary key arrives.
            textBox.deadCharTyped = false;
            // Repeating the pending dead key does not start a new one. For example, a backtick
            // right after a backtick takes the inner else, returns false and leaves deadCharTyped
            // false.
            if (CanBeModifierChar(currChar))
                if (currChar!=PrevKey)
                {
                    // The flag is raised only together with the true result, so after the call the
                    // return value and deadCharTyped always agree.
                    textBox.deadCharTyped = true;
                    return true;
                }
                else
                    return false;
            else
                return false;
        }

        /// <summary>
        /// Maps currChar through the table chosen by PrevKey. Inside a table, some letters also
        /// test PrevPrevKey, the key before PrevKey, to build a letter with two marks. When
        /// PrevPrevKey matches none of the listed tests, the one-mark letter is returned, or
        /// currChar itself where no one-mark form is listed. The quote rows read this.textBox, the
        /// inherited UTextBox, because the parameter of the same name hides that field. The method
        /// writes PrevKey but never PrevPrevKey.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            // PrevKey selects the table. A value outside the 26 cases, such as '\0' when no dead
            // key is pending, skips every table and reaches the final return with PrevKey
            // untouched.
            switch (PrevKey)
            {
                case '^':                            // CIRCUMFLEX modifier

                    // PrevKey is cleared before the lookup so that the circumflex applies to this
                    // one key only; every case below does the same. The clearing happens whether
                    // or not currChar has a mapping, so '^' followed by 'q' yields a plain 'q',
                    // and the key after that is not treated as following a dead key.
                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '.') return 'ậ'; else if (PrevPrevKey == '+') return 'ꜣ'; else return 'â';
                        // The PrevPrevKey test names the second dead key. With PrevPrevKey '+' and
                        // PrevKey '^', 'c' yields 'ꜥ'. The PLUS table returns the same letter for
                        // PrevKey '+' with PrevPrevKey '^', so this pair of dead keys works in
                        // either typing order.
                        case 'c': if (PrevPrevKey == '+') return 'ꜥ'; else return 'ĉ';
                        // The letters d, l, n and t have no circumflex-only form listed here. They
                        // change only when PrevPrevKey is '%', which in these tables adds the mark
                        // below the letter (here 'ḓ'); otherwise the letter comes back exactly as
                        // typed.
                        case 'd': if (PrevPrevKey == '%') return 'ḓ'; else return currChar;
                        case 'e': if (PrevPrevKey == '.') return 'ệ'; else if (PrevPrevKey == '%') return 'ḙ'; else return 'ê';
                        case 'g': return 'ĝ';
                        case 'h': return 'ĥ';
                        case 'i': return 'î';
                        case 'j': return 'ĵ';
                        case 'l': if (PrevPrevKey == '%') return 'ḽ'; else return currChar;
                        case 'n': if (PrevPrevKey == '%') return 'ṋ'; else return currChar;
                        case 'o': if (PrevPrevKey == '.') return 'ộ'; else return 'ô';
                        case 's': return 'ŝ';
                        case 't': if (PrevPrevKey == '%') return 'ṱ'; else return currChar;
                        case 'u': if (PrevPrevKey == '%') return 'ṷ'; else return 'û';
                        case 'w': return 'ŵ';
                        case 'y': return 'ŷ';
                        case 'z': return 'ẑ';
                        case 'A': if (PrevPrevKey == '.') return 'Ậ'; else if (PrevPrevKey == '+') return 'Ꜣ'; else return 'Â';
                        case 'C': if (PrevPrevKey == '+') return 'Ꜥ'; else return 'Ĉ';
                        case 'D': if (PrevPrevKey == '%') return 'Ḓ'; else return currChar;
                        case 'E': if (PrevPrevKey == '.') return 'Ệ'; else if (PrevPrevKey == '%') return 'Ḙ'; else return 'Ê';
                        case 'G': return 'Ĝ';
                        case 'H': return 'Ĥ';
                        case 'I': return 'Î';
                        case 'J': return 'Ĵ';
                        case 'L': if (PrevPrevKey == '%') return 'Ḽ'; else return currChar;
                        case 'N': if (PrevPrevKey == '%') return 'Ṋ'; else return currChar;
                        case 'O': if (PrevPrevKey == '.') return 'Ộ'; else return 'Ô';
                        case 'S': return 'Ŝ';
                        case 'T': if (PrevPrevKey == '%') return 'Ṱ'; else return currChar;
                        case 'U': if (PrevPrevKey == '%') return 'Ṷ'; else return 'Û';
                        case 'W': return 'Ŵ';
                        case 'Y': return 'Ŷ';
                        case 'Z': return 'Ẑ';
                        // Numbers
                        case '0': return '⁰';
                        // Digits map to superscript digits. The rows that test '+' return the
                        // capital of the letter the PLUS table gives for that digit. For example,
                        // PrevPrevKey '+' with PrevKey '^' and key '2' gives 'Ƨ', while the PLUS
                        // table with no PrevPrevKey gives 'ƨ'.
                        case '1': return '¹';
                        case '2': if (PrevPrevKey == '+') return 'Ƨ'; else return '²';
                        // Typing order matters here. PrevPrevKey backslash with PrevKey '^' gives
                        // capital 'Ꜫ'. PrevPrevKey '^' with PrevKey backslash gives lowercase 'ꜫ',
                        // because the BACK SLASH table maps '3' without looking at PrevPrevKey.
                        case '3': if (PrevPrevKey == '+') return 'З'; else if (PrevPrevKey == '\\') return 'Ꜫ'; else return '³';
                        case '4': if (PrevPrevKey == '+') return 'Ч'; else return '⁴';
                        case '5': if (PrevPrevKey == '+') return 'Ƽ'; else return '⁵';
                        case '6': if (PrevPrevKey == '+') return 'Ƅ'; else return '⁶';
                        case '7': return '⁷';
                        case '8': if (PrevPrevKey == '+') return 'Ȣ'; else return '⁸';
                        case '9': return '⁹';
                        // Symbols
                        case 'p': return '·';
                        case '-': return '⁻';
                        case 'P': return '⁺';
                        // '&' gives the standalone combining circumflex, which a renderer attaches
                        // to the character before it. The other tables that list '&' return their
                        // own combining mark the same way, except PERCENT, where '&' gives a
                        // subscript plus sign.
                        case '&': return '̂';
                        case '?': if (PrevPrevKey == '+') return 'Ɂ'; else return currChar;
                    }

                    // Reached for any key this table does not list, such as 'b', 'f', a space or a
                    // digit-free symbol. The key is returned as typed, and because PrevKey is
                    // already cleared, the circumflex adds nothing to it.
                    return currChar;

                case '\'':				// ACUTE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '*') return 'ǻ'; else if (PrevPrevKey == '+') return 'ǽ'; else if (PrevPrevKey == '^') return 'ấ'; else if (PrevPrevKey == '(') return 'ắ'; else return 'á';
                        // Where a letter tests several PrevPrevKey values, at most one test can
                        // succeed because PrevPrevKey holds one value, so the order of the else-if
                        // chain does not change the result. 'ḉ' here matches the AT table, which
                        // gives it for PrevKey '@' with PrevPrevKey apostrophe.
                        case 'c': if (PrevPrevKey == '@') return 'ḉ'; else return 'ć';
                        case 'e': if (PrevPrevKey == '_') return 'ḗ'; else if (PrevPrevKey == '^') return 'ế'; else return 'é';
                        case 'g': return 'ǵ';
                        case 'i': if (PrevPrevKey == ':') return 'ḯ'; else return 'í';
                        case 'k': return 'ḱ';
                        case 'l': return 'ĺ';
                        case 'm': return 'ḿ';
                        case 'n': return 'ń';
                        // 'o' accepts five second marks: '/', '~', '_', '^' and '['. For example,
                        // PrevPrevKey '[' with PrevKey apostrophe gives 'ớ', an o with horn and
                        // acute. A PrevPrevKey outside these five yields plain 'ó'.
                        case 'o': if (PrevPrevKey == '/') return 'ǿ'; else if (PrevPrevKey == '~') return 'ṍ'; else if (PrevPrevKey == '_') return 'ṓ'; else if (PrevPrevKey == '^') return 'ố'; else if (PrevPrevKey == '[') return 'ớ'; else return 'ó';
                        case 'p': return 'ṕ';
                        case 'r': return 'ŕ';
                        case 's': return 'ś';
                        case 'u': if (PrevPrevKey == ':') return 'ǘ'; else if (PrevPrevKey == '~') return 'ṹ'; else if (PrevPrevKey == '[') return 'ứ'; else return 'ú';
                        case 'w': return 'ẃ';
                        case 'y': return 'ý';
                        case 'z': return 'ź';
                        case 'A': if (PrevPrevKey == '*') return 'Ǻ'; else if (PrevPrevKey == '+') return 'Ǽ'; else if (PrevPrevKey == '^') return 'Ấ'; else if (PrevPrevKey == '(') return 'Ắ'; else return 'Á';
                        case 'C': if (PrevPrevKey == '@') return 'Ḉ'; else return 'Ć';
                        case 'E': if (PrevPrevKey == '_') return 'Ḗ'; else if (PrevPrevKey == '^') return 'Ế'; else return 'É';
                        case 'G': return 'Ǵ';
                        case 'I': if (PrevPrevKey == ':') return 'Ḯ'; else return 'Í';
                        case 'K': return 'Ḱ';
                        case 'L': return 'Ĺ';
                        case 'M': return 'Ḿ';
                        case 'N': return 'Ń';
                        case 'O': if (PrevPrevKey == '/') return 'Ǿ'; else if (PrevPrevKey == '~') return 'Ṍ'; else if (PrevPrevKey == '_') return 'Ṓ'; else if (PrevPrevKey == '^') return 'Ố'; else if (PrevPrevKey == '[') return 'Ớ'; else return 'Ó';
                        case 'P': return 'Ṕ';
                        case 'R': return 'Ŕ';
                        case 'S': return 'Ś';
                        case 'U': if (PrevPrevKey == ':') return 'Ǘ'; else if (PrevPrevKey == '~') return 'Ṹ'; else if (PrevPrevKey == '[') return 'Ứ'; else return 'Ú';
                        case 'W': return 'Ẃ';
                        case 'Y': return 'Ý';
                        case 'Z': return 'Ź';
                        // Some symbols
                        case ' ': return 'ʹ';
                        // Primes
                        case '1': return '′';
                        // Digits 1 to 4 give single, double, triple and quadruple primes. Digits 0
                        // and 5 to 9 are not listed and come back as typed.
                        case '2': return '″';
                        case '3': return '‴';
                        case '4': return '⁗';
                        // Combining
                        case '&': return '́';
                    }

                    // Unlisted keys after the acute dead key fall through to here unchanged.
                    return currChar;

                case '`':				// GRAVE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '^') return 'ầ'; else if (PrevPrevKey == '(') return 'ằ'; else if (PrevPrevKey == '"') return 'ȁ'; else return 'à';
                        // A double quote as PrevPrevKey turns the grave into a double grave (here
                        // 'ȅ'). The DOUBLE QUOTE table returns the same letters when PrevPrevKey
                        // is a backtick, so both orders of the two dead keys reach them.
                        case 'e': if (PrevPrevKey == '_') return 'ḕ'; else if (PrevPrevKey == '^') return 'ề'; else if (PrevPrevKey == '"') return 'ȅ'; else return 'è';
                        case 'i': if (PrevPrevKey == '"') return 'ȉ'; else return 'ì';
                        case 'n': return 'ǹ';
                        case 'o': if (PrevPrevKey == '_') return 'ṑ'; else if (PrevPrevKey == '^') return 'ồ'; else if (PrevPrevKey == '[') return 'ờ'; else if (PrevPrevKey == '"') return 'ȍ'; else return 'ò';
                        // 'r' and 'R' have no single-grave form here, so only the double-grave
                        // route changes them; any other PrevPrevKey returns the letter as typed.
                        case 'r': if (PrevPrevKey == '"') return 'ȑ'; else return currChar;
                        case 'u': if (PrevPrevKey == ':') return 'ǜ'; else if (PrevPrevKey == '[') return 'ừ'; else if (PrevPrevKey == '"') return 'ȕ'; else return 'ù';
                        case 'w': return 'ẁ';
                        case 'y': return 'ỳ';
                        case 'A': if (PrevPrevKey == '^') return 'Ầ'; else if (PrevPrevKey == '(') return 'Ằ'; else if (PrevPrevKey == '"') return 'Ȁ'; else return 'À';
                        case 'E': if (PrevPrevKey == '_') return 'Ḕ'; else if (PrevPrevKey == '^') return 'Ề'; else if (PrevPrevKey == '"') return 'Ȅ'; else return 'È';
                        case 'I': if (PrevPrevKey == '"') return 'Ȉ'; else return 'Ì';
                        case 'N': return 'Ǹ';
                        case 'O': if (PrevPrevKey == '_') return 'Ṑ'; else if (PrevPrevKey == '^') return 'Ồ'; else if (PrevPrevKey == '[') return 'Ờ'; else if (PrevPrevKey == '"') return 'Ȍ'; else return 'Ò';
                        case 'R': if (PrevPrevKey == '"') return 'Ȑ'; else return currChar;
                        case 'U': if (PrevPrevKey == ':') return 'Ǜ'; else if (PrevPrevKey == '[') return 'Ừ'; else if (PrevPrevKey == '"') return 'Ȕ'; else return 'Ù';
                        case 'W': return 'Ẁ';
                        case 'Y': return 'Ỳ';
                        // Combining
                        case '&': return '̀';
                    }

                    return currChar;

                case ':':				// COLON modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ä';
                        case 'e': return 'ë';
                        case 'h': return 'ḧ';
                        case 'i': return 'ï';
                        // With PrevPrevKey '~', 'o' becomes 'ṏ'. The TILDE table does not test ':'
                        // for 'o', so PrevPrevKey ':' with PrevKey '~' and key 'o' gives plain 'õ'
                        // instead.
                        case 'o': if (PrevPrevKey == '~') return 'ṏ'; else return 'ö';
                        case 't': return 'ẗ';
                        // 'u' takes a macron with '_' first ('ṻ') or a diaeresis below with '%'
                        // first ('ṳ'). The UNDERSCORE table gives 'ǖ' rather than 'ṻ' when ':'
                        // comes first, so these two orders give different letters.
                        case 'u': if (PrevPrevKey == '_') return 'ṻ'; else if (PrevPrevKey == '%') return 'ṳ'; else return 'ü';
                        case 'w': return 'ẅ';
                        case 'x': return 'ẍ';
                        case 'y': return 'ÿ';
                        case 'A': return 'Ä';
                        case 'E': return 'Ë';
                        case 'H': return 'Ḧ';
                        case 'I': return 'Ï';
                        case 'O': if (PrevPrevKey == '~') return 'Ṏ'; else return 'Ö';
                        case 'U': if (PrevPrevKey == '_') return 'Ṻ'; else if (PrevPrevKey == '%') return 'Ṳ'; else return 'Ü';
                        case 'W': return 'Ẅ';
                        case 'X': return 'Ẍ';
                        case 'Y': return 'Ÿ';
                        // Some symbols
                        case '-': return '÷';
                        // Combining
                        case '&': return '̈';
                    }

                    return currChar;

                case '~':				// TILDE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '^') return 'ẫ'; else if (PrevPrevKey == '(') return 'ẵ'; else return 'ã';
                        // '%' before the tilde gives a tilde below (here 'ḛ'), the same role '%'
                        // plays in the circumflex table. '^' first gives the Vietnamese
                        // circumflex-tilde vowel.
                        case 'e': if (PrevPrevKey == '^') return 'ễ'; else if (PrevPrevKey == '%') return 'ḛ'; else return 'ẽ';
                        case 'i': if (PrevPrevKey == '%') return 'ḭ'; else return 'ĩ';
                        // '*' with '~' yields 'ɫ', and the STAR table returns it for the reverse
                        // order too. Without '*', 'l' passes through unchanged.
                        case 'l': if (PrevPrevKey == '*') return 'ɫ'; else return currChar;
                        case 'n': return 'ñ';
                        case 'o': if (PrevPrevKey == '^') return 'ỗ'; else if (PrevPrevKey == '[') return 'ỡ'; else if (PrevPrevKey == '*') return 'ɵ'; else return 'õ';
                        case 'u': if (PrevPrevKey == '[') return 'ữ'; else if (PrevPrevKey == '%') return 'ṵ'; else return 'ũ';
                        case 'v': return 'ṽ';
                        case 'y': return 'ỹ';
                        case 'A': if (PrevPrevKey == '^') return 'Ẫ'; else if (PrevPrevKey == '(') return 'Ẵ'; else return 'Ã';
                        case 'E': if (PrevPrevKey == '^') return 'Ễ'; else if (PrevPrevKey == '%') return 'Ḛ'; else return 'Ẽ';
                        case 'I': if (PrevPrevKey == '%') return 'Ḭ'; else return 'Ĩ';
                        case 'L': if (PrevPrevKey == '*') return 'Ɫ'; else return currChar;
                        case 'N': return 'Ñ';
                        case 'O': if (PrevPrevKey == '^') return 'Ỗ'; else if (PrevPrevKey == '[') return 'Ỡ'; else if (PrevPrevKey == '*') return 'Ɵ'; else return 'Õ';
                        case 'U': if (PrevPrevKey == '[') return 'Ữ'; else if (PrevPrevKey == '%') return 'Ṵ'; else return 'Ũ';
                        case 'V': return 'Ṽ';
                        case 'Y': return 'Ỹ';
                        // Different lengths of dash
                        case '0': return '\u00AD';		// soft hyphen
                        // Digits 0 to 8 choose among the soft hyphen, hyphen, non-breaking hyphen,
                        // figure dash, en dash, em dash, horizontal bar, swung dash and minus
                        // sign. '9' is not listed and returns '9'.
                        case '1': return '‐';
                        case '2': return '‑';
                        case '3': return '‒';
                        case '4': return '–';
                        case '5': return '—';
                        case '6': return '―';
                        case '7': return '⁓';
                        case '8': return '−';
                        // Combining
                        case '&': return '̃';
                    }

                    return currChar;

                case '@':				// AT modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'c':	if (PrevPrevKey == '\'') return 'ḉ'; else if (PrevPrevKey == '+') return 'ɕ'; else return 'ç';
                        // The '+' branches in this table ('ȡ', 'ȴ', 'ȵ', 'ȶ', 'ⱴ', and 'ɕ' above)
                        // give letters with a curl. The PLUS table returns each of them for the
                        // opposite order, PrevKey '+' with PrevPrevKey '@'.
                        case 'd': if (PrevPrevKey == '+') return 'ȡ'; else return currChar;
                        case 'e': if (PrevPrevKey == '(') return 'ḝ'; else return 'ȩ';
                        case 'h': return 'ḩ';
                        case 'l': if (PrevPrevKey == '+') return 'ȴ'; else return currChar;
                        case 'n': if (PrevPrevKey == '+') return 'ȵ'; else return currChar;
                        case 's': return 'ş';
                        // Lowercase 't' checks for '+' but capital 'T' does not, so 'T' always
                        // gives 'Ţ' after '@'.
                        case 't': if (PrevPrevKey == '+') return 'ȶ'; else return 'ţ';
                        case 'v': if (PrevPrevKey == '+') return 'ⱴ'; else return currChar;
                        case 'C': if (PrevPrevKey == '\'') return 'Ḉ'; else return 'Ç';
                        case 'E': if (PrevPrevKey == '(') return 'Ḝ'; else return 'Ȩ';
                        case 'H': return 'Ḩ';
                        case 'S': return 'Ş';
                        case 'T': return 'Ţ';
                        // Combining
                        case '&': return '̧';
                    }

                    return currChar;

                case ',':				// COMMA modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'd': return 'ḑ';
                        // The comma table has no PrevPrevKey tests. Each lowercase row has a
                        // matching capital row, and all of them give a letter with a comma or
                        // cedilla below.
                        case 'g': return 'ģ';
                        case 'k': return 'ķ';
                        case 'l': return 'ļ';
                        case 'n': return 'ņ';
                        case 'r': return 'ŗ';
                        case 's': return 'ș';
                        case 't': return 'ț';
                        case 'D': return 'Ḑ';
                        case 'G': return 'Ģ';
                        case 'K': return 'Ķ';
                        case 'L': return 'Ļ';
                        case 'N': return 'Ņ';
                        case 'R': return 'Ŗ';
                        case 'S': return 'Ș';
                        case 'T': return 'Ț';
                        // Combining
                        case '&': return '̦';
                    }

                    return currChar;

                case '(':				// OPEN PARENTHESIS modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '.') return 'ặ'; else if (PrevPrevKey == '\\') return 'ȃ'; else return 'ă';
                        // PrevPrevKey '@' with PrevKey '(' and key 'e' gives 'ḝ', the same letter
                        // the AT table gives for PrevPrevKey '(' with PrevKey '@'. A backslash
                        // first gives the inverted-breve letters instead, such as 'ȇ'.
                        case 'e': if (PrevPrevKey == '@') return 'ḝ'; else if (PrevPrevKey == '\\') return 'ȇ'; else return 'ĕ';
                        case 'g': return 'ğ';
                        // 'h' has no plain breve form here. With '%' first it becomes 'ḫ', a breve
                        // below; otherwise it returns unchanged.
                        case 'h': if (PrevPrevKey == '%') return 'ḫ'; else return currChar;
                        case 'i': if (PrevPrevKey == '\\') return 'ȋ'; else return 'ĭ';
                        case 'o': if (PrevPrevKey == '\\') return 'ȏ'; else return 'ŏ';
                        case 'r': if (PrevPrevKey == '\\') return 'ȓ'; else return currChar;
                        case 'u': if (PrevPrevKey == '\\') return 'ȗ'; else return 'ŭ';
                        case 'A': if (PrevPrevKey == '.') return 'Ặ'; else if (PrevPrevKey == '\\') return 'Ȃ'; else return 'Ă';
                        case 'E': if (PrevPrevKey == '@') return 'Ḝ'; else if (PrevPrevKey == '\\') return 'Ȇ'; else return 'Ĕ';
                        case 'G': return 'Ğ';
                        case 'H': if (PrevPrevKey == '%') return 'Ḫ'; else return currChar;
                        case 'I': if (PrevPrevKey == '\\') return 'Ȋ'; else return 'Ĭ';
                        case 'O': if (PrevPrevKey == '\\') return 'Ȏ'; else return 'Ŏ';
                        case 'R': if (PrevPrevKey == '\\') return 'Ȓ'; else return currChar;
                        case 'U': if (PrevPrevKey == '\\') return 'Ȗ'; else return 'Ŭ';
                        // Combining
                        case '&': return '̆';
                    }

                    return currChar;

                case '_':				// UNDERSCORE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == ':') return 'ǟ'; else if (PrevPrevKey == '|') return 'ǡ'; else if (PrevPrevKey == '+') return 'ǣ'; else return 'ā';
                        // With '%' first, the macron becomes a line below (here 'ḇ'). The letters
                        // b, d, h, k, n, t and z change only that way and otherwise return as
                        // typed.
                        case 'b': if (PrevPrevKey == '%') return 'ḇ'; else return currChar;
                        case 'd': if (PrevPrevKey == '%') return 'ḏ'; else return currChar;
                        case 'e': if (PrevPrevKey == '\'') return 'ḗ'; else return 'ē';
                        case 'g': return 'ḡ';
                        case 'h': if (PrevPrevKey == '%') return 'ẖ'; else return currChar;
                        case 'i': return 'ī';
                        case 'k': if (PrevPrevKey == '%') return 'ḵ'; else return currChar;
                        // 'l' and 'r' take '.' for a dot below plus macron ('ḹ') or '%' for a line
                        // below. The POINT BELOW table returns 'ḹ' for the reverse order too.
                        case 'l': if (PrevPrevKey == '.') return 'ḹ'; else if (PrevPrevKey == '%') return 'ḻ'; else return currChar;
                        case 'n': if (PrevPrevKey == '%') return 'ṉ'; else return currChar;
                        // 'o' takes four second marks, each giving an o with a macron on top of
                        // another mark: ';' ogonek, ':' diaeresis, '~' tilde and '|' dot above.
                        // For example, PrevPrevKey '|' with PrevKey '_' gives 'ȱ'.
                        case 'o': if (PrevPrevKey == ';') return 'ǭ'; else if (PrevPrevKey == ':') return 'ȫ'; else if (PrevPrevKey == '~') return 'ȭ'; else if (PrevPrevKey == '|') return 'ȱ'; else return 'ō';
                        case 'r': if (PrevPrevKey == '.') return 'ṝ'; else if (PrevPrevKey == '%') return 'ṟ'; else return currChar;
                        case 't': if (PrevPrevKey == '%') return 'ṯ'; else return currChar;
                        case 'u': if (PrevPrevKey == ':') return 'ǖ'; else return 'ū';
                        case 'y': return 'ȳ';
                        case 'z': if (PrevPrevKey == '%') return 'ẕ'; else return currChar;
                        case 'A': if (PrevPrevKey == ':') return 'Ǟ'; else if (PrevPrevKey == '|') return 'Ǡ'; else if (PrevPrevKey == '+') return 'Ǣ'; else return 'Ā';
                        case 'B': if (PrevPrevKey == '%') return 'Ḇ'; else return currChar;
                        case 'D': if (PrevPrevKey == '%') return 'Ḏ'; else return currChar;
                        case 'E': if (PrevPrevKey == '\'') return 'Ḗ'; else return 'Ē';
                        case 'G': return 'Ḡ';
                        case 'I': return 'Ī';
                        case 'K': if (PrevPrevKey == '%') return 'Ḵ'; else return currChar;
                        case 'L': if (PrevPrevKey == '.') return 'Ḹ'; else if (PrevPrevKey == '%') return 'Ḻ'; else return currChar;
                        case 'N': if (PrevPrevKey == '%') return 'Ṉ'; else return currChar;
                        case 'O': if (PrevPrevKey == ';') return 'Ǭ'; else if (PrevPrevKey == ':') return 'Ȫ'; else if (PrevPrevKey == '~') return 'Ȭ'; else if (PrevPrevKey == '|') return 'Ȱ'; else return 'Ō';
                        case 'R': if (PrevPrevKey == '.') return 'Ṝ'; else if (PrevPrevKey == '%') return 'Ṟ'; else return currChar;
                        case 'T': if (PrevPrevKey == '%') return 'Ṯ'; else return currChar;
                        case 'U': if (PrevPrevKey == ':') return 'Ǖ'; else return 'Ū';
                        case 'Y': return 'Ȳ';
                        case 'Z': if (PrevPrevKey == '%') return 'Ẕ'; else return currChar;
                        // Combining
                        case '&': return '̄';
                    }

                    return currChar;

                case '|':				// DOT ABOVE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ȧ';
                        case 'b': return 'ḃ';
                        case 'c': return 'ċ';
                        case 'd': return 'ḋ';
                        case 'e': return 'ė';
                        case 'f': return 'ḟ';
                        case 'g': return 'ġ';
                        case 'h': return 'ḣ';
                        case 'm': return 'ṁ';
                        case 'n': return 'ṅ';
                        case 'o': return 'ȯ';
                        case 'p': return 'ṗ';
                        case 'r': return 'ṙ';
                        // Three second marks give 's' two marks: apostrophe for acute ('ṥ'), '<'
                        // for caron ('ṧ') and '.' for dot below ('ṩ'). The POINT BELOW table
                        // returns 'ṩ' when '|' comes first.
                        case 's': if (PrevPrevKey == '\'') return 'ṥ'; else if (PrevPrevKey == '<') return 'ṧ'; else if (PrevPrevKey == '.') return 'ṩ'; else return 'ṡ';
                        case 't': return 'ṫ';
                        case 'w': return 'ẇ';
                        case 'x': return 'ẋ';
                        case 'y': return 'ẏ';
                        case 'z': return 'ż';
                        case 'A': return 'Ȧ';
                        case 'B': return 'Ḃ';
                        case 'C': return 'Ċ';
                        case 'D': return 'Ḋ';
                        case 'E': return 'Ė';
                        case 'F': return 'Ḟ';
                        case 'G': return 'Ġ';
                        case 'H': return 'Ḣ';
                        case 'I': return 'İ';
                        case 'M': return 'Ṁ';
                        case 'N': return 'Ṅ';
                        case 'O': return 'Ȯ';
                        case 'P': return 'Ṗ';
                        case 'R': return 'Ṙ';
                        case 'S': if (PrevPrevKey == '\'') return 'Ṥ'; else if (PrevPrevKey == '<') return 'Ṧ'; else if (PrevPrevKey == '.') return 'Ṩ'; else return 'Ṡ';
                        case 'T': return 'Ṫ';
                        case 'W': return 'Ẇ';
                        case 'X': return 'Ẋ';
                        case 'Y': return 'Ẏ';
                        case 'Z': return 'Ż';
                        // Some symbols
                        case ' ': return 'ǀ';
                        // Invisible spaces and joiners
                        case '1': return '\u200B';
                        // Digits 1 to 4 give invisible format characters: zero-width space, word
                        // joiner, zero-width non-joiner and zero-width joiner. They take no width
                        // on screen and affect only line breaking and letter joining.
                        case '2': return '\u2060';
                        case '3': return '\u200C';
                        case '4': return '\u200D';
                        // Combining
                        case '&': return '̇';
                    }

                    return currChar;
                case '/':				// FORWARD SLASH modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ⱥ';
                        case 'b': return 'ƀ';
                        case 'c': return 'ȼ';
                        case 'd': return 'đ';
                        case 'e': return 'ɇ';
                        case 'g': return 'ǥ';
                        case 'h': return 'ħ';
                        case 'j': return 'ɉ';
                        case 'k': return 'ꝃ';
                        case 'l': return 'ł';
                        // PrevPrevKey apostrophe with PrevKey '/' and key 'o' gives 'ǿ', the same
                        // letter the ACUTE table returns for PrevPrevKey '/' with PrevKey
                        // apostrophe.
                        case 'o': if (PrevPrevKey == '\'') return 'ǿ'; else return 'ø';
                        case 'p': return 'ᵽ';
                        case 'q': return 'ꝙ';
                        case 'r': return 'ɍ';
                        case 't': return 'ⱦ';
                        case 'v': return 'ꝟ';
                        case 'y': return 'ɏ';
                        case 'z': return 'ƶ';
                        case 'A': return 'Ⱥ';
                        case 'B': return 'Ƀ';
                        case 'C': return 'Ȼ';
                        case 'D': return 'Đ';
                        case 'E': return 'Ɇ';
                        case 'G': return 'Ǥ';
                        case 'H': return 'Ħ';
                        case 'I': return 'Ɨ';
                        case 'J': return 'Ɉ';
                        case 'K': return 'Ꝃ';
                        case 'L': return 'Ł';
                        case 'O': if (PrevPrevKey == '\'') return 'Ǿ'; else return 'Ø';
                        case 'P': return 'Ᵽ';
                        case 'Q': return 'Ꝙ';
                        case 'R': return 'Ɍ';
                        case 'T': return 'Ⱦ';
                        case 'V': return 'Ꝟ';
                        case 'Y': return 'Ɏ';
                        case 'Z': return 'Ƶ';
                        // Some symbols
                        case '2': return '½';
                        // '2' gives one half. '4' gives one quarter, or three quarters when
                        // PrevPrevKey is '$'. Other digits return as typed.
                        case '4': if (PrevPrevKey == '$') return '¾'; else return '¼';
                        case ' ': return 'ǁ';
                    }

                    return currChar;

                case '<':				// LEFT-CURLY-BRACKET/OPEN-ANGLE-BRACKET modifier

                    PrevKey = '\0';
                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ǎ';
                        case 'c': return 'č';
                        case 'd': return 'ď';
                        case 'e': return 'ě';
                        case 'g': return 'ǧ';
                        case 'h': return 'ȟ';
                        case 'i': return 'ǐ';
                        case 'j': return 'ǰ';
                        case 'k': return 'ǩ';
                        case 'l': return 'ľ';
                        case 'n': return 'ň';
                        case 'o': return 'ǒ';
                        case 'r': return 'ř';
                        case 's': return 'š';
                        case 't': return 'ť';
                        case 'u': if (PrevPrevKey == ':') return 'ǚ'; else return 'ǔ';
                        // '+' before the caron turns 'z' into 'ǯ', an ezh with caron. The PLUS
                        // table returns it for '<' first as well, so either order works.
                        case 'z': if (PrevPrevKey == '+') return 'ǯ'; else return 'ž';
                        case 'A': return 'Ǎ';
                        case 'C': return 'Č';
                        case 'D': return 'Ď';
                        case 'E': return 'Ě';
                        case 'G': return 'Ǧ';
                        case 'H': return 'Ȟ';
                        case 'I': return 'Ǐ';
                        case 'K': return 'Ǩ';
                        case 'L': return 'Ľ';
                        case 'N': return 'Ň';
                        case 'O': return 'Ǒ';
                        case 'R': return 'Ř';
                        case 'S': return 'Š';
                        case 'T': return 'Ť';
                        case 'U': if (PrevPrevKey == ':') return 'Ǚ'; else return 'Ǔ';
                        case 'Z': if (PrevPrevKey == '+') return 'Ǯ'; else return 'Ž';
                        // Number symbols
                        case '1': return '‹';
                        // '1' and '2' give the single and double left-pointing angle quotation
                        // marks. The '>' table gives the right-pointing pair for the same digits.
                        case '2': return '«';
                        // Some mathematical symbols
                        case '-': return '≤';
                        // Combining
                        case '&': return '̌';
                    }

                    return currChar;

                case '"':				// DOUBLE QUOTE modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Characters which combine in reverse order
                        case 'a': if (PrevPrevKey == '`') return 'ȁ'; else return currChar;
                        // Several vowels return unchanged unless PrevPrevKey is a backtick. Only
                        // 'o' and 'u' (and their capitals) have a plain double acute form, 'ő' and
                        // 'ű'.
                        case 'e': if (PrevPrevKey == '`') return 'ȅ'; else return currChar;
                        case 'i': if (PrevPrevKey == '`') return 'ȉ'; else return currChar;
                        // With '=' first, 'l' gives 'ⱡ', an l with a double bar. The EQUALS table
                        // also returns it for a double quote first.
                        case 'l': if (PrevPrevKey == '=') return 'ⱡ'; else return currChar;
                        case 'o': if (PrevPrevKey == '`') return 'ȍ'; else return 'ő';
                        case 'r': if (PrevPrevKey == '`') return 'ȑ'; else return currChar;
                        case 'u': if (PrevPrevKey == '`') return 'ȕ'; else return 'ű';
                        case 'A': if (PrevPrevKey == '`') return 'Ȁ'; else return currChar;
                        case 'E': if (PrevPrevKey == '`') return 'Ȅ'; else return currChar;
                        case 'I': if (PrevPrevKey == '`') return 'Ȉ'; else return currChar;
                        case 'L': if (PrevPrevKey == '=') return 'Ⱡ'; else return currChar;
                        case 'O': if (PrevPrevKey == '`') return 'Ȍ'; else return 'Ő';
                        case 'R': if (PrevPrevKey == '`') return 'Ȑ'; else return currChar;
                        case 'U': if (PrevPrevKey == '`') return 'Ȕ'; else return 'Ű';
                        // Other symbols
                        case ' ': return 'ʺ';
                        // Combining
                        case '&': return '̋';
                    }

                    return currChar;

                case '*':				// STAR modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '$') return '´'; else if (PrevPrevKey == '%') return 'ḁ'; else return 'å';
                        // With '$' first, several keys give Latin-1 spacing symbols instead of
                        // letters. For example, PrevPrevKey '$' with PrevKey '*' and key 'b' gives
                        // '¦'. The DOLLAR table never tests PrevPrevKey, so the reverse order
                        // gives plain 'b'.
                        case 'b': if (PrevPrevKey == '$') return '¦'; else return currChar;
                        case 'c': if (PrevPrevKey == '$') return '¸'; else return currChar;
                        case 'd': if (PrevPrevKey == '$') return '¨'; else return currChar;
                        case 'e': if (PrevPrevKey == '>') return 'ⱸ'; else return currChar;
                        case 'h': if (PrevPrevKey == ')') return 'ⱨ'; else return currChar;
                        case 'k': if (PrevPrevKey == ')') return 'ⱪ'; else return currChar;
                        case 'l': if (PrevPrevKey == '~') return 'ɫ'; else return currChar;
                        case 'n': if (PrevPrevKey == '$') return '¬'; else return currChar;
                        case 'o': if (PrevPrevKey == '~') return 'ɵ'; else return currChar;
                        // Only a, u, w, y, A and U take a ring with no PrevPrevKey. The other
                        // letters here need a particular PrevPrevKey or come back unchanged.
                        case 'u': return 'ů';
                        case 'w': return 'ẘ';
                        case 'y': return 'ẙ';
                        case 'z': if (PrevPrevKey == ')') return 'ⱬ'; else return currChar;
                        case 'A': if (PrevPrevKey == '%') return 'Ḁ'; else return 'Å';
                        case 'C': if (PrevPrevKey == '$') return '¤'; else return currChar;
                        case 'H': if (PrevPrevKey == ')') return 'Ⱨ'; else return currChar;
                        case 'K': if (PrevPrevKey == ')') return 'Ⱪ'; else return currChar;
                        case 'L': if (PrevPrevKey == '~') return 'Ɫ'; else return currChar;
                        case 'O': if (PrevPrevKey == '~') return 'Ɵ'; else return currChar;
                        case 'U': return 'Ů';
                        case 'Z': if (PrevPrevKey == ')') return 'Ⱬ'; else return currChar;
                        // Combining
                        case '&': return '̊';
                        // Some symbols
                        case '-': if (PrevPrevKey == '$') return '¯'; else return currChar;
                    }

                    return currChar;

                case '+':				// PLUS modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '_') return 'ǣ'; else if (PrevPrevKey == '\'') return 'ǽ'; else if (PrevPrevKey == '*') return 'ɑ'; else if (PrevPrevKey == '^') return 'ꜣ'; else return 'æ';
                        // Within PLUS, '*' as PrevPrevKey usually selects a further variant letter
                        // (for example 'ȸ', 'ɑ' or 'ʃ'), while '@' selects the curled letters
                        // shared with the AT table.
                        case 'b': if (PrevPrevKey == '*') return 'ȸ'; else return currChar;
                        case 'c': if (PrevPrevKey == '@') return 'ɕ'; else if (PrevPrevKey == '^') return 'ꜥ'; else return currChar;
                        case 'd': if (PrevPrevKey == '*') return 'ƍ'; else if (PrevPrevKey == '@') return 'ȡ'; else return 'ð';
                        case 'e': return 'ɛ';
                        case 'f': if (PrevPrevKey == '*') return 'ⱷ'; else return currChar;
                        case 'g': return 'ɣ';
                        case 'h': if (PrevPrevKey == '*') return 'ⱶ'; else return 'ƕ';
                        case 'i': if (PrevPrevKey == '*') return 'ɩ'; else return 'ı';
                        case 'j': if (PrevPrevKey == '*') return 'ȷ'; else return 'ĳ';
                        case 'k': return 'ĸ';
                        case 'l': if (PrevPrevKey == '*') return 'ƛ'; else if (PrevPrevKey == '@') return 'ȴ'; else return currChar;
                        case 'n': if (PrevPrevKey == '@') return 'ȵ'; else return 'ŋ';
                        case 'o': if (PrevPrevKey == '*') return 'ƣ'; else return 'œ';
                        case 'p':if (PrevPrevKey == '*') return 'ȹ'; else return currChar;
                        case 'q': if (PrevPrevKey == ')') return 'ɚ'; else return 'ə';
                        case 's': if (PrevPrevKey == '*') return 'ʃ'; else if (PrevPrevKey == '\\') return 'ƪ'; else return 'ß';
                        case 't': if (PrevPrevKey == '@') return 'ȶ'; else if (PrevPrevKey == '*') return 'ꜩ'; else return 'þ';
                        case 'v': if (PrevPrevKey == '@') return 'ⱴ'; else return currChar;
                        case 'w': return 'ƿ';
                        case 'y': if (PrevPrevKey == '*') return 'ȝ'; else return 'ʊ';
                        // 'z' gives ezh 'ʒ' by default. Backslash, ']' or '<' first give a
                        // reversed ezh, an ezh with tail or an ezh with caron.
                        case 'z': if (PrevPrevKey == '\\') return 'ƹ'; else if (PrevPrevKey == ']') return 'ƺ'; else if (PrevPrevKey == '<') return 'ǯ'; else return 'ʒ';
                        case 'A': if (PrevPrevKey == '_') return 'Ǣ'; else if (PrevPrevKey == '\'') return 'Ǽ'; else if (PrevPrevKey == '*') return 'Ɑ'; else if (PrevPrevKey == '^') return 'Ꜣ'; else return 'Æ';
                        case 'C': if (PrevPrevKey == '^') return 'Ꜥ'; else return currChar;
                        case 'D': return 'Ð';
                        case 'E': return 'Ɛ';
                        case 'G': return 'Ɣ';
                        case 'H': if (PrevPrevKey == '*') return 'Ⱶ'; else return 'Ƕ';
                        case 'I': if (PrevPrevKey == '*') return 'Ɩ'; else return currChar;
                        case 'J': return 'Ĳ';
                        case 'N': return 'Ŋ';
                        case 'O': if (PrevPrevKey == '*') return 'Ƣ'; else return 'Œ';
                        case 'Q': return 'Ə';
                        case 'R': return 'Ʀ';
                        case 'S': if (PrevPrevKey == '*') return 'Ʃ'; else return 'ſ';
                        case 'T': if (PrevPrevKey == '*') return 'Ꜩ'; else return 'Þ';
                        case 'W': return 'Ƿ';
                        case 'Y': if (PrevPrevKey == '*') return 'Ȝ'; else return 'Ʊ';
                        case 'Z': if (PrevPrevKey == '\\') return 'Ƹ'; else if (PrevPrevKey == '<') return 'Ǯ'; else return 'Ʒ';
                        // Some symbols
                        case '-': return '±';
                        // Number symbols
                        case '2': if (PrevPrevKey == '^') return 'Ƨ'; else return 'ƨ';
                        // Digits give digit-shaped letters. They are lowercase by default and
                        // capital when PrevPrevKey is '^', which matches the circumflex table's
                        // answer for '+' first.
                        case '3': if (PrevPrevKey == '^') return 'З'; else return 'з';
                        case '4': if (PrevPrevKey == '^') return 'Ч'; else return 'ч';
                        case '5': if (PrevPrevKey == '^') return 'Ƽ'; else return 'ƽ';
                        case '6': if (PrevPrevKey == '^') return 'Ƅ'; else return 'ƅ';
                        // '8' has three results: 'ȣ' by default, 'Ȣ' with '^' first and 'ⱺ' with
                        // '*' first.
                        case '8': if (PrevPrevKey == '^') return 'Ȣ'; else if (PrevPrevKey == '*') return 'ⱺ'; else return 'ȣ';
                        case '?': if (PrevPrevKey == '^') return 'Ɂ'; else return 'ɂ';
                    }

                    return currChar;

                case '>':				// RIGHT-CURLY-BRACKET/CLOSE-ANGLE-BRACKET modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Arrows
						case 'd': return '↓';
						// 'e' is the only key in this table that tests PrevPrevKey. With '*' first
						// it gives 'ⱸ', which the STAR table also gives for '>' first. Most other
						// listed letters map to arrows.
						case 'e': if (PrevPrevKey == '*') return 'ⱸ'; else return currChar;
						case 'h': return '⇄';
						case 'l': return '←';
                        case 'o': return 'ʻ';
						case 'H': return '꜠';
						case 'L': return '꜡';
						case 'r': return '→';
						case 'u': return '↑';
                        // Number symbols
                        case '1': return '›';
                        case '2': return '»';
                        // Some symbols
                        case '-': return '≥';
                    }

                    return currChar;

                case ';':				// SEMICOLON modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ą';
                        case 'e': return 'ę';
                        case 'i': return 'į';
                        // '_' first adds a macron to the o with ogonek ('ǭ'), as the UNDERSCORE
                        // table does for ';' first.
                        case 'o': if (PrevPrevKey == '_') return 'ǭ'; else return 'ǫ';
                        case 'u': return 'ų';
                        case 'A': return 'Ą';
                        case 'E': return 'Ę';
                        case 'I': return 'Į';
                        case 'O': if (PrevPrevKey == '_') return 'Ǭ'; else return 'Ǫ';
                        case 'U': return 'Ų';
                        // Combining
                        case '&': return '̨';
                    }

                    return currChar;

                case ')':				// CLOSE PARENTHESIS (Vietnamese Hook) modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '^') return 'ẩ'; else if (PrevPrevKey == '(') return 'ẳ'; else return 'ả';
                        case 'b': return 'ɓ';
                        case 'c': return 'ƈ';
                        case 'd': return 'ɗ';
                        case 'e': if (PrevPrevKey == '^') return 'ể'; else return 'ẻ';
                        case 'f': return 'ƒ';
                        case 'g': return 'ɠ';
                        // With '*' first, 'h', 'k' and 'z' become the descender letters 'ⱨ', 'ⱪ'
                        // and 'ⱬ'. The STAR table gives the same letters for ')' first.
                        case 'h': if (PrevPrevKey == '*') return 'ⱨ'; else return 'ꜧ';
                        case 'i': return 'ỉ';
                        case 'k': if (PrevPrevKey == '*') return 'ⱪ'; else return 'ƙ';
                        case 'm': return 'ɱ';
                        case 'n': return 'ɲ';
                        case 'o': if (PrevPrevKey == '^') return 'ổ'; else if (PrevPrevKey == '[') return 'ở'; else return 'ỏ';
                        case 'p': return 'ƥ';
                        case 't': return 'ƭ';
                        case 'u': if (PrevPrevKey == '[') return 'ử'; else return 'ủ';
                        case 'v': return 'ʋ';
                        case 'w': return 'ⱳ';
                        case 'y': return 'ƴ';
                        case 'z': if (PrevPrevKey == '*') return 'ⱬ'; else return 'ȥ';
                        case 'A': if (PrevPrevKey == '^') return 'Ẩ'; else if (PrevPrevKey == '(') return 'Ẳ'; else return 'Ả';
                        case 'B': return 'Ɓ';
                        case 'C': return 'Ƈ';
                        case 'D': return 'Ɗ';
                        case 'E': if (PrevPrevKey == '^') return 'Ể'; else return 'Ẻ';
                        case 'F': return 'Ƒ';
                        case 'G': return 'Ɠ';
                        case 'H': if (PrevPrevKey == '*') return 'Ⱨ'; else return 'Ꜧ';
                        case 'I': return 'Ỉ';
                        case 'K': if (PrevPrevKey == '*') return 'Ⱪ'; else return 'Ƙ';
                        case 'M': return 'Ɱ';
                        case 'N': return 'Ɲ';
                        case 'O': if (PrevPrevKey == '^') return 'Ổ'; else if (PrevPrevKey == '[') return 'Ở'; else return 'Ỏ';
                        case 'P': return 'Ƥ';
                        case 'T': return 'Ƭ';
                        case 'U': if (PrevPrevKey == '[') return 'Ử'; else return 'Ủ';
                        case 'V': return 'Ʋ';
                        case 'W': return 'Ⱳ';
                        case 'Y': return 'Ƴ';
                        case 'Z': if (PrevPrevKey == '*') return 'Ⱬ'; else return 'Ȥ';
                        // Combining
                        case '&': return '̉';
                    }

                    return currChar;

                case '[':					// HORN modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '*') return 'ᶏ'; else return currChar;
                        case 'e': if (PrevPrevKey == '*') return 'ᶒ'; else return currChar;
                        case 'i': if (PrevPrevKey == '*') return 'ᶖ'; else return currChar;
                        // '.' first gives the horned o with dot below ('ợ'), which the POINT BELOW
                        // table also returns for '[' first. Capital 'U' has no PrevPrevKey test
                        // here, and lowercase 'u' tests only '*'.
                        case 'o': if (PrevPrevKey == '.') return 'ợ'; else return 'ơ';
                        case 't': if (PrevPrevKey == '*') return 'ʈ'; else return currChar;
                        case 'u': if (PrevPrevKey == '*') return 'ᶙ'; else return 'ư';
                        case 'O': if (PrevPrevKey == '.') return 'Ợ'; else return 'Ơ';
                        case 'T': if (PrevPrevKey == '*') return 'Ʈ'; else return currChar;
                        case 'U': return 'Ư';
                        // Quotes
                        case '0': return this.textBox.primaryOpenQuot;
                        // '0' and '1' return the quote characters held by the text box, so these
                        // opening quotes follow its settings; the matching closing quotes come
                        // from the ']' table. Digits 2 to 9 return fixed quote marks.
                        case '1': return this.textBox.secondaryOpenQuot;
                        case '2': return '‘';
                        case '3': return '“';
                        case '4': return '‚';
                        case '5': return '„';
                        case '6': return '‚';
                        case '7': return '„';
                        case '8': return '’';
                        case '9': return '”';
                        // Combining
                        case '&': return '̛';
                    }

                    return currChar;

                case '\\':				// BACK SLASH modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ɐ';
                        case 'c': return 'ɔ';
                        case 'e': return 'ǝ';
						case 'g': return 'ᵷ';
                        case 'h': return 'ɥ';
						case 'i': return 'ᴉ';
                        case 'm': return 'ɯ';
						case 'r': if (PrevPrevKey == ']') return 'ⱹ'; else return currChar;
                        case 'v': return 'ʌ';
                        case 'A': return 'Ɐ';
                        case 'C': return 'Ɔ';
                        case 'E': if (PrevPrevKey == '*') return 'ⱻ'; else return 'Ǝ';
                        case 'F': return 'Ⅎ';
                        case 'M': return 'Ɯ';
                        case 'V': return 'Ʌ';
                        // Some symbols
                        case '!': return '¡';
                        // With '=' first, '?' gives 'ƾ' instead of the inverted question mark.
                        case '?': if (PrevPrevKey == '=') return 'ƾ'; else return '¿';
						case '3': return 'ꜫ';
                    }

                    return currChar;

                case '$':				// DOLLAR modifier

                    PrevKey = '\0';
                    // The DOLLAR table never looks at PrevPrevKey. Keys map directly to symbols
                    // such as '¢', '€', '©', '×' and '°', and unlisted keys return as typed.
                    switch (currChar)
                    {
                        // Basic
                        case 'a': return 'ª';
                        case 'c': return '¢';
                        case 'e': return '℮';
                        case 'l': return 'ℓ';
                        case 'm': return 'µ';
                        case 'o': return 'º';
                        case 'p': return '‰';
                        case 'r': return '℞';
                        case 's': return '§';
                        case 'z': return '℥';
                        case 'x': return '×';
                        case 'C': return '©';
                        case 'D': return '⋅';
                        case 'E': return '€';
                        case 'L': return '£';
                        case 'O': return 'Ω';
                        case 'P': return '¶';
                        case 'R': return '®';
                        case 'T': return '™';
                        case 'V': return '√';
                        case 'Y': return '¥';
                        case '0': return '°';
                    }

                    return currChar;

                case '.':				// POINT BELOW modifier

                    PrevKey = '\0';

                    switch (currChar)
                    {
                        // Basic
                        case 'a': if (PrevPrevKey == '^') return 'ậ'; else if (PrevPrevKey == '(') return 'ặ'; else return 'ạ';
                        case 'b': return 'ḅ';
                        case 'd': return 'ḍ';
                        // '^' first gives 'ệ', matching the circumflex table's answer for '.'
                        // first. The neighbouring rows for 'a' and 'o' also accept '(' and '['.
                        case 'e': if (PrevPrevKey == '^') return 'ệ'; else return 'ẹ';
                        case 'h': return 'ḥ';
                        case 'i': return 'ị';
                        case 'k': return 'ḳ';
                        case 'l': if (PrevPrevKey == '_') return 'ḹ'; else return 'ḷ';
                        case 'm': return 'ṃ';
                        case 'n': return 'ṇ';
                        case 'o': if (PrevPrevKey == '^') return 'ộ'; else if (PrevPrevKey == '[') return 'ợ'; else return 'ọ';
                        case 'r': if (PrevPrevKey == '_') return 'ṝ'; else return 'ṛ';
                        case 's': if (PrevPrevKey == '|') return 'ṩ'; else return 'ṣ';
                        case 't': return 'ṭ';
                        case 'u': if (PrevPrevKey == '[') return 'ự'; else return 'ụ';
                        case 'v': return 'ṿ';
                        case 'w': return 'ẉ';
                        case 'y': return 'ỵ';
                        case 'z': return 'ẓ';
                        case 'A': if (PrevPrevKey == '^') return 'Ậ'; else if (PrevPrevKey == '(') return 'Ặ'; else return 'Ạ';
                        case 'B': return 'Ḅ';
                        case 'E': if (PrevPrevKey == '^') return 'Ệ'; else return 'Ẹ';
                        case 'D': return 'Ḍ';
                        case 'H': return 'Ḥ';
                        case 'I': return 'Ị';
                        case 'K': return 'Ḳ';
                        case 'L': if (PrevPrevKey == '_') return 'Ḹ'; else return 'Ḷ';
                        case 'M': return 'Ṃ';
                        case 'N': return 'Ṇ';
                        case 'O': if (PrevPrevKey == '^') return 'Ộ'; else if (PrevPrevKey == '[') return 'Ợ'; else return 'Ọ';
                        case 'R': if (PrevPrevKey == '_') return 'Ṝ'; else return 'Ṛ';
                        case 'S': if (PrevPrevKey == '|') return 'Ṩ'; else return 'Ṣ';
                        case 'T': return 'Ṭ';
                        case 'U': if (PrevPrevKey == '[') return 'Ự'; else return 'Ụ';
                        case 'V': return 'Ṿ';
                        case 'W': return 'Ẉ';
                        case 'Y': return 'Ỵ';
                        case 'Z': return 'Ẓ';
                        // Some symbols
                        case '1': return '·';
                        // '1' gives a middle dot and '3' an ellipsis. Other digits are not listed
                        // and return as typed.
                        case '3': return '…';
                        // Combining
                        case '&': return '̣';
                    }

                    return currChar;

                case ']':				// CLOSE-SQUARE-BRACKET/RIGHT-CURLY-QUOTE modifier

                    PrevKey = '\0';
                    switch (currChar)
                    {
                        // Letters with hooks
                        case 'b': if (PrevPrevKey == '*') return 'ᶀ'; else return currChar;
                        case 'd': if (PrevPrevKey == '*') return 'ᶁ'; else return 'ɖ';
                        case 'f': if (PrevPrevKey == '*') return 'ᶂ'; else return currChar;
                        case 'g': if (PrevPrevKey == '*') return 'ᶃ'; else return currChar;
                        case 'k': if (PrevPrevKey == '*') return 'ᶄ'; else return currChar;
                        case 'l': if (PrevPrevKey == '*') return 'ᶅ'; else return currChar;
                        case 'm': if (PrevPrevKey == '*') return 'ᶆ'; else return currChar;
                        case 'n': if (PrevPrevKey == '*') return 'ᶇ'; else return 'ƞ';
                        case 'p': if (PrevPrevKey == '*') return 'ᶈ'; else return currChar;
                        // Without '*', several hook letters come back unchanged or take a
                        // retroflex form such as 'ɽ'. With '*' first, they take the palatal-hook
                        // forms, such as 'ᶀ'.
                        case 'q': return 'ɋ';
                        case 'r': if (PrevPrevKey == '*') return 'ᶉ'; else return 'ɽ';
                        case 's': if (PrevPrevKey == '*') return 'ᶊ'; else return 'ȿ';
                        case 't': if (PrevPrevKey == '*') return 'ƫ'; else return currChar;
                        case 'v': if (PrevPrevKey == '*') return 'ᶌ'; else return currChar;
                        case 'x': if (PrevPrevKey == '*') return 'ᶍ'; else return currChar;
                        case 'z': if (PrevPrevKey == '*') return 'ᶎ'; else return 'ɀ';
                        case 'D': return 'Ɖ';
                        case 'N': return 'Ƞ';
                        case 'Q': return 'Ɋ';
                        case 'R': return 'Ɽ';
                        // Quotes
                        case '0': return this.textBox.primaryCloseQuot;
                        // As in the '[' table, '0' and '1' come from the text box, here its
                        // closing quote characters. Digits 2 to 9 are fixed marks.
                        case '1': return this.textBox.secondaryCloseQuot;
                        case '2': return '’';
                        case '3': return '”';
                        case '4': return '’';
                        case '5': return '”';
                        case '6': return '‘';
                        case '7': return '“';
                        case '8': return '’';
                        case '9': return '”';
                    }

                    return currChar;

                case '=':				// EQUALS modifier

                    PrevKey = '\0';
                    switch (currChar)
                    {
                        // Lowercase barred letters
                        case 'b': return 'ƃ';
                        case 'd': return 'ƌ';
                        case 'i': return 'ɨ';
                        case 'k': return 'ꝁ';
                        // 'l' and 'L' alone give the barred 'ƚ' and 'Ƚ'. With a double quote
                        // first, they give the double-barred 'ⱡ' and 'Ⱡ'.
                        case 'l': if (PrevPrevKey == '"') return 'ⱡ'; else return 'ƚ';
                        case 'o': return 'ꝋ';
                        case 'p': return 'ꝑ';
                        case 'q': return 'ꝗ';
                        case 't': return 'ŧ';
                        case 'u': return 'ʉ';
                        // Uppercase barred letters
                        case 'B': return 'Ƃ';
                        case 'D': return 'Ƌ';
                        case 'I': return 'Ɨ';
                        case 'K': return 'Ꝁ';
                        case 'L': if (PrevPrevKey == '"') return 'Ⱡ'; else return 'Ƚ';
                        case 'O': return 'Ꝋ';
                        case 'P': return 'Ꝑ';
                        case 'Q': return 'Ꝗ';
                        case 'T': return 'Ŧ';
                        case 'U': return 'Ʉ';
                        // Symbols
                        case '?': return '≈';
                        // '?' gives almost-equal and '!' gives not-equal. '2' gives a barred two.
                        case '!': return '≠';
                        // Barred two
                        case '2': return 'ƻ';
                    }

                    return currChar;

                case '%':				// PERCENT modifier

                    PrevKey = '\0';
                    // The PERCENT table gives subscripts and never tests PrevPrevKey. Its other
                    // role is as PrevPrevKey in other tables, where it selects a mark below; for
                    // example, '%' then '_' then 'b' gives 'ḇ'. Here '&' yields a subscript plus
                    // sign rather than a combining mark.
                    switch (currChar)
                    {
                        // Subscript lowercase letters
                        case 'i': return 'ᵢ';
                        case 'j': return 'ⱼ';
                        case 'r': return 'ᵣ';
                        case 'u': return 'ᵤ';
                        case 'v': return 'ᵥ';
                        // Subscript numbers and signs
                        case '0': return '₀';
                        case '1': return '₁';
                        case '2': return '₂';
                        case '3': return '₃';
                        case '4': return '₄';
                        case '5': return '₅';
                        case '6': return '₆';
                        case '7': return '₇';
                        case '8': return '₈';
                        case '9': return '₉';
                        case '-': return '₋';
                        // '&' produces the subscript plus, which pairs with '-' above for the
                        // subscript minus.
                        case '&': return '₊';
                    }

                    return currChar;

                case '#':				// POUND SIGN modifier

                    PrevKey = '\0';
                    switch (currChar)
                    {
                        // Superscript lowercase letters
                        case 'a': if (PrevPrevKey == '^') return 'ᵃ'; else return currChar;
                        // Lowercase letters change only when PrevPrevKey is '^', giving
                        // superscripts such as 'ᵇ'; otherwise they come back as typed. The
                        // circumflex table does not test '#', so '#' then '^' then 'b' gives plain
                        // 'b'.
                        case 'b': if (PrevPrevKey == '^') return 'ᵇ'; else return currChar;
                        case 'd': if (PrevPrevKey == '^') return 'ᵈ'; else return currChar;
                        case 'e': if (PrevPrevKey == '^') return 'ᵉ'; else return currChar;
                        case 'g': if (PrevPrevKey == '^') return 'ᵍ'; else return currChar;
                        case 'h': if (PrevPrevKey == '^') return 'ʰ'; else return currChar;
                        case 'j': if (PrevPrevKey == '^') return 'ʲ'; else return currChar;
                        case 'k': if (PrevPrevKey == '^') return 'ᵏ'; else return currChar;
                        case 'm': if (PrevPrevKey == '^') return 'ᵐ'; else return currChar;
                        case 'o': if (PrevPrevKey == '^') return 'ᵒ'; else return currChar;
                        case 'p': if (PrevPrevKey == '^') return 'ᵖ'; else return currChar;
                        case 't': if (PrevPrevKey == '^') return 'ᵗ'; else return currChar;
                        case 'u': if (PrevPrevKey == '^') return 'ᵘ'; else return currChar;
                        case 'v': if (PrevPrevKey == '^') return 'ᵛ'; else return currChar;
                        case 'w': if (PrevPrevKey == '^') return 'ʷ'; else return currChar;
                        // small caps letters
                        case 'A': if (PrevPrevKey == '^') return 'ᴬ'; else return 'ᴀ';
                        // Capitals give small capitals by default and superscript capitals with
                        // '^' first; for example, '^' then '#' then 'B' gives 'ᴮ'. C, F, S, Y and
                        // Z have no superscript branch. J has no small-capital form, so without
                        // '^' it returns 'J'.
                        case 'B': if (PrevPrevKey == '^') return 'ᴮ'; else return 'ʙ';
                        case 'C': return 'ᴄ';
                        case 'D': if (PrevPrevKey == '^') return 'ᴰ'; else return 'ᴅ';
                        case 'E': if (PrevPrevKey == '^') return 'ᴱ'; else return 'ᴇ';
                        case 'F': return 'ꜰ';
                        case 'G': if (PrevPrevKey == '^') return 'ᴳ'; else return 'ɢ';
                        case 'H': if (PrevPrevKey == '^') return 'ᴴ'; else return 'ʜ';
                        case 'I': if (PrevPrevKey == '^') return 'ᴵ'; else return 'ɪ';
                        case 'J': if (PrevPrevKey == '^') return 'ᴶ'; else return currChar;
                        case 'K': if (PrevPrevKey == '^') return 'ᴷ'; else return 'ᴋ';
                        case 'L': if (PrevPrevKey == '^') return 'ᴸ'; else return 'ʟ';
                        case 'M': if (PrevPrevKey == '^') return 'ᴹ'; else return 'ᴍ';
                        case 'N': if (PrevPrevKey == '^') return 'ᴺ'; else return 'ɴ';
                        case 'O': if (PrevPrevKey == '^') return 'ᴼ'; else return 'ᴏ';
                        case 'P': if (PrevPrevKey == '^') return 'ᴾ'; else return 'ᴘ';
                        case 'R': if (PrevPrevKey == '^') return 'ᴿ'; else return 'ʀ';
                        case 'S': return 'ꜱ';
                        case 'T': if (PrevPrevKey == '^') return 'ᵀ'; else return 'ᴛ';
                        case 'U': if (PrevPrevKey == '^') return 'ᵁ'; else return 'ᴜ';
                        case 'V': if (PrevPrevKey == '^') return 'ⱽ'; else return 'ᴠ';
                        case 'W': if (PrevPrevKey == '^') return 'ᵂ'; else return 'ᴡ';
                        case 'Y': return 'ʏ';
                        case 'Z': return 'ᴢ';
                    }

                    return currChar;
            }

            // Reached only when PrevKey matches none of the cases, since every case returns from
            // inside itself. currChar is returned and PrevKey keeps its value.
            return currChar;
        }
    }
}
