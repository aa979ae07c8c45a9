/*
 * Shows a read-only window listing how keys map to characters for the script the main editor
 * currently uses. On load, the editor's Script picks a UTF-8 text file under a DataFiles folder
 * and a display name for the title. The text box takes the editor's font, and the window's saved
 * bounds are restored. On closing, the bounds are written back to user settings. The data folder
 * is the ClickOnce data directory when the app is network-deployed, and otherwise a path derived
 * from the startup folder.
 */
using System;
using System.IO;
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using System.Deployment.Application;
using Keyboard;

namespace Antheia
{
    public class KeyCharMap : Form
    {
        #region Variables
        
        private IContainer components = null;
        /// <summary>
        /// Read-only, multiline, non-wrapping box that holds the loaded map text and fills the
        /// client area through its four-side anchor.
        /// </summary>
        private UTextBox txtBox;

        #endregion

        #region Overrides
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Functions

        private void InitializeComponent()
        {
            txtBox = new UTextBox();
            SuspendLayout();
            // 
            // txtBox
            // 
            txtBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            txtBox.BackColor = Color.FromArgb(224, 224, 224);
            txtBox.BorderStyle = BorderStyle.None;
            txtBox.Location = new Point(-1, 0);
            txtBox.Multiline = true;
            txtBox.Name = "txtBox";
            txtBox.QuotationStyle = QuotationStyles.General;
            txtBox.ReadOnly = true;
            txtBox.RightToLeft = RightToLeft.No;
            txtBox.Script = ScriptValues.Latin;
            txtBox.ScrollBars = ScrollBars.Both;
            txtBox.Size = new Size(540, 486);
            txtBox.TabIndex = 0;
            txtBox.WordWrap = false;
            // 
            // KeyCharMap
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(538, 492);
            Controls.Add(txtBox);
            Name = "KeyCharMap";
            Load += KeyCharMap_Load;
            FormClosing += KeyCharMap_FormClosing;
            ResumeLayout(false);
            PerformLayout();
        }

        private void KeyCharMap_Load(object sender, EventArgs e)
        {
            // These bounds come from user settings saved by KeyCharMap_FormClosing, so the window
            // reopens where it was last closed.
            Location = Properties.Settings.Default.keyMapLocation;
            Size = Properties.Settings.Default.keyMapSize;
            // The editor is read only here, so changing its script later does not reload this
            // window's text.
            var mainTxt = Program.mainForm.uTxtEditor;
            string file;
            string lang;
            // Any script without its own case falls to the default and loads the Latin map.
            switch (mainTxt.Script)
            {
                case ScriptValues.ASCII:
                    file = "map_asc.txt";
                    lang = "ASCII";
                    break;
                case ScriptValues.Baybayin:
                    file = "map_bay.txt";
                    lang = "Baybayin";
                    break;
                case ScriptValues.Buhid:
                    file = "map_buh.txt";
                    lang = "Buhid";
                    break;
                case ScriptValues.Cherokee:
                    file = "map_chk.txt";
                    lang = "Cherokee";
                    break;
                case ScriptValues.Coptic:
                    file = "map_cop.txt";
                    lang = "Coptic";
                    break;
                case ScriptValues.Cyrillic:
                    file = "map_cyr.txt";
                    lang = "Cyrillic";
                    break;
                case ScriptValues.Deseret:
                    file = "map_des.txt";
                    lang = "Deseret";
                    break;
                case ScriptValues.Gothic:
                    file = "map_got.txt";
                    lang = "Gothic";
                    break;
                case ScriptValues.Greek:
                    file = "map_grk.txt";
                    lang = "Greek";
                    break;
                case ScriptValues.Hanunoo:
                    file = "map_han.txt";
                    lang = "Hanunó'o";
                    break;
                case ScriptValues.Hebrew:
                    file = "map_heb.txt";
                    lang = "Hebrew";
                    break;
                case ScriptValues.IPA:
                    file = "map_ipa.txt";
                    lang = "IPA";
                    break;
                case ScriptValues.NKo:
                    file = "map_nko.txt";
                    lang = "N'Ko";
                    break;
                case ScriptValues.Ogham:
                    file = "map_ogh.txt";
                    lang = "Ogham";
                    break;
                case ScriptValues.OldPersian:
                    file = "map_ope.txt";
                    lang = "Old Persian";
                    break;
                case ScriptValues.Runic:
                    file = "map_run.txt";
                    lang = "Runic";
                    break;
                case ScriptValues.Shavian:
                    file = "map_sha.txt";
                    lang = "Shavian";
                    break;
                case ScriptValues.Tagbanwa:
                    file = "map_tag.txt";
                    lang = "Tagbanwa";
                    break;
                case ScriptValues.Thai:
                    file = "map_tai.txt";
                    lang = "Thai";
                    break;
                case ScriptValues.Tifinagh:
                    file = "map_tif.txt";
                    lang = "Tifinagh";
                    break;
                default:
                    file = "map_lat.txt";
                    lang = "Latin";
                    break;
            }
            // Matching the editor's font renders the listed characters the same way they appear in
            // the editor.
            txtBox.Font = mainTxt.Font;
            string path;
            try
            {
                // CurrentDeployment throws InvalidDeploymentException when the app is not
                // network-deployed, and that exception selects the fallback below.
                path = ApplicationDeployment.CurrentDeployment.DataDirectory;
            }
            catch (InvalidDeploymentException)
            {
                // The base folder is the startup folder path with its last ten characters dropped.
                path = Application.StartupPath.Substring(0, Application.StartupPath.Length - 10);
            }
            try
            {
                // For example, a Greek editor reads path\DataFiles\map_grk.txt; a read failure
                // such as a missing file goes to the catch.
                txtBox.Text = File.ReadAllText(String.Format("{0}\\DataFiles\\{1}", path, file), Encoding.UTF8);
                // Puts the caret at the start with nothing selected, so the box opens at the top
                // of the text.
                txtBox.Select(0, 0);
            }
            catch (Exception ex)
            {
                // On a read failure the message is shown and the window is closed, rather than
                // leaving an empty map open.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                Close();
            }
            Text = String.Format("Antheia - Key to character mapping in {0} mode", lang);
        }
        #endregion

        #region Constructors

        public KeyCharMap()
        {
            InitializeComponent();
        }

        #endregion

        #region Events

        private void KeyCharMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Restoring the normal state first makes Location and Size report the restored bounds
            // rather than the minimized or maximized ones, so the next load does not reopen the
            // window that way.
            WindowState = FormWindowState.Normal;
            Properties.Settings.Default.keyMapLocation = Location;
            Properties.Settings.Default.keyMapSize = Size;
            // Saving persists the bounds, so they survive an application restart.
            Properties.Settings.Default.Save();
        }

        #endregion
    }
}
