/*
 * Builds on Find: the base constructor supplies the editor, search box, status label and FindNext,
 * and this form adds a replacement row below them. Closing it clears replaceDialogOpen through the
 * overridden ClearOpenFlag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Keyboard;

namespace Antheia
{
	/// <summary>
	/// Edit → Replace: finds as Find does, and replaces the current match or every match with the
	/// replacement text.
	/// </summary>
	public class Replace : Find
	{
		private Label lblReplace;
		private UTextBox txtReplace;
		private Button btnReplace;
		private Button btnReplaceAll;

		public Replace()
		{
			this.InitializeComponent();
			this.txtReplace.Script = editor.Script;
			this.txtReplace.QuotationStyle = editor.QuotationStyle;
		}

		/// <summary>
		/// Replaces the selection when it is a match, then moves on to the next match.
		/// </summary>
		private void BtnReplace_Click(object sender, EventArgs e)
		{
			// Replaces only when the selection equals the search text exactly, so an unmatched
			// selection just moves to the next match.
			if (txtFind.Text.Length > 0 && editor.SelectedText == txtFind.Text)
			{
				editor.SelectedText = txtReplace.Text;
			}
			this.FindNext();
		}

		private void BtnReplaceAll_Click(object sender, EventArgs e)
		{
			if (txtFind.Text.Length == 0)
			{
				return;
			}
			// Split gives one more part than there are matches: "aXbXc" on "X" gives three parts,
			// so the status reads 2 replaced.
			string[] parts = editor.Text.Split(new string[] { txtFind.Text }, StringSplitOptions.None);
			editor.Text = String.Join(txtReplace.Text, parts);
			lblStatus.Text = String.Format("{0} replaced.", parts.Length - 1);
		}

		protected override void ClearOpenFlag()
		{
			Program.mainForm.replaceDialogOpen = false;
		}

		private void InitializeComponent()
		{
			this.lblReplace = new Label();
			this.txtReplace = new UTextBox();
			this.btnReplace = new Button();
			this.btnReplaceAll = new Button();
			this.SuspendLayout();
			this.lblReplace.Location = new Point(12, 43);
			this.lblReplace.Size = new Size(80, 20);
			this.lblReplace.Text = "Replace with:";
			this.txtReplace.Location = new Point(95, 40);
			this.txtReplace.Size = new Size(180, 20);
			this.txtReplace.TabIndex = 2;
			this.btnReplace.Location = new Point(285, 38);
			this.btnReplace.Size = new Size(90, 23);
			this.btnReplace.TabIndex = 3;
			this.btnReplace.Text = "Replace";
			this.btnReplace.Click += new EventHandler(this.BtnReplace_Click);
			this.btnReplaceAll.Location = new Point(285, 66);
			this.btnReplaceAll.Size = new Size(90, 23);
			this.btnReplaceAll.TabIndex = 4;
			this.btnReplaceAll.Text = "Replace all";
			this.btnReplaceAll.Click += new EventHandler(this.BtnReplaceAll_Click);
			this.Controls.Add(this.lblReplace);
			this.Controls.Add(this.txtReplace);
			this.Controls.Add(this.btnReplace);
			this.Controls.Add(this.btnReplaceAll);
			this.Name = "Replace";
			this.Text = "Replace";
			this.ResumeLayout(false);
		}
	}
}
