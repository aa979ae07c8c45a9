using System;
using System.Windows.Forms;

namespace Keyboard
{

	/// <summary>
	/// Maps Latin keys to Coptic letters as the plain keys of the Greek class do, upper case for
	/// capitals. The letters Greek lacks are on the digit keys 1 to 7, their capitals on the
	/// shifted digits, and the Coptic combining marks on 8, 9 and 0. There are no prefix keys.
	/// </summary>
	internal sealed class Coptic: ScriptClass, IScript
	{
		public Coptic(UTextBox textBox)
		{
			this.textBox = textBox;
		}

		public bool IfUsedAsModifierChar(char currChar)
		{
			return false;
		}

		/// <summary>
		/// Unmapped letters return '\0', and any other character is returned unchanged.
		/// </summary>
		public char ProcessChar(char currChar, TextBoxBase textBox)
		{
			switch(currChar)
			{
				case 'a': return 'ⲁ';
				case 'b': return 'ⲃ';
				case 'c': return 'ⲑ';
				case 'd': return 'ⲇ';
				case 'e': return 'ⲉ';
				case 'f': return 'ⲫ';
				case 'g': return 'ⲅ';
				case 'h': return 'ⲭ';
				case 'i': return 'ⲏ';
				case 'j': return 'ⲓ';
				case 'k': return 'ⲕ';
				case 'l': return 'ⲗ';
				case 'm': return 'ⲙ';
				case 'n': return 'ⲛ';
				case 'o': return 'ⲟ';
				case 'p': return 'ⲡ';
				case 'r': return 'ⲣ';
				case 's': return 'ⲥ';
				case 't': return 'ⲧ';
				case 'y':
				case 'u': return 'ⲩ';
				case 'v': return 'ⲯ';
				case 'w': return 'ⲱ';
				case 'x': return 'ⲝ';
				case 'z': return 'ⲍ';
				case 'A': return 'Ⲁ';
				case 'B': return 'Ⲃ';
				case 'C': return 'Ⲑ';
				case 'D': return 'Ⲇ';
				case 'E': return 'Ⲉ';
				case 'F': return 'Ⲫ';
				case 'G': return 'Ⲅ';
				case 'H': return 'Ⲭ';
				case 'I': return 'Ⲏ';
				case 'J': return 'Ⲓ';
				case 'K': return 'Ⲕ';
				case 'L': return 'Ⲗ';
				case 'M': return 'Ⲙ';
				case 'N': return 'Ⲛ';
				case 'O': return 'Ⲟ';
				case 'P': return 'Ⲡ';
				case 'R': return 'Ⲣ';
				case 'S': return 'Ⲥ';
				case 'T': return 'Ⲧ';
				case 'Y':
				case 'U': return 'Ⲩ';
				case 'V': return 'Ⲯ';
				case 'W': return 'Ⲱ';
				case 'X': return 'Ⲝ';
				case 'Z': return 'Ⲍ';
				// Shei, fai, khei, hori, gangia, shima and dei, in the order of the alphabet.
				case '1': return 'ϣ';
				case '2': return 'ϥ';
				case '3': return 'ϧ';
				case '4': return 'ϩ';
				case '5': return 'ϫ';
				case '6': return 'ϭ';
				case '7': return 'ϯ';
				case '!': return 'Ϣ';
				case '@': return 'Ϥ';
				case '#': return 'Ϧ';
				case '$': return 'Ϩ';
				case '%': return 'Ϫ';
				case '^': return 'Ϭ';
				case '&': return 'Ϯ';
				// Combining ni above, spiritus asper and spiritus lenis.
				case '8': return '\u2cef';
				case '9': return '\u2cf0';
				case '0': return '\u2cf1';
				default:
				{
					if(Char.IsLetter(currChar))
					{
						return '\0';
					}
					else
					{
						return currChar;
					}
				}
			}
		}
	}
}
