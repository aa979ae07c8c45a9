/*
 * Maps single Latin keys directly to Buhid characters with no multi-key sequences, since
 * IfUsedAsModifierChar always reports false.
 */
using System.Windows.Forms;

namespace Keyboard
{
    internal sealed class Buhid : ScriptClass, IScript
    {
        /// <summary>
        /// Stores the box but, unlike Arabic, sets no direction here.
        /// </summary>
        public Buhid(UTextBox textBox)
        {
            this.textBox = textBox;
        }

        #region IScript Members

        public bool IfUsedAsModifierChar(char currChar)
        {
            return false;
        }

        /// <summary>
        /// Looks currChar up in one table; the textBox argument and earlier keys play no part.
        /// </summary>
        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            switch (currChar) {
                case 'b': return 'ᝊ';
                case 'd': return 'ᝇ';
                case 'g': return 'ᝄ';
                case 'i': return 'ᝒ';
                case 'h': return 'ᝑ';
                case 'k': return 'ᝃ';
                case 'l': return 'ᝎ';
                case 'm': return 'ᝋ';
                case 'n': return 'ᝈ';
                case 'p': return 'ᝉ';
                case 'r': return 'ᝍ';
                case 's': return 'ᝐ';
                case 't': return 'ᝆ';
                case 'u': return 'ᝓ';
                case 'w': return 'ᝏ';
                case 'y': return 'ᝌ';

                case 'A': return 'ᝀ';
                case 'I': return 'ᝁ';
                case 'N': return 'ᝅ';
                case 'U': return 'ᝂ';

                // These two punctuation keys give the same characters as in Baybayin.
                case '.': return '᜵';
                case ':': return '᜶';
            }

            // Space has no case here, so it returns '\0' like every other unlisted key.
            return '\0';
        }

        #endregion
    }
}
