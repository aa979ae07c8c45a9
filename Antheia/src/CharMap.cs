using System;
using System.ComponentModel;
using System.Deployment.Application;
using System.Drawing;
using System.Windows.Forms;
using Keyboard;

namespace Antheia
{
  /// <summary>
	/// Display a chart of the current typeface with the relevant Unicode codes.
	/// </summary>
	/// <remarks>
	/// The files 'map_*.html' contain the glyph charts.
	/// </remarks>
  public class CharMap : Form
  {
    public CharMap()
    {
      InitializeComponent();
    }

    private void CharMap_Load(object sender, EventArgs e)
    {
      Location = Properties.Settings.Default.keyMapLocation;
      Size = Properties.Settings.Default.keyMapSize;
      // The chart follows the main editor's script and typeface as they are when the window loads.
      // Changing either later does not reload an open chart.
      UTextBox box = Program.mainForm.uTxtEditor;
      
      String file;

      // Choose the resource according to the selected script
      switch(box.Script)
      {
        case ScriptValues.Arabic: file = "map_ara";
          break;
        case ScriptValues.ASCII: file = "map_asc";
          break;
        case ScriptValues.Canadian: file = "map_cnd";
          break;
        case ScriptValues.Cherokee: file = "map_chk";
          break;
        case ScriptValues.Coptic: file = "map_cop";
          break;
        case ScriptValues.Cyrillic: file = "map_cyr";
          break;
        case ScriptValues.Deseret: file = "map_des";
          break;
        case ScriptValues.Gothic: file = "map_goth";
          break;
        case ScriptValues.Greek: file = "map_grk";
          break;
        case ScriptValues.Hebrew: file = "map_heb";
          break;
        case ScriptValues.IPA: file = "map_ipa";
          break;
        case ScriptValues.NKo: file = "map_nko";
          break;
        case ScriptValues.Ogham: file = "map_ogh";
          break;
        case ScriptValues.OldPersian: file = "map_ope";
          break;
        case ScriptValues.Runic: file = "map_run";
          break;
        case ScriptValues.Shavian: file = "map_sha";
          break;
        case ScriptValues.Thai: file = "map_tai";
          break;
        case ScriptValues.Tifinagh: file = "map_tif";
          break;
        case ScriptValues.Vai: file = "map_vai";
          break;
        case ScriptValues.Lao: file = "map_lao";
          break;
        case ScriptValues.Baybayin: file = "map_bay";
          break;
        case ScriptValues.Buhid: file = "map_buh";
          break;
        case ScriptValues.Hanunoo: file = "map_han";
          break;
        case ScriptValues.Tagbanwa: file = "map_tag";
          break;
        // Any script without its own chart, including ones added to ScriptValues later, falls back
        // to the Latin chart.
        default: file = "map_lat";
          break;
      }
        
      // Determine the path of the resource file
      string datadir;
      try
      {
        // CurrentDeployment throws InvalidDeploymentException when the program was not started
        // through ClickOnce, so the catch below is the normal path for a local run.
        datadir = ApplicationDeployment.CurrentDeployment.DataDirectory;
      }
      catch (InvalidDeploymentException)
      {
        // Outside a ClickOnce deployment the data folder is found by dropping the last ten
        // characters of the startup path. A startup path shorter than ten characters makes
        // Substring throw ArgumentOutOfRangeException.
        datadir = Application.StartupPath.Substring
          (0, Application.StartupPath.Length - 10);
      }

      // Load the chart with the current typeface selected
      String url = String.Format("file:///{0}/DataFiles/{1}.html?{2}",
        datadir, file, box.Font.Name);
      // Setting Url starts an asynchronous navigation. The body font can only be applied once
      // DocumentCompleted fires.
      webBrowser.Url = new Uri(url);
    }
    
    /// <summary>
    /// When the webbrowser is finished loading, finish preparing the chart.
    /// </summary>
    private void WebBrowser_DocumentCompleted
      (object sender, WebBrowserDocumentCompletedEventArgs e)
    {
      // The font is read again here rather than passed from Load, so it reflects the editor's font
      // at the moment the document completes.
      UTextBox box = Program.mainForm.uTxtEditor;
      HtmlDocument doc = webBrowser.Document;
      // Specify the font the chart should be made with
      doc.Body.Style = String.Format(@"font-family: {0}",
        box.Font.FontFamily.Name);
    }

    /// <summary>
    /// Update the window location and size settings.
    /// </summary>
    private void CharMap_FormClosing(object sender, FormClosingEventArgs e)
    {
      // The browser control is disposed before the settings are saved; no later step touches it.
      webBrowser.Dispose();
      // The window is reset to normal before its bounds are read. Otherwise a maximised or
      // minimised window would store those bounds and reopen in that state.
      WindowState = FormWindowState.Normal;
      Properties.Settings.Default.keyMapLocation = Location;
      Properties.Settings.Default.keyMapSize = Size;
      Properties.Settings.Default.Save();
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

    private IContainer components = null;

    private WebBrowser webBrowser;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      webBrowser = new WebBrowser();
      SuspendLayout();
      // 
      // webBrowser
      // 
      webBrowser.Anchor = (((AnchorStyles.Top | AnchorStyles.Bottom)
        | AnchorStyles.Left) | AnchorStyles.Right);
      webBrowser.Location = new Point(0, 0);
      webBrowser.MinimumSize = new Size(20, 20);
      webBrowser.Name = "webBrowser";
      webBrowser.Size = new Size(528, 514);
      webBrowser.TabIndex = 0;
      webBrowser.DocumentCompleted += new
        WebBrowserDocumentCompletedEventHandler(WebBrowser_DocumentCompleted);
      // 
      // CharMap
      // 
      AutoScaleDimensions = new SizeF(6F, 13F);
      AutoScaleMode = AutoScaleMode.Font;
      ClientSize = new Size(528, 514);
      Controls.Add(webBrowser);
      Name = "CharMap";
      FormClosing += new FormClosingEventHandler(CharMap_FormClosing);
      Load += new EventHandler(CharMap_Load);
      ResumeLayout(false);
    }

    #endregion
  }
}
