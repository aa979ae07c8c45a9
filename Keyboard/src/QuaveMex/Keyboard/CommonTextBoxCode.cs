using System;
using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
	internal class CommonTextBoxCode
	{
		public ScriptValues Script
		{
			get
			{
				return _script;
			}
			// Each assignment creates a new converter, so any half-typed prefix sequence is
			// dropped. ASCII leaves the converter null, which turns conversion off.
			set
			{
				_script = value;
				switch (_script)
				{
					case ScriptValues.ASCII:
						script = null;
						break;
					case ScriptValues.Latin:
						script = new Latin();
						break;
					case ScriptValues.Greek:
						script = new Greek();
						break;
					case ScriptValues.Cyrillic:
						script = new Cyrillic();
						break;
					case ScriptValues.IPA:
						script = new IPA();
						break;
					case ScriptValues.Thai:
						script = new Thai();
						break;
					default:
						throw new System.Exception("Invalid script code");
				}

			}
		}
		internal string LegalChars
		{
			set
			{
				_legalChars = value;
			}
		}
		public QuotationStyles quotationStyle
		{
			get
			{
				return _quotationStyle;
			}
			set
			{
				_quotationStyle = value;
			}
		}

		private TextBoxBase textBox;
		string _legalChars = "";
		ScriptValues _script = ScriptValues.Latin;
		/// <summary>
		/// Stays null until Script is assigned, so keys are not converted before then.
		/// </summary>
		private IScript script;
		private QuotationStyles _quotationStyle = QuotationStyles.General;

		internal CommonTextBoxCode(TextBoxBase textBox)
		{
			this.textBox = textBox;
			this.textBox.KeyPress += new KeyPressEventHandler(TextBox_KeyPress);
		}

		/// <summary>
		/// A hyphen does not end a word, so a sigma before '-' stays medial.
		/// </summary>
		private static bool isEndOfGreekWordIndicator(char c)
		{
			return (char.IsWhiteSpace(c) || (char.IsPunctuation(c) && c != '-'));
		}
		private void TextBox_KeyPress(object sender, KeyPressEventArgs kpe)
		{
			// Disable event handling if using ASCII mode.
			if (script == null)
				return;

			// Look for modifier keystrokes.
			if (script.ifUsedAsModifierChar(kpe.KeyChar))
			{
				// Handled suppresses insertion of the prefix key itself. The old prevKey shifts
				// into prevPrevKey so three-key sequences can be recognised.
				kpe.Handled = true;
				script.prevPrevKey = script.prevKey;
				script.prevKey = kpe.KeyChar;
				return;
			}

			#region Special script conversion
			// Look for previous char for special script-specific conversion.
			if (_script == ScriptValues.Greek)
			{
				if (textBox.SelectionStart >= 1)
				{
					// If user deleted a character, check if we should change a sigma to a final sigma.
					if (kpe.KeyChar == 0x8)
					{
						// KeyPress fires before the backspace deletes anything. The char at
						// SelectionStart-1 is about to go, so SelectionStart-2 is the one that
						// will sit before the caret. For example, with "ασα" and the caret at 3,
						// start is 1 ('σ') and nothing follows, so it becomes 'ς'.
						int start = textBox.SelectionStart - 2;
						if (start >= 0)
						{
							char prevChar = Convert.ToChar(textBox.Text.Substring(start, 1));
							if (prevChar == 'σ')
							{
								char nextChar;
								if ((start + 2) < textBox.Text.Length)
									nextChar = Convert.ToChar(textBox.Text.Substring(start + 2, 1));
								else
									nextChar = ' ';
								if (isEndOfGreekWordIndicator(nextChar))
								{
									// Assigning Text resets the caret, so it is saved and put
									// back.
									int savedSelectionStart = textBox.SelectionStart;
									// Replace the sigma with a final sigma.
									textBox.Text =
										textBox.Text.Substring(0, start)
										+ 'ς'
										+ textBox.Text.Substring(start + 1);
									textBox.SelectionStart = savedSelectionStart;
								}
							}
						}
					}
					else
					{
						// Look for previous char that isn't for a deleted char.
						int start = textBox.SelectionStart - 1;
						char prevChar = Convert.ToChar(textBox.Text.Substring(start, 1));

						// Detect final sigma.
						if (start + 1 < textBox.Text.Length)
						{
							// An 's' typed in front of a letter becomes a medial sigma directly
							// and returns early, skipping script conversion and the LegalChars
							// check.
							if (kpe.KeyChar == 's')
							{
								char nextChar = Convert.ToChar(textBox.Text.Substring(start + 1, 1));
								if (!isEndOfGreekWordIndicator(nextChar))
								{
									kpe.KeyChar = 'σ';
									return;
								}
							}
						}

						// Use medial sigma when possible.
						if (prevChar == 'ς')
						{
							// If new char is not end of a word, then convert previous char to a medial sigma.
							if (!isEndOfGreekWordIndicator(kpe.KeyChar))
							{
								int savedSelectionStart = textBox.SelectionStart;
								// Replace the final sigma with a medial sigma.
								textBox.Text =
									textBox.Text.Substring(0, start)
									+ 'σ'
									+ textBox.Text.Substring(start + 1);
								textBox.SelectionStart = savedSelectionStart;
							}
						}
						else if (prevChar == 'σ')
						{
							// If the new char is the end of a word, then replace this char with a final sigma.
							if (isEndOfGreekWordIndicator(kpe.KeyChar))
							{
								int savedSelectionStart = textBox.SelectionStart;
								// Replace the sigma with a final sigma.
								textBox.Text =
									textBox.Text.Substring(0, start)
									+ 'ς'
									+ textBox.Text.Substring(start + 1);
								textBox.SelectionStart = savedSelectionStart;
							}
						}
					}
				}
			}
			#endregion

			#region modifier processing
			// Process this char.
			if (!char.IsControl(kpe.KeyChar))
			{
				// Control keys such as backspace skip conversion. The LegalChars test below is
				// applied to the converted char, and a '\0' from conversion also fails it and
				// beeps unless the list contains '\0'.
				kpe.KeyChar = script.processChar(kpe.KeyChar, textBox);
				if (_legalChars.Length > 0)
				{
					if (_legalChars.IndexOf(kpe.KeyChar) == -1)
					{
						// If the new char isn't a legal char, then beep and don't accept this character.
						kpe.KeyChar = '\0';
						System.Console.Beep();
					}
					// Clearing both keys keeps a prefix from carrying over to the next key once
					// the legal-character filter is active.
					script.prevKey = '\0';
					script.prevPrevKey = '\0';
				}
			}
			#endregion
		}
	}
}
