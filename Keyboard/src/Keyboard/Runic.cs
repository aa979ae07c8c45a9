// Name: Runic



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Runic : ScriptClass, IScript
		{
		  public Runic(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// There are five dead keys: apostrophe, colon, hyphen, full stop and underscore. A dead
		  /// key pressed twice in a row returns false on the second press, which is how '::' and
		  /// '..' reach ProcessChar and produce the punctuation in the ':' and '.' branches.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			textBox.deadCharTyped = false;

			if (!("':-._".IndexOf(currChar) == -1))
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
			// Each branch clears PrevKey and then checks its own short table, and unmatched keys
			// drop through to noModifier. For example, ':' then 'i' gives one rune, while ':' then
			// 'a' gives the same rune as 'a' alone.
			switch (PrevKey)
			  {
				case '\'' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'd' : return 'ᚧ';

					  case 'n' : return 'ᛜ';

					  case 'N' : return 'ᚶ';

					  case 't' : return 'ᚦ';

					  default : return noModifier(currChar);
					}

				case ':' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'i' : return 'ᛇ';

					  case ':' : return '᛬';

					  default : return noModifier(currChar);
					}

				// The hyphen and underscore prefixes each select a variant for a set of capital
				// keys. 'N' appears under apostrophe, hyphen and full stop, and each gives its own
				// result.
				case '-' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'A' : return 'ᛆ';

					  case 'B' : return 'ᛓ';

					  case 'H' : return 'ᚽ';

					  case 'M' : return 'ᛙ';

					  case 'N' : return 'ᚿ';

					  case 'O' : return 'ᚭ';

					  case 'S' : return 'ᛌ';

					  case 'T' : return 'ᛐ';

					  case 'Y' : return 'ᛧ';

					  default : return noModifier(currChar);
					}

				// A second '.' arrives here after IfUsedAsModifierChar declined it, so '..' yields
				// a separator character instead of noModifier's '\0' for '.'.
				case '.' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'C' : return 'ᛤ';

					  case 'K' : return 'ᚵ';

					  case 'N' : return 'ᛀ';

					  case 'Y' : return 'ᛨ';

					  case '.' : return '᛫';

					  default : return noModifier(currChar);
					}

				case '_' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'A' : return 'ᛅ';

					  case 'H' : return 'ᚼ';

					  case 'M' : return 'ᛘ';

					  case 'O' : return 'ᚬ';

					  case 'S' : return 'ᛋ';

					  case 'Y' : return 'ᛦ';

					  default : return noModifier(currChar);
					}
			  }

			return noModifier(currChar);
		  }



		  /// <summary>
		  /// Unprefixed table covering most lowercase and capital letters, a few symbols and the
		  /// digits 0, 7, 8 and 9. Space passes through and anything else yields '\0'. 'E' and 'I'
		  /// map to the same character.
		  /// </summary>
		  private static char noModifier(char currChar)
		  {
			switch (currChar)
			  {
				case 'a' : return 'ᚨ';

				case 'A' : return 'ᚪ';

				case 'b' : return 'ᛒ';

				case 'B' : return 'ᛔ';

				case 'c' : return 'ᛍ';

				case 'C' : return 'ᛣ';

				case 'd' : return 'ᛞ';

				case 'D' : return 'ᛑ';

				case 'e' : return 'ᛖ';

				case 'E' : return 'ᛂ';

				case 'f' : return 'ᚠ';

				case 'g' : return 'ᚷ';

				case 'G' : return 'ᚸ';

				case 'h' : return 'ᚺ';

				case 'H' : return 'ᚻ';

				case 'i' : return 'ᛁ';

				case 'I' : return 'ᛂ';

				case 'j' : return 'ᛃ';

				case 'J' : return 'ᛡ';

				case 'k' : return 'ᚲ';

				case 'K' : return 'ᚴ';

				case 'l' : return 'ᛚ';

				case 'L' : return 'ᛛ';

				case 'm' : return 'ᛗ';

				case 'n' : return 'ᚾ';

				case 'N' : return 'ᛝ';

				case 'o' : return 'ᛟ';

				case 'O' : return 'ᚩ';

				case 'p' : return 'ᛈ';

				case 'P' : return 'ᛕ';

				case 'q' : return 'ᛢ';

				case 'Q' : return 'ᛩ';

				case 'r' : return 'ᚱ';

				case 'R' : return 'ᛉ';

				case 's' : return 'ᛊ';

				case 't' : return 'ᛏ';

				case 'u' : return 'ᚢ';

				case 'v' : return 'ᚡ';

				case 'w' : return 'ᚹ';

				case 'W' : return 'ᚥ';

				case 'x' : return 'ᛪ';

				case 'y' : return 'ᚤ';

				case 'Y' : return 'ᚣ';

				case 'z' : return 'ᛎ';

				case '&' : return 'ᚫ';

				case '@' : return 'ᛠ';

				case '$' : return 'ᛥ';

				case '#' : return 'ᚯ';

				case '*' : return 'ᚰ';

				case '\\' : return 'ᛄ';

				case '+' : return '᛭';

				case '0' : return 'ᚮ';

				case '7' : return 'ᛮ';

				case '8' : return 'ᛯ';

				case '9' : return 'ᛰ';

				case ' ' : return currChar;

				default : return '\0';
			  }
		  }
		}
	}
