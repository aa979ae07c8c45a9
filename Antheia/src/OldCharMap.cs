/*
 * Shows the characters of the Unicode blocks that belong to the main editor's current script in a
 * list, and lets the user insert one into the editor. The constructor reads the editor's font and
 * script, picks a set of blocks, and SetCharMap fills the list box with one string per code point.
 * Double-clicking an item pastes it into the editor, selecting an item puts its code point in the
 * title, and Escape closes the dialog. On load the dialog is placed at the mouse cursor and then
 * shifted or shrunk to stay on screen. Every access to the editor goes through MainForm.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace Antheia
{
	public class CharMap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.ListBox lstCharMap;
		private System.Windows.Forms.Label lblMsg;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public CharMap()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// This runs after InitializeComponent because lstCharMap only exists once that call
			// has created it. Owner can only be set after construction, so here MainForm comes
			// from the lookup by form name.
			Antheia currentInstance = MainForm;
			// Replaces the designer's 24 point font with the editor's font name at 20 points, so
			// the glyphs render in the same face as the text being edited.
			lstCharMap.Font = new Font(currentInstance.uTxtEditor.Font.Name, 20);
			// The switch has no default branch, so a script without a case leaves the list empty.
			switch (currentInstance.uTxtEditor.Script)
			{
				case Keyboard.ScriptValues.Arabic:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Arabic, UnicodeBlocks.Arabic2 };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.ASCII:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.ASCII };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Canadian:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Canadian };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Cherokee:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Cherokee };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Coptic:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Coptic, UnicodeBlocks.Coptic2 };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Cyrillic:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Cyrillic, UnicodeBlocks.Cyrillic2, UnicodeBlocks.CyrillicSupp, UnicodeBlocks.CyrillicExtB, UnicodeBlocks.CyrillicExtC };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Greek:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.GreekAndCoptic, UnicodeBlocks.GreekX, UnicodeBlocks.GreekAncientNumbers };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Deseret:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Deseret };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Gothic:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Gothic };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Hebrew:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Hebrew, UnicodeBlocks.HebrewDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.IPA:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.IPA, UnicodeBlocks.PhoneticX, UnicodeBlocks.PhoneticXSupp,
											  UnicodeBlocks.Diacritics, UnicodeBlocks.ToneLetters, UnicodeBlocks.SpacingModifierLetters };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Latin:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Latin1, UnicodeBlocks.LatinX_A, UnicodeBlocks.LatinX_B, UnicodeBlocks.LatinX_C, UnicodeBlocks.LatinX_D, UnicodeBlocks.LatinX_E, UnicodeBlocks.LatinX_Additional, UnicodeBlocks.Diacritics, UnicodeBlocks.SpacingModifierLetters };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.NKo:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.NKo, UnicodeBlocks.NKoDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Ogham:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Ogham };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.OldPersian:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.OldPersian };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Runic:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Runic };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Shavian:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Shavian };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Thai:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Thai, UnicodeBlocks.ThaiDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Tifinagh:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Tifinagh };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Vai:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Vai };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Lao:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Lao, UnicodeBlocks.LaoDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Baybayin:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Baybayin, UnicodeBlocks.BaybayinDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Buhid:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Buhid, UnicodeBlocks.BuhidDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Hanunoo:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Hanunoo, UnicodeBlocks.HanunooDiacritics };
					SetCharMap(blocks);
					break;
				}
				case Keyboard.ScriptValues.Tagbanwa:
				{
					UnicodeBlock[] blocks = { UnicodeBlocks.Tagbanwa, UnicodeBlocks.TagbanwaDiacritics };
					SetCharMap(blocks);
					break;
				}
			}
		}

		Antheia MainForm
		{
			// An explicit Owner wins; otherwise the open form named "Antheia" is used. If neither
			// exists this yields null, and every caller dereferences the result straight away.
			get { return (Antheia)(Owner ?? Application.OpenForms["Antheia"]); }
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.lstCharMap = new System.Windows.Forms.ListBox();
			this.lblMsg = new System.Windows.Forms.Label();
			this.SuspendLayout();
			//
			// lstCharMap
			//
			this.lstCharMap.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.lstCharMap.ColumnWidth = 55;
			this.lstCharMap.Font = new System.Drawing.Font("Microsoft Sans Serif", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lstCharMap.IntegralHeight = false;
			this.lstCharMap.ItemHeight = 32;
			this.lstCharMap.Location = new System.Drawing.Point(8, 64);
			this.lstCharMap.Name = "lstCharMap";
			this.lstCharMap.Size = new System.Drawing.Size(888, 510);
			this.lstCharMap.TabIndex = 0;
			this.lstCharMap.SelectedIndexChanged += new System.EventHandler(this.lstCharMap_SelectedIndexChanged);
			this.lstCharMap.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lstCharMap_MouseDown);
			//
			// lblMsg
			//
			this.lblMsg.Location = new System.Drawing.Point(8, 8);
			this.lblMsg.Name = "lblMsg";
			this.lblMsg.Size = new System.Drawing.Size(888, 48);
			this.lblMsg.TabIndex = 1;
			this.lblMsg.Text = "Click on a character to insert that character into text. When you are done, press" +
				" ESC to close the Character Map.";
			//
			// CharMap
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(904, 582);
			this.Controls.Add(this.lblMsg);
			this.Controls.Add(this.lstCharMap);
			this.KeyPreview = true;
			this.Name = "CharMap";
			this.Text = "Character Map";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.CharMap_KeyDown);
			this.Load += new System.EventHandler(this.CharMap_Load);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Clears the list, then adds the blocks in array order, each block from code through
		/// lastCode inclusive. For example, a block with code 0x0600 and lastCode 0x06FF gives num
		/// 255, and the loop adds 256 entries.
		/// </summary>
		void SetCharMap(UnicodeBlock[] blocks)
		{
			lstCharMap.Items.Clear();
			for (byte j = 0; j < blocks.Length; j++)
			{
				int num;
				// The test reads blocks[0] and blocks[1], not blocks[j], so it gives the same
				// answer on every pass.
				if (blocks[0].code == char.ConvertToUtf32('\uD82F', '\uDCA4') && blocks[1].code == char.ConvertToUtf32('\uD82F', '\uDC9D')) {
					num = 16;
					// In this branch, entries count downward from the first block's code: code,
					// code-1, down to code-15, which makes 16 items. The break then ends the outer
					// loop, so no later block is added.
					for (byte next = 0; next <= 15; next += 1) {
						string s = char.ConvertFromUtf32(blocks[j].code - next);
						lstCharMap.Items.Add(s);
					}
					break;
				}
				else {
					num = blocks[j].lastCode - blocks[j].code;
				}

				// The bound is inclusive, so a block whose code equals its lastCode still adds one
				// character.
				for (int i = 0; i <= num; i++)
				{
					// For code points above U+FFFF, ConvertFromUtf32 returns a surrogate pair, so
					// such an item is a two-char string.
					string s = char.ConvertFromUtf32(blocks[j].code + i);
					lstCharMap.Items.Add(s);
				}
			}
		}

		private void lstCharMap_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Only a double click inserts. A single click just selects the item, which updates the
			// title through lstCharMap_SelectedIndexChanged.
			if (e.Clicks == 2)
			{
				if (lstCharMap.SelectedItem != null)
				{
					Antheia currentInstance = MainForm;
					currentInstance.uTxtEditor.Paste(lstCharMap.SelectedItem.ToString());
				}
			}
		}

		/// <summary>
		/// KeyPreview is set in InitializeComponent, so the form sees Escape before the list box
		/// does, even while the list has focus. Any other key is left unhandled and reaches the
		/// focused control.
		/// </summary>
		private void CharMap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Escape :
					e.Handled = true;
					Close();
					break;
				default :
					e.Handled = false;
					break;
			}
		}

		private void CharMap_Load(object sender, System.EventArgs e)
		{
			Antheia currentInstance = MainForm;

			// Place the dialog at the mouse cursor
			this.Location = Cursor.Position;
			// Keep the dialog from appearing above or left of the main form
			if (this.Top < currentInstance.Top)
			{
				// Each move is a fixed 600 pixels, whatever the dialog's or main form's size.
				this.Top += 600;
			}
			if (this.Left < currentInstance.Left)
			{
				this.Left += 600;
			}
			// The height is used as the bottom limit, which assumes the working area starts at y
			// 0. In the shrink branch, a working area 1040 high with the main form's Top at 20
			// gives a height of 1000.
			if (this.Bottom > SystemInformation.WorkingArea.Height)
			{
				if ((this.Top - 600 - this.Height) >= SystemInformation.WorkingArea.Top)
				{
					// Move dialog up by 600 pixels
					this.Top -= 600;
				}
				else
				{
					// Need to reduce height
					this.Height = SystemInformation.WorkingArea.Height - (2 * currentInstance.Top);
				}
			}
			if (this.Right > SystemInformation.WorkingArea.Width)
			{
				if ((this.Left - 600 - this.Width) >= SystemInformation.WorkingArea.Left)
				{
					// Move dialog left by 600 pixels
					this.Left -= 600;
				}
				else
				{
					// Need to reduce width
					this.Width = SystemInformation.WorkingArea.Width - (2 * currentInstance.Left);
				}
			}
		}

		private void lstCharMap_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// ConvertToUtf32 at index 0 reads a whole surrogate pair as one code point. The X4
			// format pads to at least four hex digits: 0x41 shows as U+0041, and a five-digit code
			// point keeps all five digits.
			this.Text = "Character Map  (Current character U+" + char.ConvertToUtf32(lstCharMap.SelectedItem.ToString(), 0).ToString("X4") + ")";
		}
	}
}
