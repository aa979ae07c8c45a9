// Name: Thai



// Type of Script:  Abugida



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Thai : ScriptClass, IScript
		{
		  public Thai(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// The dead keys are tilde, apostrophe, full stop, slash and equals. A repeat of the same
		  /// dead key returns false, so '..' or '==' is handled by ProcessChar as an ordinary key
		  /// after that prefix.
		  /// </summary>
		  public bool IfUsedAsModifierChar(char currChar)
		  {
			textBox.deadCharTyped = false;

			if (!("~'./=".IndexOf(currChar) == -1))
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
			// PrevKey picks the prefix table and is cleared to '\0' in each branch. Unmatched keys
			// fall back to noModifier, which also applies the position checks. The '=' prefix
			// turns digits 0 to 9 into Thai digits, while unprefixed 1 to 4 are tone marks.
			switch (PrevKey)
			  {
				case '\'' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'b' : return 'ภ';

					  case 'c' : return 'ฉ';

					  // PrevPrevKey lets two prefixes combine in either order. Apostrophe and full
					  // point typed before 'd' or 't' give ฒ or ฐ in this branch and in the
					  // full-point branch alike, while either prefix alone gives a different
					  // letter.
					  case 'd' : if (PrevPrevKey == '.') return 'ฒ';
					  else return 'ธ';

					  case 'g' : return 'ฆ';

					  case 'j' : return 'ฌ';

					  case 'k' : return 'ข';

					  case 'p' : return 'ผ';

					  case 't' : if (PrevPrevKey == '.') return 'ฐ';
					  else return 'ถ';

					  default : return noModifier(currChar, textBox);
					}

				case '~' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'n' : return 'ญ';

					  default : return noModifier(currChar, textBox);
					}

				case '.' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 'd' : if (PrevPrevKey == '\'') return 'ฒ';
					  else return 'ฑ';

					  case 'l' : return 'ฦ';

					  case 'n' : return 'ณ';

					  case 'r' : return 'ฤ';

					  case 's' : return 'ษ';

					  case 't' : if (PrevPrevKey == '\'') return 'ฐ';
					  else return 'ฏ';

					  default : return noModifier(currChar, textBox);
					}

				case '/' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case 's' : return 'ศ';

					  default : return noModifier(currChar, textBox);
					}

				case '=' :

				  PrevKey = '\0';

				  switch (currChar)
					{
					  case '0' : return '๐';

					  case '1' : return '๑';

					  case '2' : return '๒';

					  case '3' : return '๓';

					  case '4' : return '๔';

					  case '5' : return '๕';

					  case '6' : return '๖';

					  case '7' : return '๗';

					  case '8' : return '๘';

					  case '9' : return '๙';

					  default : return noModifier(currChar, textBox);
					}
			  }

			return noModifier(currChar, textBox);
		  }



		  /// <summary>
		  /// Unprefixed table. Vowel signs, tone marks and some other marks are returned only when
		  /// the character before the caret allows them, otherwise '\0'. Consonants and symbols are
		  /// returned unconditionally. The checks read the TextBoxBase passed to ProcessChar, not
		  /// the stored field.
		  /// </summary>
		  private char noModifier(char currChar, TextBoxBase textBox)
		  {
			switch (currChar)
			  {
				// A tone mark needs a consonant, a tone mark or one of the listed above or below
				// vowels right before the caret. For example, '1' after 'ก' gives the mark, while
				// '1' at the very start of the text gives '\0'.
				case '1' : if (isLegalTonemarkPosition(textBox))
							 {
							   return '่';
							 }
				else return '\0';

				case '2' : if (isLegalTonemarkPosition(textBox))
							 {
							   return '้';
							 }
				else return '\0';

				case '3' : if (isLegalTonemarkPosition(textBox))
							 {
							   return '๊';
							 }
				else return '\0';

				case '4' : if (isLegalTonemarkPosition(textBox))
							 {
							   return '๋';
							 }
				else return '\0';

				case 'a' : if (isLegalTrailingVowelPosition(textBox))
							 {
							   return 'ั';
							 }
				else return '\0';

				case 'A' : if (isLegalTrailingVowelPosition(textBox))
							 {
							   return 'า';
							 }
				else return '\0';

				case 'b' : return 'พ';

				case 'B' : return 'บ';

				case 'c' : return 'จ';

				case 'C' : return 'ฅ';

				case 'd' : return 'ท';

				case 'D' : return 'ด';

				case 'e' : if (isLegalPrecedingVowelPosition(textBox))
							 {
							   return 'เ';
							 }
				else return '\0';

				case 'E' : if (isLegalPrecedingVowelPosition(textBox))
							 {
							   return 'แ';
							 }
				else return '\0';

				case 'F' : return 'ฝ';

				case 'g' : return 'ค';

				case 'G' : return 'ง';

				case 'h' : return 'ห';

				case 'H' : return 'ฮ';

				// Above and below vowels are accepted only directly after a consonant, so 'i'
				// typed after 'า' returns '\0'.
				case 'i' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ิ';
							 }
				else return '\0';

				case 'I' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ี';
							 }
				else return '\0';

				case 'j' : return 'ช';

				case 'k' : return 'ก';

				case 'K' : return 'ฃ';

				case 'l' : return 'ล';

				case 'L' : return 'ฬ';

				case 'm' : return 'ม';

				case 'n' : return 'น';

				case 'o' : return 'อ';

				case 'O' : if (isLegalPrecedingVowelPosition(textBox))
							 {
							   return 'โ';
							 }
				else return '\0';

				case 'p' : return 'ป';

				case 'q' : if (isLegalLakkhangyaoPosition(textBox))
							 {
							   return 'ๅ';
							 }
				else return '\0';

				case 'Q' : return 'ฎ';

				case 'r' : return 'ร';

				case 's' : return 'ส';

				case 'S' : return 'ซ';

				case 't' : return 'ต';

				case 'u' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ุ';
							 }
				else return '\0';

				case 'U' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ู';
							 }
				else return '\0';

				case 'V' : return 'ฟ';

				case 'w' : return 'ว';

				case 'W' : return '๛';

				case 'x' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ฺ';
							 }
				else return '\0';

				case 'y' : return 'ย';

				case 'z' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ึ';
							 }
				else return '\0';

				case 'Z' : if (isLegalSubOrSuperscriptVowelPosition(textBox))
							 {
							   return 'ื';
							 }
				else return '\0';

				case '&' : if (isLegalTrailingVowelPosition(textBox))
							 {
							   return 'ำ';
							 }
				else return '\0';

				case '|' : return 'ฯ';

				case '!' : if (isLegalSaraAaPosition(textBox))
							 {
							   return 'ะ';
							 }
				else return '\0';

				case '$' : return '฿';

				case '@' : if (isLegalPrecedingVowelPosition(textBox))
							 {
							   return 'ใ';
							 }
				else return '\0';

				case '#' : if (isLegalPrecedingVowelPosition(textBox))
							 {
							   return 'ไ';
							 }
				else return '\0';

				case '+' : return 'ๆ';

				case '\\' : if (isLegalMaithaikhuPosition(textBox))
							  {
								return 'ํ';
							  }
				else return '\0';

				case '5' : if (isLegalMaithaikhuPosition(textBox))
							 {
							   return '็';
							 }
				else return '\0';

				case '6' : return '์';

				case '7' : return '๎';

				case '8' : return '๏';

				case '9' : return '๚';

				// Unmapped letters are suppressed as '\0'. Unlisted non-letter keys such as '0',
				// space or '(' are returned unchanged.
				default : if (Char.IsLetter(currChar))
							{
							  return '\0';
							}
				else return currChar;
			  }
		  }



		  /// <summary>
		  /// Membership test over the listed consonant letters. It returns false for '\0', and ฤ
		  /// and ฦ, which the full-point prefix produces, are not in the list.
		  /// </summary>
		  private bool isConsonant(char c)
		  {
			switch (c)
			  {
				case 'บ' : return true;

				case 'จ' : return true;

				case 'ช' : return true;

				case 'ฉ' : return true;

				case 'ฌ' : return true;

				case 'ฎ' : return true;

				case 'ด' : return true;

				case 'ฝ' : return true;

				case 'ฟ' : return true;

				case 'ห' : return true;

				case 'ฮ' : return true;

				case 'ข' : return true;

				case 'ฅ' : return true;

				case 'ฃ' : return true;

				case 'ค' : return true;

				case 'ฆ' : return true;

				case 'ก' : return true;

				case 'ฬ' : return true;

				case 'ล' : return true;

				case 'ม' : return true;

				case 'ง' : return true;

				case 'ณ' : return true;

				case 'น' : return true;

				case 'อ' : return true;

				case 'พ' : return true;

				case 'ผ' : return true;

				case 'ภ' : return true;

				case 'ป' : return true;

				case 'ร' : return true;

				case 'ษ' : return true;

				case 'ศ' : return true;

				case 'ซ' : return true;

				case 'ส' : return true;

				case 'ฑ' : return true;

				case 'ฒ' : return true;

				case 'ท' : return true;

				case 'ฐ' : return true;

				case 'ธ' : return true;

				case 'ถ' : return true;

				case 'ฏ' : return true;

				case 'ต' : return true;

				case 'ว' : return true;

				case 'ย' : return true;

				case 'ญ' : return true;

				default : return false;
			  }
		  }



		  /// <summary>
		  /// True only for the four tone marks that keys 1 to 4 produce.
		  /// </summary>
		  private bool isTonemark(char c)
		  {
			switch (c)
			  {
				case '๋' : return true;

				case '่' : return true;

				case '้' : return true;

				case '๊' : return true;

				default : return false;
			  }
		  }



		  /// <summary>
		  /// Used for the keys '\\' and '5': allowed only directly after a consonant.
		  /// </summary>
		  private bool isLegalMaithaikhuPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			if (isConsonant(getPrecedingChar(textBox)))
				return true;
			else return false;
		  }



		  /// <summary>
		  /// Allows a trailing vowel after a consonant or a tone mark. isLegalTonemarkPosition
		  /// builds on this, so a tone mark may also follow another tone mark.
		  /// </summary>
		  private bool isLegalTrailingVowelPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			if (isConsonant(precChar) || isTonemark(precChar))
				return true;
			else return false;
		  }



		  /// <summary>
		  /// Like the trailing-vowel rule, but it also accepts a preceding sara aa, so '!' may
		  /// follow 'า'.
		  /// </summary>
		  private bool isLegalSaraAaPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			if (isConsonant(precChar) || isTonemark(precChar) || precChar == 'า')
				return true;
			else return false;
		  }



		  private bool isLegalSubOrSuperscriptVowelPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			if (isConsonant(precChar))
				return true;
			else return false;
		  }



		  /// <summary>
		  /// Checks in two steps: first the trailing-vowel rule, then the seven vowel signs below.
		  /// For example, a tone mark is accepted after 'กิ' because the sign before the caret is
		  /// sara i.
		  /// </summary>
		  private bool isLegalTonemarkPosition(TextBoxBase textBox)
		  {
			if (isLegalTrailingVowelPosition(textBox))
				return true;
			else
			  {
				char precChar = getPrecedingChar(textBox);

				switch (precChar)
				  {
					case 'ั' : return true;  // Mai Han-akat

					case 'ิ' : return true;  // Sara I

					case 'ี' : return true;  // Sara II

					case 'ุ' : return true;  // Sara U

					case 'ึ' : return true;  // Sara UE

					case 'ื' : return true;  // Sara UEE

					case 'ู' : return true;  // Sara UU

					default : return false;
				  }
			  }
		  }



		  /// <summary>
		  /// Inverted check: a leading vowel is refused only when the character before the caret is
		  /// already one of the five leading vowels. At the start of the text, '\0' falls to the
		  /// default and is allowed.
		  /// </summary>
		  private bool isLegalPrecedingVowelPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			switch (precChar)
			  {
				case 'ไ' : return false;

				case 'ใ' : return false;

				case 'เ' : return false;

				case 'แ' : return false;

				case 'โ' : return false;

				default : return true;
			  }
		  }



		  /// <summary>
		  /// True only after ฤ or ฦ, the letters the full-point prefix gives with 'r' and 'l'.
		  /// </summary>
		  private bool isLegalLakkhangyaoPosition(TextBoxBase textBox)
		  {
			char precChar = getPrecedingChar(textBox);

			if (precChar == 'ฦ' || precChar == 'ฤ') return true;

			return false;
		  }



		  /// <summary>
		  /// Reads the character just left of SelectionStart; with a selection, that is the
		  /// character before the selection. At position 0 it returns '\0', which fails the
		  /// consonant and tone-mark tests but passes the preceding-vowel test.
		  /// </summary>
		  private char getPrecedingChar(TextBoxBase textBox)
		  {
			if (textBox.SelectionStart == 0)
				return '\0';

			return Convert.ToChar(textBox.Text.Substring(textBox.SelectionStart - 1, 1));
		  }
		}
	}
