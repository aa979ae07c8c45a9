using System;
using System.Drawing;
using System.Windows.Forms;
using Keyboard;

namespace Antheia
{
	/// <summary>
	/// Edit → Find: a modeless window that finds the given text in the main editor, from the
	/// caret on, and selects it. The text is typed in the editor's script.
	/// </summary>
	public class Find : Form
	{
		protected UTextBox editor = Program.mainForm.uTxtEditor;
		protected UTextBox txtFind;
		protected Label lblStatus;
		private Label lblFind;
		private Button btnFindNext;

		public Find()
		{
			this.InitializeComponent();
			this.txtFind.Script = editor.Script;
			this.txtFind.QuotationStyle = editor.QuotationStyle;
		}

		/// <summary>
		/// Selects the next match after the caret or the current selection, or says that there is
		/// none.
		/// </summary>
		internal void FindNext()
		{
			int i = -1;
			if (txtFind.Text.Length > 0)
			{
				i = editor.Text.IndexOf(txtFind.Text, editor.SelectionStart + editor.SelectionLength, StringComparison.Ordinal);
			}
			if (i == -1)
			{
				lblStatus.Text = String.Format("\"{0}\" was not found.", txtFind.Text);
				return;
			}
			lblStatus.Text = "";
			editor.Select(i, txtFind.Text.Length);
			editor.ScrollToCaret();
		}

		private void BtnFindNext_Click(object sender, EventArgs e)
		{
			this.FindNext();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			this.ClearOpenFlag();
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Lets the Edit menu offer this window again.
		/// </summary>
		protected virtual void ClearOpenFlag()
		{
			Program.mainForm.findDialogOpen = false;
		}

		private void InitializeComponent()
		{
			this.lblFind = new Label();
			this.txtFind = new UTextBox();
			this.btnFindNext = new Button();
			this.lblStatus = new Label();
			this.SuspendLayout();
			this.lblFind.Location = new Point(12, 15);
			this.lblFind.Size = new Size(80, 20);
			this.lblFind.Text = "Find what:";
			this.txtFind.Location = new Point(95, 12);
			this.txtFind.Size = new Size(180, 20);
			this.txtFind.TabIndex = 0;
			this.btnFindNext.Location = new Point(285, 10);
			this.btnFindNext.Size = new Size(90, 23);
			this.btnFindNext.TabIndex = 1;
			this.btnFindNext.Text = "Find next";
			this.btnFindNext.Click += new EventHandler(this.BtnFindNext_Click);
			this.lblStatus.Location = new Point(12, 95);
			this.lblStatus.Size = new Size(270, 20);
			this.AcceptButton = this.btnFindNext;
			this.ClientSize = new Size(387, 120);
			this.Controls.Add(this.lblFind);
			this.Controls.Add(this.txtFind);
			this.Controls.Add(this.btnFindNext);
			this.Controls.Add(this.lblStatus);
			this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			this.Name = "Find";
			this.Text = "Find";
			this.TopMost = true;
			this.ResumeLayout(false);
		}
	}
}
