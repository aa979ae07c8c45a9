/*
 * Shows a fixed-size dialog with the application's product name, version and a one-line
 * description. OK closes it, and because OK is also the AcceptButton, Enter closes it too.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Antheia
{
	/// <summary>
	/// Help → About: the product name, its version and what it is.
	/// </summary>
	public class AboutBox : Form
	{
		private Label lblProduct;
		private Label lblVersion;
		private Label lblDescription;
		private Button btnOK;

		public AboutBox()
		{
			// Must run before the label texts are set, because it creates the labels.
			this.InitializeComponent();
			this.Text = String.Format("About {0}", Application.ProductName);
			this.lblProduct.Text = Application.ProductName;
			this.lblVersion.Text = String.Format("Version {0}", Application.ProductVersion);
			this.lblDescription.Text = "A Unicode text editor that types 25 scripts from a plain keyboard.";
		}

		private void BtnOK_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			this.lblProduct = new Label();
			this.lblVersion = new Label();
			this.lblDescription = new Label();
			this.btnOK = new Button();
			this.SuspendLayout();
			this.lblProduct.Font = new Font(this.Font.FontFamily, 14F, FontStyle.Bold);
			this.lblProduct.Location = new Point(12, 12);
			this.lblProduct.Size = new Size(320, 28);
			this.lblVersion.Location = new Point(12, 48);
			this.lblVersion.Size = new Size(320, 20);
			this.lblDescription.Location = new Point(12, 76);
			this.lblDescription.Size = new Size(320, 36);
			this.btnOK.DialogResult = DialogResult.OK;
			this.btnOK.Location = new Point(257, 120);
			this.btnOK.Size = new Size(75, 23);
			this.btnOK.Text = "OK";
			this.btnOK.Click += new EventHandler(this.BtnOK_Click);
			this.AcceptButton = this.btnOK;
			this.ClientSize = new Size(344, 155);
			this.Controls.Add(this.lblProduct);
			this.Controls.Add(this.lblVersion);
			this.Controls.Add(this.lblDescription);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutBox";
			this.StartPosition = FormStartPosition.CenterParent;
			this.ResumeLayout(false);
		}
	}
}
