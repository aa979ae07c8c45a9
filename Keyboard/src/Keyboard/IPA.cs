/*
 * Turns plain keys into IPA symbols. IfUsedAsModifierChar holds back the prefix keys < > _ ` \ ) (
 * ^ ~ % | # ' and 0 and sets the text box's deadCharTyped. ProcessChar then reads the pending
 * prefix from PrevKey, clears it, and looks up the next key in that prefix's table, where some
 * entries also check PrevPrevKey, the key typed before the prefix. A key with no prefix, or one
 * missing from its prefix's table, falls to noModifier. Most prefixes followed by '&' give a
 * combining mark.
 */
using System.Windows.Forms;

namespace Keyboard
{
	internal sealed class IPA: ScriptClass, IScript
	{
		/// <summary>
		/// Keeps the text box so IfUsedAsModifierChar can set its deadCharTyped flag.
		/// </summary>
		public IPA(UTextBox textBox)
		{
			this.textBox = textBox;
		}

		public bool IfUsedAsModifierChar(char currChar)
		{
			// Cleared first, so any key that is not held back leaves the flag false.
			textBox.deadCharTyped = false;

			if (("<>_`\\)(^~%|#'0".IndexOf(currChar) != -1))
			{
				// A prefix typed twice is not held back and reaches ProcessChar, where "``", "))",
				// "((" and "''" each give a single character.
				if (currChar != PrevKey)
				{
					textBox.deadCharTyped = true;
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		public char ProcessChar(char currChar, TextBoxBase textBox)
		{
			switch(PrevKey)
			{
				case '<':
				{
					// Each branch clears PrevKey before mapping, so a prefix affects exactly one
					// following key.
					PrevKey = '\0';
					switch(currChar)
					{
						case 'b':
						{
							// These letters need two prefixes: "_<b" gives ɓ, while "<b" alone
							// falls back to a plain b.
							if(PrevPrevKey == '_')
							{
								return 'ɓ';
							}
							return noModifier(currChar);
						}
						case 'd':
						{
							if(PrevPrevKey == '_')
							{
								return 'ɗ';
							}
							return noModifier(currChar);
						}
						case 'g':
						{
							if(PrevPrevKey == '_')
							{
								return 'ɠ';
							}
							return noModifier(currChar);
						}
						case 'h':
						{
							if(PrevPrevKey == '_')
							{
								return 'ɦ';
							}
							return noModifier(currChar);
						}
						case '?':
						{
							return 'ʢ';
						}
						case '&':
						{
							// '&' after <, `, ^, ~, ', _ or # gives a combining mark (caron,
							// grave, circumflex, tilde, acute, macron or vertical line below)
							// rather than a letter.
							return '̌';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '`':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'd':
						{
							return 'ɖ';
						}
						case 'l':
						{
							return 'ɭ';
						}
						case 'n':
						{
							return 'ɳ';
						}
						case 'r':
						{
							// "\`r" gives ɻ and "`r" gives ɽ, with the backslash read as
							// PrevPrevKey.
							if(PrevPrevKey == '\\')
							{
								return 'ɻ';
							}
							return 'ɽ';
						}
						case 's':
						{
							return 'ʂ';
						}
						case 't':
						{
							return 'ʈ';
						}
						case 'z':
						{
							return 'ʐ';
						}
						case '&':
						{
							return '\u0300' /* '̀' */;
						}
						case '`':
						{
							return '`';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '\\':
				{
					PrevKey = '\0';
					// After a backslash, further letters follow: "\h" gives ɦ, the same as "_<h",
					// and several capitals give small capitals such as ʙ and ɢ.
					switch(currChar)
					{
						case 'h':
						{
							return 'ɦ';
						}
						case 'j':
						{
							return 'ʝ';
						}
						case 'l':
						{
							return 'ɺ';
						}
						case 'p':
						{
							return 'ɸ';
						}
						case 'r':
						{
							return 'ɹ';
						}
						case 's':
						{
							return 'ɕ';
						}
						case 'v':
						{
							return 'ʋ';
						}
						case 'x':
						{
							return 'ɧ';
						}
						case 'y':
						{
							return 'ʎ';
						}
						case 'z':
						{
							return 'ʑ';
						}
						case 'B':
						{
							return 'ʙ';
						}
						case 'G':
						{
							return 'ɢ';
						}
						case 'H':
						{
							return 'ʜ';
						}
						case 'J':
						{
							return 'ɟ';
						}
						case 'K':
						{
							return 'ɮ';
						}
						case 'L':
						{
							return 'ʟ';
						}
						case 'M':
						{
							return 'ɰ';
						}
						case 'N':
						{
							return 'ɴ';
						}
						case 'O':
						{
							return 'ʘ';
						}
						case 'R':
						{
							return 'ʀ';
						}
						case 'X':
						{
							return 'ħ';
						}
						case ':':
						{
							return 'ˑ';
						}
						case '@':
						{
							return 'ǝ';
						}
						case '3':
						{
							return 'ɞ';
						}
						case '?':
						{
							return 'ʕ';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case ')':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case 'G':
						{
							// Only "\)G" and "\)J" give ʛ and ʄ; ")G" without the backslash falls
							// to noModifier and gives ɣ.
							if(PrevPrevKey == '\\')
							{
								return 'ʛ';
							}
							return noModifier(currChar);
						}
						case 'J':
						{
							if(PrevPrevKey == '\\')
							{
								return 'ʄ';
							}
							return noModifier(currChar);
						}
						case ')':
						{
							return ')';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '(':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '(':
						{
							return '(';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '^':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '̂';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '~':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '̃';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '\'':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							return '́';
						}
						case '\'':
						{
							// "''" gives the spacing acute accent ´ rather than an apostrophe.
							return '\u00B4' /* '´' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '_':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						// After '_', letters give superscript modifiers: for example, "_h" gives ʰ
						// and "_w" gives ʷ.
						case 'G':
						{
							return 'ˠ';
						}
						case 'h':
						{
							return 'ʰ';
						}
						case 'j':
						{
							return 'ʲ';
						}
						case 'w':
						{
							return 'ʷ';
						}
						case '@':
						{
							return 'ᵊ';
						}
						case '?':
						{
							return 'ˀ';
						}
						case '&':
						{
							return '\u0304' /* '̄' */;
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '|':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							// "%|&" gives the combining vertical line below, while "|&" without
							// the '%' falls to noModifier and gives æ.
							if(PrevPrevKey == '%')
							{
								return '̩';
							}
							return noModifier(currChar);
						}
						// "|1" to "|5" give the tone letters from extra-low ˩ to extra-high ˥.
						case '1':
						{
							return '˩';
						}
						case '2':
						{
							return '˨';
						}
						case '3':
						{
							return '˧';
						}
						case '4':
						{
							return '˦';
						}
						case '5':
						{
							return '˥';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '>':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '?':
						{
							return 'ʡ';
						}
						case 'd':
						{
							// ">d" and ">u" give the arrows ↓ and ↑.
							return '↓';
						}
						case 'u':
						{
							return '↑';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '#':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						// "#1" to "#3" give the click letters ǀ, ǁ and ǂ.
						case '1':
						{
							return 'ǀ';
						}
						case '2':
						{
							return 'ǁ';
						}
						case '3':
						{
							return 'ǂ';
						}
						case '&':
						{
							return '̩';
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
				case '0':
				{
					PrevKey = '\0';
					switch(currChar)
					{
						case '&':
						{
							// Gives the ring above only when PrevPrevKey has the code 331; any
							// other key before "0&" gives the ring below.
							if(PrevPrevKey == 331)
							{
								return '̊';
							}
							else
							{
								return '̥';
							}
						}
						default:
						{
							return noModifier(currChar);
						}
					}
				}
			}
			// '%' has no table of its own: the prefix is used up here.
			PrevKey = '\0';
			// Also reached when no prefix is pending, so a plain "S" gives ʃ here.
			return noModifier(currChar);
		}

		/// <summary>
		/// Maps one key with no prefix. Lower-case letters other than g, plus space and , . / [ ],
		/// come back as typed; capitals, digits 1 to 9 and several symbols give IPA letters or
		/// marks; every other key returns '\0'.
		/// </summary>
		private static char noModifier(char currChar)
		{
			switch(currChar)
			{
				case 'g':
				{
					// Plain g becomes U+0261, the single-storey IPA g, not the Latin letter.
					return 'ɡ';
				}
				case ' ':
				case ',':
				case '.':
				case '/':
				case '[':
				case ']':
				case 'a':
				case 'b':
				case 'c':
                    case 'd':
				case 'e':
				case 'f':
				case 'h':
				case 'i':
				case 'j':
				case 'k':
				case 'l':
				case 'm':
				case 'n':
				case 'o':
				case 'p':
				case 'q':
				case 'r':
				case 's':
				case 't':
				case 'u':
				case 'v':
				case 'w':
				case 'x':
				case 'y':
				case 'z':
				{
					return currChar;
				}
				// The double quote gives the primary stress mark ˈ.
				case '"':
				{
					return 'ˈ';
				}
				case 'A':
				{
					return 'ɑ';
				}
				case 'B':
				{
					return 'β';
				}
				case 'C':
				{
					return 'ç';
				}
				case 'D':
				{
					return 'ð';
				}
				case 'E':
				{
					return 'ɛ';
				}
				case 'F':
				{
					return 'ɱ';
				}
				case 'G':
				{
					return 'ɣ';
				}
				case 'H':
				{
					return 'ɥ';
				}
				case 'I':
				{
					return 'ɪ';
				}
				case 'J':
				{
					return 'ɲ';
				}
				case 'K':
				{
					return 'ɬ';
				}
				case 'L':
				{
					return 'ʎ';
				}
				case 'M':
				{
					return 'ɯ';
				}
				case 'N':
				{
					return 'ŋ';
				}
				case 'O':
				{
					return 'ɔ';
				}
				case 'P':
				{
					return 'ʋ';
				}
				case 'Q':
				{
					return 'ɒ';
				}
				case 'R':
				{
					return 'ʁ';
				}
				case 'S':
				{
					return 'ʃ';
				}
				case 'T':
				{
					return 'θ';
				}
				case 'U':
				{
					return 'ʊ';
				}
				case 'V':
				{
					return 'ʌ';
				}
				case 'W':
				{
					return 'ʍ';
				}
				case 'X':
				{
					return 'χ';
				}
				case 'Y':
				{
					return 'ʏ';
				}
				case 'Z':
				{
					return 'ʒ';
				}
				case '?':
				{
					return 'ʔ';
				}
				case '@':
				{
					return 'ə';
				}
				case '&':
				{
					return 'æ';
				}
				case '%':
				{
					// "%%" reaches here, because the second '%' is not held back and the '%'
					// prefix has no table, so it gives the secondary stress mark ˌ.
					return 'ˌ';
				}
				case ':':
				{
					return 'ː';
				}
				// '{' gives æ, as '&' does.
				case '{':
				{
					return 'æ';
				}
				case '}':
				{
					return 'ʉ';
				}
				case '1':
				{
					return 'ɨ';
				}
				case '2':
				{
					return 'ø';
				}
				case '3':
				{
					return 'ɜ';
				}
				case '4':
				{
					return 'ɾ';
				}
				case '5':
				{
					return 'ɫ';
				}
				case '6':
				{
					return 'ɐ';
				}
				case '7':
				{
					return 'ɤ';
				}
				case '8':
				{
					return 'ɵ';
				}
				case '9':
				{
					return 'œ';
				}
				case '$':
				{
					return 'ɶ';
				}
				case '!':
				{
					return 'ǃ';
				}
				// '+' gives an ASCII asterisk.
				case '+':
				{
					return '*';
				}
				default:
				{
					return '\0';
				}
			}
		}
	}
}
