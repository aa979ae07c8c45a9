// Name: Deseret



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  /// <summary>
	  /// The Deseret letters lie above U+FFFF, so CommonTextBoxCode inserts them itself. It reads
	  /// PrevKey '.' and '+' to pick the other letters of a key; digits and the punctuation it lets
	  /// through come back as typed.
	  /// </summary>
	  internal sealed class Deseret : ScriptClass, IScript
		{
		  public Deseret(UTextBox textBox)
		  {
			this.textBox = textBox;
		  }



		  /// <summary>
		  /// The full stop and plus sign are the only possible prefix keys.
		  /// </summary>
		  private bool canBeModifierChar(Char c)
		  {
			if (".+".IndexOf(c) == -1)
				return false;
			else return true;
		  }



		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			// A prefix typed twice is taken as itself, so ".." gives a full stop.
			textBox.deadCharTyped = false;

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
			return currChar;
		  }
		}
	}
