/*
 * Tests of the main window: settings restored at start and saved on close, find and replace,
 * opening and saving through the file dialogs, printing, edit commands, text conversions, colours,
 * scripts and quotation styles. Every test opens the window with Start. A click that opens a modal
 * window blocks until it closes, so its answer is queued first with Reply, Answer or ChooseFile.
 * RecentScripts reads the three recent-script buttons in order.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Keyboard;
using Xunit;

namespace Antheia.Tests
{
  public class EditorTests : Ui
  {
    /// <summary>
    /// A new file name in the temp folder for each call, so tests never share a document.
    /// </summary>
    static string TempFile()
    {
      return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
    }

    string[] RecentScripts()
    {
      return new[] { "btnScript1", "btnScript2", "btnScript3" }.Select(b => Find<Button>(form, b).Text).ToArray();
    }

    [Fact]
    public void StartRestoresTheSavedWindowScriptsViewAndDocument()
    {
      // The document includes a letter above U+FFFF, so the reload must keep surrogate pairs.
      string doc = TempFile();
      File.WriteAllText(doc, "Καλημέρα 𐐀");
      var saved = Properties.Settings.Default;
      saved.Reset();
      saved.winLocation = new Point(30, 40);
      saved.winSize = new Size(640, 480);
      saved.curScript = "Hebrew";
      saved.script1 = "Hebrew";
      saved.script2 = "Greek";
      saved.script3 = "Latin";
      saved.font = new Font(FontFamily.GenericMonospace, 15F);
      saved.foregroundColour = Color.Navy;
      saved.backgroundColour = Color.Ivory;
      saved.wordWrap = false;
      saved.quotStyle = "French";
      saved.lastDoc = doc;

      // Passing defaults: false keeps the settings written above instead of resetting them.
      Start(defaults: false);

      Assert.Equal(new Rectangle(30, 40, 640, 480), form.Bounds);
      Assert.Equal(ScriptValues.Hebrew, editor.Script);
      Assert.Equal("Hebrew", Item<ToolStripComboBox>("cbxScripts").Text);
      // The three buttons take script1, script2 and script3 in that order.
      Assert.Equal(new[] { "Hebrew", "Greek", "Latin" }, RecentScripts());
      Assert.Equal(15F, editor.Font.Size);
      Assert.Equal(Color.Navy, editor.ForeColor);
      Assert.Equal(Color.Ivory, editor.BackColor);
      Assert.False(editor.WordWrap || Menu("mnuWordWrap").Checked);
      Assert.True(Menu("quotFrench").Checked);
      Assert.Equal("Καλημέρα 𐐀", editor.Text);
      Assert.Contains(Path.GetFileName(doc), form.Text);
    }

    [Fact]
    public void SettingsWrittenOnCloseAreReadBackOnTheNextStart()
    {
      Start();
      // The script chosen moves to the front and the others keep their order. From the default
      // Latin, Cyrillic, Greek, the second button gives Cyrillic, Latin, Greek.
      Find<Button>(form, "btnScript2").PerformClick();
      Click("mnuWordWrap");
      Click("quotGerman");
      // Queued before the click, because the colour dialog blocks until it is answered.
      Reply(DialogResult.OK);
      Click("mnuBackgroundColour");
      Color background = editor.BackColor;
      // A colour other than the default, so reading it back proves a change.
      Assert.NotEqual(SystemColors.Control, background);
      form.Size = new Size(700, 500);
      form.Close();
      // Reload rereads the stored settings, so the next Start sees what Close wrote and not the
      // values still in memory.
      Properties.Settings.Default.Reload();

      Start(defaults: false);

      Assert.Equal(ScriptValues.Cyrillic, editor.Script);
      Assert.Equal(new[] { "Cyrillic", "Latin", "Greek" }, RecentScripts());
      Assert.False(editor.WordWrap);
      Assert.True(Menu("quotGerman").Checked);
      // Colours are compared by ARGB, because Color.Equals also compares names and a reloaded
      // colour can differ there.
      Assert.Equal(background.ToArgb(), editor.BackColor.ToArgb());
      Assert.Equal(new Size(700, 500), form.Size);
    }

    [Fact]
    public void FindSelectsEachMatchFromTheCaretOnAndSaysWhenThereIsNoMore()
    {
      Start();
      editor.Text = "abc xabc";
      Click("mnuFind");
      // The second click must not open a second Find window, since Open<Find> expects exactly one.
      Click("mnuFind");
      Find find = Open<Find>();
      Type(All(find).OfType<UTextBox>().Single(), "abc");

      Button(find, "Find next").PerformClick();
      // In "abc xabc" the matches start at 0 and 5. After the last one, Find keeps the selection
      // and reports "not found".
      Assert.Equal((0, 3), (editor.SelectionStart, editor.SelectionLength));
      Button(find, "Find next").PerformClick();
      Assert.Equal((5, 3), (editor.SelectionStart, editor.SelectionLength));
      Button(find, "Find next").PerformClick();
      Assert.Equal(5, editor.SelectionStart);
      Assert.Contains(All(find).OfType<Label>(), l => l.Text.Contains("not found"));

      find.Close();
      // Closing the window clears the flag that disabled Find, and opening the Edit menu enables
      // it again.
      Assert.False(form.findDialogOpen);
      Drop("mnuEdit");
      Assert.True(Menu("mnuFind").Enabled);
    }

    [Fact]
    public void ReplaceReplacesTheMatchThenEveryMatch()
    {
      Start();
      editor.Text = "one two one one";
      Click("mnuReplace");
      Replace replace = Open<Replace>();
      var boxes = All(replace).OfType<UTextBox>().ToList();
      Type(boxes[0], "one");
      Type(boxes[1], "1");

      Button(replace, "Replace").PerformClick();
      // The first Replace only finds and selects the match. The second replaces it and selects the
      // next "one", which starts at 6 in "1 two one one".
      Assert.Equal("one two one one", editor.Text);
      Button(replace, "Replace").PerformClick();
      Assert.Equal("1 two one one", editor.Text);
      Assert.Equal((6, 3), (editor.SelectionStart, editor.SelectionLength));
      Button(replace, "Replace all").PerformClick();
      Assert.Equal("1 two 1 1", editor.Text);

      replace.Close();
      Assert.False(form.replaceDialogOpen);
    }

    [Fact]
    public void AboutShowsTheProductAndItsVersion()
    {
      Start();
      Click("mnuAbout");
      AboutBox about = Open<AboutBox>();
      var labels = All(about).OfType<Label>().Select(l => l.Text).ToList();
      Assert.Contains(Application.ProductName, labels);
      Assert.Contains(labels, l => l.Contains(Application.ProductVersion));
      Button(about, "OK").PerformClick();
      Assert.Empty(Application.OpenForms.OfType<AboutBox>());
    }

    [Fact]
    public void OnlineHelpOpensTheHelpAddressInTheBrowser()
    {
      string browser = TempFile(), record = TempFile();
      // A shell script set as BROWSER appends its first argument to the record file, so the opened
      // address can be read back.
      File.WriteAllText(browser, "echo \"$1\" >> " + record + "\n");
      Environment.SetEnvironmentVariable("BROWSER", "sh " + browser);
      Start();

      Click("onlineHelpToolStripMenuItem");
      // The browser script runs in another process, so this waits up to 50 times 100 ms for its
      // record file.
      for (int i = 0; i < 50 && !File.Exists(record); i++)
        System.Threading.Thread.Sleep(100);

      Assert.Equal("http://www.help-site.example/Download/Antheia/OnLineHelp300.php\n", File.ReadAllText(record));
      // Opening help leaves the main window showing.
      Assert.True(form.Visible);
    }

    [Fact]
    public void SaveAndOpenRoundTripUtf8AndCancelKeepsTheDocument()
    {
      Start();
      string path = TempFile();
      string text = "Ωmega 𐐀 end";
      editor.Text = text;
      ChooseFile(path);
      Click("mnuSave");
      // The file must hold UTF-8 without a byte order mark.
      Assert.Equal(new UTF8Encoding(false).GetBytes(text), File.ReadAllBytes(path));
      Assert.Contains(Path.GetFileName(path), form.Text);

      Click("mnuNew");
      Assert.Equal("", editor.Text);
      Assert.DoesNotContain(Path.GetFileName(path), form.Text);
      ChooseFile(path);
      Click("mnuOpen");
      Assert.Equal(text, editor.Text);

      // Typing marks the document as changed, so New asks whether to save it. Cancel keeps the
      // text with the "x" at the caret, which stays at 0 after Open.
      Type(editor, "x");
      Reply(DialogResult.Cancel);
      Click("mnuNew");
      Assert.Equal("x" + text, editor.Text);
    }

    [Fact]
    public void AWriteThatFailsKeepsTheDocumentAndTheWindow()
    {
      Start();
      string path = TempFile();
      Type(editor, "keep");
      // The answers are Yes to saving, a path under /proc that cannot be written, then OK to the
      // error message. The document stays as it was.
      Answer(f => f.DialogResult = DialogResult.Yes, FileChoice("/proc/antheia.txt"), f => f.DialogResult = DialogResult.OK);
      Click("mnuNew");
      Assert.Equal("keep", editor.Text);

      ChooseFile(path);
      Click("mnuSaveAs");
      File.Delete(path);
      // A folder with the saved file's name makes the next write to that path fail.
      Directory.CreateDirectory(path);
      Type(editor, "!");
      // Yes to saving on close and OK to the error. The failed write must keep the window open.
      Answer(f => f.DialogResult = DialogResult.Yes, f => f.DialogResult = DialogResult.OK);
      form.Close();
      Assert.True(form.Visible);
      Assert.Equal("keep!", editor.Text);
    }

    [Fact]
    public void PrintSetupPrintsTheDocument()
    {
      Start();
      editor.Text = "one page";
      // The private print document is fetched by reflection. A PreviewPrintController draws its
      // pages in memory, so they can be counted without a printer.
      var document = (PrintDocument)typeof(Antheia).GetField("printDocument1", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
      var pages = new PreviewPrintController();
      document.PrintController = pages;
      Reply(DialogResult.OK);
      Click("mnuPrintSetup");
      Assert.Single(pages.GetPreviewPageInfo());
    }

    /// <summary>
    /// Chooses an Edit command as a person does, opening the menu first.
    /// </summary>
    void Edit(string item)
    {
      Drop("mnuEdit");
      Click(item);
    }

    [Fact]
    public void EditCommandsWorkOnTheEditorAndAreEnabledFromItsState()
    {
      Start();
      Drop("mnuEdit");
      // With an empty editor, none of these four items is enabled once the menu has been opened.
      Assert.False(Menu("mnuCut").Enabled || Menu("mnuCopy").Enabled || Menu("mnuDelete").Enabled || Menu("mnuSelectAll").Enabled);

      Type(editor, "abcd");
      editor.Select(1, 2);
      Drop("mnuEdit");
      Assert.True(Menu("mnuCut").Enabled && Menu("mnuCopy").Enabled && Menu("mnuDelete").Enabled && Menu("mnuSelectAll").Enabled);
      Assert.True(Menu("mnuUndo").Enabled);

      // Cutting "bc" from "abcd" leaves "ad", and pasting at 2 puts it back as "adbc".
      Edit("mnuCut");
      Assert.Equal("ad", editor.Text);
      editor.Select(2, 0);
      Edit("mnuPaste");
      Assert.Equal("adbc", editor.Text);
      Edit("mnuSelectAll");
      Assert.Equal(4, editor.SelectionLength);
      Edit("mnuCopy");
      // Select all, copy and delete empty the editor, and the clipboard still holds "adbc" for the
      // paste.
      Edit("mnuDelete");
      Assert.Equal("", editor.Text);
      Edit("mnuPaste");
      Assert.Equal("adbc", editor.Text);
      Edit("mnuUndo");
      Assert.NotEqual("adbc", editor.Text);
    }

    [Fact]
    public void ReplaceCharacterEntitiesDecodesNamedDecimalAndHexadecimalReferences()
    {
      Start();
      // Named, decimal and hex references with both a lower and an upper "x" are all decoded,
      // including one above U+FFFF.
      editor.Text = "caf&eacute; &#233; &#x1F600; &#X41;";
      Click("mnuReplaceCharEntities");
      Assert.Equal("café é 😀 A", editor.Text);
    }

    [Fact]
    public void NormalizeAsksThenConvertsToEachForm()
    {
      Start();
      // "e" with a combining acute, then a superscript two. The C and D forms only compose or
      // split the accent, while the K forms also turn "²" into "2". Answering No leaves the text
      // untouched.
      editor.Text = "e\u0301²";
      Reply(DialogResult.No);
      Click("mnuC_Norm");
      Assert.Equal("e\u0301²", editor.Text);
      Reply(DialogResult.Yes);
      Click("mnuC_Norm");
      Assert.Equal("é²", editor.Text);
      Reply(DialogResult.Yes);
      Click("mnuNFD_Norm");
      Assert.Equal("e\u0301²", editor.Text);
      Reply(DialogResult.Yes);
      Click("mnuKC_Norm");
      Assert.Equal("é2", editor.Text);
      Reply(DialogResult.Yes);
      Click("mnuNFKD_Norm");
      Assert.Equal("e\u03012", editor.Text);
    }

    [Fact]
    public void ShavianToIpaTransliteratesOnlyTheSelection()
    {
      Start();
      editor.Text = "𐑣𐑩𐑤𐑴 𐑣";
      // Each Shavian letter takes two UTF-16 units, so 8 units select the first four letters and
      // leave the space and the last letter.
      editor.Select(0, 8);
      Click("shavianToIPAToolStripMenuItem");
      Assert.Equal("hələʊ 𐑣", editor.Text);
    }

    [Fact]
    public void WordWrapTogglesAndColoursComeFromTheColourDialog()
    {
      Start();
      // Word wrap starts on, so the first click turns it off.
      Click("mnuWordWrap");
      Assert.False(editor.WordWrap || Menu("mnuWordWrap").Checked);
      Click("mnuWordWrap");
      Assert.True(editor.WordWrap && Menu("mnuWordWrap").Checked);

      Color foreground = editor.ForeColor;
      // Cancel in the colour dialog keeps the old colour, and OK changes it.
      Reply(DialogResult.Cancel);
      Click("mnuForegroundColour");
      Assert.Equal(foreground, editor.ForeColor);
      Reply(DialogResult.OK);
      Click("mnuForegroundColour");
      Assert.NotEqual(foreground, editor.ForeColor);
    }

    [Fact]
    public void SwitchingScriptKeepsTheRecentScriptsAndTheMenusInStep()
    {
      Start();
      var scripts = Item<ToolStripComboBox>("cbxScripts");
      scripts.SelectedItem = scripts.Items.Cast<object>().Single(s => s.ToString() == "Greek");
      Assert.Equal(ScriptValues.Greek, editor.Script);
      Assert.Equal(new[] { "Greek", "Latin", "Cyrillic" }, RecentScripts());

      Find<Button>(form, "btnScript3").PerformClick();
      Assert.Equal(new[] { "Cyrillic", "Greek", "Latin" }, RecentScripts());
      // The Insert menus list the blocks of the current script only.
      Assert.Contains(Items("mnuInsertOtherChar"), i => i.Text == "Cyrillic Extended B");
      Assert.Contains(Items("mnuInsertCombiningChar"), i => i.Text == "Cyrillic");

      // Ctrl+W ("\x17") changes the script without typing anything: here from Cyrillic to Latin,
      // then back to Cyrillic.
      Type(editor, "\x17");
      Assert.Equal(ScriptValues.Latin, editor.Script);
      Assert.Contains(Items("mnuInsertOtherChar"), i => i.Text == "Latin Extended-A");
      Type(editor, "\x17");
      Assert.Equal(ScriptValues.Cyrillic, editor.Script);
      Assert.Equal("", editor.Text);

      Assert.True(Menu("mnuKeyToCharMapping").Enabled);
      // ASCII has no chart, so the mapping item is disabled.
      editor.Script = ScriptValues.ASCII;
      Assert.False(Menu("mnuKeyToCharMapping").Enabled);
    }

    [Fact]
    public void QuotationStyleChecksItsItemAndGivesItsMarks()
    {
      Start();
      Click("quotGerman");
      Assert.True(Menu("quotGerman").Checked);
      Assert.False(Menu("quotGeneral").Checked);
      // "[0" and "]0" give the double marks, "[1" and "]1" the single ones. Czech uses the same
      // marks as German.
      Type(editor, "[0x]0 [1y]1");
      Assert.Equal("„x“ ‚y‘", editor.Text);

      Click("quotCzech");
      editor.Text = "";
      Type(editor, "[0x]0 [1y]1");
      Assert.Equal("„x“ ‚y‘", editor.Text);
    }
  }
}
