/*
 * Turns a marker key followed by one more key into a single precomposed Latin letter, a combining
 * mark, or a symbol such as a superscript, quotation mark or arrow. ifUsedAsModifierChar accepts a
 * key as a marker when the inherited Western-script test passes and the key differs from the
 * marker already pending in prevKey. processChar uses prevKey to pick one table and looks up
 * currChar in it. For some letters it also reads prevPrevKey, the key typed before the marker, to
 * return a letter with two marks; for example '.', '^', 'a' gives 'ậ'. Both methods share the
 * inherited prevKey and prevPrevKey state: processChar expects both to hold the earlier keys when
 * it is called, clears prevKey whenever a marker branch runs, and never writes prevPrevKey.
 */
using System;
using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
    /// <summary>
    /// The script class for Latin alphabet.
    /// </summary>
    internal sealed class Latin : ScriptClass, IScript
    {
        /// <summary>
        /// Checks whether the given character can be used as a
        /// modifier character for diacritic creation.
        /// </summary>
        /// <param name="currChar">The character to be checked.</param>
        /// <returns>True if the given character can be used as a
        /// modifier character else false.</returns>
        public bool ifUsedAsModifierChar(char currChar)
        {
            // A character qualifies only if the shared Western-script check accepts it and it
            // differs from the last marker. For example, '^' after '^' is refused, so a doubled
            // marker is never stored.
            if (canBeModifierCharForWesternScripts(currChar))
            {
                //Don't add the modifier character if it is already added.
                //E.g. : ^^ should not be added
                if (currChar != prevKey)
                    return true;
                else
                    return false;
            }
            // Characters the shared check rejects are never treated as markers, whatever prevKey
            // holds.
            return false;
        }

        /// <summary>
        /// This is the main function of this class which processes the 
        /// currChar and returns the proper character based on the 
        /// prevKey character pressed. Latin characters uses the modifier
        /// key approach. We check for the prevKey pressed first and then
        /// combine the currChar according to the prevKey combination to
        /// make new accented characters.
        /// </summary>
        /// <param name="currChar">Character to be processed.</param>
        /// <param name="textBox">The text box being typed into.</param>
        /// <returns>Appropriate to be added to the textbox based on the 
        /// keys typed before. </returns>
        public char processChar(char currChar, TextBoxBase textBox)
        {

            // prevKey is the marker typed just before currChar, and prevPrevKey is the key typed
            // before that marker. A branch only fires when prevKey holds one of the markers below;
            // any other value, including '\0', falls to the default and returns currChar
            // unchanged.
            switch (prevKey)
            {
                // The circumflex branch tests only an earlier '.', and only for a, e and o in both
                // cases. Other circumflex pairs work only with '^' typed first. '^', '\'', 'e'
                // gives 'ế' through the acute branch, while '\'', '^', 'e' gives plain 'ê' here,
                // because this branch never tests for '\''.
                case '^': //Superscripts and ˆ accent marks
                    // Clearing prevKey before the lookup makes a marker act on exactly one
                    // following character. That holds even when the character has no mapping and
                    // comes back as it is. prevPrevKey is never cleared in this method.
                    prevKey = '\0';
                    // currChar is matched as one UTF-16 char against exact case labels, so a key
                    // that already carries an accent, such as 'é', matches no case and comes back
                    // unchanged. The same exact matching applies in every branch below.
                    switch (currChar)
                    {
                        case 'a':
                            // A preceding '.' picks the form with both a dot below and a
                            // circumflex. For example, typing '.', '^', 'a' gives 'ậ'. The '.'
                            // branch gives the same letter for '^', '.', 'a', so either order
                            // works.
                            if (prevPrevKey == '.')
                                return 'ậ';
                            else
                                return 'â';
                        // Letters c, g, h, j, s, w, y and z return one fixed circumflex letter
                        // whatever prevPrevKey holds, so '.', '^', 'c' still gives 'ĉ'.
                        case 'c':
                            return 'ĉ';
                        case 'e':
                            if (prevPrevKey == '.')
                                return 'ệ';
                            else
                                return 'ê';
                        case 'g':
                            return 'ĝ';
                        case 'h':
                            return 'ĥ';
                        // 'i' and 'u' have no double form here either, so '.', '^', 'u' returns
                        // 'û'. Letters missing from this list, such as 'b', fall to the default
                        // and come back as typed.
                        case 'i':
                            return 'î';
                        case 'j':
                            return 'ĵ';
                        case 'o':
                            if (prevPrevKey == '.')
                                return 'ộ';
                            else
                                return 'ô';
                        case 's':
                            return 'ŝ';
                        case 'u':
                            return 'û';
                        case 'w':
                            return 'ŵ';
                        case 'y':
                            return 'ŷ';
                        case 'z':
                            return 'ẑ';
                        // Capital rows repeat the lowercase tests one for one. '.', '^', 'A' gives
                        // 'Ậ', and with any other earlier key, or none, the result is 'Â'.
                        case 'A':
                            if (prevPrevKey == '.')
                                return 'Ậ';
                            else
                                return 'Â';
                        case 'C':
                            return 'Ĉ';
                        case 'E':
                            if (prevPrevKey == '.')
                                return 'Ệ';
                            else
                                return 'Ê';
                        case 'G':
                            return 'Ĝ';
                        case 'H':
                            return 'Ĥ';
                        case 'I':
                            return 'Î';
                        case 'J':
                            return 'Ĵ';
                        case 'O':
                            if (prevPrevKey == '.')
                                return 'Ộ';
                            else
                                return 'Ô';
                        case 'S':
                            return 'Ŝ';
                        case 'U':
                            return 'Û';
                        case 'W':
                            return 'Ŵ';
                        case 'Y':
                            return 'Ŷ';
                        case 'Z':
                            return 'Ẑ';
                        // Digits map to superscripts, so '^', '2' gives '²'. prevKey is cleared
                        // after each digit, so in '^', '1', '0' only the '1' becomes '¹' and the
                        // '0' comes back as typed; each superscript digit needs its own marker.
                        case '0':
                            return '⁰';
                        case '1':
                            return '¹';
                        case '2':
                            return '²';
                        case '3':
                            return '³';
                        case '4':
                            return '⁴';
                        case '5':
                            return '⁵';
                        case '6':
                            return '⁶';
                        case '7':
                            return '⁷';
                        case '8':
                            return '⁸';
                        case '9':
                            return '⁹';
                        // '-' gives the superscript minus. Together with 'P' for the superscript
                        // plus, this covers signed exponents, for example '^', '-', '^', '2' for a
                        // raised minus two.
                        case '-':
                            return '⁻';
                        case 'P':
                            // Superscript plus sits on 'P', not '+', so the '+' key stays free to
                            // act as the ligature marker.
                            return '⁺';
                        case '&':
                            // '&' after a marker gives the combining mark on its own, so it
                            // attaches to whatever character is already before the caret. The same
                            // rule holds for every other marker that has an '&' case.
                            return '\u0302';
                        // Keys with no circumflex or superscript form, including '+' and any other
                        // marker key, come back as typed. prevKey is already '\0' at this point,
                        // so the next key goes through the outer default unless a marker is stored
                        // again.
                        default:
                            return currChar;
                    }
                // The acute branch reads prevPrevKey for a, c, e, i, o and u and their capitals,
                // with five possible earlier keys for 'o'. Within each letter the tests run from
                // top to bottom, and the first key that equals prevPrevKey decides the result.
                case '\'': //Acute Accent
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '+', '\'', 'a' gives 'ǽ'. The ligature branch tests only '_', so '\'',
                        // '+', 'a' gives plain 'æ'. In the same way, '\'', '(', 'a' gives 'ă',
                        // because the breve branch tests only '.' for 'a'.
                        case 'a':
                            // Several earlier keys are tested here, in order, and the first match
                            // wins. Only one earlier key is ever known, so at most one extra
                            // accent can be combined. For example, '^', '\'', 'a' gives 'ấ', and
                            // '*', '\'', 'a' gives 'ǻ'.
                            if (prevPrevKey == '*')
                                return 'ǻ';
                            else if (prevPrevKey == '+')
                                return 'ǽ';
                            else if (prevPrevKey == '^')
                                return 'ấ';
                            else if (prevPrevKey == '(')
                                return 'ắ';
                            else
                                return 'á';
                        // '@', '\'', 'c' gives 'ḉ', and the cedilla branch returns the same letter
                        // for '\'', '@', 'c'. Both orders therefore give c with cedilla and acute.
                        case 'c':
                            if (prevPrevKey == '@')
                                return 'ḉ';
                            else
                                return 'ć';
                        // '_', '\'', 'e' gives 'ḗ', which matches '\'', '_', 'e' in the macron
                        // branch. '^', '\'', 'e' gives 'ế', but the reverse order gives 'ê',
                        // because the circumflex branch tests only '.'.
                        case 'e':
                            if (prevPrevKey == '_')
                                return 'ḗ';
                            else if (prevPrevKey == '^')
                                return 'ế';
                            else
                                return 'é';
                        // From here on, g, k, l, m, n, p, r, s, w, y and z return one acute letter
                        // each. So '|', '\'', 's' gives plain 'ś', and s with dot above and acute
                        // comes only from '\'', '|', 's' in the dot-above branch.
                        case 'g':
                            return 'ǵ';
                        // ':', '\'', 'i' gives 'ḯ'. The diaeresis branch never reads prevPrevKey
                        // for 'i', so '\'', ':', 'i' gives plain 'ï'.
                        case 'i':
                            if (prevPrevKey == ':')
                                return 'ḯ';
                            else
                                return 'í';
                        case 'k':
                            return 'ḱ';
                        case 'l':
                            return 'ĺ';
                        case 'm':
                            return 'ḿ';
                        case 'n':
                            return 'ń';
                        case 'o':
                            // '/' before the acute marker gives o with stroke and acute. The '/'
                            // branch gives the same letter for '\'', '/', 'o', so both orders lead
                            // to 'ǿ'.
                            if (prevPrevKey == '/')
                                return 'ǿ';
                            else if (prevPrevKey == '~')
                                return 'ṍ';
                            else if (prevPrevKey == '_')
                                return 'ṓ';
                            else if (prevPrevKey == '^')
                                return 'ố';
                            else if (prevPrevKey == '[')
                                return 'ớ';
                            else
                                return 'ó';
                        case 'p':
                            return 'ṕ';
                        case 'r':
                            return 'ŕ';
                        case 's':
                            return 'ś';
                        // Each earlier key gives a different letter: ':' gives 'ǘ', '~' gives 'ṹ'
                        // and '[' gives 'ứ'. The diaeresis, tilde and horn branches do not test
                        // for '\'' on 'u', so only these orders combine.
                        case 'u':
                            if (prevPrevKey == ':')
                                return 'ǘ';
                            else if (prevPrevKey == '~')
                                return 'ṹ';
                            else if (prevPrevKey == '[')
                                return 'ứ';
                            else
                                return 'ú';
                        case 'w':
                            return 'ẃ';
                        case 'y':
                            return 'ý';
                        case 'z':
                            return 'ź';
                        // '+', '\'', 'A' gives 'Ǽ' and '*', '\'', 'A' gives 'Ǻ'. The ligature
                        // branch tests only '_' and the ring branch tests nothing, so typing the
                        // acute marker first gives 'Æ' or 'Å' instead.
                        case 'A':
                            if (prevPrevKey == '*')
                                return 'Ǻ';
                            else if (prevPrevKey == '+')
                                return 'Ǽ';
                            else if (prevPrevKey == '^')
                                return 'Ấ';
                            else if (prevPrevKey == '(')
                                return 'Ắ';
                            else
                                return 'Á';
                        // 'C' mirrors 'c': '@' before the acute marker gives 'Ḉ', the same letter
                        // the cedilla branch gives for '\'', '@', 'C'.
                        case 'C':
                            if (prevPrevKey == '@')
                                return 'Ḉ';
                            else
                                return 'Ć';
                        case 'E':
                            if (prevPrevKey == '_')
                                return 'Ḗ';
                            else if (prevPrevKey == '^')
                                return 'Ế';
                            else
                                return 'É';
                        case 'G':
                            return 'Ǵ';
                        case 'I':
                            if (prevPrevKey == ':')
                                return 'Ḯ';
                            else
                                return 'Í';
                        case 'K':
                            return 'Ḱ';
                        case 'L':
                            return 'Ĺ';
                        case 'M':
                            return 'Ḿ';
                        case 'N':
                            return 'Ń';
                        // The five earlier keys are tested for 'O' in the same order as for 'o'.
                        // '/', '\'', 'O' gives 'Ǿ', and so does '\'', '/', 'O' in the stroke
                        // branch.
                        case 'O':
                            if (prevPrevKey == '/')
                                return 'Ǿ';
                            else if (prevPrevKey == '~')
                                return 'Ṍ';
                            else if (prevPrevKey == '_')
                                return 'Ṓ';
                            else if (prevPrevKey == '^')
                                return 'Ố';
                            else if (prevPrevKey == '[')
                                return 'Ớ';
                            else
                                return 'Ó';
                        case 'P':
                            return 'Ṕ';
                        case 'R':
                            return 'Ŕ';
                        case 'S':
                            return 'Ś';
                        case 'U':
                            if (prevPrevKey == ':')
                                return 'Ǘ';
                            else if (prevPrevKey == '~')
                                return 'Ṹ';
                            else if (prevPrevKey == '[')
                                return 'Ứ';
                            else
                                return 'Ú';
                        case 'W':
                            return 'Ẃ';
                        case 'Y':
                            return 'Ý';
                        case 'Z':
                            return 'Ź';
                        // Space after the acute marker gives a standalone prime-like modifier
                        // letter instead of an accented letter.
                        case ' ':
                            return 'ʹ';
                        // Digits 1 to 4 give the single, double, triple and quadruple prime in
                        // that order.
                        case '1':
                            return '′';
                        case '2':
                            return '″';
                        case '3':
                            return '‴';
                        case '4':
                            return '⁗';
                        // '&' returns the combining acute without reading prevPrevKey, so an
                        // earlier marker never changes which combining mark comes back.
                        case '&':
                            return '\u0301';
                        default:
                            return currChar;
                    }
                // The grave branch tests '^', '(', '_', ':' and '['. '^', '`', 'o' gives 'ồ' and
                // '[', '`', 'o' gives 'ờ'. The circumflex and horn branches do not test for '`',
                // so the reverse orders give 'ô' and 'ơ'.
                case '`': //Grave accent
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // Only these lowercase letters have grave forms here. Any other letter,
                        // such as 'c', comes back without an accent.
                        case 'a':
                            if (prevPrevKey == '^')
                                return 'ầ';
                            else if (prevPrevKey == '(')
                                return 'ằ';
                            else
                                return 'à';
                        // '_', '`', 'e' gives 'ḕ'. The macron branch tests only '\'' for 'e', so
                        // '`', '_', 'e' gives plain 'ē'.
                        case 'e':
                            if (prevPrevKey == '_')
                                return 'ḕ';
                            else if (prevPrevKey == '^')
                                return 'ề';
                            else
                                return 'è';
                        // Capital rows are listed among the lowercase ones here. The order of case
                        // labels has no effect on matching, since each label is a distinct
                        // constant.
                        case 'A':
                            if (prevPrevKey == '^')
                                return 'Ầ';
                            else if (prevPrevKey == '(')
                                return 'Ằ';
                            else
                                return 'À';
                        case 'E':
                            if (prevPrevKey == '_')
                                return 'Ḕ';
                            else if (prevPrevKey == '^')
                                return 'Ề';
                            else
                                return 'È';
                        // 'I', 'N', 'W' and 'Y', and their lowercase forms, have one grave letter
                        // each and never read prevPrevKey.
                        case 'I':
                            return 'Ì';
                        case 'N':
                            return 'Ǹ';
                        case 'O':
                            if (prevPrevKey == '_')
                                return 'Ṑ';
                            else if (prevPrevKey == '^')
                                return 'Ồ';
                            else if (prevPrevKey == '[')
                                return 'Ờ';
                            else
                                return 'Ò';
                        // ':', '`', 'U' gives 'Ǜ'. The diaeresis branch tests only '_' for 'U', so
                        // '`', ':', 'U' gives plain 'Ü'.
                        case 'U':
                            if (prevPrevKey == ':')
                                return 'Ǜ';
                            else if (prevPrevKey == '[')
                                return 'Ừ';
                            else
                                return 'Ù';
                        case 'W':
                            return 'Ẁ';
                        case 'Y':
                            return 'Ỳ';
                        case 'i':
                            return 'ì';
                        case 'n':
                            return 'ǹ';
                        case 'o':
                            if (prevPrevKey == '_')
                                return 'ṑ';
                            else if (prevPrevKey == '^')
                                return 'ồ';
                            else if (prevPrevKey == '[')
                                return 'ờ';
                            else
                                return 'ò';
                        // 'u' follows the same tests as 'U'. ':' is checked before '[', giving 'ǜ'
                        // or 'ừ', and any other earlier key gives 'ù'.
                        case 'u':
                            if (prevPrevKey == ':')
                                return 'ǜ';
                            else if (prevPrevKey == '[')
                                return 'ừ';
                            else
                                return 'ù';
                        case 'w':
                            return 'ẁ';
                        case 'y':
                            return 'ỳ';
                        case '&':
                            return '\u0300';
                        default:
                            return currChar;
                    }
                // The diaeresis marker ':' also serves as the earlier key for double accents in
                // the acute, grave, macron and caron branches. For example, ':', '\'', 'u' gives
                // 'ǘ'.
                case ':': // Diaeresis
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // Letters a, e, h, i, t, w, x and y return one fixed diaeresis letter. a
                        // with diaeresis and macron, 'ǟ', comes only from ':', '_', 'a' in the
                        // macron branch.
                        case 'a':
                            return 'ä';
                        case 'e':
                            return 'ë';
                        case 'h':
                            return 'ḧ';
                        case 'i':
                            return 'ï';
                        // '~', ':', 'o' gives 'ṏ'. The tilde branch tests only '^' and '[' for
                        // 'o', so ':', '~', 'o' gives plain 'õ'. o with diaeresis and macron comes
                        // from ':', '_', 'o' in the macron branch.
                        case 'o':
                            if (prevPrevKey == '~')
                                return 'ṏ';
                            else
                                return 'ö';
                        // 't' has a diaeresis form, but there is no 'T' case, so ':', 'T' falls to
                        // the default and returns 'T'.
                        case 't':
                            return 'ẗ';
                        // The order of ':' and '_' picks between two different letters. '_', ':',
                        // 'u' gives 'ṻ' here, while ':', '_', 'u' goes to the macron branch and
                        // gives 'ǖ'.
                        case 'u':
                            if (prevPrevKey == '_')
                                return 'ṻ';
                            else
                                return 'ü';
                        case 'w':
                            return 'ẅ';
                        case 'x':
                            return 'ẍ';
                        case 'y':
                            return 'ÿ';
                        case 'A':
                            return 'Ä';
                        case 'E':
                            return 'Ë';
                        case 'H':
                            return 'Ḧ';
                        case 'I':
                            return 'Ï';
                        case 'O':
                            if (prevPrevKey == '~')
                                return 'Ṏ';
                            else
                                return 'Ö';
                        case 'U':
                            if (prevPrevKey == '_')
                                return 'Ṻ';
                            else
                                return 'Ü';
                        case 'W':
                            return 'Ẅ';
                        case 'X':
                            return 'Ẍ';
                        case 'Y':
                            return 'Ÿ';
                        // ':' followed by '-' gives the division sign, because '-' itself has no
                        // diaeresis form.
                        case '-':
                            return '÷';
                        case '&':
                            return '\u0308';
                        default:
                            return currChar;
                    }
                // Tilde reads prevPrevKey for a, e, o and u and their capitals, testing '^', '('
                // and '['. For example, '^', '~', 'e' gives 'ễ'.
                case '~': // Tilde
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '(', '~', 'a' gives 'ẵ'. The breve branch tests only '.' for 'a', so
                        // '~', '(', 'a' gives plain 'ă'.
                        case 'a':
                            if (prevPrevKey == '^')
                                return 'ẫ';
                            else if (prevPrevKey == '(')
                                return 'ẵ';
                            else
                                return 'ã';
                        case 'e':
                            if (prevPrevKey == '^')
                                return 'ễ';
                            else
                                return 'ẽ';
                        case 'A':
                            if (prevPrevKey == '^')
                                return 'Ẫ';
                            else if (prevPrevKey == '(')
                                return 'Ẵ';
                            else
                                return 'Ã';
                        case 'E':
                            if (prevPrevKey == '^')
                                return 'Ễ';
                            else
                                return 'Ẽ';
                        // 'I', 'N', 'V' and 'Y', and their lowercase forms, have one tilde letter
                        // each and ignore prevPrevKey.
                        case 'I':
                            return 'Ĩ';
                        case 'N':
                            return 'Ñ';
                        case 'O':
                            if (prevPrevKey == '^')
                                return 'Ỗ';
                            else if (prevPrevKey == '[')
                                return 'Ỡ';
                            else
                                return 'Õ';
                        // '[', '~', 'U' gives 'Ữ'. The horn branch never reads prevPrevKey for
                        // 'U', so '~', '[', 'U' gives plain 'Ư'.
                        case 'U':
                            if (prevPrevKey == '[')
                                return 'Ữ';
                            else
                                return 'Ũ';
                        case 'V':
                            return 'Ṽ';
                        case 'Y':
                            return 'Ỹ';
                        case 'i':
                            return 'ĩ';
                        case 'n':
                            return 'ñ';
                        case 'o':
                            if (prevPrevKey == '^')
                                return 'ỗ';
                            else if (prevPrevKey == '[')
                                return 'ỡ';
                            else
                                return 'õ';
                        case 'u':
                            if (prevPrevKey == '[')
                                return 'ữ';
                            else
                                return 'ũ';
                        case 'v':
                            return 'ṽ';
                        case 'y':
                            return 'ỹ';
                        // Digits after the tilde marker pick from a row of dashes, ordered from
                        // the shortest break mark to the minus sign. The soft hyphen returned for
                        // '0' does not show on screen in most fonts.
                        case '0':
                            return '­'; //Soft hyphen
                        case '1':
                            return '‐'; //Hyphen
                        case '2':
                            return '‑'; //Non-breaking hyphen
                        case '3':
                            return '‒'; //Figurative dash
                        case '4':
                            return '–'; //En dash
                        case '5':
                            return '—'; //Em dash
                        case '6':
                            return '―'; //Horizontal bar
                        case '7':
                            return '⁓'; //Swung dash
                        case '8':
                            return '−'; //Minus sign
                        case '&':
                            return '\u0303';
                        default:
                            return currChar;
                    }
                // Cedilla reads prevPrevKey only for c, e and their capitals: '\'' for c and '('
                // for e. Capital cases come before lowercase ones here, which has no effect on
                // matching.
                case '@': //Cedilla
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '\'' before the cedilla marker gives C with cedilla and acute. This
                        // matches the acute branch, which gives the same letter when '@' comes
                        // first.
                        case 'C':
                            if (prevPrevKey == '\'')
                                return 'Ḉ';
                            else
                                return 'Ç';
                        // '(', '@', 'E' gives 'Ḝ', and the breve branch gives the same letter for
                        // '@', '(', 'E', so either order works.
                        case 'E':
                            if (prevPrevKey == '(')
                                return 'Ḝ';
                            else
                                return 'Ȩ';
                        // 'H', 'S' and 'T', and their lowercase forms, return one fixed cedilla
                        // letter each.
                        case 'H':
                            return 'Ḩ';
                        case 'S':
                            return 'Ş';
                        case 'T':
                            return 'Ţ';
                        case 'c':
                            if (prevPrevKey == '\'')
                                return 'ḉ';
                            else
                                return 'ç';
                        case 'e':
                            if (prevPrevKey == '(')
                                return 'ḝ';
                            else
                                return 'ȩ';
                        case 'h':
                            return 'ḩ';
                        case 's':
                            return 'ş';
                        case 't':
                            return 'ţ';
                        case '&':
                            return '\u0327';
                        default:
                            return currChar;
                    }
                // Uppercase and lowercase are listed as separate cases, so a new letter needs both
                // cases added by hand. The same holds for every branch.
                case ',': //Comma below
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // Comma below never reads prevPrevKey, so any earlier key leaves these
                        // results unchanged. The letters covered are d, g, k, l, n, r, s and t in
                        // both cases.
                        case 'd':
                            return 'ḑ';
                        case 'g':
                            return 'ģ';
                        case 'k':
                            return 'ķ';
                        case 'l':
                            return 'ļ';
                        case 'n':
                            return 'ņ';
                        case 'r':
                            return 'ŗ';
                        case 's':
                            return 'ș';
                        case 't':
                            return 'ț';
                        case 'D':
                            return 'Ḑ';
                        case 'G':
                            return 'Ģ';
                        case 'K':
                            return 'Ķ';
                        case 'L':
                            return 'Ļ';
                        case 'N':
                            return 'Ņ';
                        case 'R':
                            return 'Ŗ';
                        case 'S':
                            return 'Ș';
                        case 'T':
                            return 'Ț';
                        case '&':
                            return '\u0326';
                        default:
                            return currChar;
                    }
                // Breve reads prevPrevKey only for a and e: '.' for a and '@' for e. '.', '(', 'a'
                // gives 'ặ', matching '(', '.', 'a' in the dot-below branch.
                case '(': //Breve
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'a':
                            if (prevPrevKey == '.')
                                return 'ặ';
                            else
                                return 'ă';
                        case 'e':
                            if (prevPrevKey == '@')
                                return 'ḝ';
                            else
                                return 'ĕ';
                        // g, i, o and u return one breve letter each. '^', '(', 'o' gives plain
                        // 'ŏ', because no earlier key is tested for these letters.
                        case 'g':
                            return 'ğ';
                        case 'i':
                            return 'ĭ';
                        case 'o':
                            return 'ŏ';
                        case 'u':
                            return 'ŭ';
                        case 'A':
                            if (prevPrevKey == '.')
                                return 'Ặ';
                            else
                                return 'Ă';
                        case 'E':
                            if (prevPrevKey == '@')
                                return 'Ḝ';
                            else
                                return 'Ĕ';
                        case 'G':
                            return 'Ğ';
                        case 'I':
                            return 'Ĭ';
                        case 'O':
                            return 'Ŏ';
                        case 'U':
                            return 'Ŭ';
                        case '&':
                            return '\u0306';
                        default:
                            return currChar;
                    }
                // Macron reads prevPrevKey for a, e, l, o, r and u and their capitals. For 'a' the
                // tests are ':', '|' and '+' in that order, so '|', '_', 'a' gives 'ǡ' and '+',
                // '_', 'a' gives 'ǣ'.
                case '_': //Macron markings
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'a':
                            if (prevPrevKey == ':')
                                return 'ǟ';
                            else if (prevPrevKey == '|')
                                return 'ǡ';
                            else if (prevPrevKey == '+')
                                return 'ǣ';
                            else
                                return 'ā';
                        case 'e':
                            if (prevPrevKey == '\'')
                                return 'ḗ';
                            else
                                return 'ē';
                        // 'g', 'i' and 'y' and their capitals return one macron letter each,
                        // whatever prevPrevKey holds.
                        case 'g':
                            return 'ḡ';
                        case 'i':
                            return 'ī';
                        case 'l':
                            // With the macron marker, 'l', 'r', 'L' and 'R' only have a form when
                            // '.' came first. Otherwise the plain letter comes back, because there
                            // is no single macron character for them.
                            if (prevPrevKey == '.')
                                return 'ḹ';
                            else
                                return currChar;
                        case 'o':
                            // ';' (ogonek) before the macron marker gives o with ogonek and
                            // macron. The ogonek branch gives the same letter when '_' comes
                            // first.
                            if (prevPrevKey == ';')
                                return 'ǭ';
                            else if (prevPrevKey == ':')
                                return 'ȫ';
                            else if (prevPrevKey == '~')
                                return 'ȭ';
                            else if (prevPrevKey == '|')
                                return 'ȱ';
                            else
                                return 'ō';
                        case 'r':
                            if (prevPrevKey == '.')
                                return 'ṝ';
                            else
                                return currChar;
                        // ':', '_', 'u' gives 'ǖ'. Reversing the two markers gives 'ṻ' through the
                        // diaeresis branch, so each order yields its own letter.
                        case 'u':
                            if (prevPrevKey == ':')
                                return 'ǖ';
                            else
                                return 'ū';
                        case 'y':
                            return 'ȳ';
                        case 'A':
                            if (prevPrevKey == ':')
                                return 'Ǟ';
                            else if (prevPrevKey == '|')
                                return 'Ǡ';
                            else if (prevPrevKey == '+')
                                return 'Ǣ';
                            else
                                return 'Ā';
                        case 'E':
                            if (prevPrevKey == '\'')
                                return 'Ḗ';
                            else
                                return 'Ē';
                        case 'G':
                            return 'Ḡ';
                        case 'I':
                            return 'Ī';
                        case 'L':
                            if (prevPrevKey == '.')
                                return 'Ḹ';
                            else
                                return currChar;
                        // For 'O', the earlier keys ';', ':', '~' and '|' give 'Ǭ', 'Ȫ', 'Ȭ' and
                        // 'Ȱ'. Only the ';' pair also works in reverse, through the ogonek branch.
                        // The diaeresis, tilde and dot-above branches do not test for '_' on 'O'.
                        case 'O':
                            if (prevPrevKey == ';')
                                return 'Ǭ';
                            else if (prevPrevKey == ':')
                                return 'Ȫ';
                            else if (prevPrevKey == '~')
                                return 'Ȭ';
                            else if (prevPrevKey == '|')
                                return 'Ȱ';
                            else
                                return 'Ō';
                        case 'R':
                            if (prevPrevKey == '.')
                                return 'Ṝ';
                            else
                                return currChar;
                        case 'U':
                            if (prevPrevKey == ':')
                                return 'Ǖ';
                            else
                                return 'Ū';
                        case 'Y':
                            return 'Ȳ';
                        case '&':
                            return '\u0304';
                        default:
                            return currChar;
                    }
                // '|' marks a dot above. For 's' and 'S', an earlier acute, caron or dot-below key
                // selects a doubly accented form.
                case '|':
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // Dot above reads prevPrevKey only for 's' and 'S'. Every other letter
                        // here returns one fixed letter, so '.', '|', 'a' gives 'ȧ'.
                        case 'a':
                            return 'ȧ';
                        case 'b':
                            return 'ḃ';
                        case 'c':
                            return 'ċ';
                        case 'd':
                            return 'ḋ';
                        case 'e':
                            return 'ė';
                        case 'f':
                            return 'ḟ';
                        case 'g':
                            return 'ġ';
                        case 'h':
                            return 'ḣ';
                        // 'l' and 'L' give the letters with a middle dot, 'ŀ' and 'Ŀ'.
                        case 'l':
                            return 'ŀ';
                        case 'm':
                            return 'ṁ';
                        case 'n':
                            return 'ṅ';
                        case 'o':
                            return 'ȯ';
                        case 'p':
                            return 'ṗ';
                        case 'r':
                            return 'ṙ';
                        case 's':
                            // The earlier key is checked in the order acute, caron, dot below.
                            // Only one of them can be present, so the order does not change the
                            // result.
                            if (prevPrevKey == '\'')
                                return 'ṥ';
                            else if (prevPrevKey == '<')
                                return 'ṧ';
                            else if (prevPrevKey == '.')
                                return 'ṩ';
                            else
                                return 'ṡ';
                        case 't':
                            return 'ṫ';
                        case 'w':
                            return 'ẇ';
                        case 'x':
                            return 'ẋ';
                        case 'y':
                            return 'ẏ';
                        case 'z':
                            return 'ż';
                        // Capital 'C' is listed before 'A'. The order of case labels does not
                        // affect which one matches.
                        case 'C':
                            return 'Ċ';
                        case 'A':
                            return 'Ȧ';
                        case 'B':
                            return 'Ḃ';
                        case 'D':
                            return 'Ḋ';
                        case 'E':
                            return 'Ė';
                        case 'F':
                            return 'Ḟ';
                        case 'G':
                            return 'Ġ';
                        case 'H':
                            return 'Ḣ';
                        case 'I':
                            return 'İ';
                        case 'L':
                            return 'Ŀ';
                        case 'M':
                            return 'Ṁ';
                        case 'N':
                            return 'Ṅ';
                        case 'O':
                            return 'Ȯ';
                        case 'P':
                            return 'Ṗ';
                        case 'R':
                            return 'Ṙ';
                        case 'S':
                            if (prevPrevKey == '\'')
                                return 'Ṥ';
                            else if (prevPrevKey == '<')
                                return 'Ṧ';
                            else if (prevPrevKey == '.')
                                return 'Ṩ';
                            else
                                return 'Ṡ';
                        case 'T':
                            return 'Ṫ';
                        case 'W':
                            return 'Ẇ';
                        case 'X':
                            return 'Ẋ';
                        case 'Y':
                            return 'Ẏ';
                        case 'Z':
                            return 'Ż';
                        // Space after '|' gives a click letter, not a dotted letter.
                        case ' ':
                            return 'ǀ';
                        // Digits 1 to 4 give invisible format characters. They take up no visible
                        // width, so the text box shows no change when one is inserted.
                        case '1':
                            return '\u200B'; //Zero-width space
                        case '2':
                            return '\u2060'; //Word joiner
                        case '3':
                            return '\u200C'; //Non-joiner
                        case '4':
                            return '\u200D'; //Joiner
                        case '&':
                            return '\u0307';
                        default:
                            return currChar;
                    }
                // Unlike the other accent branches, the stroke marker has no '&' case, so '/'
                // followed by '&' returns '&' itself.
                case '/': //Stroke
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // Stroke reads prevPrevKey only for 'o' and 'O', where an earlier '\''
                        // adds the acute.
                        case 'a':
                            return 'ⱥ';
                        case 'b':
                            return 'ƀ';
                        case 'c':
                            return 'ȼ';
                        case 'd':
                            return 'đ';
                        case 'e':
                            return 'ɇ';
                        case 'g':
                            return 'ǥ';
                        case 'h':
                            return 'ħ';
                        case 'j':
                            return 'ɉ';
                        case 'l':
                            return 'ł';
                        // '\'' before '/' gives o with stroke and acute, the same as '/', '\'',
                        // 'o'.
                        case 'o':
                            if (prevPrevKey == '\'')
                                return 'ǿ';
                            else
                                return 'ø';
                        case 'p':
                            return 'ᵽ';
                        case 'r':
                            return 'ɍ';
                        case 't':
                            return 'ⱦ';
                        case 'y':
                            return 'ɏ';
                        case 'z':
                            return 'ƶ';
                        case 'A':
                            return 'Ⱥ';
                        case 'B':
                            return 'Ƀ';
                        case 'C':
                            return 'Ȼ';
                        case 'D':
                            return 'Đ';
                        case 'E':
                            return 'Ɇ';
                        case 'G':
                            return 'Ǥ';
                        case 'H':
                            return 'Ħ';
                        // 'I' has a stroke form, but the lowercase list has no 'i' case, so '/',
                        // 'i' returns 'i' unchanged.
                        case 'I':
                            return 'Ɨ';
                        case 'J':
                            return 'Ɉ';
                        case 'L':
                            return 'Ł';
                        case 'O':
                            if (prevPrevKey == '\'')
                                return 'Ǿ';
                            else
                                return 'Ø';
                        case 'P':
                            return 'Ᵽ';
                        case 'R':
                            return 'Ɍ';
                        case 'T':
                            return 'Ⱦ';
                        case 'Y':
                            return 'Ɏ';
                        case 'Z':
                            return 'Ƶ';
                        // Space gives the double-bar click letter, which pairs with the single bar
                        // that '|' followed by space returns.
                        case ' ':
                            return 'ǁ';
                        default:
                            return currChar;
                    }
                // Caron reads prevPrevKey only for 'u' and 'U'. '<' is also the earlier key for
                // 's' in the dot-above branch, where '<', '|', 's' gives 'ṧ'. This branch does not
                // test '|', so '|', '<', 's' gives 'š'.
                case '<': //Caron
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'a':
                            return 'ǎ';
                        case 'c':
                            return 'č';
                        case 'd':
                            return 'ď';
                        case 'e':
                            return 'ě';
                        case 'g':
                            return 'ǧ';
                        case 'h':
                            return 'ȟ';
                        case 'i':
                            return 'ǐ';
                        // 'j' has a caron form, but the capital list has no 'J' or 'Z' case. So
                        // '<', 'J' returns 'J' and '<', 'Z' returns 'Z'.
                        case 'j':
                            return 'ǰ';
                        case 'k':
                            return 'ǩ';
                        case 'l':
                            return 'ľ';
                        case 'n':
                            return 'ň';
                        case 'o':
                            return 'ǒ';
                        case 'r':
                            return 'ř';
                        case 's':
                            return 'š';
                        case 't':
                            return 'ť';
                        case 'u':
                            // ':' before the caron marker gives u with diaeresis and caron.
                            if (prevPrevKey == ':')
                                return 'ǚ';
                            else
                                return 'ǔ';
                        case 'z':
                            return 'ž';
                        case 'A':
                            return 'Ǎ';
                        case 'C':
                            return 'Č';
                        case 'D':
                            return 'Ď';
                        case 'E':
                            return 'Ě';
                        case 'G':
                            return 'Ǧ';
                        case 'H':
                            return 'Ȟ';
                        case 'I':
                            return 'Ǐ';
                        case 'K':
                            return 'Ǩ';
                        case 'L':
                            return 'Ľ';
                        case 'N':
                            return 'Ň';
                        case 'O':
                            return 'Ǒ';
                        case 'R':
                            return 'Ř';
                        case 'S':
                            return 'Š';
                        case 'T':
                            return 'Ť';
                        case 'U':
                            if (prevPrevKey == ':')
                                return 'Ǚ';
                            else
                                return 'Ǔ';
                        // After the caron marker, '1' and '2' give the single and double
                        // left-pointing quotation marks, and '-' gives less-than-or-equal. The '>'
                        // branch mirrors this with right-pointing marks and greater-than-or-equal.
                        case '1':
                            return '‹';
                        case '2':
                            return '«';
                        case '-':
                            return '≤';
                        case '&':
                            return '\u030C'; //Combining Caron
                        default:
                            return currChar;
                    }
                // Only o and u and their capitals have double-acute letters. Any other letter
                // after the double-quote marker comes back unchanged.
                case '"': //Double acute
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'o':
                            return 'ő';
                        case 'u':
                            return 'ű';
                        case 'O':
                            return 'Ő';
                        case 'U':
                            return 'Ű';
                        // Space after the double-acute marker gives a standalone modifier letter,
                        // in the same way as the acute branch.
                        case ' ':
                            return 'ʺ';
                        case '&':
                            return '\u030B'; //Combining Double Acute
                        default:
                            return currChar;
                    }
                // Ring above never reads prevPrevKey. '*', '\'', 'a' gives 'ǻ' through the acute
                // branch, but '\'', '*', 'a' gives plain 'å' here.
                case '*': //Ring above
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'a':
                            return 'å';
                        case 'u':
                            return 'ů';
                        // 'w' and 'y' have ring letters, but the capital list holds only 'A' and
                        // 'U', so '*', 'W' returns 'W'.
                        case 'w':
                            return 'ẘ';
                        case 'y':
                            return 'ẙ';
                        case 'A':
                            return 'Å';
                        case 'U':
                            return 'Ů';
                        case '&':
                            return '\u030A'; //Combining Ring Above
                        default:
                            return currChar;
                    }
                // '+' covers ligatures and other extra letters rather than an accent, so this
                // branch has no combining-mark case.
                case '+': //Ligatures
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '_', '+', 'a' gives 'ǣ', matching '+', '_', 'a' in the macron branch, so
                        // both orders give ae with macron.
                        case 'a':
                            if (prevPrevKey == '_')
                                return 'ǣ';
                            else
                                return 'æ';
                        case 'A':
                            if (prevPrevKey == '_')
                                return 'Ǣ';
                            else
                                return 'Æ';
                        // 'd' and 'D' give eth, and further down 't' and 'T' give thorn.
                        case 'd':
                            return 'ð';
                        case 'D':
                            return 'Ð';
                        case 'h':
                            return 'ƕ';
                        case 'H':
                            return 'Ƕ';
                        // 'i' gives the dotless i. There is no 'I' case, so '+', 'I' returns 'I'.
                        case 'i':
                            return 'ı';
                        case 'j':
                            return 'ĳ';
                        case 'J':
                            return 'Ĳ';
                        case 'o':
                            return 'œ';
                        case 'O':
                            return 'Œ';
                        // 'q' and 'Q' give the lowercase and capital schwa.
                        case 'q':
                            return 'ə';
                        case 'Q':
                            return 'Ə';
                        // 's' gives 'ß', while 'S' gives the long s 'ſ', which is itself a
                        // lowercase letter.
                        case 's':
                            return 'ß';
                        case 'S':
                            return 'ſ';
                        case 't':
                            return 'þ';
                        case 'T':
                            return 'Þ';
                        // '+' followed by '-' gives the plus-minus sign.
                        case '-':
                            return '±';
                        default:
                            return currChar;
                    }
                // '>' gives arrows and right-pointing marks. 'l', 'r', 'u' and 'd' pick the arrow
                // direction.
                case '>':
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // This branch never reads prevPrevKey. 'h' gives a pair of opposite
                        // horizontal arrows, and 'l', 'r', 'u' and 'd' each give one arrow.
                        case 'd':
                            return '↓';
                        case 'h':
                            return '⇄';
                        case 'l':
                            return '←';
                        // 'o' gives a modifier letter turned comma, which is not an arrow but
                        // shares this marker.
                        case 'o':
                            return 'ʻ';
                        // 'p' and 'P' give the same prime-like modifier letters that the acute and
                        // double-acute branches give for space.
                        case 'p':
                            return 'ʹ';
                        case 'P':
                            return 'ʺ';
                        case 'r':
                            return '→';
                        case 'u':
                            return '↑';
                        case '1':
                            return '›';
                        case '2':
                            return '»';
                        case '-':
                            return '≥';
                        // Capital 'L', 'R', 'U' and 'D' have no case here, so only the lowercase
                        // keys give arrows. 'P' is the one capital listed.
                        default:
                            return currChar;
                    }
                // Ogonek reads prevPrevKey only for 'o' and 'O'. a, e, i and u and their capitals
                // return one fixed letter each.
                case ';': //Ogonek
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'a':
                            return 'ą';
                        case 'A':
                            return 'Ą';
                        case 'e':
                            return 'ę';
                        case 'E':
                            return 'Ę';
                        case 'i':
                            return 'į';
                        case 'I':
                            return 'Į';
                        // '_' before the ogonek marker gives o with ogonek and macron, the same as
                        // ';', '_', 'o' in the macron branch.
                        case 'o':
                            if (prevPrevKey == '_')
                                return 'ǭ';
                            else
                                return 'ǫ';
                        case 'O':
                            if (prevPrevKey == '_')
                                return 'Ǭ';
                            else
                                return 'Ǫ';
                        case 'u':
                            return 'ų';
                        case 'U':
                            return 'Ų';
                        case '&':
                            return '\u0328'; //Combining ogonek
                        default:
                            return currChar;
                    }
                // Hook above reads prevPrevKey for a, e, o and u and their capitals, testing '^',
                // '(' and '['. Other letters give forms with a hook on the letter body, such as
                // 'ɓ' for 'b', and never read prevPrevKey.
                case ')': //Hook above
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '^' or '(' before the hook marker gives a letter with circumflex or
                        // breve plus hook above. For example, '(', ')', 'a' gives 'ẳ'.
                        case 'a':
                            if (prevPrevKey == '^')
                                return 'ẩ';
                            else if (prevPrevKey == '(')
                                return 'ẳ';
                            else
                                return 'ả';
                        case 'A':
                            if (prevPrevKey == '^')
                                return 'Ẩ';
                            else if (prevPrevKey == '(')
                                return 'Ẳ';
                            else
                                return 'Ả';
                        case 'b':
                            return 'ɓ';
                        case 'B':
                            return 'Ɓ';
                        case 'c':
                            return 'ƈ';
                        case 'C':
                            return 'Ƈ';
                        case 'd':
                            return 'ɗ';
                        case 'D':
                            return 'Ɗ';
                        case 'e':
                            if (prevPrevKey == '^')
                                return 'ể';
                            else
                                return 'ẻ';
                        case 'E':
                            if (prevPrevKey == '^')
                                return 'Ể';
                            else
                                return 'Ẻ';
                        case 'f':
                            return 'ƒ';
                        case 'F':
                            return 'Ƒ';
                        case 'g':
                            return 'ɠ';
                        case 'G':
                            return 'Ɠ';
                        case 'i':
                            return 'ỉ';
                        case 'I':
                            return 'Ỉ';
                        case 'k':
                            return 'ƙ';
                        case 'K':
                            return 'Ƙ';
                        case 'm':
                            return 'ɱ';
                        case 'M':
                            return 'Ɱ';
                        case 'n':
                            return 'ɲ';
                        case 'N':
                            return 'Ɲ';
                        // '^', ')', 'o' gives 'ổ' and '[', ')', 'o' gives 'ở'. The circumflex and
                        // horn branches test only '.' for 'o', so reversing either pair gives 'ô'
                        // or 'ơ'.
                        case 'o':
                            if (prevPrevKey == '^')
                                return 'ổ';
                            else if (prevPrevKey == '[')
                                return 'ở';
                            else
                                return 'ỏ';
                        case 'O':
                            if (prevPrevKey == '^')
                                return 'Ổ';
                            else if (prevPrevKey == '[')
                                return 'Ở';
                            else
                                return 'Ỏ';
                        case 'p':
                            return 'ƥ';
                        case 'P':
                            return 'Ƥ';
                        case 't':
                            return 'ƭ';
                        case 'T':
                            return 'Ƭ';
                        // '[', ')', 'u' gives 'ử'. The horn branch never reads prevPrevKey for
                        // 'u', so ')', '[', 'u' gives 'ư'.
                        case 'u':
                            if (prevPrevKey == '[')
                                return 'ử';
                            else
                                return 'ủ';
                        case 'U':
                            if (prevPrevKey == '[')
                                return 'Ử';
                            else
                                return 'Ủ';
                        case 'v':
                            return 'ʋ';
                        case 'V':
                            return 'Ʋ';
                        case 'w':
                            return 'ⱳ';
                        case 'W':
                            return 'Ⱳ';
                        case 'y':
                            return 'ƴ';
                        case 'Y':
                            return 'Ƴ';
                        case 'z':
                            return 'ȥ';
                        case 'Z':
                            return 'Ȥ';
                        case '&':
                            return '\u0309'; //Combining Hook Above
                        default:
                            return currChar;
                    }
                // '[' is the horn marker for letters. With digits it also gives opening quotation
                // marks.
                case '[': //Horn
                    prevKey = '\0';
                    switch (currChar)
                    {
                        case 'o':
                            // '.' before the horn marker gives o with horn and dot below. The
                            // dot-below branch gives the same letter when '[' comes first.
                            if (prevPrevKey == '.')
                                return 'ợ';
                            else
                                return 'ơ';
                        // 'u' and 'U' ignore prevPrevKey. u with horn and dot below comes from
                        // '[', '.', 'u' in the dot-below branch, and '[', ')', 'u' gives u with
                        // horn and hook.
                        case 'u':
                            return 'ư';
                        case 'O':
                            if (prevPrevKey == '.')
                                return 'Ợ';
                            else
                                return 'Ơ';
                        case 'U':
                            return 'Ư';
                        // '0' and '1' return locale-dependent primary and secondary opening
                        // quotation marks held by the base class. The other digits return fixed
                        // characters.
                        case '0':
                            return primaryOpenQuot;
                        case '1':
                            return secondaryOpenQuot;
                        // '2' and '3' give the curly opening single and double marks, and '8' and
                        // '9' give the matching closing marks.
                        case '2':
                            return '‘';
                        case '3':
                            return '“';
                        // '4' and '6' both give the same low single quote, and '5' and '7' both
                        // give the same low double quote.
                        case '4':
                            return '‚';
                        case '5':
                            return '„';
                        case '6':
                            return '‚';
                        case '7':
                            return '„';
                        case '8':
                            return '’';
                        case '9':
                            return '”';
                        case '&':
                            return '\u031B'; //Combining horn
                        default:
                            return currChar;
                    }
                // '\\' gives turned letters and the inverted punctuation marks '¡' and '¿'.
                case '\\': //Misc
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // This branch never reads prevPrevKey. 'a', 'c' and 'v' give turned
                        // letters, and their capitals give the capital forms.
                        case 'a':
                            return 'ɐ';
                        case 'A':
                            return 'Ɐ';
                        case 'c':
                            return 'ɔ';
                        case 'C':
                            return 'Ɔ';
                        case 'v':
                            return 'ʌ';
                        case 'V':
                            return 'Ʌ';
                        // '!' and '?' give '¡' and '¿' here. After '=' the same keys give '≠' and
                        // '≈'.
                        case '!':
                            return '¡';
                        case '?':
                            return '¿';
                        default:
                            return currChar;
                    }
                // No result here depends on prevPrevKey. Lowercase and capital keys pick unrelated
                // symbols, such as 'c' for '¢' and 'C' for '©'.
                case '$': //Currency symbols
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '0' gives the degree sign, and 'a' and 'o' give the feminine and
                        // masculine ordinal indicators.
                        case '0':
                            return '°';
                        case 'a':
                            return 'ª';
                        case 'c':
                            return '¢';
                        case 'C':
                            return '©';
                        case 'E':
                            return '€';
                        case 'L':
                            return '£';
                        case 'O':
                            return 'Ω';
                        case 'P':
                            return '¶';
                        case 'R':
                            return '®';
                        case 'V':
                            return '√';  //Square root symbol
                        case 'Y':
                            return '¥';
                        case 'm':
                            return 'μ';
                        case 'o':
                            return 'º';
                        // 'p' gives per mille and 's' gives the section sign, while capital 'P'
                        // gives the pilcrow.
                        case 'p':
                            return '‰';
                        case 's':
                            return '§';
                        case 'x':
                            return '×';
                        default:
                            return currChar;
                    }
                // '.' is the dot-below marker and also the earlier key for double accents in the
                // circumflex, breve, macron, horn and dot-above branches.
                case '.': //Dot below
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '(', '.', 'a' gives 'ặ', the same letter the breve branch gives for '.',
                        // '(', 'a'.
                        case 'a':
                            if (prevPrevKey == '^')
                                return 'ậ';
                            else if (prevPrevKey == '(')
                                return 'ặ';
                            else
                                return 'ạ';
                        case 'A':
                            if (prevPrevKey == '^')
                                return 'Ậ';
                            else if (prevPrevKey == '(')
                                return 'Ặ';
                            else
                                return 'Ạ';
                        // 'd', 'h', 'i', 'k', 'm', 'n' and 't' and their capitals return one
                        // dot-below letter each and never read prevPrevKey.
                        case 'd':
                            return 'ḍ';
                        case 'D':
                            return 'Ḍ';
                        case 'e':
                            if (prevPrevKey == '^')
                                return 'ệ';
                            else
                                return 'ẹ';
                        case 'E':
                            if (prevPrevKey == '^')
                                return 'Ệ';
                            else
                                return 'Ẹ';
                        case 'h':
                            return 'ḥ';
                        case 'H':
                            return 'Ḥ';
                        case 'i':
                            return 'ị';
                        case 'I':
                            return 'Ị';
                        case 'k':
                            return 'ḳ';
                        case 'K':
                            return 'Ḳ';
                        // '_', '.', 'l' gives 'ḹ', and '.', '_', 'l' gives it too, through the
                        // macron branch. 'r' and both capitals follow the same pair of rules.
                        case 'l':
                            if (prevPrevKey == '_')
                                return 'ḹ';
                            else
                                return 'ḷ';
                        case 'L':
                            if (prevPrevKey == '_')
                                return 'Ḹ';
                            else
                                return 'Ḷ';
                        case 'm':
                            return 'ṃ';
                        case 'M':
                            return 'Ṃ';
                        case 'n':
                            return 'ṇ';
                        case 'N':
                            return 'Ṇ';
                        // '^', '.', 'o' and '.', '^', 'o' both give 'ộ'. '[', '.', 'o' gives 'ợ',
                        // and so does '.', '[', 'o' in the horn branch.
                        case 'o':
                            if (prevPrevKey == '^')
                                return 'ộ';
                            else if (prevPrevKey == '[')
                                return 'ợ';
                            else
                                return 'ọ';
                        case 'O':
                            if (prevPrevKey == '^')
                                return 'Ộ';
                            else if (prevPrevKey == '[')
                                return 'Ợ';
                            else
                                return 'Ọ';
                        case 'r':
                            if (prevPrevKey == '_')
                                return 'ṝ';
                            else
                                return 'ṛ';
                        case 'R':
                            if (prevPrevKey == '_')
                                return 'Ṝ';
                            else
                                return 'Ṛ';
                        case 's':
                            // '|' before the dot-below marker gives s with a dot above and a dot
                            // below, the same letter the '|' branch gives when '.' comes first.
                            if (prevPrevKey == '|')
                                return 'ṩ';
                            else
                                return 'ṣ';
                        case 'S':
                            if (prevPrevKey == '|')
                                return 'Ṩ';
                            else
                                return 'Ṣ';
                        case 't':
                            return 'ṭ';
                        case 'T':
                            return 'Ṭ';
                        // '[', '.', 'u' gives 'ự'. The horn branch never reads prevPrevKey for
                        // 'u', so '.', '[', 'u' gives plain 'ư'.
                        case 'u':
                            if (prevPrevKey == '[')
                                return 'ự';
                            else
                                return 'ụ';
                        case 'U':
                            if (prevPrevKey == '[')
                                return 'Ự';
                            else
                                return 'Ụ';
                        // v, w, y and z and their capitals return one dot-below letter each and
                        // ignore prevPrevKey.
                        case 'v':
                            return 'ṿ';
                        case 'V':
                            return 'Ṿ';
                        case 'w':
                            return 'ẉ';
                        case 'W':
                            return 'Ẉ';
                        case 'y':
                            return 'ỵ';
                        case 'Y':
                            return 'Ỵ';
                        case 'z':
                            return 'ẓ';
                        case 'Z':
                            return 'Ẓ';
                        // '1' gives the middle dot and '3' gives the ellipsis. Other digits come
                        // back as typed.
                        case '1':
                            return '·';
                        case '3':
                            return '…';
                        case '&':
                            return '\u0323';
                        default:
                            return currChar;
                    }
                // ']' gives closing quotation marks for digits and right-tail letters for the
                // letters listed.
                case ']': //Right tail
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '0' and '1' return the locale-dependent primary and secondary closing
                        // quotation marks, which pair with the '[' branch.
                        case '0':
                            return primaryCloseQuot;
                        case '1':
                            return secondaryCloseQuot;
                        // Digits 2 to 9 give fixed curly marks. 2, 4 and 8 give '’', and 3, 5 and
                        // 9 give '”', while 6 gives '‘' and 7 gives '“'.
                        case '2':
                            return '’';
                        case '3':
                            return '”';
                        case '4':
                            return '’';
                        case '5':
                            return '”';
                        case '6':
                            return '‘';
                        case '7':
                            return '“';
                        case '8':
                            return '’';
                        case '9':
                            return '”';
                        // No letter in this branch reads prevPrevKey, so an earlier marker never
                        // changes a right-tail result.
                        case 'd':
                            return 'ɖ';
                        case 'D':
                            return 'Ɖ';
                        case 'n':
                            return 'ƞ';
                        case 'N':
                            return 'Ƞ';
                        case 'q':
                            return 'ɋ';
                        case 'Q':
                            return 'Ɋ';
                        case 'r':
                            return 'ɽ';
                        case 'R':
                            return 'Ɽ';
                        // 's' and 'z' have right-tail letters but no capital cases, so ']', 'S'
                        // returns 'S' and ']', 'Z' returns 'Z'.
                        case 's':
                            return 'ȿ';
                        case 'z':
                            return 'ɀ';
                        default:
                            return currChar;
                    }
                // '=' gives barred letter variants, plus approximately-equal for '?' and not-equal
                // for '!'.
                case '=': //Isomorphs or homeoforms.
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // This branch never reads prevPrevKey. Letters b, l, t and u and their
                        // capitals give variant letter forms.
                        case 'b':
                            return 'ƃ';
                        case 'B':
                            return 'Ƃ';
                        case '?':
                            return '≈';
                        case '!':
                            return '≠';
                        case 'l':
                            return 'ƚ';
                        case 'L':
                            return 'Ƚ';
                        case 't':
                            return 'ŧ';
                        case 'T':
                            return 'Ŧ';
                        case 'u':
                            return 'ʉ';
                        case 'U':
                            return 'Ʉ';
                        default:
                            return currChar;
                    }
                // '%' gives subscript digits. '-' gives subscript minus, and '&' gives subscript
                // plus, because '+' is taken as the ligature marker.
                case '%': //Subscripts
                    prevKey = '\0';
                    switch (currChar)
                    {
                        // '%', '2' gives '₂'. prevKey is cleared after each digit, so in '%', '1',
                        // '0' only the '1' becomes a subscript and the '0' comes back as typed.
                        case '0':
                            return '₀';
                        case '1':
                            return '₁';
                        case '2':
                            return '₂';
                        case '3':
                            return '₃';
                        case '4':
                            return '₄';
                        case '5':
                            return '₅';
                        case '6':
                            return '₆';
                        case '7':
                            return '₇';
                        case '8':
                            return '₈';
                        case '9':
                            return '₉';
                        case '-':
                            return '₋';
                        case '&':
                            return '₊';
                        default:
                            return currChar;
                    }
                // A prevKey that is not one of the markers leaves currChar unchanged and does not
                // clear prevKey.
                default:
                    return currChar;
            }
        }
    }
}
