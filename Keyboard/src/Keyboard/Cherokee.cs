using System.Windows.Forms;

namespace Keyboard
{
  /// <summary>
  /// Cherokee syllabary handler, in the shape of Vai. A syllable is typed as a consonant key, or
  /// two for the digraphs dl, tl, ts, hn, nh, gw and kw, followed by a vowel key a, e, i, o, u or
  /// v. A vowel on its own gives the bare vowel letter, and "ss" gives the lone s.
  /// </summary>
  sealed class Cherokee : ScriptClass, IScript
  {
    public Cherokee(UTextBox textBox)
    {
      this.textBox = textBox;
    }

    /// <summary>
    /// The consonant keys are held back. A key that equals PrevKey is not, so "ss" reaches
    /// ProcessChar.
    /// </summary>
    public bool IfUsedAsModifierChar(char currChar)
    {
      textBox.deadCharTyped = false;

      if (!("dghklmnqstwy".IndexOf(currChar) == -1) && currChar != PrevKey)
      {
        textBox.deadCharTyped = true;
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// PrevKey is cleared first, so a pending consonant is used by exactly one following key. A key
    /// that is not a vowel drops it and is mapped on its own.
    /// </summary>
    public char ProcessChar(char currChar, TextBoxBase textBox)
    {
      char consonant = PrevKey;
      PrevKey = '\0';

      if (consonant == 's' && currChar == 's')
        return 'Ꮝ';

      int vowel = "aeiouv".IndexOf(currChar);
      if (vowel == -1)
        return NoModifier(currChar);

      return Syllables(consonant)[vowel];
    }

    /// <summary>
    /// The syllables of a consonant in the vowel order a, e, i, o, u, v. PrevPrevKey, the key
    /// typed before the consonant, picks the digraphs.
    /// </summary>
    private string Syllables(char consonant)
    {
      switch (consonant)
      {
        case 'd': return "ᏓᏕᏗᏙᏚᏛ";
        case 'g': return "ᎦᎨᎩᎪᎫᎬ";
        case 'h': return PrevPrevKey == 'n' ? "ᏀᎮᎯᎰᎱᎲ" : "ᎭᎮᎯᎰᎱᎲ";
        case 'k': return "ᎧᎨᎩᎪᎫᎬ";
        case 'l':
          if (PrevPrevKey == 'd')
            return "ᏜᏞᏟᏠᏡᏢ";
          if (PrevPrevKey == 't')
            return "ᏝᏞᏟᏠᏡᏢ";
          return "ᎳᎴᎵᎶᎷᎸ";
        case 'm': return "ᎹᎺᎻᎼᎽᏵ";
        case 'n': return PrevPrevKey == 'h' ? "ᎿᏁᏂᏃᏄᏅ" : "ᎾᏁᏂᏃᏄᏅ";
        case 'q': return "ᏆᏇᏈᏉᏊᏋ";
        case 's': return PrevPrevKey == 't' ? "ᏣᏤᏥᏦᏧᏨ" : "ᏌᏎᏏᏐᏑᏒ";
        case 't': return "ᏔᏖᏘᏙᏚᏛ";
        case 'w': return PrevPrevKey == 'g' || PrevPrevKey == 'k' ? "ᏆᏇᏈᏉᏊᏋ" : "ᏩᏪᏫᏬᏭᏮ";
        case 'y': return "ᏯᏰᏱᏲᏳᏴ";
        default: return "ᎠᎡᎢᎣᎤᎥ";
      }
    }

    /// <summary>
    /// Letters that are not vowels give nothing; space, digits and punctuation pass through.
    /// </summary>
    private static char NoModifier(char currChar)
    {
      return char.IsLetter(currChar) ? '\0' : currChar;
    }
  }
}
