/*
 * Turns Latin keystrokes into Arabic-script characters for a UTextBox, including sequences that
 * begin with a punctuation modifier key. IfUsedAsModifierChar reports whether a key should be held
 * as a modifier and sets the box's deadCharTyped flag. ProcessChar maps a key using PrevKey and,
 * for some three-key sequences, PrevPrevKey, both inherited from ScriptClass. When no sequence
 * matches, noModifier supplies the plain single-key mapping, or '\0' for keys it does not list.
 */
using System.Windows.Forms;

namespace Keyboard
{
    internal sealed class Arabic : ScriptClass, IScript
    {
        /// <summary>
        /// Keeps the box so IfUsedAsModifierChar can set its deadCharTyped flag, and marks this
        /// script as right-to-left.
        /// </summary>
        public Arabic(UTextBox textBox)
        {
            this.textBox = textBox;
            this.direction = RightToLeft.Yes;
        }

        #region IScript Members

        /// <summary>
        /// Twelve keys can start a sequence; any key outside this string is never held as a
        /// modifier.
        /// </summary>
        private bool canBeModifierChar(char c)
        {
            return "$)~%&+.`=:;^".IndexOf(c) != -1;
        }

        /// <summary>
        /// Returns true only when currChar is a modifier key that differs from the previous key.
        /// </summary>
        public bool IfUsedAsModifierChar(char currChar)
        {
            // Cleared first so the flag reflects only the current key; every path that returns
            // false leaves it false.
            textBox.deadCharTyped = false;

            if (canBeModifierChar(currChar))
                if (currChar != PrevKey) {
                    textBox.deadCharTyped = true;
                    return true;
                } else {
                    return false;
                }
            else return false;
        }

        /// <summary>
        /// Returns the character for currChar given the keys before it; the textBox argument is not
        /// read.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            // PrevKey selects the sequence table; each branch clears it to '\0' so the key after a
            // completed pair is not paired again.
            switch (PrevKey) {
                case '$':
                    PrevKey = '\0';

                    switch (currChar) {
                        case '0': return '\u0600';
                        case '1': return '\u0601';
                        case '2': return '\u0602';
                        case '3': return '\u0603';
                        case '4': return '\u0604';
                        case 'A': return '؋';
                        case 'R':
                            // Three-key form: with '&' two keys back, '&', '$', 'R' gives a
                            // different character from the two-key '$', 'R'.
                            if (PrevPrevKey == '&')
                                return 'ؓ';
                            else
                                return '؇';
                        // Some letters have only the three-key form, so '$' then 'T' without a
                        // preceding '&' falls back to the plain mapping of 'T'.
                        case 'T':
                            if (PrevPrevKey == '&')
                                return 'ؕ';
                            else
                                return noModifier(currChar);
                        case 'Y': return '؈';
                        case 'a':
                            if (PrevPrevKey == '&')
                                return 'ؑ';
                            else
                                return noModifier(currChar);
                        case 'd':
                            if (PrevPrevKey == '&')
                                return 'ؙ';
                            else
                                return noModifier(currChar);
                        case 'f':
                            if (PrevPrevKey == '&')
                                return 'ؘ';
                            else
                                return noModifier(currChar);
                        case 'k':
                            if (PrevPrevKey == '&')
                                return 'ؚ';
                            else
                                return noModifier(currChar);
                        case 'm': return '؏';
                        case 'p': return '؎';
                        case 'r':
                            if (PrevPrevKey == '&')
                                return 'ؒ';
                            else
                                return '؆';
                        case 's':
                            if (PrevPrevKey == '&')
                                return 'ؐ';
                            else
                                return noModifier(currChar);
                        case 't':
                            if (PrevPrevKey == '&')
                                return 'ؔ';
                            else
                                return noModifier(currChar);
                        case 'x':
                            if (PrevPrevKey == '&')
                                return 'ؖ';
                            else
                                return noModifier(currChar);
                        case 'z':
                            if (PrevPrevKey == '&')
                                return 'ؗ';
                            else
                                return noModifier(currChar);
                        // Any other key after '$' gets its single-key mapping; '$' itself is not
                        // in noModifier's table, so '$$' yields '\0'.
                        default: return noModifier(currChar);
                    }
                case '%':
                    PrevKey = '\0';

                    switch (currChar) {
                        // A doubled '%' gets its own character because IfUsedAsModifierChar does
                        // not hold the second '%'.
                        case '%': return '٪';
                        case '3': return '؉';
                        case '4': return '؊';
                        case ',': return '٫';
                        case ';': return '٬';
                        default: return noModifier(currChar);
                    }

                // After '&' directly, every key except 'W' gets its plain mapping; '&' matters
                // mostly as PrevPrevKey in the '$' branch.
                case '&':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'W':
                            // '$', '&', 'W' returns the same character as '&', '$', 's', so that
                            // character can be typed with the two modifiers in either order.
                            if (PrevPrevKey == '$') {
                                return 'ؐ';
                            } else {
                                return noModifier(currChar);
                            }
                        default: return noModifier(currChar);
                    }

                case ')':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'a':
                            // With '%' two keys back, '%', ')', 'a' gives a different character
                            // from ')', 'a'.
                            if (PrevPrevKey == '%')
                                return 'إ';
                            else
                                return 'أ';
                        case 'w': return 'ؤ';
                        case 'y': return 'ئ';
                        case ')': return 'ء';
                        default: return noModifier(currChar);
                    }

                case '+':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 't': return 'ة';
                        // A doubled '+' maps to its own character, like the doubled ')' and '%'.
                        case '+': return 'ّ';
                        default: return noModifier(currChar);
                    }

                case '.':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'd': return 'ض';
                        case 's': return 'ص';
                        case 't': return 'ط';
                        case 'z': return 'ظ';
                        case '3': return '؞';
                        default: return noModifier(currChar);
                    }

                case ':':
                    PrevKey = '\0';

                    // ':' and ';' both accept 'I' and 'K' but map them to different characters.
                    switch (currChar) {
                        case 'I': return 'ؾ';
                        case 'K': return 'ػ';
                        default: return noModifier(currChar);
                    }

                case ';':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'I': return 'ؿ';
                        case 'K': return 'ؼ';
                        case ';': return '؛';
                        default: return noModifier(currChar);
                    }

                case '=':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'i': return 'ٍ';
                        case 'u': return 'ٌ';
                        // '=' followed by a digit gives a second set of digits, distinct from
                        // those noModifier returns for a bare digit.
                        case '0': return '۰';
                        case '1': return '۱';
                        case '2': return '۲';
                        case '3': return '۳';
                        case '4': return '۴';
                        case '5': return '۵';
                        case '6': return '۶';
                        case '7': return '۷';
                        case '8': return '۸';
                        case '9': return '۹';
                        case '@': return 'ً';
                        default: return noModifier(currChar);
                    }

                case '^':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'I':
                            return 'ؽ';
                        default:
                            return noModifier(currChar);
                    }

                case '~':
                    PrevKey = '\0';

                    switch (currChar) {
                        case 'a':
                            return 'آ';
                        default:
                            return noModifier(currChar);
                    }
            }

            // Reached when PrevKey matches no branch, including '\0' after a completed sequence
            // and '`', which is a modifier key without a branch here.
            return noModifier(currChar);
        }

        /// <summary>
        /// Single-key table for lowercase letters, some uppercase letters, backtick, digits and a
        /// few punctuation marks; space passes through, and every other key, including the modifier
        /// keys other than '`' and ';', yields '\0'.
        /// </summary>
        private static char noModifier(char currChar)
        {
            switch (currChar) {
                case 'a': return 'ا';
                case 'b': return 'ب';
                case 'c': return 'چ';
                case 'd': return 'د';
                case 'f': return 'ف';
                case 'g': return 'گ';
                case 'h': return 'ه';
                case 'i': return 'ِ';
                case 'j': return 'ج';
                case 'k': return 'ك';
                case 'l': return 'ل';
                case 'm': return 'م';
                case 'n': return 'ن';
                case 'p': return 'پ';
                case 'q': return 'ق';
                case 'r': return 'ر';
                case 's': return 'س';
                case 't': return 'ت';
                case 'u': return 'ُ';
                case 'w': return 'و';
                case 'x': return 'خ';
                case 'y': return 'ي';
                case 'z': return 'ز';

                case 'A': return 'ى';
                case 'D': return 'ذ';
                case 'G': return 'غ';
                case 'H': return 'ح';
                case 'I': return 'ی';
                case 'J': return 'ژ';
                case 'S': return 'ش';
                case 'T': return 'ث';
                case 'Y': return 'ؠ';

                case '`': return 'ع';

                case '-': return 'ـ';
                case '@': return 'َ';
                case '*': return 'ْ';

                case '0': return '٠';
                case '1': return '١';
                case '2': return '٢';
                case '3': return '٣';
                case '4': return '٤';
                case '5': return '٥';
                case '6': return '٦';
                case '7': return '٧';
                case '8': return '٨';
                case '9': return '٩';

                // A lone ';' maps to the same character that ';;' produces in ProcessChar.
                case ';': return '؛';
                case '?': return '؟';
                case ',': return '،';
                case '/': return '؍';

                case ' ': return ' ';

                // '\0' marks a key with no mapping in this script.
                default: return '\0';
            }
        }

        #endregion
    }
}
