// Name: Ogham



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Ogham : ScriptClass, IScript
		{
		  /// <summary>
		  /// Always returns false: no key is treated as a modifier and deadCharTyped is never
		  /// touched.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			return false;
		  }



		  /// <summary>
		  /// Maps each key independently, with no use of PrevKey. The space bar yields U+1680
		  /// rather than an ASCII space, and any key not listed, digits included, yields '\0'.
		  /// </summary>
		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			switch (currChar)
			  {
				case 'a' : return 'ᚐ';

				case 'b' : return 'ᚁ';

				case 'c' : return 'ᚉ';

				case 'd' : return 'ᚇ';

				case 'e' : return 'ᚓ';

				case 'f' : return 'ᚃ';

				case 'g' : return 'ᚌ';

				case 'h' : return 'ᚆ';

				case 'i' : return 'ᚔ';

				case 'l' : return 'ᚂ';

				case 'm' : return 'ᚋ';

				case 'n' : return 'ᚅ';

				case 'o' : return 'ᚑ';

				case 'p' : return 'ᚚ';

				case 'q' : return 'ᚊ';

				case 'r' : return 'ᚏ';

				case 's' : return 'ᚄ';

				case 't' : return 'ᚈ';

				case 'u' : return 'ᚒ';

				case 'z' : return 'ᚎ';

				case 'A' : return 'ᚙ';

				case 'E' : return 'ᚕ';

				case 'G' : return 'ᚍ';

				case 'I' : return 'ᚘ';

				case 'O' : return 'ᚖ';

				case 'U' : return 'ᚗ';

				case '>' : return '᚛';

				case '<' : return '᚜';

				case ' ' : return '\u1680';
			  }

			return '\0';
		  }
		}
	}
