/*
 * Turns Latin keystrokes into Hebrew letters, vowel points and cantillation accents for a
 * right-to-left text box. ProcessChar reads the key before the current one, and for accents the
 * key before that, to decide whether the current key is modified. IfUsedAsModifierChar tells the
 * caller which keys act as prefixes. noModifier supplies the plain mapping used whenever no prefix
 * applies. Because noModifier returns '\0' for every prefix key, a prefix typed after an ordinary
 * key maps to nothing.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// Relies on PrevKey and PrevPrevKey from ScriptClass. ProcessChar both reads and resets
    /// PrevKey, so these fields carry state from one keystroke to the next.
    /// </summary>
    sealed class Hebrew : ScriptClass, IScript
    {
        public Hebrew(UTextBox textBox)
        {
            this.textBox = textBox;
            // Hebrew runs right to left, so the inherited direction field is fixed to
            // RightToLeft.Yes when the script is built rather than decided per keystroke.
            this.direction = RightToLeft.Yes;
        }

        /// <summary>
        /// Returns true for any of the nine prefix characters in the string, unless the same key
        /// was just pressed. For example, '!' after 'a' is a modifier, but '!' after '!' is not.
        /// </summary>
        public bool IfUsedAsModifierChar(char currChar)
        {
            // A key counts as a modifier only when it differs from the previous key, so pressing
            // it twice is not taken as a modifier; several branches of ProcessChar give a doubled
            // key its own output.
            if ("!:/.[|]-_".IndexOf(currChar) != -1 && currChar != PrevKey)
                return true;
            else
                return false;
        }

        /// <summary>
        /// Maps one keystroke to the Hebrew character to insert, using PrevKey (and for accents
        /// PrevPrevKey) set by the base class. Returns '\0' when the key produces nothing.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            //can't use PrevPrevKey or PrevKey when stepping back
            switch (PrevKey)
            {
                // Every modifier branch clears PrevKey before mapping, so a modifier applies to
                // exactly one following key; an unmatched key then falls back to its plain letter.
                case '!':
                    PrevKey = '\0';
                    // After '!', only 'a', 'e', 'o' and a second '!' are special. Any other key,
                    // including another prefix such as ':', falls to noModifier and gives its
                    // plain letter or '\0'.
                    switch (currChar)
                    {
                        case 'a':
                            return 'ֲ';

                        case 'e':
                            return 'ֱ';

                        case 'o':
                            return 'ֳ';

                        // "!!" yields a mark rather than a letter, reachable because
                        // IfUsedAsModifierChar rejects '!' when PrevKey is already '!'.
                        case '!':
                            return 'ְ';

                        default:
                            return noModifier(currChar);
                    }


                case '/':
                    PrevKey = '\0';
                    // After '/', capital 'N' and 'P' give marks instead of the final letters they
                    // map to in noModifier. The ''' and '~' keys also reach marks, so this prefix
                    // opens a second set of symbols on keys that already have plain meanings.
                    switch (currChar)
                    {
                        case 'N':
                            return '׆';

                        case 'P':
                            return '׀';

                        case 'Q':
                            return 'ׇ';

                        case 'R':
                            return 'ֿ';

                        case '\'':
                            return 'ֽ';

                        case '~':
                            return '־';

                        default:
                            return noModifier(currChar);
                    }

                case '.':
                    PrevKey = '\0';
                    // The dot prefix selects dots and similar points placed on letters. Keys not
                    // listed, such as 'a', fall back to their plain letter.
                    switch (currChar)
                    {
                        case 'd':
                            return 'ׅ';
                        case 'l':
                            return 'ׂ';

                        case 'm':
                            return 'ּ';

                        case 'r':
                            return 'ׁ';

                        case 'u':
                            return 'ׄ';

                        // Two dots type a literal period. This is the only path in this mapping
                        // that yields '.', since noModifier returns '\0' for it.
                        case '.':
                            return currChar;

                        default:
                            return noModifier(currChar);
                    }

                case ':':
                    PrevKey = '\0';
                    // The colon prefix selects most vowel points. Case matters here: 'e' and 'E'
                    // give different points, and so do 'o' and 'O'.
                    switch (currChar)
                    {
                        case 'a':
                            return 'ַ';

                        case 'e':
                            return 'ֶ';

                        case 'E':
                            return 'ֵ';

                        case 'i':
                            return 'ִ';

                        case 'o':
                            return 'ָ';

                        case 'u':
                            return 'ֻ';

                        case 'O':
                            return 'ֹ';

                        case '@':
                            return 'ֺ';

                        // A doubled colon yields a punctuation mark rather than a vowel. This
                        // works because IfUsedAsModifierChar lets the second colon through as a
                        // plain key.
                        case ':':
                            return '׃';

                        default:
                            return noModifier(currChar);
                    }


                // The bracket and bar modifiers form three-key sequences: PrevPrevKey must be '-'
                // or '_' for an accent to come out. For example '-', '[', ')' gives one accent,
                // while '[', ')' alone falls back to noModifier(')'), which returns '\0'.
                case '[':
                    PrevKey = '\0';
                    // PrevKey is cleared but PrevPrevKey is left untouched, so the '-' or '_'
                    // typed two strokes back is still readable in the checks below.
                    switch (currChar)
                    {
                        case '(':
                            // For example, '_', '[', '(' gives this accent. With '-' in front
                            // instead, '(' falls through to noModifier, which returns '\0' for it.
                            if (PrevPrevKey == '_')
                                return '֖';

                            return noModifier(currChar);

                        case ')':
                            if (PrevPrevKey == '-')
                                return '֙';

                            return noModifier(currChar);

                        case 'q':
                            if (PrevPrevKey == '-')
                                return '֩';

                            return noModifier(currChar);

                        case 'v':
                            if (PrevPrevKey == '-')
                                return '֡';

                            return noModifier(currChar);

                        case '~':
                            if (PrevPrevKey == '-')
                                return '֮';

                            return noModifier(currChar);

                        default:
                            return noModifier(currChar);
                    }
                case '|':
                    PrevKey = '\0';
                    // The bar prefix holds most of the accents. Several final keys (';', '"', ',',
                    // '<') give one accent after '-' and a different one after '_', so one key
                    // pair serves two accents.
                    switch (currChar)
                    {
                        case ';':
                            if (PrevPrevKey == '-')
                                return '֔';

                            if (PrevPrevKey == '_')
                                return '֛';

                            return noModifier(currChar);

                        case '"':
                            if (PrevPrevKey == '-')
                                return '֕';

                            if (PrevPrevKey == '_')
                                return '֦';

                            return noModifier(currChar);

                        case '+':
                            if (PrevPrevKey == '-')
                                return '֗';

                            return noModifier(currChar);

                        case '(':
                            if (PrevPrevKey == '-')
                                return '֜';

                            return noModifier(currChar);

                        // Here the '_' check comes before '-'; the order does not matter since
                        // PrevPrevKey holds a single value.
                        case ',':
                            if (PrevPrevKey == '_')
                                return '֣';

                            if (PrevPrevKey == '-')
                                return '֬';

                            return noModifier(currChar);

                        case '<':
                            if (PrevPrevKey == '_')
                                return '֤';

                            if (PrevPrevKey == '-')
                                return '֫';

                            return noModifier(currChar);

                        case ')':
                            if (PrevPrevKey == '-')
                                return '֨';

                            return noModifier(currChar);

                        // A letter key that fails the PrevPrevKey test still falls back to its
                        // plain letter. So '|' then 'g' with no leading '-' inserts the letter
                        // mapped to 'g'.
                        case 'g':
                            if (PrevPrevKey == '-')
                                return '֞';

                            return noModifier(currChar);

                        case 'o':
                            if (PrevPrevKey == '-')
                                return '֯';

                            return noModifier(currChar);

                        case 'q':
                            if (PrevPrevKey == '-')
                                return '֟';

                            return noModifier(currChar);

                        // Unlike most keys in this branch, 's', 'u' and 'v' produce an accent only
                        // after '_'. After '-' they give their plain letters.
                        case 's':
                            if (PrevPrevKey == '_')
                                return '֧';

                            return noModifier(currChar);

                        case 'u':
                            if (PrevPrevKey == '_')
                                return '֪';

                            return noModifier(currChar);

                        case 'v':
                            if (PrevPrevKey == '_')
                                return '֢';

                            return noModifier(currChar);

                        case 'z':
                            if (PrevPrevKey == '-')
                                return '֓';

                            return noModifier(currChar);

                        case '^':
                            if (PrevPrevKey == '_')
                                return '֑';

                            return noModifier(currChar);

                        case '}':
                            if (PrevPrevKey == '-')
                                return '֒';

                            return noModifier(currChar);

                        case '~':
                            if (PrevPrevKey == '-')
                                return '֘';

                            return noModifier(currChar);

                        default:
                            return noModifier(currChar);
                    }
                case ']':
                    PrevKey = '\0';
                    // The closing-bracket prefix adds three accents. '(' is the only key here that
                    // gives different accents for '-' and '_'; '<' needs '_' and 'p' needs '-'.
                    switch (currChar)
                    {
                        case '<':
                            if (PrevPrevKey == '_')
                                return '֚';

                            return noModifier(currChar);

                        case '(':
                            if (PrevPrevKey == '-')
                                return '֝';

                            if (PrevPrevKey == '_')
                                return '֭';

                            return noModifier(currChar);

                        case 'p':
                            if (PrevPrevKey == '-')
                                return '֠';

                            return noModifier(currChar);

                        default:
                            return noModifier(currChar);
                    }
                // A backslash as the previous key changes nothing: the current key maps as if
                // unprefixed.
                case '\\':
                    return noModifier(currChar);

                default:
                    // Also reached when PrevKey is '-' or '_'. Those keys only matter two strokes
                    // later through PrevPrevKey, so the key right after them maps plainly.
                    return noModifier(currChar);
            }
        }


        /// <summary>
        /// This static plain mapping is the fallback for every branch of ProcessChar. Lowercase
        /// keys give the basic letters, while capital 'C', 'K', 'M', 'N' and 'P' give the
        /// word-final forms. Other capitals such as 'S', 'T' and 'H' give separate letters.
        /// Anything unlisted returns '\0', including every prefix key and most punctuation.
        /// </summary>
        static private char noModifier(char currChar)
        {
            switch (currChar)
            {
                case 'a':
                    return 'א';

                case 'b':
                    return 'ב';

                case 'c':
                    return 'צ';

                case 'd':
                    return 'ד';

                case 'g':
                    return 'ג';

                case 'h':
                    return 'ה';

                case 'k':
                    return 'כ';

                case 'l':
                    return 'ל';

                case 'm':
                    return 'מ';

                case 'n':
                    return 'נ';

                case 'p':
                    return 'פ';

                case 'q':
                    return 'ק';

                case 'r':
                    return 'ר';

                case 's':
                    return 'ס';

                case 't':
                    return 'ט';

                case 'v':
                    return 'ו';

                // 'w', 'W' and 'Y' give combined double-letter characters rather than a single
                // letter.
                case 'w':
                    return 'װ';

                case 'y':
                    return 'י';

                case 'z':
                    return 'ז';

                case 'C':
                    return 'ץ';

                case 'H':
                    return 'ח';

                case 'K':
                    return 'ך';

                case 'M':
                    return 'ם';

                case 'N':
                    return 'ן';

                case 'P':
                    return 'ף';

                case 'S':
                    return 'ש';

                case 'T':
                    return 'ת';

                case 'W':
                    return 'ױ';

                case 'Y':
                    return 'ײ';

                case '`':
                    return 'ע';

                // Both quote keys give Hebrew punctuation marks rather than ASCII quotes.
                case '\'':
                    return '׳';

                case '"':
                    return '״';

                //numbers and space
                case ' ':
                // Digits and space pass through unchanged, so numbers and word breaks typed in
                // this script stay as ASCII characters.
                case '0':
                case '1':
                case '2':
                case '3':
                case '4':
                case '5':
                case '6':
                case '7':
                case '8':
                case '9':
                    return currChar;

                default:
                    // '\0' signals that nothing should be inserted. For example, 'e' or ',' typed
                    // with no prefix both land here.
                    return '\0';
            }
        }
    }
}
