/*
 * Tests typing into the editor's box: each script's keys must give its letters, the script must
 * set the writing direction, Greek sigma must take its final form, and letters above U+FFFF must
 * be deleted whole. Every case starts the window through TypeIn or Start, then sends keys through
 * Ui.Type.
 */
using System.Windows.Forms;
using Keyboard;
using Xunit;

namespace Antheia.Tests
{
  /// <summary>
  /// Keys typed into the editor's UTextBox after choosing a script.
  /// </summary>
  public class TypingTests : Ui
  {
    /// <summary>
    /// Starts a fresh window, types the keys in the given script and returns the editor's whole
    /// text.
    /// </summary>
    string TypeIn(ScriptValues script, string keys)
    {
      Start();
      editor.Script = script;
      Type(editor, keys);
      return editor.Text;
    }

    /// <summary>
    /// Each case gives a script, the keys typed and the exact text expected. A case whose keys are
    /// dropped or combined shows that in a shorter result.
    /// </summary>
    [Theory]
    [InlineData(ScriptValues.ASCII, "^a'e", "^a'e")]
    [InlineData(ScriptValues.Latin, "^a'e.^a", "âéậ")]
    [InlineData(ScriptValues.Greek, "kalim'era", "καλημέρα")]
    [InlineData(ScriptValues.Cyrillic, "privet :e(i[0", "привет ёй\"")]
    [InlineData(ScriptValues.IPA, "fon@tIks %%T", "fonətɪks ˌθ")]
    [InlineData(ScriptValues.Thai, "swasDI 'b", "สวัสดี ภ")]
    [InlineData(ScriptValues.Runic, "fu'tark", "ᚠᚢᚦᚨᚱᚲ")]
    [InlineData(ScriptValues.Coptic, "pnoute 1ire", "ⲡⲛⲟⲩⲧⲉ ϣⲏⲣⲉ")]
    [InlineData(ScriptValues.Gothic, "ab", "𐌰𐌱")]
    [InlineData(ScriptValues.Cherokee, "tsalagi a", "ᏣᎳᎩ Ꭰ")]
    [InlineData(ScriptValues.Tifinagh, "azul 's", "ⴰⵣⵓⵍ ⵛ")]
    [InlineData(ScriptValues.Hebrew, "SlvM", "שלום")]
    [InlineData(ScriptValues.NKo, "nko\\r", "ߣߞߐߪ")]
    [InlineData(ScriptValues.Deseret, "a.a+d..", "𐐰𐐪𐑄.")]
    [InlineData(ScriptValues.Ogham, "beith", "ᚁᚓᚔᚈᚆ")]
    [InlineData(ScriptValues.Shavian, "halo*O", "𐑣𐑨𐑤𐑴𐑹")]
    [InlineData(ScriptValues.OldPersian, "xabadi", "𐎧𐎲𐎮")]
    [InlineData(ScriptValues.Arabic, "slam )a", "سلام أ")]
    [InlineData(ScriptValues.Canadian, "pi.ka.", "ᐱᑲ")]
    [InlineData(ScriptValues.Vai, "bAgbA", "ꕒꕗ")]
    [InlineData(ScriptValues.Lao, "sxBAjDI", "ສະບາຍດີ")]
    [InlineData(ScriptValues.Baybayin, "bybyin+", "ᜊᜌᜊᜌᜒᜈ᜔")]
    [InlineData(ScriptValues.Buhid, "buhid", "ᝊᝓᝑᝒᝇ")]
    [InlineData(ScriptValues.Hanunoo, "hnun k+", "ᜱᜨᜳᜨ ᜣ᜴")]
    [InlineData(ScriptValues.Tagbanwa, "tgbnw", "ᝦᝤᝪᝨᝯ")]
    [InlineData(ScriptValues.Arabic, ";b;;", "ب؛")]
    [InlineData(ScriptValues.Canadian, "Li|Xe|Ya|JE/m|", "ᓟᔘᔺᘟᒼ")]
    [InlineData(ScriptValues.Vai, "cOmOwA", "ꖋꖒꕎ")]
    [InlineData(ScriptValues.Greek, "^j", "ῖ")]
    [InlineData(ScriptValues.Latin, "[7x]7", "„x“")]
    [InlineData(ScriptValues.IPA, "%a%|&", "a\u0329")]
    public void KeysGiveTheScriptsLetters(ScriptValues script, string keys, string letters)
    {
      Assert.Equal(letters, TypeIn(script, keys));
    }

    [Theory]
    [InlineData(ScriptValues.Arabic, RightToLeft.Yes)]
    [InlineData(ScriptValues.Hebrew, RightToLeft.Yes)]
    [InlineData(ScriptValues.NKo, RightToLeft.Yes)]
    [InlineData(ScriptValues.Greek, RightToLeft.No)]
    public void TheScriptSetsTheWritingDirection(ScriptValues script, RightToLeft direction)
    {
      Start();
      // Arabic first, so every case changes away from a right-to-left script and Greek proves the
      // direction is set back.
      editor.Script = ScriptValues.Arabic;
      editor.Script = script;
      Assert.Equal(direction, editor.RightToLeft);
    }

    [Fact]
    public void GreekSigmaIsFinalAtTheEndOfAWordOnly()
    {
      Assert.Equal("κοσμος ", TypeIn(ScriptValues.Greek, "kosmos "));
      editor.Text = "";
      // An "s" typed inside a word, before "α", stays σ.
      Type(editor, "logoa");
      editor.SelectionStart = 4;
      Type(editor, "s");
      Assert.Equal("λογοσα", editor.Text);
      editor.SelectionStart = 6;
      // Backspace removes the "α" after it, so that σ now ends the word and becomes ς.
      Type(editor, "\b");
      Assert.Equal("λογος", editor.Text);
    }

    [Fact]
    public void BackspaceRemovesBothHalvesOfALetterAboveFFFF()
    {
      Assert.Equal("𐌰𐌱", TypeIn(ScriptValues.Gothic, "ab"));
      // The Gothic letter is a surrogate pair. Backspace removes both units and leaves the caret
      // at 2, after the first letter.
      Type(editor, "\b");
      Assert.Equal("𐌰", editor.Text);
      Assert.Equal(2, editor.SelectionStart);
    }
  }
}
