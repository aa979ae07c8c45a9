using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
	// IScript interface

	/// <summary>
	/// Interface definition that every Script subclass must follow. The Script
	/// class does not implement this interface natively; there are try-catch
	/// blocks within Windows.cs that will execute a Script instance if that
	/// script implements this interface. (Please consult Library/Scripts/Latin.cs,
	/// Library/Scripts/Cyrillic.cs, Library/Scripts/Greek.cs, or Library/Scripts/IPA.cs
	/// for examples of this.)
	/// </summary>
	internal interface IScript
	{
		/// <summary>
		/// [Read/Write] Holds the least significant character within TextBox.Text prior to
		/// IScript.processChar() being called.
		/// </summary>
		char prevKey {
			// Implementations keep this in step with the text box: it is the character
			// processChar() may combine with, so a stale value makes the next keystroke convert
			// against the wrong base.
			get;
			// Set before processChar() runs for the next key, since the interface gives
			// processChar() no other way to see earlier input.
			set;
		}
		
		/// <summary>
		/// [Read/Write] Holds the two least significant characters within TextBox.Text prior
		/// to IScript.processChar() being called.
		/// </summary>
		char prevPrevKey {
			// This is the character before prevKey, for sequences that need three keys; when the
			// text box holds fewer than two characters there is no real value to store here.
			get;
			set;
		}
		
		/// <summary>
		/// ifUsedAsModifierChar() is used by Windows.cs. If there's a Script instance whose
		/// Script.UseAsModifierChar flag is set to true then Windows.cs will execute that
		/// instance of Script's ifUsedAsModifierChar() method, passing in the character
		/// being examined as an argument. If that method returns true (i.e. "yes, this
		/// character is used as a modifier in this script") then processChar() isn't called
		/// for that particular character. If, however, ifUsedAsModifierChar() returns false
		/// (i.e. "no, this character is unaffected by this particular script"), then
		/// processChar() is called for that particular character.
		/// </summary>
		bool ifUsedAsModifierChar(char currChar);
		
		/// <summary>
		/// processChar() is called at different places by the Windows class instance. If
		/// there is a Script instance whose Script.UseAsModifierChar flag is set to false
		/// then processChar() is called within the Windows.KeyboardHook_KeyPress() method.
		/// If there is a Script instance whose Script.UseAsModifierChar flag is set to true
		/// then processChar() is called within the Windows.keyboardECBF_DocumentCompleted()
		/// method.
		/// </summary>
		char processChar(char currChar, TextBoxBase textBox);
	}
}
