/*
 * Tests that drive the character picker, the font window and the key chart through the running
 * main window, checking what each one shows from the data files. Each test calls Start first and
 * reaches controls by name or type through Find, All and Open. The chart test swaps the chart
 * window's browser engine for a BrowserRecorder before Show, so the address the window loads can
 * be read back and that HTML file parsed. Window positions are checked in
 * Properties.Settings.Default after Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Keyboard;
using Xunit;

namespace Antheia.Tests
{
  /// <summary>
  /// The windows that read DataFiles: the character picker, the font window and the chart.
  /// </summary>
  public class DataFileTests : Ui
  {
    /// <summary>
    /// Removes the last 10 characters of the startup path, the length of "/bin/Debug", so the
    /// DataFiles folder is looked up beside that build folder.
    /// </summary>
    static readonly string dataFiles = Application.StartupPath.Substring(0, Application.StartupPath.Length - 10) + "/DataFiles/";

    [Fact]
    public void ChosenCharacterLandsAtTheEditorsCaretAndThePickerKeepsItsPlace()
    {
      Start();
      editor.Script = ScriptValues.Gothic;
      editor.Text = "ab";
      // The caret sits between "a" and "b", so the picked character must go in there rather than
      // at the end.
      editor.SelectionStart = 1;
      Items("mnuInsertOtherChar").Single(i => i.Text == "Gothic").PerformClick();
      CharPicker picker = Open<CharPicker>();
      Assert.EndsWith("Gothic", picker.Text);

      // Selecting a row inserts its character at the editor's caret. The Gothic letter is above
      // U+FFFF and takes two UTF-16 units, so the caret moves from 1 to 3.
      All(picker).OfType<ListBox>().Single().SelectedIndex = 0;
      Assert.Equal("a𐌰b", editor.Text);
      Assert.Equal(3, editor.SelectionStart);

      // Closing the picker stores its position, and the settings must hold exactly the point set
      // here.
      picker.Location = new Point(77, 66);
      picker.Close();
      Assert.Equal(new Point(77, 66), Properties.Settings.Default.charPicLocation);

      Items("mnuInsertOtherChar").Single(i => i.Text == "&Basic Latin").PerformClick();
      All(Open<CharPicker>()).OfType<ListBox>().Single().SelectedIndex = 0;
      // The second picker inserts at the caret the first one left (3), so its first row, a space,
      // lands between the Gothic letter and "b".
      Assert.Equal("a𐌰 b", editor.Text);
    }

    [Fact]
    public void EveryBlockTheInsertMenusOfferHasItsList()
    {
      Start();
      // The key joins the owner menu's name with the item text. A block offered under both menus
      // is then checked once per menu, and a block that recurs across scripts is opened only once.
      var seen = new HashSet<string>();
      foreach (ScriptValues script in Enum.GetValues(typeof(ScriptValues)))
      {
        editor.Script = script;
        foreach (var item in Items("mnuInsertOtherChar").Concat(Items("mnuInsertCombiningChar")))
        {
          // Items with text "-" are separators and open no picker.
          if (item.Text == "-" || !seen.Add(item.OwnerItem.Name + item.Text))
            continue;
          item.PerformClick();
          CharPicker picker = Open<CharPicker>();
          // Each row is the character and its name, split on a tab. A first column of at most two
          // units after trimming allows one character above U+FFFF, which is a surrogate pair.
          var rows = All(picker).OfType<ListBox>().Single().Items.Cast<object>().Select(r => r.ToString().Split('\t')).ToList();
          Assert.True(rows.Count > 0, item.Text);
          Assert.All(rows, r => Assert.True(r[0].Trim().Length <= 2 && r[1].Length > 0, item.Text + r[1]));
          // Disposing the picker here leaves one picker open at most, which Open<CharPicker> and
          // its Single call need on the next item.
          picker.Dispose();
        }
      }
    }

    [Fact]
    public void FontWindowShowsTheChosenSampleAndOkSetsTheEditorsFont()
    {
      Start();
      Click("mnuFont");
      FontDialog dialog = Open<FontDialog>();
      var families = Find<ComboBox>(dialog, "cbxFontFamilies");
      // Any family other than the one shown now, so that the later checks prove a change.
      string family = families.Items.Cast<string>().First(f => f != families.Text);
      families.SelectedItem = family;
      // The size list holds floats, so the item must be 20F, not the int 20.
      Find<ComboBox>(dialog, "cbxSizes").SelectedItem = 20F;
      var languages = Find<ComboBox>(dialog, "cbxLangSamples");
      languages.SelectedItem = languages.Items.Cast<FontDialog.LangSampleName>().Single(l => l.langCode == "heb");

      var sample = Find<TextBox>(dialog, "txtSamples");
      // Choosing Hebrew must load its sample file exactly and turn the sample box right to left.
      Assert.Equal(File.ReadAllText(dataFiles + "txtSamp_heb.txt"), sample.Text);
      Assert.Equal(RightToLeft.Yes, sample.RightToLeft);
      Assert.Equal((family, 20F), (sample.Font.Name, sample.Font.Size));

      // Okay copies the family and size that were chosen in the window to the editor.
      Button(dialog, "Okay").PerformClick();
      Assert.Equal((family, 20F), (editor.Font.Name, editor.Font.Size));
    }

    [Fact]
    public void EveryLanguageTheFontWindowListsHasItsSample()
    {
      Start();
      Click("mnuFont");
      FontDialog dialog = Open<FontDialog>();
      var languages = Find<ComboBox>(dialog, "cbxLangSamples");
      var sample = Find<TextBox>(dialog, "txtSamples");
      for (int i = 0; i < languages.Items.Count; i++)
      {
        // Every index is chosen in turn, so an entry without a sample file shows up as an empty
        // text box.
        languages.SelectedIndex = i;
        Assert.NotEmpty(sample.Text);
      }
    }

    [Fact]
    public void MappingShowsTheChartOfTheScriptAndTheChartIsWhatTheKeysType()
    {
      Start();
      editor.Script = ScriptValues.Greek;
      Assert.True(Menu("mnuKeyToCharMapping").Enabled);
      var map = new CharMap();
      // The recorder must be in place before Show, because the window navigates when it is shown.
      var recorder = BrowserRecorder.Install(All(map).OfType<WebBrowser>().Single());
      map.Show();

      // The recorded address becomes a file path with forward slashes, so Path.GetFileName and
      // File.Exists work on it.
      string chart = new Uri(recorder.Url).LocalPath.Replace('\\', '/');
      Assert.Equal("map_grk.html", Path.GetFileName(chart));
      Assert.True(File.Exists(chart));
      // Captures the first and third cells of each table row: the keys to press and the code
      // points they give.
      var rows = Regex.Matches(File.ReadAllText(chart), "<tr><td>(.*?)</td><td>.*?</td><td>(.*?)</td></tr>").Cast<Match>().ToList();
      Assert.NotEmpty(rows);
      foreach (Match row in rows)
      {
        // The keys cell is HTML-decoded, split on spaces, and the word "space" becomes a space
        // character. A cell "s space" thus types "s ".
        string keys = string.Concat(WebUtility.HtmlDecode(row.Groups[1].Value).Split(' ').Select(k => k == "space" ? " " : k));
        // Each token drops its first two characters and the rest is read as hex. A token "U+03B1"
        // gives 0x3B1, that is α.
        string shown = string.Concat(row.Groups[2].Value.Split(' ').Select(c => char.ConvertFromUtf32(Convert.ToInt32(c.Substring(2), 16))));
        // The script and the text are reset before each row, so each row is typed from the same
        // start.
        editor.Script = ScriptValues.Greek;
        editor.Text = "";
        Type(editor, keys);
        Assert.True(shown == editor.Text, keys);
      }

      map.Location = new Point(55, 44);
      map.Close();
      // Closing the chart stores its location in the settings, as the picker does.
      Assert.Equal(new Point(55, 44), Properties.Settings.Default.keyMapLocation);
    }
  }
}
