// Name: Tagbanwa



// Type of Script:  Abugida



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class Tagbanwa : ScriptClass, IScript
		{
		  public Tagbanwa(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// Always false: the layout has no dead keys and never touches deadCharTyped.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			return false;
		  }



		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			// Direct one-key lookup with no use of PrevKey. The four capitals give characters
			// distinct from the lowercase keys, and every unlisted key, space and digits included,
			// returns '\0'.
			switch (currChar)
			  {
				case 'b' : return 'ᝪ';

				case 'd' : return 'ᝧ';

				case 'g' : return 'ᝤ';

				case 'i' : return 'ᝲ';

				case 'k' : return 'ᝣ';

				case 'l' : return 'ᝮ';

				case 'm' : return 'ᝫ';

				case 'n' : return 'ᝨ';

				case 'p' : return 'ᝩ';

				case 's' : return 'ᝰ';

				case 't' : return 'ᝦ';

				case 'u' : return 'ᝳ';

				case 'w' : return 'ᝯ';

				case 'y' : return 'ᝬ';

				case 'A' : return 'ᝠ';

				case 'I' : return 'ᝡ';

				case 'N' : return 'ᝥ';

				case 'U' : return 'ᝢ';

				case '.' : return '᜵';

				case ':' : return '᜶';
			  }

			return '\0';
		  }
		}
	}
