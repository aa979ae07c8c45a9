/*
 * Turns Latin keystrokes into polytonic Greek letters and assorted symbols for a UTextBox, using
 * dead keys. IfUsedAsModifierChar decides whether a typed punctuation key should be held back as a
 * pending modifier, and flags the text box when it is. ProcessChar then combines the pending
 * modifier in PrevKey, and for breathings and diaeresis also the key in PrevPrevKey, with the next
 * character. PrevKey and PrevPrevKey are inherited state that lasts across calls, and ProcessChar
 * clears PrevKey whenever it consumes a modifier. A key with no combination falls through to
 * noModifier, the plain Latin-to-Greek letter map.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{

	/// <summary>
	/// Greek script handler: it keeps no fields of its own and relies on the inherited textBox,
	/// PrevKey and PrevPrevKey.
	/// </summary>
	internal sealed class Greek: ScriptClass, IScript 
	{
		/// <summary>
		/// Stores the text box in the inherited field; ProcessChar later reads the quote characters
		/// and IfUsedAsModifierChar sets the deadCharTyped flag through it.
		/// </summary>
		public Greek(UTextBox textBox)
		{
			this.textBox = textBox;
		}
		
		/// <summary>
		/// Tests membership in the fixed set of dead-key characters; every character in the set has
		/// its own branch in ProcessChar's outer switch.
		/// </summary>
		private bool canBeModifierChar(char c)
		{
			// IndexOf returns -1 for a character not in the string, so any other character, '&'
			// included, is not a modifier.
			return ("^'`:,|(/~<>+\"_*;)\\@$.]=[%".IndexOf(c) != -1);
		}

		/// <summary>
		/// Returns true when currChar should be held as a pending modifier rather than typed, and
		/// keeps textBox.deadCharTyped in step with that answer.
		/// </summary>
		public bool IfUsedAsModifierChar(char currChar)
		{
			// The flag is cleared on every call, so it stays true only for the keystroke that
			// starts a dead-key sequence.
			textBox.deadCharTyped = false;

			// Only the 25 characters listed in canBeModifierChar can start a sequence; letters and
			// digits always return false here.
			if (canBeModifierChar(currChar))
			{
				// Pressing the same modifier twice escapes it: for example '/' with PrevKey
				// already '/' returns false, and ProcessChar then reaches the default of the '/'
				// branch, where noModifier('/') returns '/' unchanged.
				if (currChar != PrevKey)
				{
					textBox.deadCharTyped = true;
					return true;
				}
				else
				{
					// A repeated modifier leaves deadCharTyped false, so the second press is
					// treated as an ordinary character.
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Maps currChar through the pending dead key in PrevKey; each branch for a modifier resets
		/// PrevKey to '\0' so the modifier affects only the one following character, while
		/// PrevPrevKey is read but never changed here.
		/// </summary>
		public char ProcessChar(char currChar, TextBoxBase textBox)
		{
			// When PrevKey is '\0' or any character without a case, no branch matches and control
			// reaches the final noModifier call.
			switch(PrevKey)
			{
				// Circumflex: lowercase vowels take it on their own, and PrevPrevKey adds a
				// breathing (')' smooth, '(' rough) or, for iota and upsilon, diaeresis (':').
				// Digits give superscripts.
				case '^':
				{
					// PrevKey is cleared before the inner switch, so the next keystroke starts
					// fresh whatever this one returns.
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							// Breathing is checked before the bare circumflex: ')' then '^' then
							// 'a' gives 'ἆ', '(' gives 'ἇ', and any other PrevPrevKey gives 'ᾶ'.
							if(PrevPrevKey == ')')
							{
								return 'ἆ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἇ';
							}
							return 'ᾶ';
						}
						case 'i':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἦ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἧ';
							}
							return 'ῆ';
						}
						case 'j':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἶ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἷ';
							}
							// Only 'j' (iota) and 'y'/'u' (upsilon) also test for ':', giving the
							// diaeresis-plus-circumflex forms.
							if(PrevPrevKey == ':')
							{
								return 'ῗ';
							}
							return 'ῖ';
						}
						case 'w':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὦ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὧ';
							}
							return 'ῶ';
						}
						case 'y':
						case 'u':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὖ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὗ';
							}
							if(PrevPrevKey == ':')
							{
								return 'ῧ';
							}
							return 'ῦ';
						}
						// Capitals get a circumflex only together with a breathing; with no
						// breathing, 'A' falls back to noModifier and comes out as a plain 'Α'.
						case 'A':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἆ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἇ';
							}
							return noModifier(currChar);
						}
						case 'I':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἦ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἧ';
							}
							return noModifier(currChar);
						}
						case 'J':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἶ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἷ';
							}
							return noModifier(currChar);
						}
						case 'W':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ὦ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ὧ';
							}
							return noModifier(currChar);
						}
						// Capital upsilon checks only the rough breathing '('; with any other
						// PrevPrevKey it falls back to plain 'Υ'.
						case 'Y':
						case 'U':
						{
							if(PrevPrevKey == '(')
							{
								return 'Ὗ';
							}
							return noModifier(currChar);
						}
						// After '^', digits 0 to 9 map to their superscript forms.
						case '0':
						{
							return '⁰';
						}
						case '1':
						{
							return '¹';
						}
						case '2':
						{
							return '²';
						}
						case '3':
						{
							return '³';
						}
						case '4':
						{
							return '⁴';
						}
						case '5':
						{
							return '⁵';
						}
						case '6':
						{
							return '⁶';
						}
						case '7':
						{
							return '⁷';
						}
						case '8':
						{
							return '⁸';
						}
						case '9':
						{
							return '⁹';
						}
						case '-':
						{
							return '⁻';
						}
						// Superscript plus sits on 'P' here, while '-' above gives the superscript
						// minus.
						case 'P':
						{
							return '⁺';
						}
						// Most modifier branches send '&' to the matching stand-alone combining
						// mark, here the Greek perispomeni, so the accent can be placed after any
						// character.
						case '&':
						{
							return '\u0342' /* '͂' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Backtick's only combination is '&', which gives the combining grave; any other
				// key following it goes straight to noModifier.
				case '`':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '\u0300' /* '̀' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '~', digits 0 to 8 select a soft hyphen, hyphen and dash variants, a swung
				// dash and the minus sign.
				case '~':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '0':
						{
							return '\u00AD';
						}
						case '1':
						{
							return '‐';
						}
						case '2':
						{
							return '‑';
						}
						case '3':
						{
							return '‒';
						}
						case '4':
						{
							return '–';
						}
						case '5':
						{
							return '—';
						}
						case '6':
						{
							return '―';
						}
						case '7':
						{
							return '⁓';
						}
						case '8':
						{
							return '−';
						}
						case '&':
						{
							return '\u0303' /* '̃' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Cedilla modifier: only '&' combines, giving the combining cedilla.
				case '@':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '̧';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Comma modifier: only '&' combines, giving the combining comma below.
				case ',':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '\u0326' /* '̦' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Rough breathing on its own: vowels and 'r' take the precomposed rough-breathing
				// letter, and 'y' and 'u' both map to upsilon, matching noModifier.
				case '(':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							return 'ἁ';
						}
						case 'e':
						{
							return 'ἑ';
						}
						case 'i':
						{
							return 'ἡ';
						}
						case 'j':
						{
							return 'ἱ';
						}
						case 'w':
						{
							return 'ὡ';
						}
						case 'o':
						{
							return 'ὁ';
						}
						case 'r':
						{
							return 'ῥ';
						}
						case 'u':
						case 'y':
						{
							return 'ὑ';
						}
						case 'A':
						{
							return 'Ἁ';
						}
						case 'E':
						{
							return 'Ἑ';
						}
						case 'I':
						{
							return 'Ἡ';
						}
						case 'J':
						{
							return 'Ἱ';
						}
						case 'W':
						{
							return 'Ὡ';
						}
						case 'O':
						{
							return 'Ὁ';
						}
						case 'R':
						{
							return 'Ῥ';
						}
						case 'Y':
						case 'U':
						{
							return 'Ὑ';
						}
						case '&':
						{
							return '\u0314' /* '̔' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Macron: only alpha, iota and upsilon, in both cases, have precomposed macron
				// forms here; other letters are mapped by noModifier without it.
				case '_':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							return 'ᾱ';
						}
						case 'j':
						{
							return 'ῑ';
						}
						case 'y':
						case 'u':
						{
							return 'ῡ';
						}
						case 'A':
						{
							return 'Ᾱ';
						}
						case 'J':
						{
							return 'Ῑ';
						}
						case 'U':
						case 'Y':
						{
							return 'Ῡ';
						}
						case '&':
						{
							return '̄';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Diaeresis: applies to iota and upsilon only, and '-' gives the division sign.
				case ':':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'J':
						{
							return 'Ϊ';
						}
						case 'Y':
						case 'U':
						{
							return 'Ϋ';
						}
						// ':' with PrevPrevKey '\'' and the '\'' branch with PrevPrevKey ':' both
						// return 'ΐ', so either order of the two marks gives the same letter.
						case 'j':
						{
							if(PrevPrevKey == '\'')
							{
								return 'ΐ';
							}
							else
							{
								return 'ϊ';
							}
						}
						case 'y':
						case 'u':
						{
							if(PrevPrevKey == '\'')
							{
								return 'ΰ';
							}
							else
							{
								return 'ϋ';
							}
						}
						case '-':
						{
							return '÷';
						}
						case '&':
						{
							return '̈';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Smooth breathing mirrors the '(' branch, except that there is no case for
				// capital 'Y'/'U'; those keys fall through to noModifier as plain 'Υ'.
				case ')':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							return 'ἀ';
						}
						case 'e':
						{
							return 'ἐ';
						}
						case 'i':
						{
							return 'ἠ';
						}
						case 'j':
						{
							return 'ἰ';
						}
						case 'w':
						{
							return 'ὠ';
						}
						case 'o':
						{
							return 'ὀ';
						}
						case 'r':
						{
							return 'ῤ';
						}
						case 'u':
						case 'y':
						{
							return 'ὐ';
						}
						case 'A':
						{
							return 'Ἀ';
						}
						case 'E':
						{
							return 'Ἐ';
						}
						case 'I':
						{
							return 'Ἠ';
						}
						case 'J':
						{
							return 'Ἰ';
						}
						case 'W':
						{
							return 'Ὠ';
						}
						case 'O':
						{
							return 'Ὀ';
						}
						case '&':
						{
							return '̓';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Acute via apostrophe gives the tonos forms; digits 1 to 4 give single to
				// quadruple primes.
				case '\'':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'A':
						{
							return 'Ά';
						}
						case 'E':
						{
							return 'Έ';
						}
						case 'I':
						{
							return 'Ή';
						}
						case 'J':
						{
							return 'Ί';
						}
						case 'W':
						{
							return 'Ώ';
						}
						case 'O':
						{
							return 'Ό';
						}
						case 'U':
						case 'Y':
						{
							return 'Ύ';
						}
						case 'a':
						{
							return 'ά';
						}
						case 'e':
						{
							return 'έ';
						}
						case 'i':
						{
							return 'ή';
						}
						// Combined with a preceding ':' in PrevPrevKey, iota and upsilon take the
						// diaeresis-with-tonos forms.
						case 'j':
						{
							if(PrevPrevKey == ':')
							{
								return 'ΐ';
							}
							return 'ί';
						}
						case 'w':
						{
							return 'ώ';
						}
						case 'o':
						{
							return 'ό';
						}
						case 'y':
						case 'u':
						{
							if(PrevPrevKey == ':')
							{
								return 'ΰ';
							}
							return 'ύ';
						}
						case '1':
						{
							return '′';
						}
						case '2':
						{
							return '″';
						}
						case '3':
						{
							return '‴';
						}
						case '4':
						{
							return '\x2057' /* '⁗' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '|', digits 1 to 4 return invisible format characters given as escapes,
				// and '&' gives the combining dot above.
				case '|':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '1':
						{
							return '\u200B';
						}
						case '2':
						{
							return '\x2060' /* '⁠' */;
						}
						case '3':
						{
							return '\u200C';
						}
						case '4':
						{
							return '\u200D';
						}
						case '&':
						{
							return '̇';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Acute via slash: it works like the '^' branch, but covers epsilon and omicron
				// too and gives an accented capital even without a breathing, for example '/' then
				// 'E' with no breathing returns 'Έ'.
				case '/':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἄ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἅ';
							}
							return 'ά';
						}
						case 'e':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἔ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἕ';
							}
							return 'έ';
						}
						case 'i':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἤ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἥ';
							}
							return 'ή';
						}
						// Iota tests three PrevPrevKey values in order: ')' and '(' for breathing,
						// then ':' for diaeresis, with the bare acute as the last resort.
						case 'j':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἴ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἵ';
							}
							if(PrevPrevKey == ':')
							{
								return 'ΐ';
							}
							return 'ί';
						}
						case 'w':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὤ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὥ';
							}
							return 'ώ';
						}
						case 'o':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὄ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὅ';
							}
							return 'ό';
						}
						case 'y':
						case 'u':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὔ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὕ';
							}
							if(PrevPrevKey == ':')
							{
								return 'ΰ';
							}
							return 'ύ';
						}
						case 'A':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἄ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἅ';
							}
							return 'Ά';
						}
						case 'E':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἔ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἕ';
							}
							return 'Έ';
						}
						case 'I':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἤ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἥ';
							}
							return 'Ή';
						}
						case 'J':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἴ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἵ';
							}
							return 'Ί';
						}
						case 'W':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ὤ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ὥ';
							}
							return 'Ώ';
						}
						case 'O':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ὄ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ὅ';
							}
							return 'Ό';
						}
						// As in the other branches, capital upsilon pairs only with the rough
						// breathing.
						case 'Y':
						case 'U':
						{
							if(PrevPrevKey == '(')
							{
								return 'Ὕ';
							}
							return 'Ύ';
						}
						case '&':
						{
							return '́';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Breve on alpha, iota and upsilon; '1' and '2' give single and double left angle
				// quotes, and '-' gives less-or-equal.
				case '<':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							return 'ᾰ';
						}
						case 'j':
						{
							return 'ῐ';
						}
						case 'y':
						case 'u':
						{
							return 'ῠ';
						}
						case 'A':
						{
							return 'Ᾰ';
						}
						case 'J':
						{
							return 'Ῐ';
						}
						case 'U':
						case 'Y':
						{
							return 'Ῠ';
						}
						case '1':
						{
							return '‹';
						}
						case '2':
						{
							return '«';
						}
						case '-':
						{
							return '≤';
						}
						case '&':
						{
							return '\u0306' /* '̆' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Double-quote modifier: only '&' combines, giving the combining double acute.
				case '"':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '\u030B' /* '̋' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Asterisk modifier: only '&' combines, giving the combining ring above.
				case '*':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '\u030A' /* '̊' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Plus modifier: only '-' combines, giving the plus-minus sign.
				case '+':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '-':
						{
							return '±';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '>', the letters d, h, l, r and u give arrows, '1' and '2' give right
				// angle quotes, and '-' gives greater-or-equal.
				case '>':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'd':
						{
							return '↓';
						}
						case 'h':
						{
							return '⇄';
						}
						case 'l':
						{
							return '←';
						}
						case 'r':
						{
							return '→';
						}
						case 'u':
						{
							return '↑';
						}
						case '1':
						{
							return '›';
						}
						case '2':
						{
							return '»';
						}
						case '-':
						{
							return '≥';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Semicolon modifier: only '&' combines, giving the combining ogonek.
				case ';':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '̨';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Opening quotes: '0' and '1' come from the text box's configured primary and
				// secondary quotes, while '2' to '9' are fixed characters.
				case '[':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						// this.textBox is the field set in the constructor, not the TextBoxBase
						// parameter of the same name.
						case '0':
						{
							return this.textBox.primaryOpenQuot;
						}
						case '1':
						{
							return this.textBox.secondaryOpenQuot;
						}
						case '2':
						{
							return '‘';
						}
						case '3':
						{
							return '“';
						}
						case '4':
						{
							return '‚';
						}
						case '5':
						{
							return '„';
						}
						case '6':
						{
							return '‚';
						}
						case '7':
						{
							return '„';
						}
						case '8':
						{
							return '’';
						}
						case '9':
						{
							return '”';
						}
						case '&':
						{
							return '̛';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Grave via backslash follows the same layout as the '/' branch, with ')', '('
				// and, for iota and upsilon, ':' in PrevPrevKey.
				case '\\':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'a':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἂ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἃ';
							}
							return 'ὰ';
						}
						case 'e':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἒ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἓ';
							}
							return 'ὲ';
						}
						case 'i':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἢ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἣ';
							}
							return 'ὴ';
						}
						case 'j':
						{
							if(PrevPrevKey == ')')
							{
								return 'ἲ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ἳ';
							}
							if(PrevPrevKey == ':')
							{
								return 'ῒ';
							}
							return 'ὶ';
						}
						case 'w':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὢ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὣ';
							}
							return 'ὼ';
						}
						case 'o':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὂ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὃ';
							}
							return 'ὸ';
						}
						case 'y':
						case 'u':
						{
							if(PrevPrevKey == ')')
							{
								return 'ὒ';
							}
							if(PrevPrevKey == '(')
							{
								return 'ὓ';
							}
							if(PrevPrevKey == ':')
							{
								return 'ῢ';
							}
							return 'ὺ';
						}
						case 'A':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἂ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἃ';
							}
							return 'Ὰ';
						}
						case 'E':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἒ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἓ';
							}
							return 'Ὲ';
						}
						case 'I':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἢ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἣ';
							}
							return 'Ὴ';
						}
						case 'J':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ἲ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ἳ';
							}
							return 'Ὶ';
						}
						case 'W':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ὢ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ὣ';
							}
							return 'Ὼ';
						}
						case 'O':
						{
							if(PrevPrevKey == ')')
							{
								return 'Ὂ';
							}
							if(PrevPrevKey == '(')
							{
								return 'Ὃ';
							}
							return 'Ὸ';
						}
						case 'Y':
						case 'U':
						{
							if(PrevPrevKey == '(')
							{
								return 'Ὓ';
							}
							return 'Ὺ';
						}
						case '&':
						{
							return '̀';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '$', letters give currency, legal and math symbols, and '0' gives the
				// degree sign.
				case '$':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'c':
						{
							return '¢';
						}
						case 'e':
						{
							return '℮';
						}
						case 'm':
						{
							return 'µ';
						}
						case 'p':
						{
							return '‰';
						}
						case 's':
						{
							return '§';
						}
						case 'x':
						{
							return '×';
						}
						case 'C':
						{
							return '©';
						}
						case 'E':
						{
							return '€';
						}
						case 'L':
						{
							return '£';
						}
						case 'P':
						{
							return '¶';
						}
						case 'R':
						{
							return '®';
						}
						case 'T':
						{
							return '™';
						}
						case 'V':
						{
							return '√';
						}
						case 'Y':
						{
							return '¥';
						}
						case '0':
						{
							return '°';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Dot modifier: '1' gives the middle dot, '3' the ellipsis, and '&' the combining
				// dot below.
				case '.':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '1':
						{
							return '·';
						}
						case '3':
						{
							return '…';
						}
						case '&':
						{
							return '̣';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// Closing quotes mirror the '[' branch: '0' and '1' use the text box's configured
				// closing quotes.
				case ']':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '0':
						{
							return this.textBox.primaryCloseQuot;
						}
						case '1':
						{
							return this.textBox.secondaryCloseQuot;
						}
						case '2':
						{
							return '’';
						}
						case '3':
						{
							return '”';
						}
						case '4':
						{
							return '’';
						}
						case '5':
						{
							return '”';
						}
						case '6':
						{
							return '‘';
						}
						case '7':
						{
							return '“';
						}
						case '8':
						{
							return '’';
						}
						case '9':
						{
							return '”';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '=', '?' gives approximately-equal, '!' gives not-equal, and '&' gives the
				// combining iota subscript.
				case '=':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '?':
						{
							return '≈';
						}
						case '!':
						{
							return '≠';
						}
						case '&':
						{
							return 'ͅ';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				// After '%', digits and '-' give subscript forms.
				case '%':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '0':
						{
							return '₀';
						}
						case '1':
						{
							return '₁';
						}
						case '2':
						{
							return '₂';
						}
						case '3':
						{
							return '₃';
						}
						case '4':
						{
							return '₄';
						}
						case '5':
						{
							return '₅';
						}
						case '6':
						{
							return '₆';
						}
						case '7':
						{
							return '₇';
						}
						case '8':
						{
							return '₈';
						}
						case '9':
						{
							return '₉';
						}
						case '-':
						{
							return '₋';
						}
						// Here '&' does not give a combining mark; it returns the subscript plus.
						case '&':
						{
							return '₊';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
			}
			// Reached only when PrevKey has no case, for example '\0' when no dead key is pending;
			// PrevKey is left as it was.
			return noModifier(currChar);
		}

		/// <summary>
		/// Base letter map used when no modifier applies: Latin letters map to Greek by the
		/// layout's key choices, for example 'h' to 'χ', 'c' to 'θ', 'v' to 'ψ', 'i' to 'η', 'j' to
		/// 'ι', and both 'y' and 'u' to 'υ'.
		/// </summary>
		private static char noModifier(char currChar)
		{
			switch(currChar)
			{
				case 'A':
				{
					return 'Α';
				}
				case 'B':
				{
					return 'Β';
				}
				case 'H':
				{
					return 'Χ';
				}
				case 'D':
				{
					return 'Δ';
				}
				case 'E':
				{
					return 'Ε';
				}
				case 'I':
				{
					return 'Η';
				}
				case 'G':
				{
					return 'Γ';
				}
				case 'J':
				{
					return 'Ι';
				}
				case 'K':
				{
					return 'Κ';
				}
				case 'L':
				{
					return 'Λ';
				}
				case 'M':
				{
					return 'Μ';
				}
				case 'N':
				{
					return 'Ν';
				}
				case 'W':
				{
					return 'Ω';
				}
				case 'O':
				{
					return 'Ο';
				}
				case 'F':
				{
					return 'Φ';
				}
				case 'P':
				{
					return 'Π';
				}
				case 'V':
				{
					return 'Ψ';
				}
				case 'R':
				{
					return 'Ρ';
				}
				case 'S':
				{
					return 'Σ';
				}
				case 'T':
				{
					return 'Τ';
				}
				case 'C':
				{
					return 'Θ';
				}
				case 'Y':
				case 'U':
				{
					return 'Υ';
				}
				case 'X':
				{
					return 'Ξ';
				}
				case 'Z':
				{
					return 'Ζ';
				}
				case '#':
				{
					return 'ι';
				}
				// '?' returns the semicolon character.
				case '?':
				{
					return ';';
				}
				case 'a':
				{
					return 'α';
				}
				case 'b':
				{
					return 'β';
				}
				case 'h':
				{
					return 'χ';
				}
				case 'd':
				{
					return 'δ';
				}
				case 'e':
				{
					return 'ε';
				}
				case 'i':
				{
					return 'η';
				}
				case 'g':
				{
					return 'γ';
				}
				case 'j':
				{
					return 'ι';
				}
				case 'k':
				{
					return 'κ';
				}
				case 'l':
				{
					return 'λ';
				}
				case 'm':
				{
					return 'μ';
				}
				case 'n':
				{
					return 'ν';
				}
				case 'w':
				{
					return 'ω';
				}
				case 'o':
				{
					return 'ο';
				}
				case 'f':
				{
					return 'φ';
				}
				case 'p':
				{
					return 'π';
				}
				case 'v':
				{
					return 'ψ';
				}
				case 'r':
				{
					return 'ρ';
				}
				case 's':
				{
					// Lowercase 's' yields the final sigma 'ς'; no key in this map yields the
					// medial form, while capital 'S' gives 'Σ'.
					return 'ς';
				}
				case 't':
				{
					return 'τ';
				}
				case 'c':
				{
					return 'θ';
				}
				case 'y':
				case 'u':
				{
					return 'υ';
				}
				case 'x':
				{
					return 'ξ';
				}
				case 'z':
				{
					return 'ζ';
				}
				// Letters without a mapping return '\0', for example 'q' or any letter that is
				// already Greek. Non-letters such as digits, spaces and the punctuation left over
				// after a dead key pass through unchanged.
				default:
				{
					if(Char.IsLetter(currChar))
					{
						return '\0';
					}
					else
					{
						return currChar;
					}
				}
			}
		}
	}
}
