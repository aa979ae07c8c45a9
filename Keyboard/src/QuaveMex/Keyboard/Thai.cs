/*
 * Turns Latin keystrokes into Thai characters for the text box key-press handler, which passes
 * each printable key through processChar and writes the result back as the typed character. The
 * prefix keys ~ ' . / = are swallowed by the handler, which moves the pending prefix into
 * prevPrevKey and stores the new one in prevKey; processChar then picks a table by prevKey, clears
 * it, and falls back to noModifier. noModifier maps plain keys to consonants and checks vowel
 * signs and tone marks against the character left of the caret, beeping and returning '\0' when
 * the placement is refused.
 */
using System;
using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
	internal sealed class Thai : ScriptClass, IScript
	{
		// If this character is to be used as a modifier, then return true.
		public bool ifUsedAsModifierChar(char currChar)
		{
			// A repeated prefix is not swallowed the second time: for "..", the second '.' reaches
			// processChar with prevKey still '.', misses the inner table, and noModifier returns
			// '.' unchanged because it is not a letter, so the literal prefix character is typed.
			if ("~'./=".IndexOf(currChar) != -1)
			{
				// If you press the modifier twice, the second time is treated as a regular character.
				if (currChar != prevKey)
					return true;
			}
			return false;
		}

		// Feed each char into here to perform the modifier conversion.
		public char processChar(char currChar, TextBoxBase textBox)
		{
			#region modifierConversion
			// Each prefix case clears prevKey before mapping, so only the one key right after a
			// prefix is affected. A key with no entry in that prefix's table drops the prefix and
			// goes through noModifier: "~k" gives ก, the same as a bare k.
			switch (prevKey)
			{
					// top left symbol
				case '~':    // ~n=ญ
					prevKey = '\0';
					switch (currChar)
					{
						case 'n':	// ~n=ญ
							return 'ญ';
						default:
							return noModifier(currChar, textBox);
					}
					// numbers
				case '=':
					// Digits after '=' become Thai digits, so "=5" gives ๕. Without the prefix,
					// 1–5 are tone marks and vowel signs, 6–9 are other signs, and 0 passes
					// through unchanged.
					prevKey = '\0';
					switch (currChar)
					{
						case '0':
							return '๐';
						case '1':
							return '๑';
						case '2':
							return '๒';
						case '3':
							return '๓';
						case '4':
							return '๔';
						case '5':
							return '๕';
						case '6':
							return '๖';
						case '7':
							return '๗';
						case '8':
							return '๘';
						case '9':
							return '๙';
						default:
							return noModifier(currChar, textBox);
					}
					// aspirated sounds
				case '\'':
					prevKey = '\0';
					switch (currChar)
					{
						case 'b':
							return 'ภ';
						case 'c':
							return 'ฉ';
						case 'd':
							// prevPrevKey is the prefix typed just before the apostrophe. For ". '
							// d", prevPrevKey is '.' when d arrives, giving ฒ. The '.' table below
							// checks for the opposite order, so "' . d" also gives ฒ.
							if (prevPrevKey == '.')
								return 'ฒ';
							else
								return 'ธ';
						case 'g':
							return 'ฆ';
						case 'j':
							return 'ฌ';
						case 'k':
							return 'ข';
						case 'p':
							return 'ผ';
						case 't':
							if (prevPrevKey == '.')
								return 'ฐ';
							else
								return 'ถ';
						default:
							return noModifier(currChar, textBox);
					}
					// modifiers
				case '.':
					prevKey = '\0';
					switch (currChar)
					{
						case 'd':    // .d=ฑ, '.d=ฒ
							if (prevPrevKey == '\'')
								return 'ฒ';
							else
								return 'ฑ';
						case 'l':
							return 'ฦ';
						case 'n':
							return 'ณ';
						case 'r':
							return 'ฤ';
						case 's':
							return 'ษ';
						case 't':    // .t=ฏ, '.t=ฐ
							if (prevPrevKey == '\'')
								return 'ฐ';
							else
								return 'ฏ';
						default:
							return noModifier(currChar, textBox);
					}
					// remaining modifier
				case '/':
					prevKey = '\0';
					switch (currChar)
					{
						case 's':    // /s=ศ
							return 'ศ';
						default:
							return noModifier(currChar, textBox);
					}
			}

			// Reached only when prevKey holds no prefix. prevKey is not cleared here.
			return noModifier(currChar, textBox);
		}
		/// <summary>
		/// Returns '\0' to reject a key. The handler writes that back into the key press, so
		/// nothing is inserted, and the caret does not move.
		/// </summary>
		private char noModifier(char currChar, TextBoxBase textBox)
		{
			switch (currChar)
			{
					// consonants
				case 'b':
					return 'พ';
				case 'B':
					return 'บ';
				case 'c':
					return 'จ';
				case 'C':
					return 'ฅ';
				case 'd':
					return 'ท';
				case 'D':
					return 'ด';
				case 'F':
					return 'ฝ';
				case 'g':
					return 'ค';
				case 'G':
					return 'ง';
				case 'h':
					return 'ห';
				case 'H':
					return 'ฮ';
				case 'j':
					return 'ช';
				case 'k':
					return 'ก';
				case 'K':
					return 'ฃ';
				case 'l':
					return 'ล';
				case 'L':
					return 'ฬ';
				case 'm':
					return 'ม';
				case 'n':
					return 'น';
				case 'o':
					return 'อ';
				case 'p':
					return 'ป';
				case 'Q':
					return 'ฎ';
				case 'r':
					return 'ร';
				case 's':
					return 'ส';
				case 'S':
					return 'ซ';
				case 't':
					return 'ต';
				case 'V':
					return 'ฟ';
				case 'w':
					return 'ว';
				case 'y':
					return 'ย';
					// vowel signs
				case '1':    // yin: mai ek
					// A tone mark is accepted after a consonant, a tone mark, or one of the above
					// or below vowel signs checked in isLegalTonemarkPosition. Anywhere else the
					// key beeps and is dropped.
					if (isLegalTonemarkPosition(textBox))
						return '่';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '2':    // yang: mai tho
					if (isLegalTonemarkPosition(textBox))
						return '้';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '3':    // mid: mai trii
					if (isLegalTonemarkPosition(textBox))
						return '๊';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '4':    // high (literary): mai chatawaa
					if (isLegalTonemarkPosition(textBox))
						return '๋';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				// Trailing vowels such as ั, า, ำ and ะ need a consonant or a tone mark just
				// before the caret. For example, ก + ่ + A gives ก่า.
				case 'a':    // -a: sara a
					if (isLegalTrailingVowelPosition(textBox))
						return 'ั';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'A':    // -aa: sara aa
					if (isLegalTrailingVowelPosition(textBox))
						return 'า';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'i':    // -i: sara i
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ิ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'I':    // -ii: sara ii
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ี';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'M':    // -am: sara am
					if (isLegalTrailingVowelPosition(textBox))
						return 'ำ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				// Leading vowels go before the consonant they belong to. They are refused only
				// when the character before the caret is itself a leading vowel, so "ee" beeps on
				// the second e.
				case 'e':    // e-: sara e
					if (isLegalPrecedingVowelPosition(textBox))
						return 'เ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'E':    // e-: sara ee
					if (isLegalPrecedingVowelPosition(textBox))
						return 'แ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'O':    // o-: sara o (long)
					if (isLegalPrecedingVowelPosition(textBox))
						return 'โ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '@':    // ai-: sara ai maimuan
					if (isLegalPrecedingVowelPosition(textBox))
						return 'ใ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '#':    // ai-: sara ai maimalai
					if (isLegalPrecedingVowelPosition(textBox))
						return 'ไ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'u':    // -u: sara u
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ุ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'U':    // -uu: sara uu
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ู';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'x':    // -x: leukthu
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ฺ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'z':    // -z: sara ue
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ึ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'Z':    // -Z: sara uee
					if (isLegalSubOrSuperscriptVowelPosition(textBox))
						return 'ื';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '!':    // -!: sara a: yamakkaan
					if (isLegalTrailingVowelPosition(textBox))
						return 'ะ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case 'q':    // Lakkhangyao
					if (isLegalLakkhangyaoPosition(textBox))
						return 'ๅ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '"':    // " : makkhu theu
					if (isLegalMaithaikhuPosition(textBox))
						return 'ํ';
					else
					{
						System.Console.Beep();
						return '\0';
					}
				case '5':    // 5 : mai than dtak kaa-aat
					if (isLegalMaithaikhuPosition(textBox))
						return '็';
					else
					{
						System.Console.Beep();
						return '\0';
					}
					// other characters
				case '6':    // 6 : than-phinthu
					return '์';
				case '|':    // | : paai yaan noi
					return 'ฯ';
				case '$':    // $ : baht
					return '฿';
				case '+':    // + : pai yang noi
					return 'ๆ';
					// Superscripts
				case '7':
					return '๎';
				case '8':
					return '๏';
				case '9':
					return '๚';
				case 'W':
					return '๛';
					// other letters are rejected
				default:
					// Letters without an entry are refused silently, with no beep. For example,
					// lowercase f has no entry here, and Thai letters typed directly are refused
					// too. Other characters not in the table, such as space, 0 or punctuation,
					// pass through unchanged.
					if (char.IsLetter(currChar))
						return '\0';
					return currChar;	// otherwise, numbers and everything else as-is
			}
			#endregion
		}
		#region sub-functions
		/// <summary>
		/// Membership test over the consonants that the placement checks accept as a base for vowel
		/// signs and marks.
		/// </summary>
		private bool isConsonant(char c)
		{
			switch (c)
			{
				case 'บ':
				case 'จ':
				case 'ช':
				case 'ฉ':
				case 'ฌ':
				case 'ฎ':
				case 'ด':
				case 'ฝ':
				case 'ฟ':
				case 'ห':
				case 'ฮ':
				case 'ข':
				case 'ฅ':
				case 'ฃ':
				case 'ค':
				case 'ฆ':
				case 'ก':
				case 'ฬ':
				case 'ล':
				case 'ม':
				case 'ง':
				case 'ณ':
				case 'น':
				case 'อ':
				case 'พ':
				case 'ผ':
				case 'ภ':
				case 'ป':
				case 'ร':
				case 'ษ':
				case 'ศ':
				case 'ซ':
				case 'ส':
				case 'ฑ':
				case 'ฒ':
				case 'ท':
				case 'ฐ':
				case 'ธ':
				case 'ถ':
				case 'ฏ':
				case 'ต':
				case 'ว':
				case 'ย':
				case 'ญ':
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Lets a trailing vowel follow a tone mark in isLegalTrailingVowelPosition, and lets a
		/// tone mark follow another tone mark through that same check.
		/// </summary>
		private bool isTonemark(char c)
		{
			switch (c)
			{
				case '๋':		// mid
				case '่':		// yin
				case '้':		// yang
				case '๊':		// high (literary): mai chatawaa
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// The ํ and ็ marks are accepted only when a consonant sits immediately before the caret.
		/// </summary>
		private bool isLegalMaithaikhuPosition(TextBoxBase textBox)
		{
			getPrecedingChar(textBox);
			return isConsonant(getPrecedingChar(textBox));
		}
		private bool isLegalTrailingVowelPosition(TextBoxBase textBox)
		{
			char prevChar = getPrecedingChar(textBox);
			return (isConsonant(prevChar) || isTonemark(prevChar));
		}
		/// <summary>
		/// Above and below vowel signs, and the mark typed with x, are accepted only directly after
		/// a consonant, not after a tone mark or another vowel sign.
		/// </summary>
		private bool isLegalSubOrSuperscriptVowelPosition(TextBoxBase textBox)
		{
			char prevChar = getPrecedingChar(textBox);
			return (isConsonant(prevChar));
		}
		/// <summary>
		/// Accepts anything the trailing-vowel check accepts, and also the seven above or below
		/// vowel signs listed here. So in ก + ิ + 1, the tone mark lands on top of the vowel sign.
		/// </summary>
		private bool isLegalTonemarkPosition(TextBoxBase textBox)
		{
			if (isLegalTrailingVowelPosition(textBox))
				return true;
			switch (getPrecedingChar(textBox))
			{
				case 'ั':
				case 'ิ':
				case 'ี':
				case 'ุ':
				case 'ึ':
				case 'ื':
				case 'ู':
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// The start of the text gives '\0', which is not a leading vowel, so a leading vowel is
		/// always allowed at position 0.
		/// </summary>
		private bool isLegalPrecedingVowelPosition(TextBoxBase textBox)
		{
			switch (getPrecedingChar(textBox))
			{
				case 'ไ':
				case 'ใ':
				case 'เ':
				case 'แ':
				case 'โ':
					return false;
				default:
					return true;
			}
		}
		/// <summary>
		/// Lakkhangyao (ๅ) is accepted only right after ฦ or ฤ, which are produced by ".l" and
		/// ".r".
		/// </summary>
		private bool isLegalLakkhangyaoPosition(TextBoxBase textBox)
		{
			switch (getPrecedingChar(textBox))
			{
				case 'ฦ':
				case 'ฤ':
					return true;
				default:
					return false;
			}
		}
		/// <summary>
		/// Reads only the character left of SelectionStart, ignoring any selected text. For
		/// example, with the caret at 3 in "กขค", this returns ค. An empty box or a caret at 0
		/// returns '\0', which fails every check except the leading-vowel one.
		/// </summary>
		private char getPrecedingChar(TextBoxBase textBox)
		{
			if (textBox.Text.Length == 0 || textBox.SelectionStart <= 0)
				return '\0';
			else
				return Convert.ToChar(textBox.Text.Substring(textBox.SelectionStart - 1, 1));
		}
		#endregion
	}
}
