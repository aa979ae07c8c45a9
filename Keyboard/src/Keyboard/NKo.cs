// Name: NKo



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class NKo : ScriptClass, IScript
		{
		  /// <summary>
		  /// Stores the box whose deadCharTyped flag IfUsedAsModifierChar updates. It also sets the
		  /// inherited direction to right-to-left, and no other constructor among these scripts
		  /// does that.
		  /// </summary>
		  public NKo(UTextBox textBox)
		  {
			this.textBox = textBox;
			direction = RightToLeft.Yes;
		  }



		  /// <summary>
		  /// Only the backslash is a dead key here. It sets deadCharTyped and returns true unless
		  /// the previous key was also a backslash; in that case it returns false so the second
		  /// press is handled by ProcessChar. The flag is cleared first, so any other key leaves it
		  /// false.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			textBox.deadCharTyped = false;

			if (!("\\".IndexOf(currChar) == -1))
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
			// PrevKey holds the pending dead key. Each dead-key branch clears it to '\0' before
			// choosing, so the following keystroke is mapped on its own. A dead key followed by a
			// key with no pairing falls back to noModifier: backslash then 'a' gives the same
			// letter as 'a' alone.
			switch (PrevKey)
			  {
				case '\\' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'c' : return 'ߩ';

					  case 'j' : return 'ߨ';

					  case 'r' : return 'ߪ';

					  default : return noModifier(currChar);
					}

				case '\'' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'd' : return 'ϯ';

					  default : return noModifier(currChar);
					}

				// When PrevKey is a space, the typed key is returned as is, without going through
				// noModifier, and PrevKey is left untouched.
				case ' ' :

				  return currChar;
			  }

			return noModifier(currChar);
		  }



		  /// <summary>
		  /// Single-key table: lowercase letters, a few capitals, digits and ASCII punctuation each
		  /// map to one character. Space passes through, and any other key yields '\0'.
		  /// </summary>
		  private static char noModifier(char currChar)
		  {
			switch (currChar)
			  {
				case 'a' : return 'ߊ';

				case 'b' : return 'ߓ';

				case 'c' : return 'ߗ';

				case 'd' : return 'ߘ';

				case 'e' : return 'ߍ';

				case 'f' : return 'ߝ';

				case 'g' : return 'ߜ';

				case 'h' : return 'ߤ';

				case 'i' : return 'ߌ';

				case 'j' : return 'ߖ';

				case 'k' : return 'ߞ';

				case 'l' : return 'ߟ';

				case 'm' : return 'ߡ';

				case 'n' : return 'ߣ';

				case 'o' : return 'ߐ';

				case 'p' : return 'ߔ';

				case 'r' : return 'ߙ';

				case 's' : return 'ߛ';

				case 't' : return 'ߕ';

				case 'u' : return 'ߎ';

				case 'w' : return 'ߥ';

				case 'y' : return 'ߦ';

				case 'E' : return 'ߋ';

				case 'N' : return 'ߒ';

				case 'O' : return 'ߏ';

				case 'R' : return 'ߚ';

				case 'Y' : return 'ߢ';

				case '0' : return '߀';

				case '1' : return '߁';

				case '2' : return '߂';

				case '3' : return '߃';

				case '4' : return '߄';

				case '5' : return '߅';

				case '6' : return '߆';

				case '7' : return '߇';

				case '8' : return '߈';

				case '9' : return '߉';

				case '&' : return 'ߑ';

				case '#' : return 'ߠ';

				case '$' : return 'ߧ';

				case '-' : return '߫';

				case '~' : return '߬';

				case '|' : return '߭';

				case '^' : return '߮';

				case '>' : return '߯';

				case '}' : return '߰';

				case '<' : return '߱';

				case '.' : return '߲';

				case ':' : return '߳';

				case '\'' : return 'ߴ';

				case '`' : return 'ߵ';

				case '@' : return '߶';

				case '*' : return '߷';

				case ',' : return '߸';

				case '!' : return '߹';

				case '_' : return 'ߺ';

				case ' ' : return currChar;

				default : return '\0';
			  }
		  }
		}
	}
