/*
 * Main window of a Unicode text editor built around a Keyboard.UTextBox, whose Script and
 * QuotationStyle properties this form sets and whose ScriptChanged, QuotationStyleChanged,
 * TextChanged and KeyPress events it handles. On Load, user settings restore the window, the
 * current script, the three recent scripts, the font, the colours and the last document, and
 * FormClosed writes the same values back. A dirty flag set by TextChanged drives one save prompt,
 * used by New, Open and closing, and untitled documents fall back to SaveAs. Every script change
 * rebuilds the quick-switch buttons, the combo box selection and both Insert submenus, and each
 * submenu item stores a Unicode block in charPickerBlock before it opens a picker. Whole-text
 * commands such as normalization, entity decoding and printing read uTxtEditor.Text, and Shavian
 * transliteration works on the selection only.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Windows.Forms;
using Keyboard;

namespace Antheia
{
	/// <summary>
	/// Unicode text editor
	/// </summary>
	public class Antheia : System.Windows.Forms.Form
	{
		/// <summary>
		/// Backing field for CurrentFileName. It stays null until Antheia_Load assigns "" through
		/// the property, so the Length checks in the save paths rely on Load having run first.
		/// </summary>
		string _currentFileName;
		/// <summary>
		/// UTxtEditor_ScriptChanged creates these items anew on every script change. A field
		/// therefore refers only to the item from the latest rebuild, and items for scripts not
		/// chosen since start-up are still null.
		/// </summary>
		ToolStripMenuItem mnuBasicLatin;
		ToolStripMenuItem mnuLatin1;
		ToolStripMenuItem mnuLatinX_A;
		ToolStripMenuItem mnuLatinX_B;
		ToolStripMenuItem mnuLatinX_C;
		ToolStripMenuItem mnuLatinX_D;
		ToolStripMenuItem mnuLatinX_E;
		ToolStripMenuItem mnuLatinX_Additional;
		ToolStripMenuItem mnuIPA;
		ToolStripMenuItem mnuPhoneticX;
		ToolStripMenuItem mnuArabic;
		ToolStripMenuItem mnuArabic2;
		ToolStripMenuItem mnuLetterLikeSymbols;
		ToolStripMenuItem mnuMiscSymbols;
		ToolStripMenuItem mnuMiscTech;
		ToolStripMenuItem mnuCurrencies;
		ToolStripMenuItem mnuOCR;
		ToolStripMenuItem mnuGeneralPunctuation;
		ToolStripMenuItem mnuGeneralPunctuation2;
		ToolStripMenuItem mnuDiacritics;
		ToolStripMenuItem mnuDiacritics2;
		ToolStripMenuItem mnuGeometricalShapes;
		ToolStripMenuItem mnuDingbats;
		ToolStripMenuItem mnuToneLetters;
		ToolStripMenuItem mnuArabicSupp;
		ToolStripMenuItem mnuArabicExtA;
		ToolStripMenuItem mnuPhoneticXSupp;
		ToolStripMenuItem mnuSpacingModifierLetters;
		ToolStripMenuItem mnuCanadian;
		ToolStripMenuItem mnuCanadianExt;
		ToolStripMenuItem mnuCherokee;
		ToolStripMenuItem mnuCoptic;
		ToolStripMenuItem mnuCoptic2;
		ToolStripMenuItem mnuGreekAndCoptic;
		ToolStripMenuItem mnuGreekX;
		ToolStripMenuItem mnuGreekAncientNumbers;
		ToolStripMenuItem mnuCyrillic;
		ToolStripMenuItem mnuCyrillicDiacritics;
		ToolStripMenuItem mnuCyrillicSupp;
		ToolStripMenuItem mnuCyrillicExtB;
		ToolStripMenuItem mnuCyrillicExtC;
		ToolStripMenuItem mnuDeseret;
		ToolStripMenuItem mnuGothic;
		ToolStripMenuItem mnuHebrew;
		ToolStripMenuItem mnuHebrewDiacritics;
		ToolStripMenuItem mnuNKo;
		ToolStripMenuItem mnuNKoDiacritics;
		ToolStripMenuItem mnuOgham;
		ToolStripMenuItem mnuOldPersian;
		ToolStripMenuItem mnuRunic;
		ToolStripMenuItem mnuShavian;
		ToolStripMenuItem mnuThai;
		ToolStripMenuItem mnuThaiDiacritics;
		ToolStripMenuItem mnuTifinagh;
		ToolStripMenuItem mnuVai;
		ToolStripMenuItem mnuLao;
		ToolStripMenuItem mnuLaoDiacritics;
		ToolStripMenuItem mnuBaybayin;
		ToolStripMenuItem mnuBaybayinDiacritics;
		ToolStripMenuItem mnuBuhid;
		ToolStripMenuItem mnuBuhidDiacritics;
		ToolStripMenuItem mnuHanunoo;
		ToolStripMenuItem mnuHanunooDiacritics;
		ToolStripMenuItem mnuTagbanwa;
		ToolStripMenuItem mnuTagbanwaDiacritics;

		/// <summary>
		/// There is one field for the whole form, so it holds only the block chosen most recently.
		/// Each Show handler overwrites it just before a picker opens.
		/// </summary>
		internal UnicodeBlocks charPickerBlock;

		/// <summary>
		/// Dirty flag. UTxtEditor_TextChanged sets it on any edit, and successful loads and saves
		/// clear it. The prompts in New, Open and FormClosing appear only while it is true.
		/// </summary>
		bool textChanged;
		/// <summary>
		/// Text still waiting to be printed. PrintPage removes each printed page from its front, so
		/// after a run ends it holds only the text of the last page until the next print reloads
		/// it.
		/// </summary>
		string printText;

		#region HTML encodings
		/// <summary>
		/// Converts only hexadecimal numeric character references such as "&amp;#x1F600;" into the
		/// matching character, which becomes a surrogate pair above U+FFFF. Decimal and named
		/// references are left to HttpUtility.HtmlDecode, which runs after it in
		/// MnuReplaceCharEntities_Click.
		/// </summary>
		static string HTMLEntityToSurrogatePairs(string s)
		{
			// Replace each character reference with surrogate pairs
			s = Regex.Replace(s, "&#[xX][0-9a-fA-F]+;", (Match match) => {
				// m is the whole matched reference, including the "&#x" prefix and the ";" suffix.
				// It is what comes back unchanged whenever conversion is refused.
				string m = match.ToString();
				// Substring(3) drops the "&#x" or "&#X" prefix and TrimEnd drops the ";", so
				// "&#x41;" parses as hex 41 and returns "A". A value that is no Unicode scalar
				// (above 0x10FFFF, in the surrogate range or too long for an int) is left as written.
				int code;
				// Tracing "&#x1F600;" gives code 0x1F600 (128512), which passes every test, so the
				// next line returns two chars. "&#xD83D;" lands in the surrogate range and stays
				// as written, because ConvertFromUtf32 rejects a lone surrogate.
				if (!int.TryParse(m.Substring(3).TrimEnd(';'), System.Globalization.NumberStyles.HexNumber, null, out code) || code < 0 || code > 0x10FFFF || (code >= 0xD800 && code <= 0xDFFF))
					return m;
				// Codes up to 0xFFFF give a single char. Larger codes give a high and low
				// surrogate pair, so 0x10000 becomes D800 DC00.
				return char.ConvertFromUtf32(code);
			});

			// Text with no hexadecimal reference comes back unchanged, and an empty string stays
			// empty.
			return s;
		}
		#endregion HTML encodings

		/// <summary>
		/// UTF-8 without a byte order mark is used for every save. Opening reads with
		/// Encoding.UTF8, which still accepts files that carry a BOM.
		/// </summary>
		Encoding encoding = new UTF8Encoding(false);
		StringFormat printStrFormat = new StringFormat();

		#region File functions
		/// <summary>
		/// Setting this property also rebuilds the window title, so assign it after a successful
		/// load or save rather than writing the field directly. An empty string means the document
		/// has no file yet, and null would throw on Length.
		/// </summary>
		string CurrentFileName
		{
			// The getter returns the full stored path. Only the title setter strips it down to the
			// part after the last backslash.
			get => _currentFileName;
			set
			{
				_currentFileName = value;
				// Version(string) accepts only two to four numeric parts, so the product version
				// must have that form or this setter throws.
				Version appVersion = new Version(Application.ProductVersion);
				// The title shows Major.Minor.MinorRevision of the product version, for example
				// "Antheia  3.0.0" for version 3.0.0.0. MinorRevision is the low 16 bits of the
				// revision number, not the build number.
				string title = String.Format("{0}  {1}.{2}.{3}", Application.ProductName, appVersion.Major, appVersion.Minor, appVersion.MinorRevision);
				// An untitled document, stored as "", takes the else branch and shows the bare
				// product title.
				if (_currentFileName.Length > 0)
				{
					// Only the part after the last backslash is shown, so "C:\docs\a.txt" appears
					// as "a.txt - Antheia  3.0.0". A name without a backslash gives LastIndexOf of
					// -1, so the whole name is kept.
					this.Text = String.Format("{0} - {1}", _currentFileName.Substring(_currentFileName.LastIndexOf("\\") + 1), title);
				}
				else
				{
					this.Text = title;
				}
			}
		}

		/// <summary>
		/// Returns true once the file is written. False means the dialog was cancelled or the write
		/// failed and an error was shown, so callers keep the document.
		/// </summary>
		private bool SaveAs()
		{
			// The dialog opens with the current full path as its file name. For an untitled
			// document that name is empty.
			saveFileDialog1.FileName = this.CurrentFileName;
			// Any result other than OK, such as Cancel, skips the write and falls through to
			// return false.
			if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
				try
				{
					// The file is written before CurrentFileName and textChanged are updated, so a
					// failed write leaves the old name and the dirty flag as they were.
					File.WriteAllText(saveFileDialog1.FileName, uTxtEditor.Text, encoding);
					// Assigning through the property also changes the window title to the new file
					// name.
					this.CurrentFileName = saveFileDialog1.FileName;
					textChanged = false;
					return true;
				}
				catch (Exception ex)
				{
					// Only the exception message is shown, with an empty caption. The method then
					// falls through to return false.
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			// A cancelled dialog and a failed write both arrive here, so callers cannot tell the
			// two apart and treat both as "do not continue".
			return false;
		}

		/// <summary>
		/// Together these two fields make the Ctrl+W Latin toggle work. previousScript holds the
		/// script to return to, and temporarilySwitchedToLatin says whether the toggle is currently
		/// active.
		/// </summary>
		bool temporarilySwitchedToLatin;
		/// <summary>
		/// Read mainly while temporarilySwitchedToLatin is true. CbxScripts_SelectedIndexChanged
		/// also compares it with Latin.
		/// </summary>
		ScriptValues previousScript;
		#endregion File functions

		/// <summary>
		/// The constructor only builds the controls. Settings, scripts and the last document are
		/// all restored later by the Load event, which is why _currentFileName is still null at
		/// this point.
		/// </summary>
		public Antheia()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Restores window and editor state from user settings. The scripts are parsed with
		/// Enum.Parse, so a saved name that ScriptValues no longer contains throws here during
		/// load.
		/// </summary>
		private void Antheia_Load(object sender, System.EventArgs e)
		{
			// With no saved user value, the defaults in Settings give a window at 10,10 that is
			// 1000 by 550.
			this.Location = Properties.Settings.Default.winLocation;
			this.Size = Properties.Settings.Default.winSize;

			// The combo box has Sorted set, so the order of these Add calls does not decide the
			// display order. UTxtEditor_ScriptChanged finds the entry by its scriptValue, not by
			// its index.
			cbxScripts.Items.Add(new ScriptName(ScriptValues.ASCII, GetScriptName(ScriptValues.ASCII)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Cyrillic, GetScriptName(ScriptValues.Cyrillic)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Greek, GetScriptName(ScriptValues.Greek)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.IPA, GetScriptName(ScriptValues.IPA)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Latin, GetScriptName(ScriptValues.Latin)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Thai, GetScriptName(ScriptValues.Thai)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Runic, GetScriptName(ScriptValues.Runic)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Coptic, GetScriptName(ScriptValues.Coptic)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Gothic, GetScriptName(ScriptValues.Gothic)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Cherokee, GetScriptName(ScriptValues.Cherokee)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Tifinagh, GetScriptName(ScriptValues.Tifinagh)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Hebrew, GetScriptName(ScriptValues.Hebrew)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.NKo, GetScriptName(ScriptValues.NKo)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Deseret, GetScriptName(ScriptValues.Deseret)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Ogham, GetScriptName(ScriptValues.Ogham)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Shavian, GetScriptName(ScriptValues.Shavian)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.OldPersian, GetScriptName(ScriptValues.OldPersian)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Arabic, GetScriptName(ScriptValues.Arabic)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Canadian, GetScriptName(ScriptValues.Canadian)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Vai, GetScriptName(ScriptValues.Vai)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Lao, GetScriptName(ScriptValues.Lao)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Baybayin, GetScriptName(ScriptValues.Baybayin)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Buhid, GetScriptName(ScriptValues.Buhid)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Hanunoo, GetScriptName(ScriptValues.Hanunoo)));
			cbxScripts.Items.Add(new ScriptName(ScriptValues.Tagbanwa, GetScriptName(ScriptValues.Tagbanwa)));

			// The three quick-switch buttons are filled from settings before the current script is
			// set. Setting uTxtEditor.Script can raise ScriptChanged, and that handler reorders
			// lastUsedScripts, so it needs these slots filled first.
			lastUsedScripts[0] = (ScriptValues)Enum.Parse(typeof(ScriptValues), Properties.Settings.Default.script1, false);
			// Button labels come from GetScriptName, so a slot whose value that method does not
			// list shows "?".
			btnScript1.Text = GetScriptName(lastUsedScripts[0]);

			lastUsedScripts[1] = (ScriptValues)Enum.Parse(typeof(ScriptValues), Properties.Settings.Default.script2, false);
			btnScript2.Text = GetScriptName(lastUsedScripts[1]);

			lastUsedScripts[2] = (ScriptValues)Enum.Parse(typeof(ScriptValues), Properties.Settings.Default.script3, false);
			btnScript3.Text = GetScriptName(lastUsedScripts[2]);

			// curScript defaults to Latin, and script1 to script3 default to Latin, Cyrillic and
			// Greek. If ScriptChanged runs here on a first start, Latin is already in slot 0 and
			// the most recently used rebuild keeps [Latin, Cyrillic, Greek] as it is.
			uTxtEditor.Script = (ScriptValues)Enum.Parse(typeof(ScriptValues), Properties.Settings.Default.curScript, false);
			// The toggle's return target starts as the restored script, so the first Ctrl+W goes
			// to Latin and back to this script.
			previousScript = uTxtEditor.Script;
			// Word wrap defaults to true. The menu tick is copied from the control rather than
			// from the setting, so the tick and the control agree.
			uTxtEditor.WordWrap = Properties.Settings.Default.wordWrap;
			mnuWordWrap.Checked = uTxtEditor.WordWrap;
			uTxtEditor.Font = Properties.Settings.Default.font;
			// The quotation style name is parsed like the scripts, case-sensitively because
			// ignoreCase is false, and it defaults to General.
			uTxtEditor.QuotationStyle = (QuotationStyles)Enum.Parse(typeof(QuotationStyles), Properties.Settings.Default.quotStyle, false);
			// These colours default to the system Control and WindowText colours.
			uTxtEditor.ForeColor = Properties.Settings.Default.foregroundColour;
			uTxtEditor.BackColor = Properties.Settings.Default.backgroundColour;

			// The title is set to the bare title first. If the last document cannot be opened, the
			// editor then stays untitled and empty instead of keeping a stale name.
			this.CurrentFileName = "";
			// lastDoc defaults to the empty string, which skips the reopen entirely and leaves an
			// untitled, empty editor.
			if (Properties.Settings.Default.lastDoc.Length > 0)
			{
				try
				{
					// The text is assigned before the dirty flag is cleared, because setting Text
					// raises TextChanged, which marks the document changed. Other IO errors, such
					// as access denied, are not caught here and would escape the Load handler.
					uTxtEditor.Text = File.ReadAllText(Properties.Settings.Default.lastDoc);
					// Moves the caret to the start of the reopened document.
					uTxtEditor.SelectionStart = 0;
					textChanged = false;
					// The name is recorded only after the read succeeds. A missing file therefore
					// keeps the document untitled, and FormClosed then stores "" as lastDoc, so
					// the next start does not try it again.
					this.CurrentFileName = Properties.Settings.Default.lastDoc;
				}
				catch (DriveNotFoundException) { }
				catch (DirectoryNotFoundException) { }
				catch (FileNotFoundException) { }
			}
		}

		/// <summary>
		/// Saves in place when the document already has a file. Otherwise it falls back to the Save
		/// As dialog.
		/// </summary>
		private void MnuSave_Click(object sender, System.EventArgs e)
		{
			// An empty name marks an untitled document, which has to go through the dialog to get
			// a path.
			if (this.CurrentFileName.Length > 0)
			{
				try
				{
					// The whole text is rewritten as UTF-8 without a BOM. It replaces the file's
					// previous contents, whatever encoding the file had before.
					File.WriteAllText(this.CurrentFileName, uTxtEditor.Text, encoding);
					textChanged = false;
				}
				catch (Exception ex)
				{
					// After a failure textChanged stays true, so a later New, Open or close still
					// prompts.
					MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
			else
			{
				// The return value is not needed here, because SaveAs itself clears the dirty flag
				// and sets the name when it succeeds.
				this.SaveAs();
			}
		}

		/// <summary>
		/// Unsaved work is dealt with first, and the method returns early on Cancel or a failed
		/// save. The file dialog appears only once the current text has been saved or knowingly
		/// discarded.
		/// </summary>
		private void MnuOpen_Click(object sender, System.EventArgs e)
		{
			// This save prompt is repeated in MnuNew_Click and Antheia_FormClosing. If the Yes
			// branch fails to write, an error is shown and the document stays open.
			if (textChanged)
			{
				// Yes is the default button, so pressing Enter saves.
				DialogResult dRes = MessageBox.Show("Do you want to save the current document before opening a new one?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dRes == DialogResult.Yes)
				{
					if (this.CurrentFileName.Length > 0)
					{
						try
						{
							File.WriteAllText(this.CurrentFileName, uTxtEditor.Text, encoding);
							// Clearing the flag matters when the user then cancels the Open dialog
							// below. The old document stays open but now counts as clean.
							textChanged = false;
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					else
					{
						// SaveAs returns false both for a cancelled dialog and for a failed write,
						// and either one aborts the Open.
						if (!this.SaveAs())
						{
							return;
						}
					}
				}
				else if (dRes == DialogResult.Cancel)
				{
					// Cancel keeps the current document untouched. No falls through, and its
					// changes are lost once a new file is read.
					return;
				}
			}

			// Cancelling this dialog after answering No keeps the old document and its dirty flag.
			if (openFileDialog1.ShowDialog() == DialogResult.OK)
			{
				// As in Load, the dirty flag is cleared after Text is set, because the assignment
				// sets it through TextChanged.
				uTxtEditor.Text = File.ReadAllText(openFileDialog1.FileName, Encoding.UTF8);
				uTxtEditor.SelectionStart = 0;
				this.CurrentFileName = openFileDialog1.FileName;
				textChanged = false;
			}
		}

		#region Handle changes to script/quotes
		/// <summary>
		/// Ctrl+W arrives as the control character 0x17. It switches to Latin and back again, and
		/// marking it handled keeps that character out of the text.
		/// </summary>
		private void UTxtEditor_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Characters other than Ctrl+W are not touched by this handler.
			if (e.KeyChar == '\x17')
			{
				// While the toggle is active, a second Ctrl+W returns to the saved script, even if
				// another script was chosen in between.
				if (temporarilySwitchedToLatin)
				{
					// Tracing it: with Greek current, the first Ctrl+W stores Greek and switches
					// to Latin, and the second sets Greek again and clears the flag.
					uTxtEditor.Script = previousScript;
					temporarilySwitchedToLatin = false;
				}
				else
				{
					// When Latin is already active there is nothing to toggle, so the flag stays
					// false and the next Ctrl+W does the same check again.
					if (uTxtEditor.Script != ScriptValues.Latin)
					{
						previousScript = uTxtEditor.Script;
						uTxtEditor.Script = ScriptValues.Latin;
						temporarilySwitchedToLatin = true;
					}
				}

				// The key is swallowed even when nothing was switched, so Ctrl+W never inserts
				// 0x17 into the text.
				e.Handled = true;
			}
		}

		/// <summary>
		/// Slot 0 holds the current script, and slots 1 and 2 hold the two scripts used before it.
		/// The three buttons show the slots in order, and FormClosed saves them as script1 to
		/// script3.
		/// </summary>
		ScriptValues[] lastUsedScripts = new ScriptValues[3];

		/// <summary>
		/// Runs after every script change, whether it came from the combo box, a quick button,
		/// Ctrl+W or load. It syncs the combo box, moves the new script to the front of the recent
		/// list, and rebuilds both Insert submenus for that script.
		/// </summary>
		private void UTxtEditor_ScriptChanged()
		{
			// Update combo box
			for (int i = 0; i < cbxScripts.Items.Count; i++)
			{
				// Selecting the index raises SelectedIndexChanged, which sets Script again.
				// Because the value is the same, that repeat relies on UTextBox not raising
				// ScriptChanged again for an unchanged value.
				if (((ScriptName)cbxScripts.Items[i]).scriptValue == uTxtEditor.Script)
				{
					// Only the first matching entry is selected. If no entry matches, the loop
					// ends and the previous selection stays.
					cbxScripts.SelectedIndex = i;
					break;
				}
			}

			// Update last used scripts
			ScriptValues[] newLastUsedScripts = new ScriptValues[3];
			// The most recent list is rebuilt as a most recently used list. The current script
			// goes in slot 0, then up to two older entries follow in order with the current one
			// skipped. For example, [Latin, Cyrillic, Greek] becomes [Greek, Latin, Cyrillic]
			// after choosing Greek, and [Thai, Latin, Cyrillic] after choosing Thai.
			newLastUsedScripts[0] = uTxtEditor.Script;
			// i2 counts the slots filled after slot 0, so it only ever reaches 1 and 2. An sbyte
			// is wide enough for that.
			sbyte i2 = 0;
			for (sbyte i = 0; i < 3; i++)
			{
				// Skipping the current script avoids a duplicate. Choosing Cyrillic from [Latin,
				// Cyrillic, Greek] fills Latin into slot 1, skips Cyrillic and puts Greek into
				// slot 2, which gives [Cyrillic, Latin, Greek].
				if (lastUsedScripts[i] != uTxtEditor.Script)
				{
					i2++;
					newLastUsedScripts[i2] = lastUsedScripts[i];

					// The loop stops once slots 1 and 2 are filled, so a script that drops out of
					// the list is discarded. If fewer than two older entries differ from the
					// current script, the remaining slots keep the enum default value.
					if (i2 == 2)
					{
						break;
					}
				}
			}

			// The array is replaced rather than edited in place, so the loop above reads only the
			// old order.
			this.lastUsedScripts = newLastUsedScripts;

			// The button texts follow the new order. Clicking a button sets Script, which runs
			// this method again and reorders the list.
			btnScript1.Text = GetScriptName(lastUsedScripts[0]);
			btnScript2.Text = GetScriptName(lastUsedScripts[1]);
			btnScript3.Text = GetScriptName(lastUsedScripts[2]);

			// Update menu
			mnuKeyToCharMapping.Enabled = uTxtEditor.Script != ScriptValues.ASCII;

			// Non-combining items
			mnuInsertOtherChar.DropDownItems.Clear();

			// Combining items
			mnuInsertCombiningChar.DropDownItems.Clear();

			// Every rebuild creates new items, so handlers are never attached twice to the same
			// item. The items removed by Clear above are simply dropped together with their
			// handlers.
			mnuBasicLatin = new ToolStripMenuItem("&Basic Latin");
			mnuDiacritics2 = new ToolStripMenuItem("Combining &Diacritical Marks");
			mnuCurrencies = new ToolStripMenuItem("&Currency Symbols");
			mnuDingbats = new ToolStripMenuItem("&Dingbats");
			mnuGeneralPunctuation = new ToolStripMenuItem("General &Punctuation");
			// mnuGeneralPunctuation2 is created and gets a handler below, but it is not added to
			// either submenu here.
			mnuGeneralPunctuation2 = new ToolStripMenuItem("General &Punctuation");
			mnuGeometricalShapes = new ToolStripMenuItem("&Geometrical Shapes");
			mnuLetterLikeSymbols = new ToolStripMenuItem("&Letterlike Symbols");
			mnuMiscSymbols = new ToolStripMenuItem("&Miscellaneous Symbols");
			mnuMiscTech = new ToolStripMenuItem("Miscellaneous &Technical");
			mnuOCR = new ToolStripMenuItem("&Optical Character Recognition");

			// These nine general blocks appear for every script, ahead of a separator and the
			// script-specific items.
			mnuInsertOtherChar.DropDownItems.Add(mnuBasicLatin);
			mnuInsertOtherChar.DropDownItems.Add(mnuCurrencies);
			mnuInsertOtherChar.DropDownItems.Add(mnuDingbats);
			mnuInsertOtherChar.DropDownItems.Add(mnuGeneralPunctuation);
			mnuInsertOtherChar.DropDownItems.Add(mnuGeometricalShapes);
			mnuInsertOtherChar.DropDownItems.Add(mnuLetterLikeSymbols);
			mnuInsertOtherChar.DropDownItems.Add(mnuMiscSymbols);
			mnuInsertOtherChar.DropDownItems.Add(mnuMiscTech);
			mnuInsertOtherChar.DropDownItems.Add(mnuOCR);
			// ToolStripItemCollection.Add("-") creates a separator rather than an item with that
			// text.
			mnuInsertOtherChar.DropDownItems.Add("-");

			mnuBasicLatin.Click += new System.EventHandler(this.ShowBasicLatin);
			mnuCurrencies.Click += new System.EventHandler(this.ShowCurrencies);
			mnuDingbats.Click += new System.EventHandler(this.ShowDingbats);
			mnuGeneralPunctuation.Click += new System.EventHandler(this.ShowGeneralPunctuation);
			mnuGeneralPunctuation2.Click += new System.EventHandler(this.ShowGeneralPunctuation2);
			mnuGeometricalShapes.Click += new System.EventHandler(this.ShowGeometricalShapes);
			mnuLetterLikeSymbols.Click += new System.EventHandler(this.ShowLetterlikeSymbols);
			mnuMiscSymbols.Click += new System.EventHandler(this.ShowMiscSymbols);
			mnuMiscTech.Click += new System.EventHandler(this.ShowMiscTech);
			mnuOCR.Click += new System.EventHandler(this.ShowOCR);

			// The combining menu is turned on again first, so each script that has no combining
			// marks must turn it off in its own case.
			mnuInsertCombiningChar.Enabled = true;
			// Each case adds its own blocks after the separator and decides whether the combining
			// submenu stays enabled.
			switch (uTxtEditor.Script)
			{
				#region Arabic
				case ScriptValues.Arabic:
					// Arabic shows its combining marks through a second item, mnuArabic2, which
					// opens the Arabic2 block. Both items carry the same label and are told apart
					// by the submenu they sit in.
					mnuArabic = new ToolStripMenuItem("Arabic");
					mnuArabic2 = new ToolStripMenuItem("Arabic");
					mnuArabicSupp = new ToolStripMenuItem("Arabic Supplement");
					mnuArabicExtA = new ToolStripMenuItem("Arabic Extended-A");

					mnuInsertOtherChar.DropDownItems.Add(mnuArabic);
					mnuInsertOtherChar.DropDownItems.Add(mnuArabicSupp);
					mnuInsertOtherChar.DropDownItems.Add(mnuArabicExtA);
					mnuInsertCombiningChar.DropDownItems.Add(mnuArabic2);

					mnuArabic.Click += new System.EventHandler(this.ShowArabic);
					mnuArabic2.Click += new System.EventHandler(this.ShowArabic2);
					mnuArabicSupp.Click += new System.EventHandler(this.ShowArabicSupp);
					mnuArabicExtA.Click += new System.EventHandler(this.ShowArabicExtA);
					break;
				#endregion

				#region Canadian
				case ScriptValues.Canadian:
					// Canadian syllabics offer no combining block, so the submenu is disabled and
					// left empty.
					mnuInsertCombiningChar.Enabled = false;

					mnuCanadian = new ToolStripMenuItem("Unified Canadian Aboriginal Syllabics");
					mnuCanadianExt = new ToolStripMenuItem("Unified Canadian Aboriginal Syllabics Extended");

					mnuInsertOtherChar.DropDownItems.Add(mnuCanadian);
					mnuInsertOtherChar.DropDownItems.Add(mnuCanadianExt);

					mnuCanadian.Click += new System.EventHandler(this.ShowCanadian);
					mnuCanadianExt.Click += new System.EventHandler(this.ShowCanadianExt);
					break;
				#endregion

				#region Cyrillic
				case ScriptValues.Cyrillic:
					// Cyrillic is the only case with two combining items: the general diacritics
					// and Cyrillic's own. The second opens the Cyrillic2 block through
					// ShowCyrillicDiacritics.
					mnuCyrillic = new ToolStripMenuItem("Cyrillic");
					mnuCyrillicSupp = new ToolStripMenuItem("Cyrillic Supplement");
					mnuCyrillicExtB = new ToolStripMenuItem("Cyrillic Extended B");
					mnuCyrillicExtC = new ToolStripMenuItem("Cyrillic Extended C");

					mnuCyrillicDiacritics = new ToolStripMenuItem("Cyrillic");
					mnuDiacritics = new ToolStripMenuItem("General");

					mnuInsertOtherChar.DropDownItems.Add(mnuCyrillic);
					mnuInsertOtherChar.DropDownItems.Add(mnuCyrillicSupp);
					mnuInsertOtherChar.DropDownItems.Add(mnuCyrillicExtB);
					mnuInsertOtherChar.DropDownItems.Add(mnuCyrillicExtC);

					mnuInsertCombiningChar.DropDownItems.Add(mnuDiacritics);
					mnuInsertCombiningChar.DropDownItems.Add(mnuCyrillicDiacritics);

					mnuCyrillic.Click += new System.EventHandler(this.ShowCyrillic);
					mnuCyrillicSupp.Click += new System.EventHandler(this.ShowCyrillicSupp);
					mnuCyrillicExtB.Click += new System.EventHandler(this.ShowCyrillicExtB);
					mnuCyrillicExtC.Click += new System.EventHandler(this.ShowCyrillicExtC);
					mnuCyrillicDiacritics.Click += new System.EventHandler(this.ShowCyrillicDiacritics);
					mnuDiacritics.Click += new System.EventHandler(this.ShowDiacritics);
					break;
				#endregion

				#region Greek
				case ScriptValues.Greek:
					// mnuDiacritics is reassigned in several cases, but only one case runs per
					// rebuild, so there is never more than one live item per field.
					mnuGreekAndCoptic = new ToolStripMenuItem("Greek and Coptic");
					mnuGreekX = new ToolStripMenuItem("Greek Extended");
					mnuGreekAncientNumbers = new ToolStripMenuItem("Ancient Greek Numbers");
					mnuDiacritics = new ToolStripMenuItem("General");

					mnuInsertOtherChar.DropDownItems.Add(mnuGreekAndCoptic);
					mnuInsertOtherChar.DropDownItems.Add(mnuGreekX);
					mnuInsertOtherChar.DropDownItems.Add(mnuGreekAncientNumbers);

					mnuInsertCombiningChar.DropDownItems.Add(mnuDiacritics);

					mnuGreekAndCoptic.Click += new System.EventHandler(this.ShowGreekAndCoptic);
					mnuGreekX.Click += new System.EventHandler(this.ShowGreekX);
					mnuGreekAncientNumbers.Click += new System.EventHandler(this.ShowGreekAncientNumbers);
					mnuDiacritics.Click += new System.EventHandler(this.ShowDiacritics);

					break;
				#endregion

				#region Cherokee
				case ScriptValues.Cherokee:
					// Cherokee, like the other cases that turn the submenu off, adds only to the
					// non-combining menu.
					mnuInsertCombiningChar.Enabled = false;

					mnuCherokee = new ToolStripMenuItem("Cherokee");
					mnuInsertOtherChar.DropDownItems.Add(mnuCherokee);

					mnuCherokee.Click += new System.EventHandler(this.ShowCherokee);
					break;
				#endregion

				#region Coptic
				case ScriptValues.Coptic:
					// Coptic also lists Greek and Coptic, the same block as the Greek case, so
					// both scripts reach it.
					mnuCoptic = new ToolStripMenuItem("Coptic");
					mnuCoptic2 = new ToolStripMenuItem("Coptic");
					mnuGreekAndCoptic = new ToolStripMenuItem("Greek and Coptic");

					mnuInsertOtherChar.DropDownItems.Add(mnuCoptic);
					mnuInsertOtherChar.DropDownItems.Add(mnuGreekAndCoptic);
					mnuInsertCombiningChar.DropDownItems.Add(mnuCoptic2);

					mnuCoptic.Click += new System.EventHandler(this.ShowCoptic);
					mnuCoptic2.Click += new System.EventHandler(this.ShowCoptic2);
					mnuGreekAndCoptic.Click += new System.EventHandler(this.ShowGreekAndCoptic);
					break;
				#endregion

				#region Deseret
				case ScriptValues.Deseret:
					mnuInsertCombiningChar.Enabled = false;

					mnuDeseret = new ToolStripMenuItem("Deseret");
					mnuInsertOtherChar.DropDownItems.Add(mnuDeseret);

					mnuDeseret.Click += new System.EventHandler(this.ShowDeseret);
					break;
				#endregion

				#region Gothic
				case ScriptValues.Gothic:
					// Gothic has no combining block of its own and reuses the general diacritics
					// item.
					mnuGothic = new ToolStripMenuItem("Gothic");
					mnuDiacritics = new ToolStripMenuItem("General");

					mnuInsertOtherChar.DropDownItems.Add(mnuGothic);

					mnuInsertCombiningChar.DropDownItems.Add(mnuDiacritics);

					mnuGothic.Click += new System.EventHandler(this.ShowGothic);
					mnuDiacritics.Click += new System.EventHandler(this.ShowDiacritics);
					break;
				#endregion

				#region Hebrew
				case ScriptValues.Hebrew:
					// Both Hebrew items carry the same label. The one in the combining submenu
					// opens HebrewDiacritics.
					mnuHebrew = new ToolStripMenuItem("Hebrew");
					mnuHebrewDiacritics = new ToolStripMenuItem("Hebrew");
					mnuInsertOtherChar.DropDownItems.Add(mnuHebrew);

					mnuInsertCombiningChar.DropDownItems.Add(mnuHebrewDiacritics);

					mnuHebrew.Click += new System.EventHandler(this.ShowHebrew);
					mnuHebrewDiacritics.Click += new System.EventHandler(this.ShowHebrewDiacritics);
					break;
				#endregion

				#region N'Ko
				case ScriptValues.NKo:
					mnuNKo = new ToolStripMenuItem("N'Ko");
					mnuNKoDiacritics = new ToolStripMenuItem("N'Ko");
					mnuInsertOtherChar.DropDownItems.Add(mnuNKo);

					mnuInsertCombiningChar.DropDownItems.Add(mnuNKoDiacritics);

					mnuNKo.Click += new System.EventHandler(this.ShowNko);
					mnuNKoDiacritics.Click += new System.EventHandler(this.ShowNKoDiacritics);
					break;
				#endregion

				#region Ogham
				case ScriptValues.Ogham:
					mnuInsertCombiningChar.Enabled = false;

					mnuOgham = new ToolStripMenuItem("Ogham");
					mnuInsertOtherChar.DropDownItems.Add(mnuOgham);

					mnuOgham.Click += new System.EventHandler(this.ShowOgham);
					break;
				#endregion

				#region Old Persian
				case ScriptValues.OldPersian:
					mnuInsertCombiningChar.Enabled = false;

					mnuOldPersian = new ToolStripMenuItem("Old Persian");
					mnuInsertOtherChar.DropDownItems.Add(mnuOldPersian);

					mnuOldPersian.Click += new System.EventHandler(this.ShowOldPersian);
					break;
				#endregion

				#region Runic
				case ScriptValues.Runic:
					mnuInsertCombiningChar.Enabled = false;

					mnuRunic = new ToolStripMenuItem("Runic");
					mnuInsertOtherChar.DropDownItems.Add(mnuRunic);

					mnuRunic.Click += new System.EventHandler(this.ShowRunic);
					break;
				#endregion

				#region Shavian
				case ScriptValues.Shavian:
					mnuInsertCombiningChar.Enabled = false;

					mnuShavian = new ToolStripMenuItem("Shavian");
					mnuInsertOtherChar.DropDownItems.Add(mnuShavian);

					mnuShavian.Click += new System.EventHandler(this.ShowShavian);
					break;
				#endregion

				#region Thai
				case ScriptValues.Thai:
					mnuThai = new ToolStripMenuItem("Thai");
					mnuThaiDiacritics = new ToolStripMenuItem("Thai");

					mnuInsertOtherChar.DropDownItems.Add(mnuThai);
					mnuInsertCombiningChar.DropDownItems.Add(mnuThaiDiacritics);

					mnuThai.Click += new System.EventHandler(this.ShowThai);
					mnuThaiDiacritics.Click += new System.EventHandler(this.ShowThaiDiacritics);
					break;
				#endregion

				#region Tifinagh
				case ScriptValues.Tifinagh:
					mnuInsertCombiningChar.Enabled = false;

					mnuTifinagh = new ToolStripMenuItem("Tifinagh");

					mnuInsertOtherChar.DropDownItems.Add(mnuTifinagh);

					mnuTifinagh.Click += new System.EventHandler(this.ShowTifinagh);
					break;
				#endregion

				#region Vai
				case ScriptValues.Vai:
					mnuInsertCombiningChar.Enabled = false;

					mnuVai = new ToolStripMenuItem("Vai");

					mnuInsertOtherChar.DropDownItems.Add(mnuVai);

					mnuVai.Click += new System.EventHandler(this.ShowVai);
					break;
				#endregion

				#region Lao
				case ScriptValues.Lao:
					mnuLao = new ToolStripMenuItem("Lao");
					mnuLaoDiacritics = new ToolStripMenuItem("Lao");

					mnuInsertOtherChar.DropDownItems.Add(mnuLao);
					mnuInsertCombiningChar.DropDownItems.Add(mnuLaoDiacritics);

					mnuLao.Click += new System.EventHandler(this.ShowLao);
					mnuLaoDiacritics.Click += new System.EventHandler(this.ShowLaoDiacritics);
					break;
				#endregion
				
				#region Baybayin
				case ScriptValues.Baybayin:
					mnuBaybayin = new ToolStripMenuItem("Baybayin");
					mnuBaybayinDiacritics = new ToolStripMenuItem("Baybayin");

					mnuInsertOtherChar.DropDownItems.Add(mnuBaybayin);
					mnuInsertCombiningChar.DropDownItems.Add(mnuBaybayinDiacritics);

					mnuBaybayin.Click += new System.EventHandler(this.ShowBaybayin);
					mnuBaybayinDiacritics.Click += new System.EventHandler(this.ShowBaybayinDiacritics);
					break;
				#endregion

				#region Buhid
				case ScriptValues.Buhid:
					mnuBuhid = new ToolStripMenuItem("Buhid");
					mnuBuhidDiacritics = new ToolStripMenuItem("Buhid");

					mnuInsertOtherChar.DropDownItems.Add(mnuBuhid);
					mnuInsertCombiningChar.DropDownItems.Add(mnuBuhidDiacritics);

					mnuBuhid.Click += new System.EventHandler(this.ShowBuhid);
					mnuBuhidDiacritics.Click += new System.EventHandler(this.ShowBuhidDiacritics);
					break;
				#endregion

				#region Hanunó'o
				case ScriptValues.Hanunoo:
					mnuHanunoo = new ToolStripMenuItem("Hanunuo");
					mnuHanunooDiacritics = new ToolStripMenuItem("Hanunuo");

					mnuInsertOtherChar.DropDownItems.Add(mnuHanunoo);
					mnuInsertCombiningChar.DropDownItems.Add(mnuHanunooDiacritics);

					mnuHanunoo.Click += new System.EventHandler(this.ShowHanunoo);
					mnuHanunooDiacritics.Click += new System.EventHandler(this.ShowHanunooDiacritics);
					break;
				#endregion

				#region Tagbanwa
				case ScriptValues.Tagbanwa:
					mnuTagbanwa = new ToolStripMenuItem("Tagbanwa");
					mnuTagbanwaDiacritics = new ToolStripMenuItem("Tagbanwa");

					mnuInsertOtherChar.DropDownItems.Add(mnuTagbanwa);
					mnuInsertCombiningChar.DropDownItems.Add(mnuTagbanwaDiacritics);

					mnuTagbanwa.Click += new System.EventHandler(this.ShowTagbanwa);
					mnuTagbanwaDiacritics.Click += new System.EventHandler(this.ShowTagbanwaDiacritics);
					break;
				#endregion
				
				// Latin, IPA and ASCII, and any script without its own case, all get the Latin and
				// phonetic blocks.
				default:
					// The default list puts Spacing Modifier Letters in the non-combining menu.
					// Its only combining item is the general diacritics, which here carries the
					// full label.
					mnuLatin1 = new ToolStripMenuItem("Latin 1");
					mnuLatinX_A = new ToolStripMenuItem("Latin Extended-A");
					mnuLatinX_B = new ToolStripMenuItem("Latin Extended-B");
					mnuLatinX_C = new ToolStripMenuItem("Latin Extended-C");
					mnuLatinX_D = new ToolStripMenuItem("Latin Extended-D");
					mnuLatinX_E = new ToolStripMenuItem("Latin Extended-E");
					mnuLatinX_Additional = new ToolStripMenuItem("Latin Extended Additional");
					mnuIPA = new ToolStripMenuItem("IPA Extensions");
					mnuPhoneticX = new ToolStripMenuItem("Phonetic Extensions");
					mnuPhoneticXSupp = new ToolStripMenuItem("Phonetic Extensions Supplement");
					mnuToneLetters = new ToolStripMenuItem("Modifier Tone Letters");

					mnuDiacritics = new ToolStripMenuItem("Combining Diacritical Marks");
					mnuSpacingModifierLetters = new ToolStripMenuItem("Spacing Modifier Letters");

					mnuInsertOtherChar.DropDownItems.Add(mnuLatin1);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_A);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_B);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_C);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_D);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_E);
					mnuInsertOtherChar.DropDownItems.Add(mnuLatinX_Additional);
					mnuInsertOtherChar.DropDownItems.Add(mnuIPA);
					mnuInsertOtherChar.DropDownItems.Add(mnuPhoneticX);
					mnuInsertOtherChar.DropDownItems.Add(mnuPhoneticXSupp);
					mnuInsertOtherChar.DropDownItems.Add(mnuToneLetters);
					mnuInsertOtherChar.DropDownItems.Add(mnuSpacingModifierLetters);

					mnuInsertCombiningChar.DropDownItems.Add(mnuDiacritics);

					mnuLatin1.Click += new System.EventHandler(this.ShowLatin1);
					mnuLatinX_A.Click += new System.EventHandler(this.ShowLatinX_A);
					mnuLatinX_B.Click += new System.EventHandler(this.ShowLatinX_B);
					mnuLatinX_C.Click += new System.EventHandler(this.ShowLatinX_C);
					mnuLatinX_D.Click += new System.EventHandler(this.ShowLatinX_D);
					mnuLatinX_E.Click += new System.EventHandler(this.ShowLatinX_E);
					mnuLatinX_Additional.Click += new System.EventHandler(this.ShowLatinX_Additional);
					mnuIPA.Click += new System.EventHandler(this.ShowIPA);
					mnuPhoneticX.Click += new System.EventHandler(this.ShowPhoneticX);
					mnuPhoneticXSupp.Click += new System.EventHandler(this.ShowPhoneticXSupp);
					mnuDiacritics.Click += new System.EventHandler(this.ShowDiacritics);
					mnuToneLetters.Click += new System.EventHandler(this.ShowToneLetters);
					mnuSpacingModifierLetters.Click += new System.EventHandler(this.ShowSpacingModifierLetters);
					break;
			}
		}
		#endregion Handle changes to script/quotes

		#region Show character picker dialog
		/// <summary>
		/// Every Show handler follows the same pattern. It stores the chosen block in
		/// charPickerBlock and then opens a new picker, so CharPicker has to read that field from
		/// the main form when it starts.
		/// </summary>
		private void ShowBasicLatin(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.BasicLatin;
			this.OpenCharPicker();
		}

		#region Latin
		/// <summary>
		/// The Latin handlers are reached only through items built in the default branch of the
		/// script switch.
		/// </summary>
		private void ShowLatin1(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Latin1;
			this.OpenCharPicker();
		}

		private void ShowLatinX_A(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_A;
			this.OpenCharPicker();
		}

		private void ShowLatinX_B(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_B;
			this.OpenCharPicker();
		}

		private void ShowLatinX_C(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_C;
			this.OpenCharPicker();
		}

		private void ShowLatinX_D(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_D;
			this.OpenCharPicker();
		}

		private void ShowLatinX_E(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_E;
			this.OpenCharPicker();
		}

		private void ShowLatinX_Additional(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LatinX_Additional;
			this.OpenCharPicker();
		}

		private void ShowIPA(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.IPA;
			this.OpenCharPicker();
		}

		private void ShowPhoneticX(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.PhoneticX;
			this.OpenCharPicker();
		}

		private void ShowPhoneticXSupp(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.PhoneticXSupp;
			this.OpenCharPicker();
		}
		#endregion

		private void ShowMiscSymbols(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.MiscSymbols;
			this.OpenCharPicker();
		}

		private void ShowCurrencies(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Currencies;
			this.OpenCharPicker();
		}

		private void ShowLetterlikeSymbols(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LetterlikeSymbols;
			this.OpenCharPicker();
		}

		private void ShowMiscTech(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.MiscTech;
			this.OpenCharPicker();
		}

		private void ShowOCR(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.OCR;
			this.OpenCharPicker();
		}

		private void ShowGeneralPunctuation(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.GeneralPunctuation;
			this.OpenCharPicker();
		}

		private void ShowGeneralPunctuation2(object sender, System.EventArgs e)
		{
			// The item wired to this handler is created on every rebuild but is not added to
			// either submenu.
			this.charPickerBlock = UnicodeBlocks.GeneralPunctuation2;
			this.OpenCharPicker();
		}

		private void ShowGeometricalShapes(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.GeometricalShapes;
			this.OpenCharPicker();
		}

		private void ShowDingbats(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Dingbats;
			this.OpenCharPicker();
		}

		#region Canadian
		private void ShowCanadian(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Canadian;
			this.OpenCharPicker();
		}

		private void ShowCanadianExt(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.CanadianExt;
			this.OpenCharPicker();
		}
		#endregion

		/// <summary>
		/// Shared by four cases. Cyrillic, Greek, Gothic and the default branch all attach it to
		/// their mnuDiacritics item.
		/// </summary>
		private void ShowDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Diacritics;
			this.OpenCharPicker();
		}

		private void ShowHebrewDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.HebrewDiacritics;
			this.OpenCharPicker();
		}

		private void ShowNKoDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.NKoDiacritics;
			this.OpenCharPicker();
		}

		#region Arabic
		private void ShowArabic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Arabic;
			this.OpenCharPicker();
		}

		/// <summary>
		/// The second Arabic item, in the combining submenu, opens the Arabic2 block rather than
		/// Arabic.
		/// </summary>
		private void ShowArabic2(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Arabic2;
			this.OpenCharPicker();
		}

		/// <summary>
		/// Although grouped with the Arabic handlers, this one and ShowSpacingModifierLetters are
		/// attached only in the default branch.
		/// </summary>
		private void ShowToneLetters(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.ToneLetters;
			this.OpenCharPicker();
		}

		private void ShowSpacingModifierLetters(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.SpacingModifierLetters;
			this.OpenCharPicker();
		}

		private void ShowArabicSupp(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.ArabicSupp;
			this.OpenCharPicker();
		}

		private void ShowArabicExtA(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.ArabicExtA;
			this.OpenCharPicker();
		}
		#endregion

		private void ShowCherokee(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Cherokee;
			this.OpenCharPicker();
		}

		#region Coptic
		private void ShowCoptic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Coptic;
			this.OpenCharPicker();
		}

		private void ShowCoptic2(object sender, System.EventArgs e)
		{
			// Only the Coptic case's combining submenu uses this handler, for the Coptic2 block.
			this.charPickerBlock = UnicodeBlocks.Coptic2;
			this.OpenCharPicker();
		}

		/// <summary>
		/// Attached in both the Greek and Coptic cases.
		/// </summary>
		private void ShowGreekAndCoptic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.GreekAndCoptic;
			this.OpenCharPicker();
		}
		#endregion

		#region Greek
		private void ShowGreekX(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.GreekX;
			this.OpenCharPicker();
		}

		private void ShowGreekAncientNumbers(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.GreekAncientNumbers;
			this.OpenCharPicker();
		}
		#endregion

		#region Cyrillic
		private void ShowCyrillic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Cyrillic;
			this.OpenCharPicker();
		}
		#endregion

		private void ShowCyrillicSupp(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.CyrillicSupp;
			this.OpenCharPicker();
		}

		private void ShowCyrillicDiacritics(object sender, System.EventArgs e)
		{
			// The handler name and the block name differ. The combining Cyrillic item opens
			// UnicodeBlocks.Cyrillic2.
			this.charPickerBlock = UnicodeBlocks.Cyrillic2;
			this.OpenCharPicker();
		}

		private void ShowCyrillicExtB(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.CyrillicExtB;
			this.OpenCharPicker();
		}

		private void ShowCyrillicExtC(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.CyrillicExtC;
			this.OpenCharPicker();
		}

		private void ShowDeseret(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Deseret;
			this.OpenCharPicker();
		}

		private void ShowGothic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Gothic;
			this.OpenCharPicker();
		}

		private void ShowHebrew(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Hebrew;
			this.OpenCharPicker();
		}

		/// <summary>
		/// From this handler on the Show methods are public, so code outside the form can open
		/// these blocks through the same field and picker path.
		/// </summary>
		public void ShowNko(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.NKo;
			this.OpenCharPicker();
		}

		public void ShowOgham(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Ogham;
			this.OpenCharPicker();
		}

		public void ShowOldPersian(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.OldPersian;
			this.OpenCharPicker();
		}

		public void ShowRunic(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Runic;
			this.OpenCharPicker();
		}

		public void ShowShavian(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Shavian;
			this.OpenCharPicker();
		}

		public void ShowThai(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Thai;
			this.OpenCharPicker();
		}

		public void ShowThaiDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.ThaiDiacritics;
			this.OpenCharPicker();
		}

		public void ShowTifinagh(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Tifinagh;
			this.OpenCharPicker();
		}

		public void ShowVai(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Vai;
			this.OpenCharPicker();
		}

		public void ShowLao(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Lao;
			this.OpenCharPicker();
		}

		public void ShowLaoDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.LaoDiacritics;
			this.OpenCharPicker();
		}
		
		public void ShowBaybayin(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Baybayin;
			this.OpenCharPicker();
		}

		public void ShowBaybayinDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.BaybayinDiacritics;
			this.OpenCharPicker();
		}
		
		public void ShowBuhid(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Buhid;
			this.OpenCharPicker();
		}

		public void ShowBuhidDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.BuhidDiacritics;
			this.OpenCharPicker();
		}

		public void ShowHanunoo(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Hanunoo;
			this.OpenCharPicker();
		}

		public void ShowHanunooDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.HanunooDiacritics;
			this.OpenCharPicker();
		}
		
		public void ShowTagbanwa(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.Tagbanwa;
			this.OpenCharPicker();
		}

		public void ShowTagbanwaDiacritics(object sender, System.EventArgs e)
		{
			this.charPickerBlock = UnicodeBlocks.TagbanwaDiacritics;
			this.OpenCharPicker();
		}
		#endregion

		/// <summary>
		/// Each call opens another modeless picker, and nothing here limits how many are open at
		/// once.
		/// </summary>
		private void OpenCharPicker()
		{
			// Show returns at once and no reference to the picker is kept, so the form neither
			// waits for it nor closes it.
			CharPicker cp = new CharPicker();
			cp.Show();
		}

		/// <summary>
		/// Choosing from the combo box while the toggle target is not Latin ends any active Ctrl+W
		/// toggle, so a later Ctrl+W starts a new switch to Latin instead of restoring an old
		/// script.
		/// </summary>
		private void CbxScripts_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// previousScript is Latin only when Load restored Latin and no toggle has happened
			// since. In that state the flag is already false, so in practice any active toggle
			// ends here.
			if (previousScript != ScriptValues.Latin)
			{
				temporarilySwitchedToLatin = false;
			}
			// When the selected script is already the current one, this only moves focus back to
			// the editor.
			uTxtEditor.Script = ((ScriptName)cbxScripts.SelectedItem).scriptValue;
			// Focus goes back to the editor, so typing continues without clicking into it.
			uTxtEditor.Focus();
		}

		private void MnuWordWrap_Click(object sender, System.EventArgs e)
		{
			// The tick is read back from the control after the toggle, and FormClosed later saves
			// the tick as the wordWrap setting.
			uTxtEditor.WordWrap = !uTxtEditor.WordWrap;
			mnuWordWrap.Checked = uTxtEditor.WordWrap;
		}

		private void MnuFont_Click(object sender, System.EventArgs e)
		{
			FontDialog fD = new FontDialog();
			fD.Show();
		}

		private void MnuCopy_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.Copy();
		}

		private void MnuPaste_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.Paste();
		}

		private void MnuDelete_Click(object sender, System.EventArgs e)
		{
			// Assigning an empty SelectedText removes the selection as an edit, so TextChanged
			// marks the document changed.
			uTxtEditor.SelectedText = "";
		}

		private void MnuSelectAll_Click(object sender, System.EventArgs e)
		{
			// Selecting from 0 for the full text length covers the whole document. Undo, Cut and
			// Copy then act on all of it.
			uTxtEditor.SelectionStart = 0;
			uTxtEditor.SelectionLength = uTxtEditor.Text.Length;
		}

		/// <summary>
		/// Each time the Edit menu opens, the items are enabled from the live editor state. Delete
		/// and Copy follow Cut, so all three need a selection.
		/// </summary>
		private void MnuEdit_DropDownOpening(object sender, System.EventArgs e)
		{
			mnuCut.Enabled = uTxtEditor.SelectionLength > 0;
			mnuCopy.Enabled = mnuCut.Enabled;
			// Paste is offered only when the clipboard holds text, so other clipboard formats
			// leave it disabled.
			mnuPaste.Enabled = Clipboard.ContainsText();
			mnuSelectAll.Enabled = uTxtEditor.Text.Length > 0;
			mnuDelete.Enabled = mnuCut.Enabled;
			mnuUndo.Enabled = uTxtEditor.CanUndo;
			// These flags are set when the Find or Replace dialogs open, and the dialogs
			// themselves must reset them when they close. Otherwise the menu items stay disabled.
			mnuFind.Enabled = !this.findDialogOpen;
			mnuReplace.Enabled = !this.replaceDialogOpen;
		}

		private void MnuExit_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, whose save prompt can cancel the exit, and then
			// FormClosed, which saves the settings.
			Close();
		}

		/// <summary>
		/// The whole text is copied into printText, and PrintPage then uses it up page by page, so
		/// each new print must reload it first.
		/// </summary>
		private void MnuPrint_Click(object sender, System.EventArgs e)
		{
			printText = uTxtEditor.Text;
			// Print calls PrintPage once per page until a page sets HasMorePages to false.
			printDocument1.Print();
		}

		/// <summary>
		/// Prints as much as fits in the margin rectangle and keeps the rest for the next page.
		/// MeasureString reports in nChars how many characters fit.
		/// </summary>
		private void PrintDocument1_PrintPage(object sender, PrintPageEventArgs e)
		{
			// The drawing rectangle and the measuring size both come from the margin bounds, so
			// the measured count matches what DrawString lays out in rect.
			var rect = new RectangleF(e.MarginBounds.Left, e.MarginBounds.Top, e.MarginBounds.Width, e.MarginBounds.Height);
			SizeF size = new SizeF(e.MarginBounds.Width, e.MarginBounds.Height);
			// Four tab stops, each 65 units after the one before. The offset argument of 0 below
			// measures the first one from the line start.
			float[] nTabStops = new float[] { 65, 65, 65, 65 };
			// GenericTypographic returns a new instance on each call, so setting the 65-unit tab
			// stops here does not affect any other StringFormat.
			StringFormat myStrFormat = StringFormat.GenericTypographic;
			myStrFormat.SetTabStops(0, nTabStops);
			int nChars, nLines;
			// nChars is a count of UTF-16 chars, so a surrogate pair counts as two.
			e.Graphics.MeasureString(printText, uTxtEditor.Font, size, myStrFormat, out nChars, out nLines);
			// Drawing exactly the measured prefix means no text is repeated or skipped between
			// pages.
			e.Graphics.DrawString(printText.Substring(0, nChars), uTxtEditor.Font, Brushes.Black, rect, myStrFormat);
			// Any text left over sets HasMorePages, and PrintPage runs again on the shorter
			// string. If nChars were 0 on a page with text still left, the loop would never end.
			if (printText.Length > nChars)
			{
				// For a 3000-char text with 1200 fitting on page one, printText becomes the last
				// 1800 chars, and the next PrintPage call measures from there.
				printText = printText.Substring(nChars);
				e.HasMorePages = true;
			}
			else
			{
				// false ends the job. printText then keeps the last page's text until the next
				// print reloads it.
				e.HasMorePages = false;
			}
		}

		/// <summary>
		/// Preview prints through the same PrintPage handler, so printText has to be reset here as
		/// well, or the preview would start from whatever an earlier print left over.
		/// </summary>
		private void MnuPrintPreview_Click(object sender, System.EventArgs e)
		{
			printText = uTxtEditor.Text;
			// The document is attached on every call, which is all the preview needs to drive
			// PrintPage.
			printPreviewDialog1.Document = printDocument1;
			printPreviewDialog1.ShowDialog();
		}

		private void MnuNew_Click(object sender, System.EventArgs e)
		{
			if (textChanged)
			{
				// Same prompt and branches as in MnuOpen_Click, with New in place of Open.
				DialogResult dRes = MessageBox.Show("Do you want to save the current document before creating a new one?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dRes == DialogResult.Yes)
				{
					if (this.CurrentFileName.Length > 0)
					{
						try
						{
							// Unlike the other save paths, this one does not clear textChanged
							// here. That makes no difference, because the document is cleared and
							// the flag reset just below.
							File.WriteAllText(this.CurrentFileName, uTxtEditor.Text, encoding);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					}
					else
					{
						if (!this.SaveAs())
						{
							return;
						}
					}
				}
				else if (dRes == DialogResult.Cancel)
				{
					return;
				}
			}

			// Clearing Text sets the dirty flag through TextChanged, so the flag is reset
			// afterwards.
			uTxtEditor.Text = "";
			textChanged = false;
			// Resetting the name through the property returns the title to the bare product title.
			this.CurrentFileName = "";
		}

		private void MnuPageSetup_Click(object sender, System.EventArgs e)
		{
			// The dialog edits printDocument1's default page settings, so later prints, previews
			// and print setups all use the chosen margins.
			pageSetupDialog1.Document = printDocument1;
			pageSetupDialog1.ShowDialog();
		}

		private void MnuPrintSetup_Click(object sender, System.EventArgs e)
		{
			printDialog1.Document = printDocument1;
			// On OK, print setup also prints. It reloads printText and uses the printer settings
			// chosen in the dialog.
			if (printDialog1.ShowDialog() == DialogResult.OK)
			{
				printText = uTxtEditor.Text;
				printDialog1.Document.Print();
			}
		}

		private void MnuAbout_Click(object sender, System.EventArgs e)
		{
			AboutBox ab = new AboutBox();
			// Each click opens another modeless About window.
			ab.Show();
		}

		private void MnuUndo_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.Undo();
		}

		private void MnuKeyToCharMap_Click(object sender, System.EventArgs e)
		{
			// ScriptChanged disables this item while the script is ASCII, so the handler runs only
			// for the other scripts.
			CharMap cm = new CharMap();
			cm.Show();
		}

		/// <summary>
		/// Set when the Find dialog opens so that only one Find window exists at a time. It is
		/// internal so the dialog can reset it.
		/// </summary>
		internal bool findDialogOpen;
		private void MnuFind_Click(object sender, System.EventArgs e)
		{
			// A second request while the dialog is open does nothing, because the flag is still
			// set.
			if (!findDialogOpen)
			{
				findDialogOpen = true;
				Find f = new Find();
				f.Show();
			}
		}

		/// <summary>
		/// Hex references are converted first, and then HtmlDecode decodes the named and decimal
		/// references. Replacing Text as a whole fires TextChanged.
		/// </summary>
		private void MnuReplaceCharEntities_Click(object sender, System.EventArgs e)
		{
			// HtmlDecode writes into the StringWriter rather than returning a string, and ToString
			// collects the result.
			StringWriter myWriter = new System.IO.StringWriter();
			HttpUtility.HtmlDecode(HTMLEntityToSurrogatePairs(uTxtEditor.Text), myWriter);
			// Tracing "&#x41;&amp;&#66;", the hex pass gives "A&amp;&#66;", and HtmlDecode then
			// turns it into "A&B".
			uTxtEditor.Text = myWriter.ToString();
		}

		private void UTxtEditor_TextChanged(object sender, System.EventArgs e)
		{
			// Any edit sets the flag, including the whole-text replacements made by load, New,
			// normalization and entity decoding. Only the load and save paths clear it afterwards.
			textChanged = true;
		}

		/// <summary>
		/// Every menu check is cleared and then exactly one is set. A style with no case of its
		/// own, including any added to QuotationStyles later, shows as General.
		/// </summary>
		private void UTxtEditor_QuotationStyleChanged()
		{
			quotAfrikaans.Checked = false;
			quotAlbanian.Checked = false;
			quotCatalan.Checked = false;
			quotCzech.Checked = false;
			quotDanish.Checked = false;
			quotDutch.Checked = false;
			quotEnglish.Checked = false;
			quotEsperanto.Checked = false;
			quotFinnish.Checked = false;
			quotFrench.Checked = false;
			quotGeneral.Checked = false;
			quotGerman.Checked = false;
			quotHungarian.Checked = false;
			quotIcelandic.Checked = false;
			quotIrish.Checked = false;
			quotLatvian.Checked = false;
			quotLithuanian.Checked = false;
			quotNorwegian.Checked = false;
			quotPolish.Checked = false;
			quotPortuguese.Checked = false;
			quotRussian.Checked = false;
			quotSpanish.Checked = false;
			quotSwedish.Checked = false;
			quotTurkish.Checked = false;
			quotWelsh.Checked = false;

			// Exactly one item is ticked after the switch, because every tick was cleared above.
			switch (uTxtEditor.QuotationStyle)
			{
				case QuotationStyles.Afrikaans:
					quotAfrikaans.Checked = true;
					break;
				case QuotationStyles.Albanian:
					quotAlbanian.Checked = true;
					break;
				case QuotationStyles.Catalan:
					quotCatalan.Checked = true;
					break;
				case QuotationStyles.Czech:
					quotCzech.Checked = true;
					break;
				case QuotationStyles.Danish:
					quotDanish.Checked = true;
					break;
				case QuotationStyles.Dutch:
					quotDutch.Checked = true;
					break;
				case QuotationStyles.English:
					quotEnglish.Checked = true;
					break;
				case QuotationStyles.Esperanto:
					quotEsperanto.Checked = true;
					break;
				case QuotationStyles.French:
					quotFrench.Checked = true;
					break;
				case QuotationStyles.Finnish:
					quotFinnish.Checked = true;
					break;
				case QuotationStyles.German:
					quotGerman.Checked = true;
					break;
				case QuotationStyles.Hungarian:
					quotHungarian.Checked = true;
					break;
				case QuotationStyles.Icelandic:
					quotIcelandic.Checked = true;
					break;
				case QuotationStyles.Irish:
					quotIrish.Checked = true;
					break;
				case QuotationStyles.Latvian:
					quotLatvian.Checked = true;
					break;
				case QuotationStyles.Lithuanian:
					quotLithuanian.Checked = true;
					break;
				case QuotationStyles.Norwegian:
					quotNorwegian.Checked = true;
					break;
				case QuotationStyles.Polish:
					quotPolish.Checked = true;
					break;
				case QuotationStyles.Portuguese:
					quotPortuguese.Checked = true;
					break;
				case QuotationStyles.Russian:
					quotRussian.Checked = true;
					break;
				case QuotationStyles.Spanish:
					quotSpanish.Checked = true;
					break;
				case QuotationStyles.Swedish:
					quotSwedish.Checked = true;
					break;
				case QuotationStyles.Turkish:
					quotTurkish.Checked = true;
					break;
				case QuotationStyles.Welsh:
					quotWelsh.Checked = true;
					break;
				default:
					quotGeneral.Checked = true;
					break;
			}
		}

		private void QuotAfrikaans_Click(object sender, System.EventArgs e)
		{
			// Each Quot handler only sets the style. The ticks are updated by
			// UTxtEditor_QuotationStyleChanged, which is wired to the editor's
			// QuotationStyleChanged event.
			uTxtEditor.QuotationStyle = QuotationStyles.Afrikaans;
		}

		private void QuotDutch_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Dutch;
		}

		private void QuotGeneral_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.General;
		}

		private void QuotAlbanian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Albanian;
		}

		private void QuotCatalan_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Catalan;
		}

		private void QuotCzech_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Czech;
		}

		private void QuotDanish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Danish;
		}

		private void QuotEnglish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.English;
		}

		private void QuotFinnish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Finnish;
		}

		private void QuotFrench_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.French;
		}

		private void QuotEsperanto_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Esperanto;
		}

		private void QuotGerman_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.German;
		}

		private void QuotHungarian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Hungarian;
		}

		private void QuotIcelandic_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Icelandic;
		}

		private void QuotIrish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Irish;
		}

		private void QuotLatvian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Latvian;
		}

		private void QuotLithuanian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Lithuanian;
		}

		private void QuotNorwegian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Norwegian;
		}

		private void QuotPolish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Polish;
		}

		private void QuotPortuguese_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Portuguese;
		}

		private void QuotRussian_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Russian;
		}

		private void QuotSpanish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Spanish;
		}

		private void QuotSwedish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Swedish;
		}

		private void QuotTurkish_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Turkish;
		}

		private void QuotWelsh_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.QuotationStyle = QuotationStyles.Welsh;
		}

		private void MnuBackgroundColour_Click(object sender, System.EventArgs e)
		{
			ColorDialog cdlg = new ColorDialog();
			// Any result other than Cancel applies the colour, and FormClosed saves BackColor for
			// the next start.
			if (cdlg.ShowDialog() != DialogResult.Cancel)
			{
				uTxtEditor.BackColor = cdlg.Color;
			}
		}

		private void MnuForegroundColour_Click(object sender, System.EventArgs e)
		{
			ColorDialog cdlg = new ColorDialog();
			if (cdlg.ShowDialog() != DialogResult.Cancel)
			{
				// Same as the background handler, but for ForeColor, which FormClosed saves as
				// foregroundColour.
				uTxtEditor.ForeColor = cdlg.Color;
			}
		}

		private void MnuC_Norm_Click(object sender, System.EventArgs e)
		{
			// The question defaults to its first button, Yes.
			DialogResult dRes = MessageBox.Show("Do you want to normalize the text to normalization form C?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dRes == DialogResult.Yes)
			{
				// Normalize() with no argument uses form C. These commands replace the whole text,
				// which fires TextChanged.
				uTxtEditor.Text = uTxtEditor.Text.Normalize();
			}
		}

		private void MnuD_Norm_Click(object sender, System.EventArgs e)
		{
			DialogResult dRes = MessageBox.Show("Do you want to normalize the text to normalization form D?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dRes == DialogResult.Yes)
			{
				// Form D splits precomposed letters into a base letter plus combining marks, so
				// U+00E9 becomes U+0065 U+0301.
				uTxtEditor.Text = uTxtEditor.Text.Normalize(NormalizationForm.FormD);
			}
		}

		private void MnuKC_Norm_Click(object sender, System.EventArgs e)
		{
			DialogResult dRes = MessageBox.Show("Do you want to normalize the text to normalization form KC?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dRes == DialogResult.Yes)
			{
				// KC also folds compatibility characters, for example the ligature U+FB01 becomes
				// the two letters "fi". Undo is the only way back.
				uTxtEditor.Text = uTxtEditor.Text.Normalize(NormalizationForm.FormKC);
			}
		}

		private void MnuKD_Norm_Click(object sender, System.EventArgs e)
		{
			DialogResult dRes = MessageBox.Show("Do you want to normalize the text to normalization form KD?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if (dRes == DialogResult.Yes)
			{
				// KD applies the same compatibility folding as KC but leaves the result
				// decomposed.
				uTxtEditor.Text = uTxtEditor.Text.Normalize(NormalizationForm.FormKD);
			}
		}

		/// <summary>
		/// Saving settings runs after FormClosing, so it also happens when the user chose not to
		/// save the document. The window state is set to Normal first, so the restored bounds are
		/// stored instead of the minimized or maximized ones.
		/// </summary>
		private void Antheia_FormClosed(object sender, FormClosedEventArgs e)
		{
			this.WindowState = FormWindowState.Normal;
			Properties.Settings.Default.winLocation = this.Location;
			Properties.Settings.Default.winSize = this.Size;
			// Enum.GetName writes back the same name that Load parses, so the setting round-trips
			// only while ScriptValues keeps that member name.
			Properties.Settings.Default.curScript = Enum.GetName(typeof(ScriptValues), uTxtEditor.Script);
			Properties.Settings.Default.wordWrap = mnuWordWrap.Checked;
			// The Font object is stored as is and assigned back unchanged on the next Load.
			Properties.Settings.Default.font = uTxtEditor.Font;
			// An untitled document stores "", so the next Load opens nothing.
			Properties.Settings.Default.lastDoc = this.CurrentFileName;
			// Saved by name like the scripts, and parsed back with Enum.Parse on the next start.
			Properties.Settings.Default.quotStyle = Enum.GetName(typeof(QuotationStyles), uTxtEditor.QuotationStyle);
			Properties.Settings.Default.foregroundColour = uTxtEditor.ForeColor;
			Properties.Settings.Default.backgroundColour = uTxtEditor.BackColor;
			// The three recent slots are saved in their current order, so the buttons come back
			// exactly as they were.
			Properties.Settings.Default.script1 = Enum.GetName(typeof(ScriptValues), lastUsedScripts[0]);
			Properties.Settings.Default.script2 = Enum.GetName(typeof(ScriptValues), lastUsedScripts[1]);
			Properties.Settings.Default.script3 = Enum.GetName(typeof(ScriptValues), lastUsedScripts[2]);
			// Save writes the user-scoped values. The application-scoped properties in Settings
			// have no setters and are not changed here.
			Properties.Settings.Default.Save();
		}

		private void MnuSaveAs_Click(object sender, System.EventArgs e)
		{
			// Save As always shows the dialog, even for a titled document. On success it renames
			// the document.
			this.SaveAs();
		}

		private void MnuCut_Click(object sender, System.EventArgs e)
		{
			uTxtEditor.Cut();
		}

		/// <summary>
		/// Works like findDialogOpen, but for the Replace window.
		/// </summary>
		internal bool replaceDialogOpen;
		private void MnuReplace_Click(object sender, System.EventArgs e)
		{
			if (!replaceDialogOpen)
			{
				replaceDialogOpen = true;
				Replace r = new Replace();
				r.Show();
			}
		}

		/// <summary>
		/// Closing is cancelled when the user cancels the prompt or the Save As dialog, or when the
		/// document cannot be written.
		/// </summary>
		private void Antheia_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Only a dirty document prompts. A clean one closes at once.
			if (textChanged)
			{
				DialogResult dRes = MessageBox.Show("Do you want to save the current document before exiting the application?", "", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
				if (dRes == DialogResult.Yes)
				{
					if (this.CurrentFileName.Length > 0)
					{
						try
						{
							// A successful write here leaves textChanged as it is. The form is
							// closing, and FormClosed does not read the flag.
							File.WriteAllText(this.CurrentFileName, uTxtEditor.Text, encoding);
						}
						catch (Exception ex)
						{
							MessageBox.Show(ex.Message, "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							// Cancelling keeps the window open with the unsaved text, so the user
							// can choose another course.
							e.Cancel = true;
						}
					}
					else
					{
						if (!SaveAs())
						{
							e.Cancel = true;
						}
					}
				}
				else if (dRes == DialogResult.Cancel)
				{
					// Cancel aborts the close. No lets it go ahead, and the changes are lost.
					e.Cancel = true;
				}
			}
		}

		private void OnlineHelpToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			string url = "http://www.help-site.example/Download/Antheia/OnLineHelp300.php";
			// Mono no longer hands a URL to the desktop's opener, so on Unix xdg-open is given it.
			if (System.Environment.OSVersion.Platform == System.PlatformID.Unix)
				System.Diagnostics.Process.Start("xdg-open", url);
			else
				System.Diagnostics.Process.Start(url);
		}

		/// <summary>
		/// Combo box entry. ToString gives the display text, and scriptValue is the value matched
		/// when syncing the combo box.
		/// </summary>
		struct ScriptName
		{
			/// <summary>
			/// Compared with uTxtEditor.Script when the combo box is synced, and read from
			/// SelectedItem when the user picks an entry.
			/// </summary>
			public ScriptValues scriptValue;
			public string scriptName;

			public ScriptName(ScriptValues scriptValue, string scriptName)
			{
				this.scriptValue = scriptValue;
				this.scriptName = scriptName;
			}

			public override string ToString()
			{
				return scriptName;
			}
		}

		/// <summary>
		/// Any value not listed here shows as "?". The text also serves as the combo box label, and
		/// that box is sorted by this text.
		/// </summary>
		string GetScriptName(ScriptValues s)
		{
			// Each ScriptValues member that Load adds to the combo box needs a case here, or its
			// entry and button read "?".
			switch (s)
			{
				case ScriptValues.Arabic:
					return "Arabic";
				case ScriptValues.ASCII:
					return "ASCII";
				case ScriptValues.Canadian:
					return "Canadian";
				case ScriptValues.Cherokee:
					return "Cherokee";
				case ScriptValues.Coptic:
					return "Coptic";
				case ScriptValues.Cyrillic:
					return "Cyrillic";
				case ScriptValues.Deseret:
					return "Deseret";
				case ScriptValues.Gothic:
					return "Gothic";
				case ScriptValues.Greek:
					return "Greek";
				case ScriptValues.Hebrew:
					return "Hebrew";
				case ScriptValues.IPA:
					return "IPA";
				case ScriptValues.Latin:
					return "Latin";
				case ScriptValues.NKo:
					return "N'Ko";
				case ScriptValues.Ogham:
					return "Ogham";
				case ScriptValues.OldPersian:
					return "Old Persian";
				case ScriptValues.Runic:
					return "Runic";
				case ScriptValues.Shavian:
					return "Shavian";
				case ScriptValues.Thai:
					return "Thai";
				case ScriptValues.Tifinagh:
					return "Tifinagh";
				case ScriptValues.Vai:
					return "Vai";
				case ScriptValues.Lao:
					return "Lao";
				case ScriptValues.Baybayin:
					return "Baybayin";
				case ScriptValues.Buhid:
					return "Buhid";
				case ScriptValues.Hanunoo:
					return "Hanunó'o";
				case ScriptValues.Tagbanwa:
					return "Tagbanwa";
				default:
					return "?";
			}
		}

		private void BtnScript1_Click(object sender, System.EventArgs e)
		{
			// After any script change slot 0 holds the current script, so button 1 then reselects
			// it and leaves the order as it is.
			uTxtEditor.Script = lastUsedScripts[0];
		}

		private void BtnScript2_Click(object sender, System.EventArgs e)
		{
			// Button 2 returns to the script used just before. Starting from [A, B, C], clicking
			// it gives [B, A, C].
			uTxtEditor.Script = lastUsedScripts[1];
		}

		private void BtnScript3_Click(object sender, System.EventArgs e)
		{
			// Button 3 goes back two scripts. Starting from [A, B, C], clicking it gives [C, A,
			// B].
			uTxtEditor.Script = lastUsedScripts[2];
		}

		#region Transliteration
		/// <summary>
		/// Works only on the selection. Each replacement maps one Shavian code point, written in
		/// decimal as a UTF-32 value, to IPA. Because the output is plain Latin and IPA with no
		/// Shavian in it, the order of these replacements cannot change the result.
		/// </summary>
		private void shavianToIPAToolStripMenuItem_Click(object sender, System.EventArgs e)
		{
			// The decimal values here are all above 65535, so each Shavian letter is a two-char
			// surrogate pair and Replace matches two-char strings. An empty selection gives an
			// empty string, and writing it back inserts nothing.
			string temp = uTxtEditor.SelectedText;
			// String.Format with a char argument just turns it into a string. Several IPA results
			// are two or three chars long.
			temp = temp.Replace(char.ConvertFromUtf32(66665), String.Format("{0}", '\u0259'));	// SCHWA
			temp = temp.Replace(char.ConvertFromUtf32(66673), String.Format("e{0}", '\u026A'));	// FACE
			temp = temp.Replace(char.ConvertFromUtf32(66669), String.Format("{0}{1}", '\u0251', '\u02D0'));	// PALM
			// The multi-letter IPA output here contains no Shavian, so the later replacements
			// leave it as it is.
			temp = temp.Replace(char.ConvertFromUtf32(66682), String.Format("{0}{1}r", '\u025B', '\u0259'));	// SQUARE
			temp = temp.Replace(char.ConvertFromUtf32(66680), String.Format("{0}r", '\u0251'));	// START
			temp = temp.Replace(char.ConvertFromUtf32(66684), String.Format("{0}r", '\u0259'));	// LETTER
			temp = temp.Replace(char.ConvertFromUtf32(66664), String.Format("{0}", '\u00E6'));	// TRAP
			temp = temp.Replace(char.ConvertFromUtf32(66679), String.Format("{0}{1}", '\u0254', '\u02D0'));	// NORTH
			temp = temp.Replace(char.ConvertFromUtf32(66650), "b");		// about
			temp = temp.Replace(char.ConvertFromUtf32(66647), String.Format("t{0}", '\u0283'));	// chief
			temp = temp.Replace(char.ConvertFromUtf32(66651), "d");		// done
			temp = temp.Replace(char.ConvertFromUtf32(66685), String.Format("{0}{1}r", '\u026A', '\u0259'));	// NEAR
			temp = temp.Replace(char.ConvertFromUtf32(66672), String.Format("i{0}", '\u02D0'));	// FLEECE
			temp = temp.Replace(char.ConvertFromUtf32(66663), String.Format("{0}", '\u025B'));	// DRESS
			temp = temp.Replace(char.ConvertFromUtf32(66683), String.Format("{0}{1}r", '\u025C', '\u02D0'));	// NURSE
			temp = temp.Replace(char.ConvertFromUtf32(66643), "f");		// father
			temp = temp.Replace(char.ConvertFromUtf32(66652), String.Format("{0}", '\u0261'));	// give
			temp = temp.Replace(char.ConvertFromUtf32(66659), "h");		// ha-ha
			temp = temp.Replace(char.ConvertFromUtf32(66649), String.Format("{0}", '\u014B'));	// think
			temp = temp.Replace(char.ConvertFromUtf32(66686), String.Format("{0}{1}", '\u026A', '\u0259'));	// Ian
			temp = temp.Replace(char.ConvertFromUtf32(66674), String.Format("a{0}", '\u026A'));	// PRICE
			temp = temp.Replace(char.ConvertFromUtf32(66662), String.Format("{0}", '\u026A'));	// KIT
			temp = temp.Replace(char.ConvertFromUtf32(66657), String.Format("d{0}", '\u0292'));	// judge
			temp = temp.Replace(char.ConvertFromUtf32(66642), "k");		// cat
			temp = temp.Replace(char.ConvertFromUtf32(66660), "l");		// lot
			temp = temp.Replace(char.ConvertFromUtf32(66656), String.Format("{0}", '\u0292'));	// treasure
			temp = temp.Replace(char.ConvertFromUtf32(66661), "m");		// mother
			temp = temp.Replace(char.ConvertFromUtf32(66671), "n");		// no
			temp = temp.Replace(char.ConvertFromUtf32(66676), String.Format("{0}{1}", '\u0259', '\u028A'));	// GOAT
			temp = temp.Replace(char.ConvertFromUtf32(66678), String.Format("{0}{1}", '\u0254', '\u026A'));	// CHOICE
			temp = temp.Replace(char.ConvertFromUtf32(66666), String.Format("{0}", '\u0252'));	// LOT
			temp = temp.Replace(char.ConvertFromUtf32(66677), String.Format("u{0}", '\u02D0'));	// GOOSE
			temp = temp.Replace(char.ConvertFromUtf32(66681), String.Format("{0}{1}r", '\u0254', '\u02D0'));	// NORTH
			temp = temp.Replace(char.ConvertFromUtf32(66668), String.Format("a{0}", '\u028A'));	// rouse
			temp = temp.Replace(char.ConvertFromUtf32(66640), "p");		// pot
			temp = temp.Replace(char.ConvertFromUtf32(66670), "r");		// roar
			temp = temp.Replace(char.ConvertFromUtf32(66645), "s");		// say
			temp = temp.Replace(char.ConvertFromUtf32(66646), String.Format("{0}", '\u0283'));	// she
			temp = temp.Replace(char.ConvertFromUtf32(66654), String.Format("{0}", '\u00F0'));	// southern
			temp = temp.Replace(char.ConvertFromUtf32(66644), String.Format("{0}", '\u03B8'));	// thin
			temp = temp.Replace(char.ConvertFromUtf32(66641), "t");		// tea
			temp = temp.Replace(char.ConvertFromUtf32(66675), String.Format("{0}", '\u0250'));	// STRUT
			temp = temp.Replace(char.ConvertFromUtf32(66653), "v");		// very
			temp = temp.Replace(char.ConvertFromUtf32(66658), "w");		// witch
			temp = temp.Replace(char.ConvertFromUtf32(66667), String.Format("{0}", '\u028A'));	// PUT
			temp = temp.Replace(char.ConvertFromUtf32(66648), "j");		// yea
			temp = temp.Replace(char.ConvertFromUtf32(66687), String.Format("ju{0}", '\u02D0'));	// queue
			temp = temp.Replace(char.ConvertFromUtf32(66655), "z");		// zoo
			// Only the selection is replaced, and the rest of the document is left alone. The
			// assignment marks the document changed through TextChanged.
			uTxtEditor.SelectedText = temp;
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Container for components the designer adds. Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.MenuStrip menuStrip1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.OpenFileDialog openFileDialog1;
		private System.Drawing.Printing.PrintDocument printDocument1;
		private System.Windows.Forms.ToolStripMenuItem mnuFile;
		private System.Windows.Forms.ToolStripMenuItem mnuEdit;
		private System.Windows.Forms.ToolStripMenuItem mnuView;
		private System.Windows.Forms.ToolStripMenuItem mnuHelp;
		private System.Windows.Forms.ToolStripComboBox cbxScripts;
		/// <summary>
		/// internal rather than private, so other types in this assembly can reach the editor
		/// through the form.
		/// </summary>
		internal Keyboard.UTextBox uTxtEditor;
		private System.Windows.Forms.PrintPreviewDialog printPreviewDialog1;
		private System.Windows.Forms.PageSetupDialog pageSetupDialog1;
		private System.Windows.Forms.PrintDialog printDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.Windows.Forms.ToolStripMenuItem mnuNew;
		private System.Windows.Forms.ToolStripMenuItem mnuOpen;
		private System.Windows.Forms.ToolStripMenuItem mnuSave;
		private System.Windows.Forms.ToolStripMenuItem mnuSaveAs;
		private System.Windows.Forms.ToolStripMenuItem mnuPrint;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintPreview;
		private System.Windows.Forms.ToolStripMenuItem mnuPrintSetup;
		private System.Windows.Forms.ToolStripMenuItem mnuPageSetup;
		private System.Windows.Forms.ToolStripMenuItem mnuExit;
		private System.Windows.Forms.ToolStripMenuItem mnuUndo;
		private System.Windows.Forms.ToolStripMenuItem mnuCut;
		private System.Windows.Forms.ToolStripMenuItem mnuCopy;
		private System.Windows.Forms.ToolStripMenuItem mnuPaste;
		private System.Windows.Forms.ToolStripMenuItem mnuDelete;
		private System.Windows.Forms.ToolStripMenuItem mnuSelectAll;
		private System.Windows.Forms.ToolStripMenuItem mnuFind;
		private System.Windows.Forms.ToolStripMenuItem mnuReplace;
		private System.Windows.Forms.ToolStripMenuItem mnuReplaceCharEntities;
		private System.Windows.Forms.ToolStripMenuItem mnuQuotationStyle;
		private System.Windows.Forms.ToolStripMenuItem quotAfrikaans;
		private System.Windows.Forms.ToolStripMenuItem quotAlbanian;
		private System.Windows.Forms.ToolStripMenuItem quotCatalan;
		private System.Windows.Forms.ToolStripMenuItem quotCzech;
		private System.Windows.Forms.ToolStripMenuItem quotDanish;
		private System.Windows.Forms.ToolStripMenuItem quotDutch;
		private System.Windows.Forms.ToolStripMenuItem quotEnglish;
		private System.Windows.Forms.ToolStripMenuItem quotEsperanto;
		private System.Windows.Forms.ToolStripMenuItem quotFinnish;
		private System.Windows.Forms.ToolStripMenuItem quotFrench;
		private System.Windows.Forms.ToolStripMenuItem quotGeneral;
		private System.Windows.Forms.ToolStripMenuItem quotGerman;
		private System.Windows.Forms.ToolStripMenuItem quotHungarian;
		private System.Windows.Forms.ToolStripMenuItem quotIcelandic;
		private System.Windows.Forms.ToolStripMenuItem quotIrish;
		private System.Windows.Forms.ToolStripMenuItem quotLatvian;
		private System.Windows.Forms.ToolStripMenuItem quotLithuanian;
		private System.Windows.Forms.ToolStripMenuItem quotNorwegian;
		private System.Windows.Forms.ToolStripMenuItem quotPolish;
		private System.Windows.Forms.ToolStripMenuItem quotPortuguese;
		private System.Windows.Forms.ToolStripMenuItem quotRussian;
		private System.Windows.Forms.ToolStripMenuItem quotSpanish;
		private System.Windows.Forms.ToolStripMenuItem quotSwedish;
		private System.Windows.Forms.ToolStripMenuItem quotTurkish;
		private System.Windows.Forms.ToolStripMenuItem quotWelsh;
		private System.Windows.Forms.ToolStripMenuItem mnuNormalize;
		private System.Windows.Forms.ToolStripMenuItem mnuC_Norm;
		private System.Windows.Forms.ToolStripMenuItem mnuKC_Norm;
		private System.Windows.Forms.ToolStripMenuItem mnuNFD_Norm;
		private System.Windows.Forms.ToolStripMenuItem mnuNFKD_Norm;
		private System.Windows.Forms.ToolStripMenuItem mnuWordWrap;
		private System.Windows.Forms.ToolStripMenuItem mnuFont;
		private System.Windows.Forms.ToolStripMenuItem mnuColours;
		private System.Windows.Forms.ToolStripMenuItem mnuBackgroundColour;
		private System.Windows.Forms.ToolStripMenuItem mnuForegroundColour;
		private System.Windows.Forms.ToolStripMenuItem mnuAbout;
		private System.Windows.Forms.ToolStripMenuItem mnuKeyToCharMapping;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
		private System.Windows.Forms.ToolStripMenuItem onlineHelpToolStripMenuItem;
		private System.Windows.Forms.Button btnScript1;
		private System.Windows.Forms.Button btnScript2;
		private System.Windows.Forms.Button btnScript3;
		private System.Windows.Forms.ToolStripMenuItem mnuInsert;
		private System.Windows.Forms.ToolStripMenuItem mnuInsertCombiningChar;
		private System.Windows.Forms.ToolStripMenuItem mnuInsertOtherChar;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem transliterateToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem shavianToIPAToolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem mnuQuotSerbian;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, when disposing is true.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the menu tree, dialogs, quick-switch buttons and editor, and wires every fixed
		/// event handler. Both Insert submenus are left empty here and are filled by
		/// UTxtEditor_ScriptChanged, and the script combo box is a sorted, non-editable drop-down
		/// list.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Antheia));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNew = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSave = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSaveAs = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuPrint = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPrintSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPageSetup = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator7 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuExit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuEdit = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuUndo = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuCut = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuCopy = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuPaste = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuSelectAll = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuFind = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReplace = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuReplaceCharEntities = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuNormalize = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuC_Norm = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKC_Norm = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNFD_Norm = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuNFKD_Norm = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.mnuQuotationStyle = new System.Windows.Forms.ToolStripMenuItem();
			this.quotAfrikaans = new System.Windows.Forms.ToolStripMenuItem();
			this.quotAlbanian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotCatalan = new System.Windows.Forms.ToolStripMenuItem();
			this.quotCzech = new System.Windows.Forms.ToolStripMenuItem();
			this.quotDutch = new System.Windows.Forms.ToolStripMenuItem();
			this.quotDanish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotEnglish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotEsperanto = new System.Windows.Forms.ToolStripMenuItem();
			this.quotFinnish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotFrench = new System.Windows.Forms.ToolStripMenuItem();
			this.quotGeneral = new System.Windows.Forms.ToolStripMenuItem();
			this.quotGerman = new System.Windows.Forms.ToolStripMenuItem();
			this.quotHungarian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotIcelandic = new System.Windows.Forms.ToolStripMenuItem();
			this.quotIrish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotLatvian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotLithuanian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotNorwegian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotPolish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotPortuguese = new System.Windows.Forms.ToolStripMenuItem();
			this.quotRussian = new System.Windows.Forms.ToolStripMenuItem();
			this.quotSpanish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotSwedish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotTurkish = new System.Windows.Forms.ToolStripMenuItem();
			this.quotWelsh = new System.Windows.Forms.ToolStripMenuItem();
			this.transliterateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.shavianToIPAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuView = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWordWrap = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuFont = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuColours = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuBackgroundColour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuForegroundColour = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsert = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsertCombiningChar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuInsertOtherChar = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuHelp = new System.Windows.Forms.ToolStripMenuItem();
			this.onlineHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuKeyToCharMapping = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuAbout = new System.Windows.Forms.ToolStripMenuItem();
			this.cbxScripts = new System.Windows.Forms.ToolStripComboBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.printDocument1 = new System.Drawing.Printing.PrintDocument();
			this.printPreviewDialog1 = new System.Windows.Forms.PrintPreviewDialog();
			this.pageSetupDialog1 = new System.Windows.Forms.PageSetupDialog();
			this.printDialog1 = new System.Windows.Forms.PrintDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			this.btnScript1 = new System.Windows.Forms.Button();
			this.btnScript2 = new System.Windows.Forms.Button();
			this.btnScript3 = new System.Windows.Forms.Button();
			this.uTxtEditor = new Keyboard.UTextBox();
			this.mnuQuotSerbian = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip1.SuspendLayout();
			this.SuspendLayout();
			//
			// menuStrip1
			//
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuFile,
				this.mnuEdit,
				this.mnuView,
				this.mnuInsert,
				this.mnuHelp,
				this.cbxScripts});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(719, 27);
			this.menuStrip1.TabIndex = 1;
			this.menuStrip1.Text = "menuStrip1";
			//
			// mnuFile
			//
			this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuNew,
				this.mnuOpen,
				this.mnuSave,
				this.mnuSaveAs,
				this.toolStripSeparator1,
				this.mnuPrint,
				this.mnuPrintPreview,
				this.mnuPrintSetup,
				this.mnuPageSetup,
				this.toolStripSeparator7,
				this.mnuExit});
			this.mnuFile.Name = "mnuFile";
			this.mnuFile.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuFile.Size = new System.Drawing.Size(37, 23);
			this.mnuFile.Text = "&File";
			//
			// mnuNew
			//
			this.mnuNew.Name = "mnuNew";
			this.mnuNew.ShortcutKeyDisplayString = "";
			this.mnuNew.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N)));
			this.mnuNew.Size = new System.Drawing.Size(146, 22);
			this.mnuNew.Text = "&New";
			this.mnuNew.Click += new System.EventHandler(this.MnuNew_Click);
			//
			// mnuOpen
			//
			this.mnuOpen.Name = "mnuOpen";
			this.mnuOpen.ShortcutKeyDisplayString = "";
			this.mnuOpen.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
			this.mnuOpen.Size = new System.Drawing.Size(146, 22);
			this.mnuOpen.Text = "&Open";
			this.mnuOpen.Click += new System.EventHandler(this.MnuOpen_Click);
			//
			// mnuSave
			//
			this.mnuSave.Name = "mnuSave";
			this.mnuSave.ShortcutKeyDisplayString = "";
			this.mnuSave.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S)));
			this.mnuSave.Size = new System.Drawing.Size(146, 22);
			this.mnuSave.Text = "&Save";
			this.mnuSave.Click += new System.EventHandler(this.MnuSave_Click);
			//
			// mnuSaveAs
			//
			this.mnuSaveAs.Name = "mnuSaveAs";
			this.mnuSaveAs.Size = new System.Drawing.Size(146, 22);
			this.mnuSaveAs.Text = "Save &as";
			this.mnuSaveAs.Click += new System.EventHandler(this.MnuSaveAs_Click);
			//
			// toolStripSeparator1
			//
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(143, 6);
			//
			// mnuPrint
			//
			this.mnuPrint.Name = "mnuPrint";
			this.mnuPrint.ShortcutKeyDisplayString = "";
			this.mnuPrint.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P)));
			this.mnuPrint.Size = new System.Drawing.Size(146, 22);
			this.mnuPrint.Text = "&Print";
			this.mnuPrint.Click += new System.EventHandler(this.MnuPrint_Click);
			//
			// mnuPrintPreview
			//
			this.mnuPrintPreview.Name = "mnuPrintPreview";
			this.mnuPrintPreview.Size = new System.Drawing.Size(146, 22);
			this.mnuPrintPreview.Text = "&Print pre&view";
			this.mnuPrintPreview.Click += new System.EventHandler(this.MnuPrintPreview_Click);
			//
			// mnuPrintSetup
			//
			this.mnuPrintSetup.Name = "mnuPrintSetup";
			this.mnuPrintSetup.Size = new System.Drawing.Size(146, 22);
			this.mnuPrintSetup.Text = "Print setup";
			this.mnuPrintSetup.Click += new System.EventHandler(this.MnuPrintSetup_Click);
			//
			// mnuPageSetup
			//
			this.mnuPageSetup.Name = "mnuPageSetup";
			this.mnuPageSetup.Size = new System.Drawing.Size(146, 22);
			this.mnuPageSetup.Text = "Page setup";
			this.mnuPageSetup.Click += new System.EventHandler(this.MnuPageSetup_Click);
			//
			// toolStripSeparator7
			//
			this.toolStripSeparator7.Name = "toolStripSeparator7";
			this.toolStripSeparator7.Size = new System.Drawing.Size(143, 6);
			//
			// mnuExit
			//
			this.mnuExit.Name = "mnuExit";
			this.mnuExit.Size = new System.Drawing.Size(146, 22);
			this.mnuExit.Text = "E&xit";
			this.mnuExit.Click += new System.EventHandler(this.MnuExit_Click);
			//
			// mnuEdit
			//
			this.mnuEdit.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuUndo,
				this.toolStripSeparator3,
				this.mnuCut,
				this.mnuCopy,
				this.mnuPaste,
				this.mnuDelete,
				this.mnuSelectAll,
				this.toolStripSeparator4,
				this.mnuFind,
				this.mnuReplace,
				this.mnuReplaceCharEntities,
				this.toolStripSeparator5,
				this.toolStripSeparator6,
				this.mnuNormalize,
				this.toolStripMenuItem1,
				this.mnuQuotationStyle,
				this.transliterateToolStripMenuItem});
			this.mnuEdit.Name = "mnuEdit";
			this.mnuEdit.Size = new System.Drawing.Size(39, 23);
			this.mnuEdit.Text = "&Edit";
			this.mnuEdit.DropDownOpening += new System.EventHandler(this.MnuEdit_DropDownOpening);
			//
			// mnuUndo
			//
			this.mnuUndo.Name = "mnuUndo";
			this.mnuUndo.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Z)));
			this.mnuUndo.Size = new System.Drawing.Size(257, 22);
			this.mnuUndo.Text = "&Undo";
			this.mnuUndo.Click += new System.EventHandler(this.MnuUndo_Click);
			//
			// toolStripSeparator3
			//
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(254, 6);
			//
			// mnuCut
			//
			this.mnuCut.Name = "mnuCut";
			this.mnuCut.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.X)));
			this.mnuCut.Size = new System.Drawing.Size(257, 22);
			this.mnuCut.Text = "Cu&t";
			this.mnuCut.Click += new System.EventHandler(this.MnuCut_Click);
			//
			// mnuCopy
			//
			this.mnuCopy.Name = "mnuCopy";
			this.mnuCopy.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.C)));
			this.mnuCopy.Size = new System.Drawing.Size(257, 22);
			this.mnuCopy.Text = "&Copy";
			this.mnuCopy.Click += new System.EventHandler(this.MnuCopy_Click);
			//
			// mnuPaste
			//
			this.mnuPaste.Name = "mnuPaste";
			this.mnuPaste.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.V)));
			this.mnuPaste.Size = new System.Drawing.Size(257, 22);
			this.mnuPaste.Text = "P&aste";
			this.mnuPaste.Click += new System.EventHandler(this.MnuPaste_Click);
			//
			// mnuDelete
			//
			this.mnuDelete.Name = "mnuDelete";
			this.mnuDelete.Size = new System.Drawing.Size(257, 22);
			this.mnuDelete.Text = "&Delete";
			this.mnuDelete.Click += new System.EventHandler(this.MnuDelete_Click);
			//
			// mnuSelectAll
			//
			this.mnuSelectAll.Name = "mnuSelectAll";
			this.mnuSelectAll.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.A)));
			this.mnuSelectAll.Size = new System.Drawing.Size(257, 22);
			this.mnuSelectAll.Text = "&Select all";
			this.mnuSelectAll.Click += new System.EventHandler(this.MnuSelectAll_Click);
			//
			// toolStripSeparator4
			//
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(254, 6);
			//
			// mnuFind
			//
			this.mnuFind.Name = "mnuFind";
			this.mnuFind.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
			this.mnuFind.Size = new System.Drawing.Size(257, 22);
			this.mnuFind.Text = "&Find";
			this.mnuFind.Click += new System.EventHandler(this.MnuFind_Click);
			//
			// mnuReplace
			//
			this.mnuReplace.Name = "mnuReplace";
			this.mnuReplace.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.H)));
			this.mnuReplace.Size = new System.Drawing.Size(257, 22);
			this.mnuReplace.Text = "&Replace";
			this.mnuReplace.Click += new System.EventHandler(this.MnuReplace_Click);
			//
			// mnuReplaceCharEntities
			//
			this.mnuReplaceCharEntities.Name = "mnuReplaceCharEntities";
			this.mnuReplaceCharEntities.Size = new System.Drawing.Size(257, 22);
			this.mnuReplaceCharEntities.Text = "Replace character &entity references";
			this.mnuReplaceCharEntities.Click += new System.EventHandler(this.MnuReplaceCharEntities_Click);
			//
			// toolStripSeparator5
			//
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(254, 6);
			//
			// toolStripSeparator6
			//
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			this.toolStripSeparator6.Size = new System.Drawing.Size(254, 6);
			//
			// mnuNormalize
			//
			this.mnuNormalize.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuC_Norm,
				this.mnuKC_Norm,
				this.mnuNFD_Norm,
				this.mnuNFKD_Norm});
			this.mnuNormalize.Name = "mnuNormalize";
			this.mnuNormalize.Size = new System.Drawing.Size(257, 22);
			this.mnuNormalize.Text = "&Normalize to";
			//
			// mnuC_Norm
			//
			this.mnuC_Norm.Name = "mnuC_Norm";
			this.mnuC_Norm.Size = new System.Drawing.Size(104, 22);
			this.mnuC_Norm.Text = "NFC";
			this.mnuC_Norm.Click += new System.EventHandler(this.MnuC_Norm_Click);
			//
			// mnuKC_Norm
			//
			this.mnuKC_Norm.Name = "mnuKC_Norm";
			this.mnuKC_Norm.Size = new System.Drawing.Size(104, 22);
			this.mnuKC_Norm.Text = "NFKC";
			this.mnuKC_Norm.Click += new System.EventHandler(this.MnuKC_Norm_Click);
			//
			// mnuNFD_Norm
			//
			this.mnuNFD_Norm.Name = "mnuNFD_Norm";
			this.mnuNFD_Norm.Size = new System.Drawing.Size(104, 22);
			this.mnuNFD_Norm.Text = "NFD";
			this.mnuNFD_Norm.Click += new System.EventHandler(this.MnuD_Norm_Click);
			//
			// mnuNFKD_Norm
			//
			this.mnuNFKD_Norm.Name = "mnuNFKD_Norm";
			this.mnuNFKD_Norm.Size = new System.Drawing.Size(104, 22);
			this.mnuNFKD_Norm.Text = "NFKD";
			this.mnuNFKD_Norm.Click += new System.EventHandler(this.MnuKD_Norm_Click);
			//
			// toolStripMenuItem1
			//
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(254, 6);
			//
			// mnuQuotationStyle
			//
			this.mnuQuotationStyle.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.quotAfrikaans,
				this.quotAlbanian,
				this.quotCatalan,
				this.quotCzech,
				this.quotDutch,
				this.quotDanish,
				this.quotEnglish,
				this.quotEsperanto,
				this.quotFinnish,
				this.quotFrench,
				this.quotGeneral,
				this.quotGerman,
				this.quotHungarian,
				this.quotIcelandic,
				this.quotIrish,
				this.quotLatvian,
				this.quotLithuanian,
				this.quotNorwegian,
				this.quotPolish,
				this.quotPortuguese,
				this.quotRussian,
				this.quotSpanish,
				this.quotSwedish,
				this.quotTurkish,
				this.quotWelsh});
			this.mnuQuotationStyle.Name = "mnuQuotationStyle";
			this.mnuQuotationStyle.Size = new System.Drawing.Size(257, 22);
			this.mnuQuotationStyle.Text = "&Quotation style";
			//
			// quotAfrikaans
			//
			this.quotAfrikaans.Name = "quotAfrikaans";
			this.quotAfrikaans.Size = new System.Drawing.Size(134, 22);
			this.quotAfrikaans.Text = "Afrikaans";
			this.quotAfrikaans.Click += new System.EventHandler(this.QuotAfrikaans_Click);
			//
			// quotAlbanian
			//
			this.quotAlbanian.Name = "quotAlbanian";
			this.quotAlbanian.Size = new System.Drawing.Size(134, 22);
			this.quotAlbanian.Text = "Albanian";
			this.quotAlbanian.Click += new System.EventHandler(this.QuotAlbanian_Click);
			//
			// quotCatalan
			//
			this.quotCatalan.Name = "quotCatalan";
			this.quotCatalan.Size = new System.Drawing.Size(134, 22);
			this.quotCatalan.Text = "Catalan";
			this.quotCatalan.Click += new System.EventHandler(this.QuotCatalan_Click);
			//
			// quotCzech
			//
			this.quotCzech.Name = "quotCzech";
			this.quotCzech.Size = new System.Drawing.Size(134, 22);
			this.quotCzech.Text = "Czech";
			this.quotCzech.Click += new System.EventHandler(this.QuotCzech_Click);
			//
			// quotDutch
			//
			this.quotDutch.Name = "quotDutch";
			this.quotDutch.Size = new System.Drawing.Size(134, 22);
			this.quotDutch.Text = "Dutch";
			this.quotDutch.Click += new System.EventHandler(this.QuotDutch_Click);
			//
			// quotDanish
			//
			this.quotDanish.Name = "quotDanish";
			this.quotDanish.Size = new System.Drawing.Size(134, 22);
			this.quotDanish.Text = "Danish";
			this.quotDanish.Click += new System.EventHandler(this.QuotDanish_Click);
			//
			// quotEnglish
			//
			this.quotEnglish.Name = "quotEnglish";
			this.quotEnglish.Size = new System.Drawing.Size(134, 22);
			this.quotEnglish.Text = "English";
			this.quotEnglish.Click += new System.EventHandler(this.QuotEnglish_Click);
			//
			// quotEsperanto
			//
			this.quotEsperanto.Name = "quotEsperanto";
			this.quotEsperanto.Size = new System.Drawing.Size(134, 22);
			this.quotEsperanto.Text = "Esperanto";
			this.quotEsperanto.Click += new System.EventHandler(this.QuotEsperanto_Click);
			//
			// quotFinnish
			//
			this.quotFinnish.Name = "quotFinnish";
			this.quotFinnish.Size = new System.Drawing.Size(134, 22);
			this.quotFinnish.Text = "Finnish";
			this.quotFinnish.Click += new System.EventHandler(this.QuotFinnish_Click);
			//
			// quotFrench
			//
			this.quotFrench.Name = "quotFrench";
			this.quotFrench.Size = new System.Drawing.Size(134, 22);
			this.quotFrench.Text = "French";
			this.quotFrench.Click += new System.EventHandler(this.QuotFrench_Click);
			//
			// quotGeneral
			//
			this.quotGeneral.Name = "quotGeneral";
			this.quotGeneral.Size = new System.Drawing.Size(134, 22);
			this.quotGeneral.Text = "General";
			this.quotGeneral.Click += new System.EventHandler(this.QuotGeneral_Click);
			//
			// quotGerman
			//
			this.quotGerman.Name = "quotGerman";
			this.quotGerman.Size = new System.Drawing.Size(134, 22);
			this.quotGerman.Text = "German";
			this.quotGerman.Click += new System.EventHandler(this.QuotGerman_Click);
			//
			// quotHungarian
			//
			this.quotHungarian.Name = "quotHungarian";
			this.quotHungarian.Size = new System.Drawing.Size(134, 22);
			this.quotHungarian.Text = "Hungarian";
			this.quotHungarian.Click += new System.EventHandler(this.QuotHungarian_Click);
			//
			// quotIcelandic
			//
			this.quotIcelandic.Name = "quotIcelandic";
			this.quotIcelandic.Size = new System.Drawing.Size(134, 22);
			this.quotIcelandic.Text = "Icelandic";
			this.quotIcelandic.Click += new System.EventHandler(this.QuotIcelandic_Click);
			//
			// quotIrish
			//
			this.quotIrish.Name = "quotIrish";
			this.quotIrish.Size = new System.Drawing.Size(134, 22);
			this.quotIrish.Text = "Irish";
			this.quotIrish.Click += new System.EventHandler(this.QuotIrish_Click);
			//
			// quotLatvian
			//
			this.quotLatvian.Name = "quotLatvian";
			this.quotLatvian.Size = new System.Drawing.Size(134, 22);
			this.quotLatvian.Text = "Latvian";
			this.quotLatvian.Click += new System.EventHandler(this.QuotLatvian_Click);
			//
			// quotLithuanian
			//
			this.quotLithuanian.Name = "quotLithuanian";
			this.quotLithuanian.Size = new System.Drawing.Size(134, 22);
			this.quotLithuanian.Text = "Lithuanian";
			this.quotLithuanian.Click += new System.EventHandler(this.QuotLithuanian_Click);
			//
			// quotNorwegian
			//
			this.quotNorwegian.Name = "quotNorwegian";
			this.quotNorwegian.Size = new System.Drawing.Size(134, 22);
			this.quotNorwegian.Text = "Norwegian";
			this.quotNorwegian.Click += new System.EventHandler(this.QuotNorwegian_Click);
			//
			// quotPolish
			//
			this.quotPolish.Name = "quotPolish";
			this.quotPolish.Size = new System.Drawing.Size(134, 22);
			this.quotPolish.Text = "Polish";
			this.quotPolish.Click += new System.EventHandler(this.QuotPolish_Click);
			//
			// quotPortuguese
			//
			this.quotPortuguese.Name = "quotPortuguese";
			this.quotPortuguese.Size = new System.Drawing.Size(134, 22);
			this.quotPortuguese.Text = "Portuguese";
			this.quotPortuguese.Click += new System.EventHandler(this.QuotPortuguese_Click);
			//
			// quotRussian
			//
			this.quotRussian.Name = "quotRussian";
			this.quotRussian.Size = new System.Drawing.Size(134, 22);
			this.quotRussian.Text = "Russian";
			this.quotRussian.Click += new System.EventHandler(this.QuotRussian_Click);
			//
			// quotSpanish
			//
			this.quotSpanish.Name = "quotSpanish";
			this.quotSpanish.Size = new System.Drawing.Size(134, 22);
			this.quotSpanish.Text = "Spanish";
			this.quotSpanish.Click += new System.EventHandler(this.QuotSpanish_Click);
			//
			// quotSwedish
			//
			this.quotSwedish.Name = "quotSwedish";
			this.quotSwedish.Size = new System.Drawing.Size(134, 22);
			this.quotSwedish.Text = "Swedish";
			this.quotSwedish.Click += new System.EventHandler(this.QuotSwedish_Click);
			//
			// quotTurkish
			//
			this.quotTurkish.Name = "quotTurkish";
			this.quotTurkish.Size = new System.Drawing.Size(134, 22);
			this.quotTurkish.Text = "Turkish";
			this.quotTurkish.Click += new System.EventHandler(this.QuotTurkish_Click);
			//
			// quotWelsh
			//
			this.quotWelsh.Name = "quotWelsh";
			this.quotWelsh.Size = new System.Drawing.Size(134, 22);
			this.quotWelsh.Text = "Welsh";
			this.quotWelsh.Click += new System.EventHandler(this.QuotWelsh_Click);
			//
			// transliterateToolStripMenuItem
			//
			this.transliterateToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.shavianToIPAToolStripMenuItem});
			this.transliterateToolStripMenuItem.Name = "transliterateToolStripMenuItem";
			this.transliterateToolStripMenuItem.Size = new System.Drawing.Size(257, 22);
			this.transliterateToolStripMenuItem.Text = "&Transliterate selected text";
			//
			// shavianToIPAToolStripMenuItem
			//
			this.shavianToIPAToolStripMenuItem.Name = "shavianToIPAToolStripMenuItem";
			this.shavianToIPAToolStripMenuItem.Size = new System.Drawing.Size(149, 22);
			this.shavianToIPAToolStripMenuItem.Text = "Shavian to IPA";
			this.shavianToIPAToolStripMenuItem.Click += new System.EventHandler(this.shavianToIPAToolStripMenuItem_Click);
			//
			// mnuView
			//
			this.mnuView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuWordWrap,
				this.mnuFont,
				this.mnuColours});
			this.mnuView.Name = "mnuView";
			this.mnuView.Size = new System.Drawing.Size(44, 23);
			this.mnuView.Text = "&View";
			//
			// mnuWordWrap
			//
			this.mnuWordWrap.Name = "mnuWordWrap";
			this.mnuWordWrap.Size = new System.Drawing.Size(129, 22);
			this.mnuWordWrap.Text = "&Wordwrap";
			this.mnuWordWrap.Click += new System.EventHandler(this.MnuWordWrap_Click);
			//
			// mnuFont
			//
			this.mnuFont.Name = "mnuFont";
			this.mnuFont.Size = new System.Drawing.Size(129, 22);
			this.mnuFont.Text = "&Font";
			this.mnuFont.Click += new System.EventHandler(this.MnuFont_Click);
			//
			// mnuColours
			//
			this.mnuColours.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuBackgroundColour,
				this.mnuForegroundColour});
			this.mnuColours.Name = "mnuColours";
			this.mnuColours.Size = new System.Drawing.Size(129, 22);
			this.mnuColours.Text = "&Colours";
			//
			// mnuBackgroundColour
			//
			this.mnuBackgroundColour.Name = "mnuBackgroundColour";
			this.mnuBackgroundColour.Size = new System.Drawing.Size(138, 22);
			this.mnuBackgroundColour.Text = "&Background";
			this.mnuBackgroundColour.Click += new System.EventHandler(this.MnuBackgroundColour_Click);
			//
			// mnuForegroundColour
			//
			this.mnuForegroundColour.Name = "mnuForegroundColour";
			this.mnuForegroundColour.Size = new System.Drawing.Size(138, 22);
			this.mnuForegroundColour.Text = "&Foreground";
			this.mnuForegroundColour.Click += new System.EventHandler(this.MnuForegroundColour_Click);
			//
			// mnuInsert
			//
			this.mnuInsert.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.mnuInsertCombiningChar,
				this.mnuInsertOtherChar});
			this.mnuInsert.Name = "mnuInsert";
			this.mnuInsert.Size = new System.Drawing.Size(48, 23);
			this.mnuInsert.Text = "&Insert";
			//
			// mnuInsertCombiningChar
			//
			this.mnuInsertCombiningChar.Name = "mnuInsertCombiningChar";
			this.mnuInsertCombiningChar.Size = new System.Drawing.Size(217, 22);
			this.mnuInsertCombiningChar.Text = "Co&mbining characters";
			//
			// mnuInsertOtherChar
			//
			this.mnuInsertOtherChar.Name = "mnuInsertOtherChar";
			this.mnuInsertOtherChar.Size = new System.Drawing.Size(217, 22);
			this.mnuInsertOtherChar.Text = "&Non-combining characters";
			//
			// mnuHelp
			//
			this.mnuHelp.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
				this.onlineHelpToolStripMenuItem,
				this.mnuKeyToCharMapping,
				this.mnuAbout});
			this.mnuHelp.Name = "mnuHelp";
			this.mnuHelp.Size = new System.Drawing.Size(44, 23);
			this.mnuHelp.Text = "&Help";
			//
			// onlineHelpToolStripMenuItem
			//
			this.onlineHelpToolStripMenuItem.Name = "onlineHelpToolStripMenuItem";
			this.onlineHelpToolStripMenuItem.Size = new System.Drawing.Size(180, 22);
			this.onlineHelpToolStripMenuItem.Text = "&Online help";
			this.onlineHelpToolStripMenuItem.Click += new System.EventHandler(this.OnlineHelpToolStripMenuItem_Click);
			//
			// mnuKeyToCharMapping
			//
			this.mnuKeyToCharMapping.Name = "mnuKeyToCharMapping";
			this.mnuKeyToCharMapping.Size = new System.Drawing.Size(180, 22);
			this.mnuKeyToCharMapping.Text = "&Mapping";
			this.mnuKeyToCharMapping.Click += new System.EventHandler(this.MnuKeyToCharMap_Click);
			//
			// mnuAbout
			//
			this.mnuAbout.Name = "mnuAbout";
			this.mnuAbout.Size = new System.Drawing.Size(180, 22);
			this.mnuAbout.Text = "&About Antheia";
			this.mnuAbout.Click += new System.EventHandler(this.MnuAbout_Click);
			//
			// cbxScripts
			//
			this.cbxScripts.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxScripts.FlatStyle = System.Windows.Forms.FlatStyle.Standard;
			this.cbxScripts.Margin = new System.Windows.Forms.Padding(0);
			this.cbxScripts.MaxDropDownItems = 20;
			this.cbxScripts.Name = "cbxScripts";
			this.cbxScripts.Size = new System.Drawing.Size(150, 23);
			this.cbxScripts.Sorted = true;
			this.cbxScripts.SelectedIndexChanged += new System.EventHandler(this.CbxScripts_SelectedIndexChanged);
			//
			// printDocument1
			//
			this.printDocument1.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.PrintDocument1_PrintPage);
			//
			// printPreviewDialog1
			//
			this.printPreviewDialog1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPreviewDialog1.ClientSize = new System.Drawing.Size(400, 300);
			this.printPreviewDialog1.Enabled = true;
			this.printPreviewDialog1.Icon = ((System.Drawing.Icon)(resources.GetObject("printPreviewDialog1.Icon")));
			this.printPreviewDialog1.Name = "printPreviewDialog1";
			this.printPreviewDialog1.Visible = false;
			//
			// printDialog1
			//
			this.printDialog1.UseEXDialog = true;
			//
			// btnScript1
			//
			this.btnScript1.Location = new System.Drawing.Point(372, 2);
			this.btnScript1.Name = "btnScript1";
			this.btnScript1.Size = new System.Drawing.Size(75, 21);
			this.btnScript1.TabIndex = 2;
			this.btnScript1.UseVisualStyleBackColor = true;
			this.btnScript1.Click += new System.EventHandler(this.BtnScript1_Click);
			//
			// btnScript2
			//
			this.btnScript2.Location = new System.Drawing.Point(464, 2);
			this.btnScript2.Name = "btnScript2";
			this.btnScript2.Size = new System.Drawing.Size(75, 21);
			this.btnScript2.TabIndex = 3;
			this.btnScript2.UseVisualStyleBackColor = true;
			this.btnScript2.Click += new System.EventHandler(this.BtnScript2_Click);
			//
			// btnScript3
			//
			this.btnScript3.Location = new System.Drawing.Point(555, 2);
			this.btnScript3.Name = "btnScript3";
			this.btnScript3.Size = new System.Drawing.Size(75, 21);
			this.btnScript3.TabIndex = 4;
			this.btnScript3.UseVisualStyleBackColor = true;
			this.btnScript3.Click += new System.EventHandler(this.BtnScript3_Click);
			//
			// uTxtEditor
			//
			this.uTxtEditor.AcceptsTab = true;
			this.uTxtEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uTxtEditor.HideSelection = false;
			this.uTxtEditor.Location = new System.Drawing.Point(0, 27);
			this.uTxtEditor.MaxLength = 0;
			this.uTxtEditor.Multiline = true;
			this.uTxtEditor.Name = "uTxtEditor";
			this.uTxtEditor.QuotationStyle = Keyboard.QuotationStyles.General;
			this.uTxtEditor.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.uTxtEditor.Script = Keyboard.ScriptValues.Latin;
			this.uTxtEditor.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.uTxtEditor.Size = new System.Drawing.Size(719, 382);
			this.uTxtEditor.TabIndex = 0;
			this.uTxtEditor.ValidCharacters = "";
			this.uTxtEditor.ScriptChanged += new Keyboard.UTextBox.MyEventHandler(this.UTxtEditor_ScriptChanged);
			this.uTxtEditor.QuotationStyleChanged += new Keyboard.UTextBox.MyEventHandler(this.UTxtEditor_QuotationStyleChanged);
			this.uTxtEditor.TextChanged += new System.EventHandler(this.UTxtEditor_TextChanged);
			this.uTxtEditor.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.UTxtEditor_KeyPress);
			//
			// mnuQuotSerbian
			//
			this.mnuQuotSerbian.Name = "mnuQuotSerbian";
			this.mnuQuotSerbian.Size = new System.Drawing.Size(32, 19);
			//
			// Antheia
			//
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(719, 409);
			this.Controls.Add(this.uTxtEditor);
			this.Controls.Add(this.btnScript3);
			this.Controls.Add(this.btnScript2);
			this.Controls.Add(this.btnScript1);
			this.Controls.Add(this.menuStrip1);
			this.MainMenuStrip = this.menuStrip1;
			this.Name = "Antheia";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Antheia_FormClosing);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Antheia_FormClosed);
			this.Load += new System.EventHandler(this.Antheia_Load);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
