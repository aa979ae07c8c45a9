/*
 * Tests the keyboard library with no main window: this class does not derive from Ui and calls
 * Ui.Type statically.
 */
using Keyboard;
using Xunit;

namespace Antheia.Tests
{
  /// <summary>
  /// The keyboard library as another program uses it.
  /// </summary>
  public class LibraryTests
  {
    [Fact]
    public void ValidCharactersDropsOtherCharactersAndThePendingModifierWithThem()
    {
      int scriptChanged = 0, styleChanged = 0;
      var box = new UTextBox();
      box.ScriptChanged += () => scriptChanged++;
      box.QuotationStyleChanged += () => styleChanged++;
      box.Script = ScriptValues.Latin;
      box.QuotationStyle = QuotationStyles.English;
      box.ValidCharacters = "abâ“";

      // "x" and "ậ" from ".^a" are not allowed. "^q" drops its pending modifier as well, so "b"
      // comes out plain. Each event fires once, from the settings above.
      Ui.Type(box, "a^ax^qb.^a[0");
      Assert.Equal("aâb“", box.Text);
      Assert.Equal((1, 1), (scriptChanged, styleChanged));
    }

    [Fact]
    public void UpperFollowsTurkishRulesOnlyWhenAsked()
    {
      // Long s uppercases to "S". Turkish rules give dotted "İ" for "i" and "I" for dotless "ı".
      Assert.Equal("IıSA", Case.upper("iıſa", false));
      Assert.Equal("İISA", Case.upper("iıſa", true));
    }
  }
}
