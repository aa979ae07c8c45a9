// Name: Tifinagh



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Tifinagh : ScriptClass, IScript
		{
		  public Tifinagh(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// The dead keys are apostrophe, slash and full point. Repeating one returns false, so
		  /// the second press is handled by ProcessChar.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			textBox.deadCharTyped = false;

			if (!("'/.".IndexOf(currChar) == -1))
			  {
				if (currChar != PrevKey)
				  {
					textBox.deadCharTyped = true;
					return true;
				  }
				else return false;
			  }

			return false;
		  }



		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			// Each branch clears PrevKey before its table, and unmatched keys fall back to
			// noModifier. PrevPrevKey makes apostrophe and full point combine in either order:
			// both before 'd' give ⴺ and both before 'k' give ⴿ. Apostrophe alone gives ⴸ or ⵅ,
			// and full point alone gives ⴹ or plain 'k'.
			switch (PrevKey)
			  {
				case '\'' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'b' : return 'ⴲ';

					  case 'c' : return 'ⵞ';

					  case 'd' : if (PrevPrevKey == '.') return 'ⴺ';
					  else return 'ⴸ';

					  case 'g' : return 'ⴴ';

					  case 'k' : if (PrevPrevKey == '.') return 'ⴿ';
					  else return 'ⵅ';

					  case 's' : return 'ⵛ';

					  case 't' : return 'ⵝ';

					  case 'K' : return 'ⵆ';

					  default : return noModifier(currChar);
					}

				case '/' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'd' : return 'ⴵ';

					  case 'D' : return 'ⴶ';

					  default : return noModifier(currChar);
					}

				case '.' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'd' : if (PrevPrevKey == '\'') return 'ⴺ';
					  else return 'ⴹ';

					  case 'h' : return 'ⵃ';

					  // Without a preceding apostrophe, '.k' gives the same letter as 'k' alone.
					  case 'k' : if (PrevPrevKey == '\'') return 'ⴿ';
					  else return noModifier(currChar);

					  case 'r' : return 'ⵕ';

					  case 's' : return 'ⵚ';

					  case 't' : return 'ⵟ';

					  case 'z' : return 'ⵥ';

					  // A second full point yields a literal '.', since noModifier has no entry
					  // for it.
					  case '.' : return '.';

					  default : return noModifier(currChar);
					}
			  }

			return noModifier(currChar);
		  }



		  /// <summary>
		  /// Unprefixed table of lowercase letters, some capitals and a few symbols. Space passes
		  /// through, and any unlisted key yields '\0'.
		  /// </summary>
		  private static char noModifier(char currChar)
		  {
			switch (currChar)
			  {
				case 'a' : return 'ⴰ';

				case 'b' : return 'ⴱ';

				case 'd' : return 'ⴷ';

				case 'e' : return 'ⴻ';

				case 'f' : return 'ⴼ';

				case 'g' : return 'ⴳ';

				// 'B' shares its result with 'h' by falling through to the next case.
				case 'B' :
				case 'h' : return 'ⵀ';

				case 'i' : return 'ⵉ';

				case 'j' : return 'ⵊ';

				case 'k' : return 'ⴽ';

				case 'l' : return 'ⵍ';

				case 'm' : return 'ⵎ';

				case 'n' : return 'ⵏ';

				case 'p' : return 'ⵒ';

				case 'q' : return 'ⵇ';

				case 'r' : return 'ⵔ';

				case 's' : return 'ⵙ';

				case 't' : return 'ⵜ';

				case 'u' : return 'ⵓ';

				case 'v' : return 'ⵠ';

				case 'w' : return 'ⵡ';

				case 'x' : return 'ⵢ';

				case 'y' : return 'ⵖ';

				case 'z' : return 'ⵣ';

				case 'H' : return 'ⵁ';

				case 'J' : return 'ⵋ';

				case 'K' : return 'ⴾ';

				case 'N' : return 'ⵑ';

				case 'Q' : return 'ⵈ';

				case 'W' : return 'ⵯ';

				case 'X' : return 'ⵤ';

				case 'Y' : return 'ⵗ';

				case '|' : return 'ⵂ';

				case '`' : return 'ⵄ';

				case '#' : return 'ⵌ';

				case '+' : return 'ⵐ';

				case '=' : return 'ⵘ';

				case ' ' : return ' ';
			  }

			return '\0';
		  }
		}
	}
