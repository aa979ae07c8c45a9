/*
 * Shows the characters of one Unicode block in a list and inserts whichever one the user selects
 * into the main editor. On load, the form restores its saved position and size and finds the data
 * directory. It then picks a text file and a title from the main form's charPickerBlock and fills
 * the list with one CharRow per tab-separated line. Each selection change splices the chosen
 * character into the editor at the caret. Closing the form writes its position and size back to
 * the settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Deployment.Application;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Keyboard;

namespace Antheia
{
  public class CharPicker : Form
  {
    /// <summary>Each Row in the CharPicker Character List.</summary>
    private struct CharRow
    {
      /// <summary>
      /// Holds the text that gets inserted. It is either the character built from a 4 or 5 digit
      /// hex code in the first field, or that field exactly as it appears in the file.
      /// </summary>
      public string character;
      /// <summary>
      /// Comes from the second tab-separated field of the line, and is shown only for display.
      /// </summary>
      public string name;
      
      public CharRow(string character, string name)
      {
        this.character = character;
        this.name = name;
      }
      
      /// <summary>
      /// Display the character and its name in their assigned Listbox positions.
      /// </summary>
      public override string ToString()
      {
        // The list box shows rows through ToString, so this format sets what the user sees, for
        // example " A\tLATIN CAPITAL LETTER A". The tab separates the character from its name.
        return string.Format(" {0}\t{1}", character, name);
      }
    }
    
    /// <summary>
    /// Each item is a boxed CharRow, so the selection handler unboxes SelectedItem back to CharRow.
    /// </summary>
    private ListBox lbxChars;
    
    // Needed to write the character into the text box.
    UTextBox uTextBox = Program.mainForm.uTxtEditor;
    
    /// <summary>
    /// The uTextBox field initializer reads Program.mainForm.uTxtEditor during construction, so the
    /// main form and its editor must exist before this form is created.
    /// </summary>
    public CharPicker()
    {
      InitializeComponent();
    }

    /// <summary>
    /// Initialise the displayed settings for the CharPicker window.
    /// </summary>
    private void CharPicker_Load(object sender, EventArgs e)
    {
      // Match the font to the one used in the main window, to help in selection
      lbxChars.Font = uTextBox.Font;
      
      // These settings are written in CharPicker_FormClosed, so the window reopens where it was
      // last closed.
      Location = Properties.Settings.Default.charPicLocation;
      Size = Properties.Settings.Default.charPicSize;
      
      // Determine where the resource is to be loaded from
      string datadir;
      // CurrentDeployment throws InvalidDeploymentException when the application is not
      // network-deployed, and the catch then builds the directory from the startup path.
      try
      {
        datadir = ApplicationDeployment.CurrentDeployment.DataDirectory;
      }
      catch (InvalidDeploymentException)
      {
        // Drops the last 10 characters of the startup path; a 25-character path keeps its first
        // 15. A startup path shorter than 10 characters makes Substring throw
        // ArgumentOutOfRangeException.
        datadir = Application.StartupPath.Substring
          (0, Application.StartupPath.Length - 10);
      }
      
      // Choose which file to load as a resource
      string txtfile, title;
      // Each block maps to one data file, but several blocks share a title, such as Arabic and
      // Arabic2. Any value without a case falls to the default and loads Basic Latin.
      switch(Program.mainForm.charPickerBlock)
      {
        case UnicodeBlocks.Latin1: txtfile = "blkLatin1";
          title = "Latin-1";
          break;
        case UnicodeBlocks.LatinX_A: txtfile = "blkLatinX_A";
          title = "Latin Extended A";
          break;
        case UnicodeBlocks.LatinX_B: txtfile = "blkLatinX_B";
          title = "Latin Extended B";
          break;
        case UnicodeBlocks.LatinX_C: txtfile = "blkLatinX_C";
          title = "Latin Extended C";
          break;
        case UnicodeBlocks.LatinX_D: txtfile = "blkLatinX_D";
          title = "Latin Extended D";
          break;
        case UnicodeBlocks.LatinX_E: txtfile = "blkLatinX_E";
          title = "Latin Extended E";
          break;
        case UnicodeBlocks.LatinX_Additional: txtfile = "blkLatinX_Add";
          title = "Latin Extended Additional";
          break;
        case UnicodeBlocks.IPA: txtfile = "blkIPA";
          title = "IPA Extensions";
          break;
        case UnicodeBlocks.PhoneticX: txtfile = "blkPhoneticX";
          title = "Phonetic Extensions";
          break;
        case UnicodeBlocks.Arabic: txtfile = "blkArabic";
          title = "Arabic";
          break;
        case UnicodeBlocks.Arabic2: txtfile = "blkArabic2";
          title = "Arabic";
          break;
        case UnicodeBlocks.Currencies: txtfile = "blkCurrencies";
          title = "Currency Symbols";
          break;
        case UnicodeBlocks.Dingbats: txtfile = "blkDingbats";
          title = "Dingbats";
          break;
        case UnicodeBlocks.LetterlikeSymbols: txtfile = "blkLlikeSymbols";
          title = "Letterlike Symbols";
          break;
        case UnicodeBlocks.MiscSymbols: txtfile = "blkMiscSymbols";
          title = "Miscellaneous Symbols";
          break;
        case UnicodeBlocks.MiscTech: txtfile = "blkMiscTech";
          title = "Miscellaneous Technical";
          break;
        case UnicodeBlocks.OCR: txtfile = "blkOCR";
          title = "OCR";
          break;
        case UnicodeBlocks.GeneralPunctuation: txtfile = "blkGenPunct";
          title = "General PunctuationA";
          break;
        case UnicodeBlocks.GeneralPunctuation2: txtfile = "blkGenPunct2";
          title = "General Punctuation";
          break;
        case UnicodeBlocks.GeometricalShapes: txtfile = "blkGeoShapes";
          title = "Geometrical Shapes";
          break;
        case UnicodeBlocks.Diacritics: txtfile = "blkDiacritics";
          title = "Combining Diacritical Marks";
          break;
        case UnicodeBlocks.Diacritics2: txtfile = "blkDiacritics2";
          title = "Combining Diacritical Marks";
          break;
        case UnicodeBlocks.ToneLetters: txtfile = "blkToneLetters";
          title = "Modifier Tone Letters";
          break;
        case UnicodeBlocks.ArabicSupp: txtfile = "blkArabicSupp";
          title = "Arabic Supplement";
          break;
        case UnicodeBlocks.ArabicExtA: txtfile = "blkArabicExtA";
          title = "Arabic Extended-A";
          break;
        case UnicodeBlocks.PhoneticXSupp: txtfile = "blkPhoneticXSupp";
          title = "Phonetic Extensions Supplement";
          break;
        case UnicodeBlocks.SpacingModifierLetters: txtfile = "blkSpMLetters";
          title = "Spacing Modifier Letters";
          break;
        case UnicodeBlocks.Canadian: txtfile = "blkCanadian";
          title = "Canadian";
          break;
        case UnicodeBlocks.CanadianExt: txtfile = "blkCanadianExt";
          title = "Canadian";
          break;
        case UnicodeBlocks.Cherokee: txtfile = "blkCherokee";
          title = "Cherokee";
          break;
        case UnicodeBlocks.Coptic: txtfile = "blkCoptic";
          title = "Coptic";
          break;
        case UnicodeBlocks.Coptic2: txtfile = "blkCoptic2";
          title = "Coptic";
          break;
        case UnicodeBlocks.GreekAndCoptic: txtfile = "blkGreekAndCoptic";
          title = "Greek and Coptic";
          break;
        case UnicodeBlocks.GreekX: txtfile = "blkGreekX";
          title = "Greek Extended";
          break;
        case UnicodeBlocks.GreekAncientNumbers:
          txtfile = "blkGreekAncientNumbers";
          title = "Ancient Greek Numbers";
          break;
        case UnicodeBlocks.Cyrillic: txtfile = "blkCyrillic";
          title = "Cyrillic";
          break;
        case UnicodeBlocks.Cyrillic2: txtfile = "blkCyrillic2";
          title = "Cyrillic";
          break;
        case UnicodeBlocks.CyrillicSupp: txtfile = "blkCyrillicSupp";
          title = "Cyrillic";
          break;
        case UnicodeBlocks.CyrillicExtB: txtfile = "blkCyrillicExtB";
          title = "Cyrillic Extended B";
          break;
        case UnicodeBlocks.CyrillicExtC: txtfile = "blkCyrillicExtC";
          title = "Cyrillic Extended C";
          break;
        case UnicodeBlocks.Deseret: txtfile = "blkDeseret";
          title = "Deseret";
          break;
        case UnicodeBlocks.Gothic: txtfile = "blkGothic";
          title = "Gothic";
          break;
        case UnicodeBlocks.Hebrew: txtfile = "blkHebrew";
          title = "Hebrew";
          break;
        case UnicodeBlocks.HebrewDiacritics: txtfile = "blkHebrewDiacritics";
          title = "Hebrew";
          break;
        case UnicodeBlocks.NKo: txtfile = "blkNKo";
          title = "N'Ko";
          break;
        case UnicodeBlocks.NKoDiacritics: txtfile = "blkNKoDiacritics";
          title = "N'Ko";
          break;
        case UnicodeBlocks.Ogham: txtfile = "blkOgham";
          title = "Ogham";
          break;
        case UnicodeBlocks.OldPersian: txtfile = "blkOldPersian";
          title = "Old Persian";
          break;
        case UnicodeBlocks.Runic: txtfile = "blkRunic";
          title = "Runic";
          break;
        case UnicodeBlocks.Shavian: txtfile = "blkShavian";
          title = "Shavian";
          break;
        case UnicodeBlocks.Thai: txtfile = "blkThai";
          title = "Thai";
          break;
        case UnicodeBlocks.ThaiDiacritics: txtfile = "blkThaiDiacritics";
          title = "Thai";
          break;
        case UnicodeBlocks.Tifinagh: txtfile = "blkTifinagh";
          title = "Tifinagh";
          break;
        case UnicodeBlocks.Vai: txtfile = "blkVai";
          title = "Vai";
          break;
        case UnicodeBlocks.Lao: txtfile = "blkLao";
          title = "Lao";
          break;
        case UnicodeBlocks.LaoDiacritics: txtfile = "blkLaoDiacritics";
          title = "Lao";
          break;
        case UnicodeBlocks.Baybayin: txtfile = "blkBay";
          title = "Baybayin";
          break;
        case UnicodeBlocks.BaybayinDiacritics: txtfile = "blkBayDiacritics";
          title = "Baybayin";
          break;
        case UnicodeBlocks.Buhid: txtfile = "blkBuhid";
          title = "Buhid";
          break;
        case UnicodeBlocks.BuhidDiacritics: txtfile = "blkBuhidDiacritics";
          title = "Buhid";
          break;
        case UnicodeBlocks.Hanunoo: txtfile = "blkHanunoo";
          title = "Hanunuo";
          break;
        case UnicodeBlocks.HanunooDiacritics: txtfile = "blkHanunooDiacritics";
          title = "Hanunuo";
          break;
        case UnicodeBlocks.Tagbanwa: txtfile = "blkTagbanwa";
          title = "Tagbanwa";
          break;
        case UnicodeBlocks.TagbanwaDiacritics:
          txtfile = "blkTagbanwaDiacritics";
          title = "TagbanwA";
          break;
        default: txtfile = "blkBasicLatin";
          title = "Basic Latin";
          break;
      }
      
      // Load the list of available characters for the given Unicode block
      string path = string.Format("{0}/DataFiles/{1}.txt", datadir, txtfile);
      // Every line must hold at least one tab, or reading fields[1] throws
      // IndexOutOfRangeException. A missing file throws FileNotFoundException and the form fails
      // to load.
      using (StreamReader read = new StreamReader(path, System.Text.Encoding.UTF8))
      {
        // Reads until end of stream, adding rows in file order.
        while (true)
        {
          string line = read.ReadLine();
          // ReadLine returns null only at end of stream. An empty line is not null, so it reaches
          // the split and then lacks a second field.
          if (line == null)
          {
            break;
          }
          
          // Any fields after the second are ignored.
          string[] fields = line.Split('\t');
          // A code written as "U+0041", or with fewer than 4 or more than 5 digits, fails this
          // test, and the first field is then inserted literally.
          if (IsHexNumber(fields[0]))
          {
            // For example, "0041" parses to 65 and becomes "A". The 5-digit maximum "FFFFF" is
            // 1048575, still within ConvertFromUtf32's range.
            int code = int.Parse(fields[0], NumberStyles.HexNumber);
            // Codes above FFFF become a surrogate pair, so character.Length can be 2. A code in
            // the surrogate range D800–DFFF makes ConvertFromUtf32 throw
            // ArgumentOutOfRangeException.
            fields[0] = char.ConvertFromUtf32(code);
          }
          // Keeps the order of the file, since no sorting is applied.
          lbxChars.Items.Add(new CharRow(fields[0], fields[1]));
        }
      }
      // Display the block being loaded in the title bar
      this.Text = string.Format("{0} - {1}", this.Text, title);
    }
    
    /// <summary>
    /// Fires only when the index changes, so inserting the same character twice requires selecting
    /// another row in between.
    /// </summary>
    private void LbxChars_SelectedIndexChanged(object sender, EventArgs e)
    {
      // Unboxing needs SelectedItem to hold a CharRow.
      CharRow data = (CharRow)lbxChars.SelectedItem;
      // The leading space of a row is display only; the character itself is inserted as loaded.
      string character = data.character;
      // Selected text is not replaced. The character goes in at the start of the selection, and
      // the selected text follows it.
      int placement = uTextBox.SelectionStart;
      // Replaces the editor's entire Text with prefix + character + suffix, instead of inserting
      // in place.
      uTextBox.Text = string.Format("{0}{1}{2}",
        uTextBox.Text.Substring(0, placement), character,
        uTextBox.Text.Substring(placement));
      // Advances the caret past the inserted text; using Length covers both one-unit characters
      // and surrogate pairs.
      uTextBox.SelectionStart = placement + character.Length;
      // Keeps the new caret visible after the whole text was reassigned.
      uTextBox.ScrollToCaret();
    }
    
    /// <summary>
    /// Only assigns the settings values; this method doesn't call Save, unlike CharMap's closing
    /// handler.
    /// </summary>
    private void CharPicker_FormClosed(object sender, FormClosedEventArgs e)
    {
      Properties.Settings.Default.charPicLocation = Location;
      Properties.Settings.Default.charPicSize = Size;
    }
    
    /// <summary>
    /// Requires the whole string to be 4 or 5 hex digits in either case, so "00e9" and "10400" pass
    /// while "41" and "0x41" fail.
    /// </summary>
    public bool IsHexNumber(string n)
    {
      // A new Regex object is built on every call, once per line read.
      Regex regex = new Regex("^[a-fA-F0-9]{4,5}$");
      return regex.IsMatch(n);
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      // InitializeComponent never assigns components, so only base.Dispose does work here.
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    private IContainer components = null;

    #region Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.lbxChars = new System.Windows.Forms.ListBox();
      this.SuspendLayout();
      // 
      // lbxChars
      // 
      this.lbxChars.Dock = System.Windows.Forms.DockStyle.Fill;
      this.lbxChars.FormattingEnabled = true;
      this.lbxChars.HorizontalScrollbar = true;
      this.lbxChars.Location = new System.Drawing.Point(0, 0);
      this.lbxChars.Name = "lbxChars";
      this.lbxChars.Size = new System.Drawing.Size(500, 362);
      this.lbxChars.TabIndex = 0;
      this.lbxChars.SelectedIndexChanged +=
        new System.EventHandler(this.LbxChars_SelectedIndexChanged);
      // 
      // CharPicker
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(500, 362);
      this.Controls.Add(this.lbxChars);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "CharPicker";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
      this.Text = "Character picker";
      this.TopMost = true;
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.CharPicker_FormClosed);
      this.Load += new System.EventHandler(this.CharPicker_Load);
      this.ResumeLayout(false);

    }

    #endregion
  }
}
