// Name: Shavian



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Shavian : ScriptClass, IScript
		{
		  public Shavian(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// True only for the full point and the asterisk.
		  /// </summary>
		  private bool canBeModifierChar(Char c)
		  {
			if (".*".IndexOf(c) == -1)
				return false;
			else return true;
		  }



		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			// The full point is a dead char, used as a modifier before itself.
			// The solid bullet can also be used as a modifier.

			textBox.deadCharTyped = false;

			// A repeated '.' or '*' returns false here, so the second press is handled by
			// ProcessChar.
			if (canBeModifierChar(currChar))
			  {
				if (currChar != PrevKey)
				  {
					textBox.deadCharTyped = true;
					return true;
				  }
				else return false;
			  }
			else return false;
		  }



		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			// No key produces a Shavian letter here. Digits and the listed ASCII punctuation pass
			// through unchanged, and '|' becomes a middle dot. Letters, '*' and every other
			// unlisted key return '\0' through the explicit cases or the default.
			switch (currChar)
			  {
				case ' ' : return currChar;

				case '!' : return currChar;

				case '"' : return currChar;

				case '%' : return currChar;

				case '\'' : return currChar;

				case '(' : return currChar;

				case ')' : return currChar;

				case ',' : return currChar;

				case '0' : return currChar;

				case '1' : return currChar;

				case '2' : return currChar;

				case '3' : return currChar;

				case '4' : return currChar;

				case '5' : return currChar;

				case '6' : return currChar;

				case '7' : return currChar;

				case '8' : return currChar;

				case '9' : return currChar;

				case ':' : return currChar;

				case ';' : return currChar;

				case '?' : return currChar;

				case '|' : return '·';

				// Both outcomes give a full point: after an earlier '.' the literal is returned,
				// otherwise the typed key, which is also '.'.
				case '.' : if (PrevKey == '.') return '.';
				else return currChar;

				case '#' : return '\0';

				case '$' : return '\0';

				case '&' : return '\0';

				case '*' : return '\0';

				case '+' : return '\0';

				case '-' : return '\0';

				case '/' : return '\0';

				case '<' : return '\0';

				case '=' : return '\0';

				case '>' : return '\0';

				default : return '\0';
			  }
		  }
		}
	}
