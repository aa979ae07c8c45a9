namespace Antheia
{
    partial class FontDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cbxFontFamilies = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cbxStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cbxSizes = new System.Windows.Forms.ComboBox();
            this.btnOkay = new System.Windows.Forms.Button();
            this.txtSamples = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.cbxLangSamples = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // cbxFontFamilies
            // 
            this.cbxFontFamilies.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxFontFamilies.FormattingEnabled = true;
            this.cbxFontFamilies.Location = new System.Drawing.Point(12, 25);
            this.cbxFontFamilies.MaxDropDownItems = 20;
            this.cbxFontFamilies.Name = "cbxFontFamilies";
            this.cbxFontFamilies.Size = new System.Drawing.Size(137, 21);
            this.cbxFontFamilies.Sorted = true;
            this.cbxFontFamilies.TabIndex = 1;
            this.cbxFontFamilies.SelectedIndexChanged += new System.EventHandler(this.cbxFontFamilies_SelectedIndexChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(9, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Font family";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(156, 9);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(30, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "Style";
            // 
            // cbxStyle
            // 
            this.cbxStyle.DisplayMember = "styleName";
            this.cbxStyle.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxStyle.FormattingEnabled = true;
            this.cbxStyle.Location = new System.Drawing.Point(159, 25);
            this.cbxStyle.Name = "cbxStyle";
            this.cbxStyle.Size = new System.Drawing.Size(110, 21);
            this.cbxStyle.Sorted = true;
            this.cbxStyle.TabIndex = 3;
            this.cbxStyle.ValueMember = "fs";
            this.cbxStyle.SelectedIndexChanged += new System.EventHandler(this.cbxStyle_SelectedIndexChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(275, 9);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(27, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Size";
            // 
            // cbxSizes
            // 
            this.cbxSizes.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxSizes.FormattingEnabled = true;
            this.cbxSizes.Location = new System.Drawing.Point(278, 25);
            this.cbxSizes.Name = "cbxSizes";
            this.cbxSizes.Size = new System.Drawing.Size(49, 21);
            this.cbxSizes.TabIndex = 5;
            this.cbxSizes.SelectedIndexChanged += new System.EventHandler(this.cbxSizes_SelectedIndexChanged);
            // 
            // btnOkay
            // 
            this.btnOkay.Location = new System.Drawing.Point(346, 25);
            this.btnOkay.Name = "btnOkay";
            this.btnOkay.Size = new System.Drawing.Size(75, 23);
            this.btnOkay.TabIndex = 8;
            this.btnOkay.Text = "&Okay";
            this.btnOkay.UseVisualStyleBackColor = true;
            this.btnOkay.Click += new System.EventHandler(this.btnOkay_Click);
            // 
            // txtSamples
            // 
            this.txtSamples.Location = new System.Drawing.Point(12, 119);
            this.txtSamples.Multiline = true;
            this.txtSamples.Name = "txtSamples";
            this.txtSamples.ReadOnly = true;
            this.txtSamples.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.txtSamples.Size = new System.Drawing.Size(407, 331);
            this.txtSamples.TabIndex = 11;
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(344, 60);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 9;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 60);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(94, 13);
            this.label4.TabIndex = 6;
            this.label4.Text = "Language sample:";
            // 
            // cbxLangSamples
            // 
            this.cbxLangSamples.DisplayMember = "langName";
            this.cbxLangSamples.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLangSamples.FormattingEnabled = true;
            this.cbxLangSamples.Location = new System.Drawing.Point(12, 76);
            this.cbxLangSamples.MaxDropDownItems = 20;
            this.cbxLangSamples.Name = "cbxLangSamples";
            this.cbxLangSamples.Size = new System.Drawing.Size(174, 21);
            this.cbxLangSamples.TabIndex = 7;
            this.cbxLangSamples.ValueMember = "langCode";
            this.cbxLangSamples.SelectedIndexChanged += new System.EventHandler(this.cbxLangSamples_SelectedIndexChanged);
            // 
            // FontDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(431, 462);
            this.Controls.Add(this.cbxLangSamples);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.txtSamples);
            this.Controls.Add(this.btnOkay);
            this.Controls.Add(this.cbxSizes);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cbxStyle);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cbxFontFamilies);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FontDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Font";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.FontDialog_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox cbxFontFamilies;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cbxStyle;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cbxSizes;
        private System.Windows.Forms.Button btnOkay;
        private System.Windows.Forms.Button btnCancel;
        internal System.Windows.Forms.TextBox txtSamples;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cbxLangSamples;
    }
}
