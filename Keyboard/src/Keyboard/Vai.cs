/*
 * Converts Latin keystrokes into characters of the Vai syllabary for a UTextBox.
 * IfUsedAsModifierChar decides whether a key is held back as a pending consonant or prefix.
 * ProcessChar then maps the next key with an outer switch on the held key (PrevKey) and an inner
 * switch on the new key. When PrevPrevKey holds 'm', 'n', 'N', 'k', 'g', 'd', 's', 't', 'z' or
 * '~', it picks variant forms inside several branches. Both methods share the inherited PrevKey
 * and PrevPrevKey, and keys that form no syllable are mapped alone by NoModifier.
 */
using System.Windows.Forms;

namespace Keyboard
{
  /// <summary>
  /// Vai script handler. A syllable is typed as a consonant key, or a prefix key plus a consonant,
  /// followed by a vowel key. The vowel keys are A, E, I, O, U, e and o. The key typed before the
  /// last one is kept in PrevPrevKey and picks the variant syllable.
  /// </summary>
  sealed class Vai : ScriptClass, IScript
  {
    /// <summary>
    /// Keeps the owning text box so that IfUsedAsModifierChar can report held-back keys through its
    /// deadCharTyped field.
    /// </summary>
    public Vai(UTextBox textBox)
    {
      this.textBox = textBox;
    }

    /// <summary>
    /// Decides whether currChar is held back as the start of a sequence instead of being written
    /// straight away. The flag is cleared on every call, so it is only true right after a key from
    /// the list was accepted.
    /// </summary>
    public bool IfUsedAsModifierChar(char currChar)
    {
      // Cleared first so that a key outside the list, or a repeat of PrevKey, leaves the flag
      // false instead of keeping the true from an earlier call.
      textBox.deadCharTyped = false;

      // A key that equals PrevKey is not treated as a modifier. Pressing the same consonant twice
      // therefore lets the second press reach ProcessChar, which consumes the pending one.
      if (!("#$~BDGKNQSTZbcdfghjklmnprstvwxyz".IndexOf(currChar) == -1) && currChar != PrevKey)
      {
        // Example: typing 'b' with nothing pending sets the flag and returns true. Typing 'A' next
        // returns false, because no vowel key, upper or lower case, is in the list.
        textBox.deadCharTyped = true;
        return true;
      }
      else
        return false;
    }

    /// <summary>
    /// Turns currChar into the output character, using PrevKey and PrevPrevKey as context. A result
    /// of '\0' means NoModifier had no mapping for the key.
    /// </summary>
    public char ProcessChar(char currChar, TextBoxBase textBox)
    {
      // Every path through the switches below assigns this before the single return, so it needs
      // no initial value to pass the compiler's definite-assignment check.
      char result;

      // Every branch clears PrevKey before it maps the key. A pending consonant is used by exactly
      // one following key, whether or not that key forms a syllable with it.
      switch (PrevKey)
      {
        #region Case: b
        // 'b' is the only lowercase branch that tests two different prefixes: 'g' for every vowel,
        // and 'm' for E alone. With neither prefix, each vowel gives the plain 'b' form.
        case 'b':
          PrevKey = '\0';
          // Vowel keys are case-sensitive. Only A, E, I, O, U and the lowercase e and o are
          // matched, so "ba" drops the 'b' and returns NoModifier('a'), which is '\0'.
          switch (currChar)
          {
            case 'A':
              // PrevPrevKey 'g' followed by 'b' gives the same syllables as the G+vowel branch.
              // For example, "gbA" yields the same character as "GA" without a preceding 'm'.
              if (PrevPrevKey == 'g')
              {
                result = 'ꕗ';
                break;
              }
              result = 'ꕒ';
              break;
            case 'E':
              if (PrevPrevKey == 'g')
              {
                result = 'ꔋ';
                break;
              }
              // Only E checks for a preceding 'm' in this branch. The other vowels after "mb" fall
              // through to plain 'b' forms.
              if (PrevPrevKey == 'm')
              {
                result = 'ꔈ';
                break;
              }
              result = 'ꔇ';
              break;
            case 'I':
              if (PrevPrevKey == 'g')
              {
                result = 'ꔰ';
                break;
              }
              result = 'ꔬ';
              break;
            case 'O':
              if (PrevPrevKey == 'g')
              {
                result = 'ꕼ';
                break;
              }
              result = 'ꕸ';
              break;
            case 'U':
              if (PrevPrevKey == 'g')
              {
                result = 'ꖡ';
                break;
              }
              result = 'ꖝ';
              break;
            case 'e':
              if (PrevPrevKey == 'g')
              {
                result = 'ꗯ';
                break;
              }
              result = 'ꗪ';
              break;
            case 'o':
              if (PrevPrevKey == 'g')
              {
                result = 'ꗇ';
                break;
              }
              result = 'ꗃ';
              break;
            // A key that is not a vowel drops the pending consonant and is mapped on its own
            // through NoModifier.
            default:
              result = NoModifier(currChar);
              break;
          }
          // Each outer case ends with its own break, so no branch falls through into the next
          // consonant's table.
          break;
        #endregion
        #region Case: c
        // The 'c' table never reads PrevPrevKey, so a key typed before 'c' has no effect on the
        // result. Each of the seven vowel keys maps to one fixed character.
        case 'c':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕦ'; break;
            case 'E':
              result = 'ꔚ'; break;
            case 'I':
              result = 'ꔿ'; break;
            case 'O':
              result = 'ꖋ'; break;
            case 'U':
              result = 'ꖰ'; break;
            case 'e':
              result = 'ꗿ'; break;
            case 'o':
              result = 'ꗗ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: d
        // Plain 'd' forms only. "dA" and "DA" give different characters, while "dhA" reaches the
        // 'h' branch and returns the same character as "DA".
        case 'd':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕠ'; break;
            case 'E':
              result = 'ꔔ'; break;
            case 'I':
              result = 'ꔹ'; break;
            case 'O':
              result = 'ꖅ'; break;
            case 'U':
              result = 'ꖪ'; break;
            case 'e':
              result = 'ꗹ'; break;
            case 'o':
              result = 'ꗑ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: f
        // A fixed seven-entry table with no prefix check. A second 'f' typed right after the first
        // is not held back, so it arrives here and gives NoModifier('f'), which is '\0'.
        case 'f':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕘ'; break;
            case 'E':
              result = 'ꔌ'; break;
            case 'I':
              result = 'ꔱ'; break;
            case 'O':
              result = 'ꕽ'; break;
            case 'U':
              result = 'ꖢ'; break;
            case 'e':
              result = 'ꗱ'; break;
            case 'o':
              result = 'ꗉ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: g
        // The capital 'N' is the prefix tested here. Lowercase 'n' is not, so "ngA" gives the
        // plain 'g' form, the same as "gA".
        case 'g':
          PrevKey = '\0';
          switch (currChar)
          {
            // A preceding 'N' selects the "Ng" forms. Without it the plain 'g' forms are used.
            case 'A':
              if (PrevPrevKey == 'N')
              {
                result = 'ꕬ';
                break;
              }
              result = 'ꕭ';
              break;
            case 'E':
              if (PrevPrevKey == 'N')
              {
                result = 'ꔟ';
                break;
              }
              result = 'ꔠ';
              break;
            case 'I':
              if (PrevPrevKey == 'N')
              {
                result = 'ꕄ';
                break;
              }
              result = 'ꕅ';
              break;
            case 'O':
              if (PrevPrevKey == 'N')
              {
                result = 'ꖐ';
                break;
              }
              result = 'ꖑ';
              break;
            case 'U':
              if (PrevPrevKey == 'N')
              {
                result = 'ꖵ';
                break;
              }
              result = 'ꖶ';
              break;
            case 'e':
              if (PrevPrevKey == 'N')
              {
                result = 'ꘄ';
                break;
              }
              // Only e accepts the '~' prefix here, after the 'N' check. "N~ge" cannot occur,
              // because PrevPrevKey holds a single key.
              if (PrevPrevKey == '~')
              {
                result = 'ꘇ';
                break;
              }
              // Reached when PrevPrevKey is neither 'N' nor '~', for example "ge" with no prefix
              // before the 'g'.
              result = 'ꘆ';
              break;
            case 'o':
              if (PrevPrevKey == 'N')
              {
                result = 'ꗜ';
                break;
              }
              result = 'ꗝ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: h
        // For each vowel the prefix tests run as an if-chain, and the first match wins. With no
        // matching prefix, the plain 'h' form is used. Example: "shE" returns the same character
        // as "SE", while "hE" alone returns the last assignment in the E case.
        case 'h':
          PrevKey = '\0';
          switch (currChar)
          {
            // 'h' after d, s, t or z produces the same syllables as the capital D, S, T and Z
            // branches. For example, "dhA" and "DA" give the same character. '~' selects a further
            // variant for some vowels only.
            case 'A':
              if (PrevPrevKey == 'd')
              {
                result = 'ꕜ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꕣ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꕛ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꕥ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꕍ';
                break;
              }
              result = 'ꕌ';
              break;
            case 'E':
              if (PrevPrevKey == 'd')
              {
                result = 'ꔐ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꔗ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꔏ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꔙ';
                break;
              }
              // E has no '~' test, so "~hE" gives the same plain form as "hE".
              result = 'ꔂ';
              break;
            case 'I':
              if (PrevPrevKey == 'd')
              {
                result = 'ꔵ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꔼ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꔴ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꔾ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꔧ';
                break;
              }
              result = 'ꔦ';
              break;
            // For O, the 'z' check comes before the 't' check, unlike the other vowels. The result
            // is the same, because the keys are mutually exclusive.
            case 'O':
              if (PrevPrevKey == 'd')
              {
                result = 'ꖁ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꖈ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꖊ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꖀ';
                break;
              }
              // O also has no '~' test, so "~hO" falls through to this plain form.
              result = 'ꕳ';
              break;
            case 'U':
              if (PrevPrevKey == 'd')
              {
                result = 'ꖦ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꖭ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꖥ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꖯ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꖘ';
                break;
              }
              result = 'ꖗ';
              break;
            case 'e':
              if (PrevPrevKey == 'd')
              {
                result = 'ꗵ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꗼ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꗴ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꗾ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꗥ';
                break;
              }
              result = 'ꗤ';
              break;
            case 'o':
              if (PrevPrevKey == 'd')
              {
                result = 'ꗍ';
                break;
              }
              if (PrevPrevKey == 's')
              {
                result = 'ꗔ';
                break;
              }
              if (PrevPrevKey == 't')
              {
                result = 'ꗌ';
                break;
              }
              if (PrevPrevKey == 'z')
              {
                result = 'ꗖ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꖾ';
                break;
              }
              result = 'ꖽ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: j
        // Only lowercase 'n' is tested as prefix here. A capital 'N' before 'j' is ignored, and
        // the plain "j" form results.
        case 'j':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding 'n' selects the "nj" forms.
              if (PrevPrevKey == 'n')
              {
                result = 'ꕨ';
                break;
              }
              result = 'ꕧ';
              break;
            case 'E':
              if (PrevPrevKey == 'n')
              {
                result = 'ꔜ';
                break;
              }
              result = 'ꔛ';
              break;
            case 'I':
              if (PrevPrevKey == 'n')
              {
                result = 'ꕁ';
                break;
              }
              result = 'ꕀ';
              break;
            case 'O':
              if (PrevPrevKey == 'n')
              {
                result = 'ꖍ';
                break;
              }
              result = 'ꖌ';
              break;
            case 'U':
              if (PrevPrevKey == 'n')
              {
                result = 'ꖲ';
                break;
              }
              result = 'ꖱ';
              break;
            case 'e':
              if (PrevPrevKey == 'n')
              {
                result = 'ꘁ';
                break;
              }
              result = 'ꘀ';
              break;
            case 'o':
              if (PrevPrevKey == 'n')
              {
                result = 'ꗙ';
                break;
              }
              result = 'ꗘ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: k
        // 'k' also acts as a prefix for the 'p' branch, so "kpA" is resolved in the 'p' table and
        // not in this one.
        case 'k':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // Only A and e take the '~' variant after 'k' or 'K'. The other vowels ignore a
              // preceding '~'.
              if (PrevPrevKey == '~')
              {
                result = 'ꕫ';
                break;
              }
              // Reached for "kA" with any PrevPrevKey other than '~'.
              result = 'ꕪ';
              break;
            case 'E':
              result = 'ꔞ'; break;
            case 'I':
              result = 'ꕃ'; break;
            case 'O':
              result = 'ꖏ'; break;
            case 'U':
              result = 'ꖴ'; break;
            case 'e':
              result = 'ꘃ'; break;
            case 'o':
              result = 'ꗛ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: l
        // A fixed table. "lA" always yields the same character, whatever key was typed before 'l'.
        case 'l':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕞ'; break;
            case 'E':
              result = 'ꔒ'; break;
            case 'I':
              result = 'ꔷ'; break;
            case 'O':
              result = 'ꖃ'; break;
            case 'U':
              result = 'ꖨ'; break;
            case 'e':
              result = 'ꗷ'; break;
            case 'o':
              result = 'ꗏ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: m
        // 'm' as PrevKey yields its own syllables here. As PrevPrevKey it changes the 'b', 'B' and
        // 'G' tables instead. Example: "mA" ends here, while "mBA" ends in the 'B' branch.
        case 'm':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕮ'; break;
            case 'E':
              result = 'ꔡ'; break;
            case 'I':
              result = 'ꕆ'; break;
            case 'O':
              result = 'ꖒ'; break;
            case 'U':
              result = 'ꖷ'; break;
            case 'e':
              result = 'ꘈ'; break;
            case 'o':
              result = 'ꗞ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: n
        // As PrevKey, 'n' gives the seven syllables below. As PrevPrevKey it selects the "nj" and
        // "nx" forms in the 'j' and 'x' branches.
        case 'n':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕯ'; break;
            case 'E':
              result = 'ꔢ'; break;
            case 'I':
              result = 'ꕇ'; break;
            case 'O':
              result = 'ꖓ'; break;
            case 'U':
              result = 'ꖸ'; break;
            case 'e':
              result = 'ꘉ'; break;
            case 'o':
              result = 'ꗟ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: r
        // No prefix check. An 'r' typed twice gives NoModifier('r'), which is '\0', because the
        // second 'r' equals PrevKey and is not held back.
        case 'r':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕟ'; break;
            case 'E':
              result = 'ꔓ'; break;
            case 'I':
              result = 'ꔸ'; break;
            case 'O':
              result = 'ꖄ'; break;
            case 'U':
              result = 'ꖩ'; break;
            case 'e':
              result = 'ꗸ'; break;
            case 'o':
              result = 'ꗐ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: p
        // Lowercase 'k' is tested for every vowel. Without it, each vowel gives the plain 'p'
        // form, as in "pO".
        case 'p':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding 'k' makes "kp" the same as the capital K branch. For example, "kpE"
              // and "KE" give the same character.
              if (PrevPrevKey == 'k')
              {
                result = 'ꕔ';
                break;
              }
              // Reached for "pA" when the key before 'p' was anything but 'k'.
              result = 'ꕐ';
              break;
            case 'E':
              if (PrevPrevKey == 'k')
              {
                result = 'ꔉ';
                break;
              }
              result = 'ꔅ';
              break;
            case 'I':
              if (PrevPrevKey == 'k')
              {
                result = 'ꔮ';
                break;
              }
              result = 'ꔪ';
              break;
            case 'O':
              if (PrevPrevKey == 'k')
              {
                result = 'ꕺ';
                break;
              }
              result = 'ꕶ';
              break;
            case 'U':
              if (PrevPrevKey == 'k')
              {
                result = 'ꖟ';
                break;
              }
              result = 'ꖛ';
              break;
            case 'e':
              if (PrevPrevKey == 'k')
              {
                result = 'ꗬ';
                break;
              }
              result = 'ꗨ';
              break;
            case 'o':
              if (PrevPrevKey == 'k')
              {
                result = 'ꗅ';
                break;
              }
              result = 'ꗁ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: t
        // Plain 't' table. "tA" and "TA" give different characters, while "thA" reaches the 'h'
        // branch and returns the same character as "TA".
        case 't':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              result = 'ꕚ'; break;
            case 'E':
              result = 'ꔎ'; break;
            case 'I':
              result = 'ꔳ'; break;
            case 'O':
              result = 'ꕿ'; break;
            case 'U':
              result = 'ꖤ'; break;
            case 'e':
              result = 'ꗳ'; break;
            case 'o':
              result = 'ꗋ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 

          break;
        #endregion
        #region Case: s
        // Plain 's' table, with the same split as 't': "sA" differs from "SA", and "shA" equals
        // "SA".
        case 's':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              result = 'ꕢ'; break;
            case 'E':
              result = 'ꔖ'; break;
            case 'I':
              result = 'ꔻ'; break;
            case 'O':
              result = 'ꖇ'; break;
            case 'U':
              result = 'ꖬ'; break;
            case 'e':
              result = 'ꗻ'; break;
            case 'o':
              result = 'ꗓ'; break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: v
        // No prefix checks. A pending 'v' followed by a digit or punctuation is dropped, and that
        // key goes through NoModifier, so "v," gives the same sign as a plain ','.
        case 'v':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕙ'; break;
            case 'E':
              result = 'ꔍ'; break;
            case 'I':
              result = 'ꔲ'; break;
            case 'O':
              result = 'ꕾ'; break;
            case 'U':
              result = 'ꖣ'; break;
            case 'e':
              result = 'ꗲ'; break;
            case 'o':
              result = 'ꗊ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: w
        // Example: "wI" gives the plain form and "~wI" the alternate one. The '~' test is written
        // separately in each vowel case.
        case 'w':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding '~' selects the alternate w forms for every vowel except o.
              if (PrevPrevKey == '~')
              {
                result = 'ꕏ';
                break;
              }
              result = 'ꕎ';
              break;
            case 'E':
              if (PrevPrevKey == '~')
              {
                result = 'ꔄ';
                break;
              }
              result = 'ꔃ';
              break;
            case 'I':
              if (PrevPrevKey == '~')
              {
                result = 'ꔩ';
                break;
              }
              result = 'ꔨ';
              break;
            case 'O':
              if (PrevPrevKey == '~')
              {
                result = 'ꕵ';
                break;
              }
              result = 'ꕴ';
              break;
            case 'U':
              if (PrevPrevKey == '~')
              {
                result = 'ꖚ';
                break;
              }
              result = 'ꖙ';
              break;
            case 'e':
              if (PrevPrevKey == '~')
              {
                result = 'ꗧ';
                break;
              }
              result = 'ꗦ';
              break;
            case 'o':
              // o has no '~' test, so "~wo" and "wo" give the same character.
              result = 'ꖿ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: x
        // As with 'j', only lowercase 'n' is tested, so a capital 'N' before 'x' gives the plain
        // form.
        case 'x':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding 'n' selects the "nx" forms.
              if (PrevPrevKey == 'n')
              {
                result = 'ꕡ';
                break;
              }
              result = 'ꕝ';
              break;
            case 'E':
              if (PrevPrevKey == 'n')
              {
                result = 'ꔕ';
                break;
              }
              result = 'ꔑ';
              break;
            case 'I':
              if (PrevPrevKey == 'n')
              {
                result = 'ꔺ';
                break;
              }
              result = 'ꔶ';
              break;
            case 'O':
              if (PrevPrevKey == 'n')
              {
                result = 'ꖆ';
                break;
              }
              result = 'ꖂ';
              break;
            case 'U':
              if (PrevPrevKey == 'n')
              {
                result = 'ꖫ';
                break;
              }
              result = 'ꖧ';
              break;
            case 'e':
              if (PrevPrevKey == 'n')
              {
                result = 'ꗺ';
                break;
              }
              result = 'ꗶ';
              break;
            case 'o':
              if (PrevPrevKey == 'n')
              {
                result = 'ꗒ';
                break;
              }
              result = 'ꗎ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: y
        // A fixed table. 'y' is in the modifier list, but no branch tests it as PrevPrevKey.
        case 'y':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕩ'; break;
            case 'E':
              result = 'ꔝ'; break;
            case 'I':
              result = 'ꕂ'; break;
            case 'O':
              result = 'ꖎ'; break;
            case 'U':
              result = 'ꖳ'; break;
            case 'e':
              result = 'ꘂ'; break;
            case 'o':
              result = 'ꗚ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: z
        // Plain 'z' table. "zA" differs from "ZA", and "zhA" returns the same character as "ZA".
        case 'z':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕤ'; break;
            case 'E':
              result = 'ꔘ'; break;
            case 'I':
              result = 'ꔽ'; break;
            case 'O':
              result = 'ꖉ'; break;
            case 'U':
              result = 'ꖮ'; break;
            case 'e':
              result = 'ꗽ'; break;
            case 'o':
              result = 'ꗕ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: B
        // Capital 'B' has its own plain forms, separate from lowercase 'b', so "BA" and "bA" give
        // different characters.
        case 'B':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding 'm' selects the "mB" forms.
              if (PrevPrevKey == 'm')
              {
                result = 'ꕓ';
                break;
              }
              result = 'ꕑ';
              break;
            case 'E':
              if (PrevPrevKey == 'm')
              {
                // This is the same character as "mbE" in the 'b' branch, so both key sequences
                // reach it.
                result = 'ꔈ';
                break;
              }
              result = 'ꔆ';
              break;
            case 'I':
              if (PrevPrevKey == 'm')
              {
                result = 'ꔭ';
                break;
              }
              result = 'ꔫ';
              break;
            case 'O':
              if (PrevPrevKey == 'm')
              {
                result = 'ꕹ';
                break;
              }
              result = 'ꕷ';
              break;
            case 'U':
              if (PrevPrevKey == 'm')
              {
                result = 'ꖞ';
                break;
              }
              result = 'ꖜ';
              break;
            case 'e':
              if (PrevPrevKey == 'm')
              {
                result = 'ꗫ';
                break;
              }
              result = 'ꗩ';
              break;
            case 'o':
              if (PrevPrevKey == 'm')
              {
                result = 'ꗄ';
                break;
              }
              result = 'ꗂ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: D
        // No prefix check. Each entry equals the 'h' branch's 'd'-prefix result for the same
        // vowel, so "DA" and "dhA" stay equal only while both tables are changed together.
        case 'D':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              result = 'ꕜ'; break;
            case 'E':
              result = 'ꔐ'; break;
            case 'I':
              result = 'ꔵ'; break;
            case 'O':
              result = 'ꖁ'; break;
            case 'U':
              result = 'ꖦ'; break;
            case 'e':
              result = 'ꗵ'; break;
            case 'o':
              result = 'ꗍ'; break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: G
        // The plain entries here match the 'b' branch's 'g'-prefix entries, so "GA" and "gbA"
        // agree. "~Ge" and "~Go" have no counterpart in the 'b' branch.
        case 'G':
          PrevKey = '\0';
          switch (currChar)
          {
            case 'A':
              // A preceding 'm' selects the "mG" forms. For e and o, a preceding '~' selects a
              // third form, and the 'm' check wins.
              if (PrevPrevKey == 'm')
              {
                result = 'ꕖ';
                break;
              }
              result = 'ꕗ';
              break;
            case 'E':
              if (PrevPrevKey == 'm')
              {
                result = 'ꔊ';
                break;
              }
              result = 'ꔋ';
              break;
            case 'I':
              if (PrevPrevKey == 'm')
              {
                result = 'ꔯ';
                break;
              }
              result = 'ꔰ';
              break;
            case 'O':
              if (PrevPrevKey == 'm')
              {
                result = 'ꕻ';
                break;
              }
              result = 'ꕼ';
              break;
            case 'U':
              if (PrevPrevKey == 'm')
              {
                result = 'ꖠ';
                break;
              }
              result = 'ꖡ';
              break;
            case 'e':
              if (PrevPrevKey == 'm')
              {
                result = 'ꗮ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꗰ';
                break;
              }
              result = 'ꗯ';
              break;
            case 'o':
              if (PrevPrevKey == 'm')
              {
                result = 'ꗆ';
                break;
              }
              if (PrevPrevKey == '~')
              {
                result = 'ꗈ';
                break;
              }
              result = 'ꗇ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          } 
          break;
        #endregion
        #region Case: K
        // The plain entries mirror the 'p' branch's 'k'-prefix entries, so "KO" equals "kpO".
        case 'K':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              // Example: "~KA" returns the '~' form, while "~KE" returns the same character as
              // "KE", because the E case tests no prefix.
              if (PrevPrevKey == '~')
              {
                result = 'ꕕ';
                break;
              }
              result = 'ꕔ';
              break;
            case 'E':
              result = 'ꔉ'; break;
            case 'I':
              result = 'ꔮ'; break;
            case 'O':
              result = 'ꕺ'; break;
            case 'U':
              result = 'ꖟ'; break;
            case 'e':
              if (PrevPrevKey == '~')
              {
                result = 'ꗭ';
                break;
              }
              result = 'ꗬ';
              break;
            case 'o':
              result = 'ꗅ'; break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: N
        // As PrevKey, 'N' gives the syllables below. As PrevPrevKey, it affects only the 'g'
        // branch.
        case 'N':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              // A preceding '~' changes only A, e and o.
              if (PrevPrevKey == '~')
              {
                result = 'ꕋ';
                break;
              }
              result = 'ꕰ';
              break;
            case 'E':
              result = 'ꔣ'; break;
            case 'I':
              result = 'ꕈ'; break;
            case 'O':
              result = 'ꖔ'; break;
            case 'U':
              result = 'ꖹ'; break;
            case 'e':
              if (PrevPrevKey == '~')
              {
                // This is the same character that "~Qe" returns in the 'Q' branch, so either
                // sequence types it.
                result = 'ꗣ';
                break;
              }
              result = 'ꘊ';
              break;
            case 'o':
              if (PrevPrevKey == '~')
              {
                result = 'ꖼ';
                break;
              }
              result = 'ꗠ';
              break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: Q
        case 'Q':
          PrevKey = '\0';

          switch (currChar)
          {
            // Q produces a syllable only as "~Qe". Any other key after Q is mapped on its own.
            case 'e':
              if (PrevPrevKey == '~')
              {
                result = 'ꗣ';
                break;
              }
              // Without the '~' prefix, "Qe" returns the standalone e vowel from NoModifier, and
              // no character for the Q is returned.
              result = NoModifier(currChar);
              break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: S
        // Entries mirror the 'h' branch's 's'-prefix results, which keeps "SA" and "shA" equal.
        // Editing one table without the other breaks that match.
        case 'S':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              result = 'ꕣ'; break;
            case 'E':
              result = 'ꔗ'; break;
            case 'I':
              result = 'ꔼ'; break;
            case 'O':
              result = 'ꖈ'; break;
            case 'U':
              result = 'ꖭ'; break;
            case 'e':
              result = 'ꗼ'; break;
            case 'o':
              result = 'ꗔ'; break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: T
        // Entries mirror the 'h' branch's 't'-prefix results, so "TE" and "thE" return the same
        // character.
        case 'T':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              result = 'ꕛ'; break;
            case 'E':
              result = 'ꔏ'; break;
            case 'I':
              result = 'ꔴ'; break;
            case 'O':
              result = 'ꖀ'; break;
            case 'U':
              result = 'ꖥ'; break;
            case 'e':
              result = 'ꗴ'; break;
            case 'o':
              result = 'ꗌ'; break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: Z
        // Entries mirror the 'h' branch's 'z'-prefix results, so "ZU" and "zhU" return the same
        // character.
        case 'Z':
          PrevKey = '\0';

          switch (currChar)
          {
            case 'A':
              result = 'ꕥ'; break;
            case 'E':
              result = 'ꔙ'; break;
            case 'I':
              result = 'ꔾ'; break;
            case 'O':
              result = 'ꖊ'; break;
            case 'U':
              result = 'ꖯ'; break;
            case 'e':
              result = 'ꗾ'; break;
            case 'o':
              result = 'ꗖ'; break;
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: #
        // Digit keys are not in the modifier list, and NoModifier maps them to '\0'. A digit typed
        // without '#' therefore yields '\0', and '#' is the only way to reach these characters.
        case '#':
          PrevKey = '\0';

          switch (currChar)
          {
            // '#' followed by a digit gives the matching Vai digit, for example "#7" gives the
            // seventh. Any other key after '#' is mapped plainly.
            case '0':
              result = '꘠'; break;
            case '1':
              result = '꘡'; break;
            case '2':
              result = '꘢'; break;
            case '3':
              result = '꘣'; break;
            case '4':
              result = '꘤'; break;
            case '5':
              result = '꘥'; break;
            case '6':
              result = '꘦'; break;
            case '7':
              result = '꘧'; break;
            case '8':
              result = '꘨'; break;
            case '9':
              result = '꘩'; break;
            // Example: "#A" gives the standalone A vowel, and "#a" gives NoModifier('a'), which is
            // '\0'.
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: $
        // Example: "$3" gives NoModifier('3'), which is '\0'.
        case '$':
          PrevKey = '\0';

          switch (currChar)
          {
            // '$' accepts only 1 or 2. Other keys fall back to NoModifier.
            case '1':
              result = 'ꘓ'; break;
            case '2':
              result = 'ꘘ'; break;
            // "$$" yields a literal '$'. The second '$' equals PrevKey, so it is not held back,
            // and it reaches this default, where NoModifier returns it unchanged.
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        #region Case: ~
        // Example: "~A" ends here. In "~hA", the '~' is instead the key before 'h', and the
        // sequence ends in the 'h' branch.
        case '~':
          PrevKey = '\0';

          switch (currChar)
          {
            // A lone '~' followed by a vowel gives its own syllable. As PrevPrevKey, '~' selects
            // variants in the consonant branches.
            case 'A':
              result = 'ꕊ'; break;
            case 'E':
              result = 'ꔁ'; break;
            case 'I':
              result = 'ꔥ'; break;
            case 'O':
              result = 'ꕲ'; break;
            case 'U':
              result = 'ꖖ'; break;
            case 'e':
              result = 'ꗢ'; break;
            case 'o':
              result = 'ꖻ'; break;
            // A non-vowel after '~', such as "~x", gives NoModifier('x'), which is '\0'.
            default:
              result = NoModifier(currChar);
              break;
          }

          break;
        #endregion
        // No sequence is pending, so the key is mapped on its own.
        default:
          // Unlike every other branch, this path leaves PrevKey unchanged. Example: with nothing
          // pending, 'E' returns the standalone vowel and 'q' returns its sign.
          result = NoModifier(currChar);
          break;
      }      

      // '\0' here means no mapping was found. This method never falls back to returning currChar
      // itself.
      return result;
    }

    /// <summary>
    /// Maps a key that has no pending sequence. Vowel keys give standalone vowels, and q and
    /// punctuation give Vai signs. Space and '$' pass through unchanged, and every other key gives
    /// '\0'.
    /// </summary>
    private static char NoModifier(char currChar)
    {
      // A switch expression over the single key. Uppercase consonants, lowercase a, i and u,
      // lowercase consonants other than q, and all digits hit the discard arm, so "7" alone gives
      // '\0'. No branch's inner switch has a case for 'q', so 'q' always gets its sign from here.
      return currChar switch
      {
        'A' => 'ꕉ',
        'E' => 'ꔀ',
        'I' => 'ꔤ',
        'O' => 'ꕱ',
        'U' => 'ꖕ',
        'e' => 'ꗡ',
        'o' => 'ꖺ',
        'q' => 'ꘋ',
        ':' => 'ꘌ',
        ',' => '꘍',
        '.' => '꘎',
        '?' => '꘏',
        ' ' => ' ',
        '$' => '$',
        _ => '\x0',
      };
    }
  }
}
