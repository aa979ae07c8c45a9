// Name: OldPersian



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  internal sealed class OldPersian : ScriptClass, IScript
		{
		  public OldPersian(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// True for the lowercase consonant keys in the string plus 'S' and 'T'; vowel keys and
		  /// everything else return false.
		  /// </summary>
		  private bool CanBeModifierChar(Char c)
		  {
			if ("bcdfghjklmnprstvxyzST".IndexOf(c) == -1)
				return false;
			else return true;
		  }



		  /// <summary>
		  /// A candidate key sets deadCharTyped and returns true unless it repeats PrevKey.
		  /// </summary>
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			textBox.deadCharTyped = false;

			if (CanBeModifierChar(currChar))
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



		  /// <summary>
		  /// Returns '\0' for every key, whatever PrevKey holds.
		  /// </summary>
		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			return '\0';
		  }
		}
	}
