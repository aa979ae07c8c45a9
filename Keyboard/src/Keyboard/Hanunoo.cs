using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// Hanunó'o layout with single-key mapping only, in the same shape as Buhid and Tagbanwa.
    /// </summary>
    internal sealed class Hanunoo : ScriptClass, IScript
    {
        public Hanunoo(UTextBox textBox)
        {
            this.textBox = textBox;
        }

        #region IScript Members

        /// <summary>
        /// Always false, so there are no dead-key sequences in this script.
        /// </summary>
        public bool IfUsedAsModifierChar(char currChar)
        {
            return false;
        }

        /// <summary>
        /// Lowercase keys give the consonants and the vowel signs, capitals the independent vowels
        /// and nga, '+' the pamudpod. Space passes through, and any key not listed returns '\0'.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            switch (currChar) {
                case 'b': return 'ᜪ';
                case 'd': return 'ᜧ';
                case 'g': return 'ᜤ';
                case 'i': return 'ᜲ';
                case 'h': return 'ᜱ';
                case 'k': return 'ᜣ';
                case 'l': return 'ᜮ';
                case 'm': return 'ᜫ';
                case 'n': return 'ᜨ';
                case 'p': return 'ᜩ';
                case 'r': return 'ᜭ';
                case 's': return 'ᜰ';
                case 't': return 'ᜦ';
                case 'u': return 'ᜳ';
                case 'w': return 'ᜯ';
                case 'y': return 'ᜬ';

                case 'A': return 'ᜠ';
                case 'I': return 'ᜡ';
                case 'N': return 'ᜥ';
                case 'U': return 'ᜢ';

                case '+': return '᜴';
                case '.': return '᜵';
                case ':': return '᜶';

                case ' ': return currChar;
            }

            return '\0';
        }

        #endregion
    }
}
