// Name: ASCII



namespace Keyboard
	{
	  using System;
	  using System.Windows.Forms;



	  /// <summary>
	  /// No conversion: no key is a prefix and every key comes back as typed, so the class needs
	  /// no text box.
	  /// </summary>
	  internal sealed class ASCII : ScriptClass, IScript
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
