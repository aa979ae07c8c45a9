// Name: Gothic



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  /// <summary>
	  /// The Gothic letters lie above U+FFFF, so CommonTextBoxCode inserts them itself and lets
	  /// only " .:\"_" through. This class has no prefix keys and returns the keys that reach it as
	  /// typed.
	  /// </summary>
	  internal sealed class Gothic : ScriptClass, IScript
		{
		  public bool IfUsedAsModifierChar(Char currChar)
		  {
			return false;
		  }



		  public char ProcessChar(Char currChar, TextBoxBase textBox)
		  {
			return currChar;
		  }
		}
	}
