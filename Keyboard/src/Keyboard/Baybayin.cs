/*
 * Maps single Latin keys directly to Baybayin characters with no multi-key sequences:
 * IfUsedAsModifierChar always reports false, and ProcessChar looks each key up in one table,
 * ignoring its textBox argument and any earlier keys.
 */
using System.Windows.Forms;

namespace Keyboard
{
    internal sealed class Baybayin : ScriptClass, IScript
    {
        #region IScript Members

        public bool IfUsedAsModifierChar(char currChar)
        {
            return false;
        }

        public char ProcessChar(char currChar, TextBoxBase textBox)
        {
            switch (currChar) {
                case 'b': return 'ᜊ';
                case 'd': return 'ᜇ';
                case 'g': return 'ᜄ';
                case 'i': return 'ᜒ';
                case 'h': return 'ᜑ';
                case 'k': return 'ᜃ';
                case 'l': return 'ᜎ';
                case 'm': return 'ᜋ';
                case 'n': return 'ᜈ';
                case 'p': return 'ᜉ';
                case 's': return 'ᜐ';
                case 't': return 'ᜆ';
                case 'u': return 'ᜓ';
                case 'w': return 'ᜏ';
                case 'y': return 'ᜌ';

                case 'A': return 'ᜀ';
                case 'I': return 'ᜁ';
                case 'N': return 'ᜅ';
                case 'U': return 'ᜂ';

                case '+': return '᜔';
                case '.': return '᜵';
                case ':': return '᜶';
                
                // Space passes through unchanged; any key not listed above, digits included,
                // returns '\0'.
                case ' ': return currChar;
            }

            return '\0';
        }

        #endregion
    }
}
