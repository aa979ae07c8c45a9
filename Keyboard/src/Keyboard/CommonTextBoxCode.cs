/*
 * Turns key presses in a UTextBox into text of a chosen writing system. The constructor hooks
 * TextBox_KeyPress to the box, and setting Script builds the IScript object the handler relies on;
 * until script is assigned, the handler returns at once and keys are typed unchanged. For each key
 * the handler first removes whole surrogate pairs on backspace, then lets the script take modifier
 * keys into PrevKey and PrevPrevKey, then applies separate handling for Greek, Gothic, Deseret,
 * Shavian and Old Persian, and finally passes non-control keys through ProcessChar and the
 * LegalChars filter. PrevKey on the script object carries state between presses: the modifier step
 * writes it, and the script tables read and clear it.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// Provides methods related to a UTextBox.
    /// </summary>
    internal class CommonTextBoxCode
    {
        /// <summary>
        /// The box whose KeyPress this object handles and whose Text and caret the handler edits
        /// directly; the constructor sets it, and the Script setter passes it to most of the script
        /// objects it creates.
        /// </summary>
        internal UTextBox textBox;
        /// <summary>
        /// Object for the current Script value that holds PrevKey and PrevPrevKey between key
        /// presses. It stays null until the Script setter, or other code since it is public,
        /// assigns it, and TextBox_KeyPress does nothing while it is null.
        /// </summary>
        public IScript script;

        /// <summary>
        /// Gets or sets the script of the text box.
        /// </summary>
        public ScriptValues Script
        {
            // Returns the stored enum value, which is Latin before any assignment even though
            // script is still null at that point.
            get
            {
                return _script;
            }
            set
            {
                // The value is stored before the switch, so an unlisted value stays in _script
                // even though the default case then throws and script keeps the object it had
                // before.
                _script = value;
                // Each assignment builds a new object, even when the same value is assigned again,
                // so any PrevKey held by the old object is dropped with it.
                switch (_script)
                {
                    case ScriptValues.ASCII:
                        // ASCII, Gothic, Ogham and Baybayin are built without the text box; the
                        // other cases pass textBox, which the constructor has already set.
                        script = new ASCII();
                        break;
                    case ScriptValues.Arabic:
                        script = new Arabic(textBox);
                        break;
                    case ScriptValues.Canadian:
                        script = new Canadian(textBox);
                        break;
                    case ScriptValues.Cherokee:
                        script = new Cherokee(textBox);
                        break;
                    case ScriptValues.Coptic:
                        script = new Coptic(textBox);
                        break;
                    case ScriptValues.Cyrillic:
                        script = new Cyrillic(textBox);
                        break;
                    case ScriptValues.Deseret:
                        // As with Shavian and OldPersian, the symbols for this script are inserted
                        // by a table in TextBox_KeyPress that reads PrevKey from the object
                        // created here.
                        script = new Deseret(textBox);
                        break;
                    case ScriptValues.Gothic:
                        // The Gothic key table is in TextBox_KeyPress, which inserts the symbols
                        // itself, while this object still supplies the modifier test and
                        // ProcessChar.
                        script = new Gothic();
                        break;
                    case ScriptValues.Greek:
                        // Greek keeps its object for ProcessChar, and TextBox_KeyPress adjusts
                        // medial and final sigma before that call.
                        script = new Greek(textBox);
                        break;
                    case ScriptValues.Hebrew:
                        script = new Hebrew(textBox);
                        break;
                    case ScriptValues.IPA:
                        script = new IPA(textBox);
                        break;
                    case ScriptValues.Latin:
                        script = new Latin(textBox);
                        break;
                    case ScriptValues.NKo:
                        script = new NKo(textBox);
                        break;
                    case ScriptValues.Ogham:
                        script = new Ogham();
                        break;
                    case ScriptValues.OldPersian:
                        script = new OldPersian(textBox);
                        break;
                    case ScriptValues.Runic:
                        script = new Runic(textBox);
                        break;
                    case ScriptValues.Shavian:
                        script = new Shavian(textBox);
                        break;
                    case ScriptValues.Thai:
                        script = new Thai(textBox);
                        break;
                    case ScriptValues.Tifinagh:
                        script = new Tifinagh(textBox);
                        break;
                    case ScriptValues.Vai:
                        script = new Vai(textBox);
                        break;
                    case ScriptValues.Lao:
                        script = new Lao(textBox);
                        break;
                    case ScriptValues.Baybayin:
                        script = new Baybayin();
                        break;
                    case ScriptValues.Buhid:
                        script = new Buhid(textBox);
                        break;
                    case ScriptValues.Hanunoo:
                        script = new Hanunoo(textBox);
                        break;
                    case ScriptValues.Tagbanwa:
                        script = new Tagbanwa(textBox);
                        break;
                    default:
                        // Reached for any ScriptValues member not listed above; the caller gets a
                        // plain Exception.
                        throw new Exception("Invalid script code");
                }
            }
        }
        /// <summary>
        /// Backing value for Script; it starts as Latin without creating a script object, so no
        /// translation happens until Script is assigned.
        /// </summary>
        private ScriptValues _script = ScriptValues.Latin;

        /// <summary>
        /// Gets or sets the legal characters in the text box.
        /// </summary>
        internal string LegalChars
        {
            // An empty string, the default, turns filtering off; otherwise each non-control key
            // that ProcessChar returns must appear in this string or it is replaced by '\0'.
            get;
            set;
        } = "";

        /// <summary>
        /// Gets or sets the quotation style of text box.
        /// </summary>
        public QuotationStyles quotationStyle { get; set; } = QuotationStyles.General;

        /// <summary>
        /// Instantiates an object.
        /// </summary>
        /// <param name="textBox"></param>
        internal CommonTextBoxCode(UTextBox textBox)
        {
            // Stored before the handler is attached and before any Script assignment, so every
            // script object the setter builds receives this box.
            this.textBox = textBox;
            // The handler runs on every key press from now on but returns at once until script is
            // set.
            this.textBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
        }

        /// <summary>
        /// Determines whether a character in a Greek word is the end of a word.
        /// </summary>
        /// <param name="c">A character</param>
        /// <returns>True if c is a white space or a punctuation other than '-'. False otherwise.</returns>
        private static bool isEndOfGreekWordIndicator(char c)
        {
            // Example: ' ' and ',' count as word ends and '-' does not, so a sigma before a hyphen
            // stays medial; letters also return false.
            return Char.IsWhiteSpace(c) || (Char.IsPunctuation(c) && c != '-');
        }

        /// <summary>
        /// Runs in stages, each able to return early: backspace over a surrogate pair, modifier
        /// capture, one block chosen by _script, then ProcessChar and LegalChars for non-control
        /// keys. Setting kpe.Handled stops the box from typing the key itself, and changing
        /// kpe.KeyChar makes the box type a different character.
        /// </summary>
        private void TextBox_KeyPress(object sender, KeyPressEventArgs kpe)
        {
            // Without a script object no translation is possible, so the box types the key
            // unchanged.
            if (script == null)
                return;
            // The backspace key is special since it can delete both halves of a surrogate pair at once.
            if (kpe.KeyChar == (char)Keys.Back && textBox.SelectionStart > 1)
            {
                // Reads the two chars before the caret; the SelectionStart > 1 test keeps both
                // indexes at zero or above.
                char c1 = Convert.ToChar(textBox.Text.Substring(textBox.SelectionStart - 1, 1));
                char c2 = Convert.ToChar(textBox.Text.Substring(textBox.SelectionStart - 2, 1));
                // Example: Text is "ab" followed by a two-char pair and the caret is at 4; c2 is
                // Text[2] and c1 is Text[3], the pair test passes, a is "ab", b is empty, and the
                // box becomes "ab" with the caret at 2.
                if (Char.IsSurrogatePair(c2, c1))
                {
                    int i = textBox.SelectionStart;
                    string a = textBox.Text.Substring(0, i - 2);
                    string b = textBox.Text.Substring(i);
                    // Assigning Text resets the caret, so it is put back explicitly where the pair
                    // began.
                    textBox.Text = a + b;
                    textBox.SelectionStart = i - 2;
                    // Handled stops the box's own backspace from deleting a further char after the
                    // two already removed.
                    kpe.Handled = true;
                    textBox.ScrollToCaret();
                    return;
                }
            }
            // If a key is a modifier character, it will update the PrevKey and PrevPrevKey variables, but will not appear in the text box.
            if (script.IfUsedAsModifierChar(kpe.KeyChar))
            {
                kpe.Handled = true;
                script.PrevPrevKey = script.PrevKey;
                script.PrevKey = kpe.KeyChar;
                return;
            }
            #region Greek
            // Needs at least one char before the caret, since both branches read the text to its
            // left; with the caret at 0 the chain falls through to the final ProcessChar step.
            if (_script == ScriptValues.Greek && textBox.SelectionStart >= 1)
            {
                if (kpe.KeyChar == (char)Keys.Back)
                {
                    // Backspace will delete the char at SelectionStart - 1, so i points at the
                    // char that becomes the last one before the caret.
                    int i = textBox.SelectionStart - 2;
                    if (i >= 0)
                    {
                        char c = Convert.ToChar(textBox.Text.Substring(i, 1));
                        // If that char is a medial sigma and the char after the caret ends a word,
                        // or the caret is at the end of the text (treated as a space), the sigma
                        // becomes final. Example: "ασα" with the caret at 3 gives i = 1 and d = '
                        // ', Text becomes "αςα", and the backspace then removes the last α,
                        // leaving "ας".
                        if (c == 0x3c3) // small greek sigma
                        {
                            char d;
                            if (i + 2 < textBox.Text.Length)
                            {
                                d = Convert.ToChar(textBox.Text.Substring(i + 2, 1));
                            }
                            else
                                d = ' ';
                            if (isEndOfGreekWordIndicator(d))
                            {
                                int j = textBox.SelectionStart;
                                textBox.Text = $"{textBox.Text.Substring(0, i)}{'\x03c2'}{textBox.Text.Substring(i + 1)}";
                                // Restores the caret so the box's own backspace, which still runs
                                // because Handled is not set, removes the intended char.
                                textBox.SelectionStart = j;
                            }
                        }
                    }
                }
                else
                {
                    // i indexes the char just left of the caret, the one a new key may turn into a
                    // medial or final sigma.
                    int i = textBox.SelectionStart - 1;
                    char lastChar = Convert.ToChar(textBox.Text.Substring(i, 1));
                    // At the end of the text the 's' rule is skipped and the key goes on to the
                    // sigma fixes and ProcessChar.
                    if (i + 1 < textBox.Text.Length)
                    {
                        // When the char after the caret belongs to a word, the key 's' becomes
                        // medial sigma and the handler returns, skipping the sigma fixes below,
                        // ProcessChar and the LegalChars filter.
                        if (kpe.KeyChar == 's')
                        {
                            char nextChar = Convert.ToChar(textBox.Text.Substring(i + 1, 1));
                            if (!isEndOfGreekWordIndicator(nextChar))
                            {
                                kpe.KeyChar = '\x3c3';
                                return;
                            }
                        }
                    }
                    // A final sigma followed by a key that does not end a word is mid-word again,
                    // so it is turned back into medial sigma; the typed key itself is left to
                    // ProcessChar.
                    if (lastChar == 0x3c2) // small greek final sigma
                    {
                        if (!isEndOfGreekWordIndicator(kpe.KeyChar))
                        {
                            int j = textBox.SelectionStart;
                            textBox.Text = $"{textBox.Text.Substring(0, i)}{'\x3c3'}{textBox.Text.Substring(i + 1)}";
                            textBox.SelectionStart = j;
                        }
                    }
                    else if (lastChar == 0x3c3) // small greek sigma
                    {
                        // A medial sigma followed by a space or punctuation other than '-' now
                        // ends a word, so it becomes final. Example: "λογοσ" then a space gives
                        // "λογος" before the space is typed.
                        if (isEndOfGreekWordIndicator(kpe.KeyChar))
                        {
                            int j = textBox.SelectionStart;
                            textBox.Text = $"{textBox.Text.Substring(0, i)}{'\x3c2'}{textBox.Text.Substring(i + 1)}";
                            // The box types the key after the handler returns, at this restored
                            // caret, so the key lands after the replaced sigma.
                            textBox.SelectionStart = j;
                        }
                    }
                }
            }
            #endregion
            #region Gothic
            else if (_script == ScriptValues.Gothic)
            {
                // Maps each listed key to one code point above 0xFFFF, which getSurrogatePair
                // turns into a two-char string; unlisted keys get an empty string and insert
                // nothing here.
                string symbol;
                switch (kpe.KeyChar)
                {
                    case 'a':
                        symbol = getSurrogatePair(0x10330);
                        break;
                    case 'b':
                        symbol = getSurrogatePair(0x10331);
                        break;
                    case 'c':
                        symbol = getSurrogatePair(0x10338);
                        break;
                    case 'd':
                        symbol = getSurrogatePair(0x10333);
                        break;
                    case 'e':
                        symbol = getSurrogatePair(0x10334);
                        break;
                    case 'f':
                        symbol = getSurrogatePair(0x10346);
                        break;
                    case 'g':
                        symbol = getSurrogatePair(0x10332);
                        break;
                    case 'h':
                        symbol = getSurrogatePair(0x10337);
                        break;
                    case 'i':
                        symbol = getSurrogatePair(0x10339);
                        break;
                    case 'j':
                        symbol = getSurrogatePair(0x1033E);
                        break;
                    case 'k':
                        symbol = getSurrogatePair(0x1033A);
                        break;
                    case 'l':
                        symbol = getSurrogatePair(0x1033B);
                        break;
                    case 'm':
                        symbol = getSurrogatePair(0x1033C);
                        break;
                    case 'n':
                        symbol = getSurrogatePair(0x1033D);
                        break;
                    case 'o':
                        symbol = getSurrogatePair(0x10349);
                        break;
                    case 'p':
                        symbol = getSurrogatePair(0x10340);
                        break;
                    case 'q':
                        symbol = getSurrogatePair(0x10335);
                        break;
                    case 'r':
                        symbol = getSurrogatePair(0x10342);
                        break;
                    case 's':
                        symbol = getSurrogatePair(0x10343);
                        break;
                    case 't':
                        symbol = getSurrogatePair(0x10344);
                        break;
                    case 'u':
                        symbol = getSurrogatePair(0x1033F);
                        break;
                    // Case matters here: 'W' and 'w' map to different code points, while every
                    // other mapped letter key is lowercase.
                    case 'W':
                        symbol = getSurrogatePair(0x10348);
                        break;
                    case 'w':
                        symbol = getSurrogatePair(0x10345);
                        break;
                    case 'x':
                        symbol = getSurrogatePair(0x10347);
                        break;
                    case 'z':
                        symbol = getSurrogatePair(0x10336);
                        break;
                    // The digit '4' maps to a code point instead of being typed; the other digits
                    // are unlisted and are suppressed below.
                    case '4':
                        symbol = getSurrogatePair(0x10341);
                        break;
                    case '^':
                        symbol = getSurrogatePair(0x1034A);
                        break;
                    default:
                        symbol = "";
                        break;
                }
                // Inserts at the caret and moves the caret past the insertion, by 2 for a mapped
                // key and by 0 for an unlisted one.
                int i = textBox.SelectionStart;
                textBox.Text = textBox.Text.Insert(i, symbol);
                textBox.SelectionStart = i + symbol.Length;
                // Control keys and the chars in " .:\"_" pass through for the box to type; every
                // other key is suppressed, including unlisted letters such as 'y', which therefore
                // produce nothing.
                if (!Char.IsControl(kpe.KeyChar) && " .:\"_".IndexOf(kpe.KeyChar) == -1)
                {
                    kpe.Handled = true;
                }
                // Keeps the caret visible after the whole Text was replaced; the handler then
                // continues to the final step, so ProcessChar still sees the key even when it was
                // handled here.
                textBox.ScrollToCaret();
            }
            #endregion
            #region Deseret
            else if (_script == ScriptValues.Deseret)
            {
                // Deseret reads PrevKey, which the modifier step recorded on an earlier press: '.'
                // or '+' before certain letters selects a different code point than the bare
                // letter, and uppercase letters use their own set of code points.
                string symbol;
                switch (kpe.KeyChar)
                {
                    case 'a':
                        // Example: with PrevKey '.' the key 'a' inserts 0x1042A; with any other
                        // PrevKey, including '\0', it inserts 0x10430.
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x1042A);
                        else
                            symbol = getSurrogatePair(0x10430);
                        break;
                    case 'b':
                        symbol = getSurrogatePair(0x1043A);
                        break;
                    case 'c':
                        symbol = getSurrogatePair(0x1043D);
                        break;
                    case 'd':
                        // Letters that take '+' but not '.' (d, n, t, w, z and their capitals)
                        // fall back to the plain form after a '.'.
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10444);
                        else
                            symbol = getSurrogatePair(0x1043C);
                        break;
                    case 'e':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10429);
                        else
                            symbol = getSurrogatePair(0x1042F);
                        break;
                    case 'f':
                        symbol = getSurrogatePair(0x10441);
                        break;
                    case 'g':
                        symbol = getSurrogatePair(0x10440);
                        break;
                    case 'h':
                        symbol = getSurrogatePair(0x10438);
                        break;
                    case 'i':
                        // Letters with three forms test '.' first, then '+'; any other PrevKey
                        // gives the plain form.
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10428);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10434);
                        else
                            symbol = getSurrogatePair(0x1042E);
                        break;
                    case 'j':
                        symbol = getSurrogatePair(0x1043E);
                        break;
                    case 'k':
                        symbol = getSurrogatePair(0x1043F);
                        break;
                    case 'l':
                        symbol = getSurrogatePair(0x1044A);
                        break;
                    case 'm':
                        symbol = getSurrogatePair(0x1044B);
                        break;
                    case 'n':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1044D);
                        else
                            symbol = getSurrogatePair(0x1044C);
                        break;
                    case 'o':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x1042C);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1044E);
                        else
                            symbol = getSurrogatePair(0x10432);
                        break;
                    case 'p':
                        symbol = getSurrogatePair(0x10439);
                        break;
                    case 'q':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x1042B);
                        else
                            symbol = getSurrogatePair(0x10431);
                        break;
                    case 'r':
                        symbol = getSurrogatePair(0x10449);
                        break;
                    case 's':
                        symbol = getSurrogatePair(0x10445);
                        break;
                    case 't':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10443);
                        else
                            symbol = getSurrogatePair(0x1043B);
                        break;
                    case 'u':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x1042D);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10435);
                        else
                            symbol = getSurrogatePair(0x10433);
                        break;
                    case 'v':
                        symbol = getSurrogatePair(0x10442);
                        break;
                    case 'w':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1044F);
                        else
                            symbol = getSurrogatePair(0x10436);
                        break;
                    case 'x':
                        symbol = getSurrogatePair(0x10447);
                        break;
                    case 'y':
                        symbol = getSurrogatePair(0x10437);
                        break;
                    case 'z':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10448);
                        else
                            symbol = getSurrogatePair(0x10446);
                        break;
                    // The uppercase cases repeat the lowercase prefix rules with separate code
                    // points, so 'A' after '.' and 'a' after '.' insert different symbols.
                    case 'A':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10402);
                        else
                            symbol = getSurrogatePair(0x10408);
                        break;
                    case 'B':
                        symbol = getSurrogatePair(0x10412);
                        break;
                    case 'C':
                        symbol = getSurrogatePair(0x10415);
                        break;
                    case 'D':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1041C);
                        else
                            symbol = getSurrogatePair(0x10414);
                        break;
                    case 'E':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10401);
                        else
                            symbol = getSurrogatePair(0x10407);
                        break;
                    case 'F':
                        symbol = getSurrogatePair(0x10419);
                        break;
                    case 'G':
                        symbol = getSurrogatePair(0x10418);
                        break;
                    case 'H':
                        symbol = getSurrogatePair(0x10410);
                        break;
                    case 'I':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10400);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1040C);
                        else
                            symbol = getSurrogatePair(0x10406);
                        break;
                    case 'J':
                        symbol = getSurrogatePair(0x10416);
                        break;
                    case 'K':
                        symbol = getSurrogatePair(0x10417);
                        break;
                    case 'L':
                        symbol = getSurrogatePair(0x10422);
                        break;
                    case 'M':
                        symbol = getSurrogatePair(0x10423);
                        break;
                    case 'N':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10425);
                        else
                            symbol = getSurrogatePair(0x10424);
                        break;
                    case 'O':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10404);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10426);
                        else
                            symbol = getSurrogatePair(0x1040A);
                        break;
                    case 'P':
                        symbol = getSurrogatePair(0x10411);
                        break;
                    case 'Q':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10403);
                        else
                            symbol = getSurrogatePair(0x10409);
                        break;
                    case 'R':
                        symbol = getSurrogatePair(0x10421);
                        break;
                    case 'S':
                        symbol = getSurrogatePair(0x1041D);
                        break;
                    case 'T':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1041B);
                        else
                            symbol = getSurrogatePair(0x10413);
                        break;
                    case 'U':
                        if (script.PrevKey == '.')
                            symbol = getSurrogatePair(0x10405);
                        else if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x1040D);
                        else
                            symbol = getSurrogatePair(0x1040B);
                        break;
                    case 'V':
                        symbol = getSurrogatePair(0x1041A);
                        break;
                    case 'W':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10427);
                        else
                            symbol = getSurrogatePair(0x1040E);
                        break;
                    case 'X':
                        symbol = getSurrogatePair(0x1041F);
                        break;
                    case 'Y':
                        symbol = getSurrogatePair(0x1040F);
                        break;
                    case 'Z':
                        if (script.PrevKey == '+')
                            symbol = getSurrogatePair(0x10420);
                        else
                            symbol = getSurrogatePair(0x1041E);
                        break;
                    default:
                        symbol = "";
                        break;
                }
                // Same insertion and caret move as in the Gothic block.
                int i = textBox.SelectionStart;
                textBox.Text = textBox.Text.Insert(i, symbol);
                textBox.SelectionStart = i + symbol.Length;
                // Digits, space and the listed punctuation pass through to be typed; every other
                // non-control key is suppressed, so unmapped keys insert nothing.
                if (!Char.IsControl(kpe.KeyChar) && "0123456789 .;:?!\"'(),%".IndexOf(kpe.KeyChar) == -1)
                {
                    kpe.Handled = true;
                }
                textBox.ScrollToCaret();
                // Clears the modifier after one use, so a '.' or '+' affects only the next key;
                // PrevPrevKey is left as it was.
                script.PrevKey = '\0';
            }
            #endregion
            #region Shavian
            else if (_script == ScriptValues.Shavian)
            {
                // Shavian maps single keys, with '*' in PrevKey selecting other code points for A,
                // E, I, O, Q and '@'; lowercase 'q' and 'x' are not listed and insert nothing.
                string symbol;
                switch (kpe.KeyChar)
                {
                    case 'a':
                        symbol = getSurrogatePair(0x10468);
                        break;
                    case 'b':
                        symbol = getSurrogatePair(0x1045A);
                        break;
                    case 'c':
                        symbol = getSurrogatePair(0x10457);
                        break;
                    case 'd':
                        symbol = getSurrogatePair(0x1045B);
                        break;
                    case 'e':
                        symbol = getSurrogatePair(0x10471);
                        break;
                    case 'f':
                        symbol = getSurrogatePair(0x10453);
                        break;
                    case 'g':
                        symbol = getSurrogatePair(0x1045C);
                        break;
                    case 'h':
                        symbol = getSurrogatePair(0x10463);
                        break;
                    case 'i':
                        symbol = getSurrogatePair(0x10470);
                        break;
                    case 'j':
                        symbol = getSurrogatePair(0x10461);
                        break;
                    case 'k':
                        symbol = getSurrogatePair(0x10452);
                        break;
                    case 'l':
                        symbol = getSurrogatePair(0x10464);
                        break;
                    case 'm':
                        symbol = getSurrogatePair(0x10465);
                        break;
                    case 'n':
                        symbol = getSurrogatePair(0x1046F);
                        break;
                    case 'o':
                        symbol = getSurrogatePair(0x10474);
                        break;
                    case 'p':
                        symbol = getSurrogatePair(0x10450);
                        break;
                    case 'r':
                        symbol = getSurrogatePair(0x1046E);
                        break;
                    case 's':
                        symbol = getSurrogatePair(0x10455);
                        break;
                    case 't':
                        symbol = getSurrogatePair(0x10451);
                        break;
                    case 'u':
                        symbol = getSurrogatePair(0x10475);
                        break;
                    case 'v':
                        symbol = getSurrogatePair(0x1045D);
                        break;
                    case 'w':
                        symbol = getSurrogatePair(0x10462);
                        break;
                    case 'y':
                        symbol = getSurrogatePair(0x10458);
                        break;
                    case 'z':
                        symbol = getSurrogatePair(0x1045F);
                        break;
                    // Example: 'A' after a stored '*' inserts 0x10478, otherwise 0x1046D.
                    case 'A':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x10478);
                        else
                            symbol = getSurrogatePair(0x1046D);
                        break;
                    case 'D':
                        symbol = getSurrogatePair(0x1045E);
                        break;
                    case 'E':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x1047A);
                        else
                            symbol = getSurrogatePair(0x10467);
                        break;
                    case 'I':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x1047D);
                        else
                            symbol = getSurrogatePair(0x10466);
                        break;
                    case 'N':
                        symbol = getSurrogatePair(0x10459);
                        break;
                    case 'O':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x10479);
                        else
                            symbol = getSurrogatePair(0x10477);
                        break;
                    case 'Q':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x1047B);
                        else
                            symbol = getSurrogatePair(0x1046A);
                        break;
                    case 'S':
                        symbol = getSurrogatePair(0x10456);
                        break;
                    case 'T':
                        symbol = getSurrogatePair(0x10454);
                        break;
                    case 'U':
                        symbol = getSurrogatePair(0x1046B);
                        break;
                    case 'Y':
                        symbol = getSurrogatePair(0x1047F);
                        break;
                    case 'Z':
                        symbol = getSurrogatePair(0x10460);
                        break;
                    case '@':
                        if (script.PrevKey == '*')
                            symbol = getSurrogatePair(0x1047C);
                        else
                            symbol = getSurrogatePair(0x10469);
                        break;
                    case '<':
                        symbol = getSurrogatePair(0x1046C);
                        break;
                    case '$':
                        symbol = getSurrogatePair(0x10472);
                        break;
                    case '^':
                        symbol = getSurrogatePair(0x10473);
                        break;
                    case '>':
                        symbol = getSurrogatePair(0x10476);
                        break;
                    // The backslash key is written as '\\' in the case label; it maps to a single
                    // code point with no prefix form.
                    case '\\':
                        symbol = getSurrogatePair(0x1047E);
                        break;
                    default:
                        symbol = "";
                        break;
                }
                int i = textBox.SelectionStart;
                textBox.Text = textBox.Text.Insert(i, symbol);
                textBox.SelectionStart = i + symbol.Length;
                // Same pass-through rule as Deseret, with '|' also allowed.
                if (!Char.IsControl(kpe.KeyChar) && "0123456789 .;:?!\"'(),%|".IndexOf(kpe.KeyChar) == -1)
                {
                    kpe.Handled = true;
                }
                textBox.ScrollToCaret();
                // Clears the '*' prefix after one key.
                script.PrevKey = '\0';
            }
            #endregion
            #region Old Persian
            else if (_script == ScriptValues.OldPersian)
            {
                // Old Persian builds symbols from two presses: a consonant key stored in PrevKey
                // followed by 'a', 'i' or 'u' chooses one code point, and a vowel after any other
                // PrevKey gives the plain vowel. The digits '1' to '3' and '#' also depend on
                // PrevKey.
                string symbol;
                switch (kpe.KeyChar)
                {
                    case 'a':
                        // Example: PrevKey 'k' then 'a' inserts 0x103A3, 'k' then 'u' inserts
                        // 0x103A4, and 'a' with PrevKey '\0' inserts 0x103A0.
                        if (script.PrevKey == 'b')
                            symbol = getSurrogatePair(0x103B2);
                        else if (script.PrevKey == 'c')
                            symbol = getSurrogatePair(0x103A8);
                        else if (script.PrevKey == 'd')
                            symbol = getSurrogatePair(0x103AD);
                        else if (script.PrevKey == 'f')
                            symbol = getSurrogatePair(0x103B3);
                        else if (script.PrevKey == 'g')
                            symbol = getSurrogatePair(0x103A5);
                        else if (script.PrevKey == 'h')
                            symbol = getSurrogatePair(0x103C3);
                        else if (script.PrevKey == 'j')
                            symbol = getSurrogatePair(0x103A9);
                        else if (script.PrevKey == 'k')
                            symbol = getSurrogatePair(0x103A3);
                        else if (script.PrevKey == 'l')
                            symbol = getSurrogatePair(0x103BE);
                        else if (script.PrevKey == 'm')
                            symbol = getSurrogatePair(0x103B6);
                        else if (script.PrevKey == 'n')
                            symbol = getSurrogatePair(0x103B4);
                        else if (script.PrevKey == 'p')
                            symbol = getSurrogatePair(0x103B1);
                        else if (script.PrevKey == 'r')
                            symbol = getSurrogatePair(0x103BC);
                        else if (script.PrevKey == 's')
                            symbol = getSurrogatePair(0x103BF);
                        else if (script.PrevKey == 't')
                            symbol = getSurrogatePair(0x103AB);
                        else if (script.PrevKey == 'v')
                            symbol = getSurrogatePair(0x103BA);
                        else if (script.PrevKey == 'x')
                            symbol = getSurrogatePair(0x103A7);
                        else if (script.PrevKey == 'y')
                            symbol = getSurrogatePair(0x103B9);
                        else if (script.PrevKey == 'z')
                            symbol = getSurrogatePair(0x103C0);
                        else if (script.PrevKey == 'S')
                            symbol = getSurrogatePair(0x103C1);
                        else if (script.PrevKey == 'T')
                            symbol = getSurrogatePair(0x103B0);
                        else if (script.PrevKey == '$')
                            symbol = getSurrogatePair(0x103C2);
                        else
                            symbol = getSurrogatePair(0x103A0);
                        break;
                    case 'i':
                        // Only d, j, m and v have their own 'i' forms; 'i' after any other
                        // consonant key gives the plain form.
                        if (script.PrevKey == 'd')
                            symbol = getSurrogatePair(0x103AE);
                        else if (script.PrevKey == 'j')
                            symbol = getSurrogatePair(0x103AA);
                        else if (script.PrevKey == 'm')
                            symbol = getSurrogatePair(0x103B7);
                        else if (script.PrevKey == 'v')
                            symbol = getSurrogatePair(0x103BB);
                        else
                            symbol = getSurrogatePair(0x103A1);
                        break;
                    case 'u':
                        if (script.PrevKey == 'd')
                            symbol = getSurrogatePair(0x103AF);
                        else if (script.PrevKey == 'g')
                            symbol = getSurrogatePair(0x103A6);
                        else if (script.PrevKey == 'k')
                            symbol = getSurrogatePair(0x103A4);
                        else if (script.PrevKey == 'm')
                            symbol = getSurrogatePair(0x103B8);
                        else if (script.PrevKey == 'n')
                            symbol = getSurrogatePair(0x103B5);
                        else if (script.PrevKey == 'r')
                            symbol = getSurrogatePair(0x103BD);
                        else if (script.PrevKey == 't')
                            symbol = getSurrogatePair(0x103AC);
                        else
                            symbol = getSurrogatePair(0x103A2);
                        break;
                    // '1' and '2' have forms after certain prefix keys and a plain form otherwise,
                    // so a bare digit still inserts a symbol.
                    case '1':
                        if (script.PrevKey == 'b')
                            symbol = getSurrogatePair(0x103CE);
                        else if (script.PrevKey == 'd')
                            symbol = getSurrogatePair(0x103CC);
                        else if (script.PrevKey == 'r')
                            symbol = getSurrogatePair(0x103C8);
                        else if (script.PrevKey == 'x')
                            symbol = getSurrogatePair(0x103CB);
                        else
                            symbol = getSurrogatePair(0x103D1);
                        break;
                    case '2':
                        if (script.PrevKey == 'b')
                            symbol = getSurrogatePair(0x103CF);
                        else if (script.PrevKey == 'd')
                            symbol = getSurrogatePair(0x103CD);
                        else if (script.PrevKey == 'r')
                            symbol = getSurrogatePair(0x103C9);
                        else
                            symbol = getSurrogatePair(0x103D2);
                        break;
                    case '3':
                        // '3' has a form only after 'r'; otherwise it inserts nothing and, being a
                        // non-control key, is still suppressed.
                        if (script.PrevKey == 'r')
                            symbol = getSurrogatePair(0x103CA);
                        else
                            symbol = "";
                        break;
                    case '#':
                        // '#' needs 'h' or 't' in PrevKey; without one it inserts nothing.
                        if (script.PrevKey == 'h')
                            symbol = getSurrogatePair(0x103D5);
                        else if (script.PrevKey == 't')
                            symbol = getSurrogatePair(0x103D3);
                        else
                            symbol = "";
                        break;
                    case ' ':
                        // A space inserts a code point instead of a space char, since the space
                        // key itself is suppressed below.
                        symbol = getSurrogatePair(0x103D0);
                        break;
                    default:
                        symbol = "";
                        break;
                }
                int i = textBox.SelectionStart;
                textBox.Text = textBox.Text.Insert(i, symbol);
                textBox.SelectionStart = i + symbol.Length;
                // Unlike the other tables there is no pass-through list: every non-control key is
                // suppressed, so only mapped symbols reach the text.
                if (!Char.IsControl(kpe.KeyChar))
                {
                    kpe.Handled = true;
                }
                textBox.ScrollToCaret();
                // Clears the consonant prefix so each symbol needs its own consonant press.
                script.PrevKey = '\0';
            }
            #endregion
            // Control keys such as backspace skip ProcessChar and filtering and are left to the
            // box.
            if (!Char.IsControl(kpe.KeyChar))
            {
                // ProcessChar may return a different char, which the box then types in place of
                // the key unless Handled was set earlier.
                kpe.KeyChar = script.ProcessChar(kpe.KeyChar, textBox);
                if (LegalChars.Length > 0)
                {
                    // A char missing from LegalChars becomes '\0'; when LegalChars is empty this
                    // whole step is skipped and no char is removed.
                    if (LegalChars.IndexOf(kpe.KeyChar) == -1)
                    {
                        kpe.KeyChar = '\0';
                    }
                    // While a filter is active, both stored keys are cleared after each
                    // non-control key, legal or not, so no modifier carries over to the next
                    // press.
                    script.PrevKey = '\0';
                    script.PrevPrevKey = '\0';
                }
            } // else do nothing
        }

        /// <summary>
        /// Converts a Unicode code point to its equivalent Unicode character.
        /// </summary>
        /// <param name="longChar"></param>
        /// <returns></returns>
        private string getSurrogatePair(int longChar)
        {
            // ConvertFromUtf32 returns two UTF-16 chars for values above 0xFFFF and one char below
            // that, and throws ArgumentOutOfRangeException for values in the surrogate range or
            // above 0x10FFFF. Every value the tables pass is at least 0x10330, so each result has
            // Length 2.
            return Char.ConvertFromUtf32(longChar);
        }
    }
}
