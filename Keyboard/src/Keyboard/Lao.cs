// Name: Lao



// Type of Script:  Abugida



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  /// <summary>
	  /// Maps keys to Lao as the plain keys of Thai do: consonants, vowels and tone marks on
	  /// letter keys, with the capitals giving further consonants and vowels. There are no prefix
	  /// keys; space, digits and punctuation come back as typed.
	  /// </summary>
	  internal sealed class Lao : ScriptClass, IScript
		{
		  public Lao(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  public bool IfUsedAsModifierChar(char currChar)
		  {
			return false;
		  }



		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			switch (currChar)
			  {
				// Consonants
				case 'b' : return 'ພ';
				case 'B' : return 'ບ';
				case 'c' : return 'ຈ';
				case 'd' : return 'ທ';
				case 'D' : return 'ດ';
				case 'f' : return 'ຟ';
				case 'F' : return 'ຝ';
				case 'g' : return 'ຄ';
				case 'G' : return 'ງ';
				case 'h' : return 'ຫ';
				case 'H' : return 'ຮ';
				case 'j' : return 'ຍ';
				case 'k' : return 'ກ';
				case 'K' : return 'ຂ';
				case 'l' : return 'ລ';
				case 'm' : return 'ມ';
				case 'n' : return 'ນ';
				case 'N' : return 'ໜ';
				case 'o' : return 'ອ';
				case 'p' : return 'ປ';
				case 'P' : return 'ຜ';
				case 'Q' : return 'ໝ';
				case 'r' : return 'ຣ';
				case 's' : return 'ສ';
				case 'S' : return 'ຊ';
				case 't' : return 'ຕ';
				case 'T' : return 'ຖ';
				case 'w' : return 'ວ';
				case 'y' : return 'ຢ';

				// Vowels
				case 'a' : return 'ັ';
				case 'A' : return 'າ';
				case 'e' : return 'ເ';
				case 'E' : return 'ແ';
				case 'i' : return 'ິ';
				case 'I' : return 'ີ';
				case 'L' : return 'ຼ';
				case 'M' : return 'ໍ';
				case 'O' : return 'ໂ';
				case 'q' : return 'ົ';
				case 'R' : return 'ຳ';
				case 'u' : return 'ຸ';
				case 'U' : return 'ູ';
				case 'W' : return 'ໃ';
				case 'x' : return 'ະ';
				case 'X' : return 'ໄ';
				case 'Y' : return 'ຽ';
				case 'z' : return 'ຶ';
				case 'Z' : return 'ື';

				// Tone marks
				case 'v' : return '່';
				case 'V' : return '້';
				case 'C' : return '໊';
				case 'J' : return '໋';

				// Repetition, ellipsis and cancellation signs, as on the Thai keys
				case '+' : return 'ໆ';
				case '|' : return 'ຯ';
				case '^' : return '໌';

				// Unmapped letters are dropped, while space, digits and punctuation pass through.
				default : if (Char.IsLetter(currChar))
							{
							  return '\0';
							}
				else return currChar;
			  }
		  }
		}
	}
