using System;
using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
	/// <summary>
	/// Maps plain ASCII keystrokes to phonetic symbols. A prefix key sets prevKey, and the next key
	/// is looked up in that prefix's table. The KeyPress handler keeps prevPrevKey, so some symbols
	/// need two prefixes in a row.
	/// </summary>
	internal sealed class IPA : ScriptClass, IScript
	{
		// If this character is to be used as a modifier, then return true.
		public bool ifUsedAsModifierChar(char currChar)
		{
			// Only these keys can start a sequence. Each one needs a case in processChar's switch,
			// or the following key is converted as if no prefix had been pressed.
			if ("<>_`\\)^~%|#".IndexOf(currChar) != -1)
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
			// prevKey is '\0' when no prefix is pending, and then no case matches and the key
			// falls through to noModifier below.
			switch (prevKey)
			{
					// underlined turned
				case '<':
					// The prefix is used up here, before the lookup, so every path leaves no
					// pending prefix. prevPrevKey is not cleared, which is what lets the three-key
					// sequences below work.
					prevKey = '\0';
					switch (currChar)
					{
						case 'b':	// Bilabial voiced implosive: <_b
							// prevPrevKey holds the key pressed before this prefix. For example
							// '_' then '<' then 'b' gives 'ɓ', while '<' then 'b' alone gives a
							// plain 'b'.
							if (prevPrevKey == '_')
								return 'ɓ';
							else
								return noModifier(currChar);
						case 'd':	// Dental voiced implosive: <_d
							if (prevPrevKey == '_')
								return 'ɗ';
							else
								return noModifier(currChar);
						case 'g':	// Velar voiced implosive: <_g
							if (prevPrevKey == '_')
								return 'ɠ';
							else
								return noModifier(currChar);
						case 'h':	// Voiced glottal fricative: <_h
							if (prevPrevKey == '_')
								return 'ɦ';
							else
								return noModifier(currChar);
						case '?':	// Epiglottal fricative: <?
							return 'ʢ';
						case '&':	// Nasalized rounded vowel: <&
							// Combining marks are returned as a single char and attach to whatever
							// character already sits before the caret.
							return '\u030c';	// Combining caron
						default:
							return noModifier(currChar);
					}
					// Retroflex
				case '`':
					prevKey = '\0';
					switch (currChar)
					{
						case 'd':	// Retroflex D: `d
							return 'ɖ';
						case 'l':	// Retroflex L: `l
							return 'ɭ';
						case 'n':	// Retroflex N: `n
							return 'ɳ';
						case 'r':	// Retroflex R: `r/`\r
							// '\\' then '`' then 'r' gives 'ɻ'. '`' then 'r' without the backslash
							// first gives 'ɽ'.
							if (prevPrevKey == '\\')
								return 'ɻ';
							else
								return 'ɽ';
						case 's':	// Retroflex S: `s
							return 'ʂ';
						case 't':   // Retroflex T: `t
							return 'ʈ';
						case 'z':   // Retroflex Z: `z
							return 'ʐ';
						case '&':	// Mid-vowel breaking: `&
							return '\u0300';	// Combining backtick
						default:
							return noModifier(currChar);
					}
					// \ -- mirror image (rotated 180 degrees) \
				case '\\':
					prevKey = '\0';
					switch (currChar)
					{
							/* Consonants: lower case */
						case 'h':   // Velar voiceless fricative: \h
							return 'ɦ';
						case 'j':   // Palatal lateral fricative voiced: \j
							return 'ʝ';
						case 'l':    // Retroflex lateral flap: \l
							return 'ɺ';
						case 'p':    // Bilabial voiceless fricative: \p
							return 'ɸ';
						case 'r':    // Alveolar approximant: \r
							return 'ɹ';
						case 's':    // Alveolar sibilant voiceless fricative: \s
							return 'ɕ';
						case 'v':    // Labio-midnexodental approximant: \v
							return 'ʋ';
						case 'x':    // Voiceless velar lateral fricative: \x
							return 'ɧ';
						case 'z':    // Palatal lateral fricative: \z
							return 'ʑ';
							/* Consonants: upper case */
						case 'B':    // Bilabial trill: \B
							return 'ʙ';
						case 'G':    // Uvular stop voiced: \G
							return 'ɢ';
						case 'H':    // Voiced epiglottal fricative: \H
							return 'ʜ';
						case 'J':    // Palatal stop voiced: \J
							return 'ɟ';
						case 'K':    // Alveolar lateral voiced fricative: \K
							return 'ɮ';
						case 'L':    // Alveolar lateral approximant: \L
							return 'ʟ';
						case 'M':    // Velar approximant: \M
							return 'ɰ';
						case 'N':    // Velar nasal: \N
							return 'ɴ';
						case 'O':    // Bilabial click: \O
							return 'ʘ';
						case 'R':    // Uvular trill: \R
							return 'ʀ';
						case 'X':    // Voiceless uvular fricative: \X
							return 'ħ';
							/* Vowels */
						case ':':    // VC separator: \:
							return 'ˑ';
						case '@':    // Schwa: \@
							return 'ɘ';
						case '3':    // Open-mid central unrounded vowel: \3
							return 'ɞ';
							/* Laryngeal symbols */
						case '?':    // Pharyngeal sound: \?
							return 'ʕ';
						default:
							return noModifier(currChar);
					}
					// Other Marks
				case '^':
					prevKey = '\0';
					if (currChar == '&')  // Nasalization: ^&
						return '\u0302';
					else
						return noModifier(currChar);
				case '~':
					prevKey = '\0';
					if (currChar == '&')  // Nasalization: ^&
						return '\u0303';
					else
						return noModifier(currChar);
				case '_':
					prevKey = '\0';
					switch (currChar)
					{
						case 'h':	// Aspiration: _h
							return 'ʰ';
						case 'j':	// Palatalized: _j
							return 'ʲ';
						case 'w':	// Labialized: _w
							return 'ʷ';
						case '&':	// Combining macron: _&
							return '\u0304';
						default:
							return noModifier(currChar);
					}
					// Tone and accent
				case '|':
					prevKey = '\0';
					switch (currChar)
					{
						case '&':
							// Needs '%' then '|' then '&'. After '|' alone, '&' is converted as a
							// plain key into 'æ'.
							if (prevPrevKey == '%')     // Syllabic consonants: %|&
								return '\u0329';
							else
								return noModifier(currChar);
						case '1':		// Extra low tone (1): |1
							return '˩';
						case '2':		// Low tone (2): |2
							return '˨';
						case '3':		// Mid tone (3): |3
							return '˧';
						case '4':		// High tone (4): |4
							return '˦';
						case '5':		// Extra high tone (5): |5
							return '˥';
						default:
							return noModifier(currChar);
					}
					// Tone and accent
				case '>':
					prevKey = '\0';
					switch (currChar)
					{
						case '?':	// Voiced pharyngeal fricative: >?
							return 'ʡ';
						case 'd':	// Downstep: >d
							return '↓';
						case 'u':	// Upstep: >u
							return '↑';
						default:
							return noModifier(currChar);
					}
					// Clicks
				case ')':
					prevKey = '\0';
					switch (currChar)
					{
						case 'G':	// Voiced velar click: )G
							// Needs '\\' then ')' then 'G' or 'J'. After ')' alone, these letters
							// get their unprefixed mapping.
							if (prevPrevKey == '\\')
								return 'ʛ';
							else
								return noModifier(currChar);
						case 'J':	// Voiced palatal click: )J
							if (prevPrevKey == '\\')
								return 'ʄ';
							else
								return noModifier(currChar);
						default:
							return noModifier(currChar);
					}
					// Numeric
				case '#':
					prevKey = '\0';
					switch (currChar)
					{
						case '1':	// Dental click: #1
							return 'ǀ';
						case '2':	// Laveolar click: #2
							return 'ǁ';
						case '3':	// Palatal click: #3
							return 'ǂ';
						default:
							return noModifier(currChar);
					}
					#endregion
			}

			// Reached when no prefix is pending, or after '%', which has no table of its own and is
			// used up here.
			prevKey = '\0';
			return noModifier(currChar);
		}
		/// <summary>
		/// The unprefixed table. Unlisted keys return '\0', which marks the keystroke as rejected,
		/// so no character is inserted. Lowercase letters and '.' pass through unchanged.
		/// </summary>
		private static char noModifier(char currChar)
		{
			// A prefix key that reaches here pressed twice is converted like any other key. For
			// example '%' gives 'ˌ' and '?' gives 'ʔ', while '<' has no entry and gives '\0'.
			switch (currChar)
			{
					// regular characters
				case '.':
				case 'a':	// open front
				case 'b':	// bilabial voiced stop
				case 'c':	// palatal voiceless stop
				case 'd':	// alveolar voiced stop
				case 'e':	// mid front
				case 'f':	// labialdental voiceless fricative
				case 'g':	// velar voiced stop
				case 'h':	// glottal fricative
				case 'i':	// close front
				case 'j':	// palatal approximant
				case 'k':	// velar voiceless stop
				case 'l':	// alveolar lateral approximant
				case 'm':	// bilabial nasal
				case 'n':	// alveolar nasal
				case 'o':	// close-mid back
				case 'p':	// bilabial voiceless stop
				case 'q':	// voiceless stop
				case 'r':	// alveolar trill
				case 's':	// alveolar sibilant
				case 't':	// alveolar voiceless stop
				case 'u':	// close back
				case 'v':	// labialdental voiced fricative
				case 'w':	// labial-velar approximant
				case 'x':	// velar fricative (voiceless)
				case 'y':	// close front rounded
				case 'z':	// alveolar sibilant voiced fricative (voiced)
					return currChar;
					/* Symbols: upper case */
				case '"':    // Primary stress: "
					return 'ˈ';
				case 'A':    // Open back unrounded vowel: A
					return 'ɑ';
				case 'B':    // Bilabial voiced fricative: B
					return 'β';
				case 'C':    // Voiceless palatal fricative: C
					return 'ç';
				case 'D':    // Voiced dental fricative: D
					return 'ð';
				case 'E':    // Voiced open-mid front unrounded vowel: E
					return 'ɛ';
				case 'F':    // Labio-dental nasal: F
					return 'ɱ';
				case 'G':    // Voiced velar fricative: G
					return 'ɣ';
				case 'H':    // Palatal fricative: H
					return 'ɥ';
				case 'I':    // Semi-closed front unrounded vowel: I
					return 'ɪ';
				case 'J':    // Palatal nasal: J
					return 'ɲ';
				case 'K':    // Alveolar lateral voiceless fricative: K
					return 'ɬ';
				case 'L':    // Lower velar, lenis lateral approximant: L
					return 'ʎ';
				case 'M':    // Close semi-back unrounded vowel: M
					return 'ɯ';
				case 'N':    // Velar nasal: N
					return 'ŋ';
				case 'O':    // Open-mid back rounded vowel: O
					return 'ɔ';
				case 'P':    // Midnexo-dental approximant: P
					return 'ʋ';
				case 'Q':    // Open back rounded vowel: Q
					return 'ɒ';
				case 'R':    // Uvular fricative or trill: R
					return 'ʁ';
				case 'S':    // "SH" sound: S
					return 'ʃ';
				case 'T':    // Voiceless inter-dental fricative: T
					return 'θ';
				case 'U':    // Semi-close back rounded vowel: U
					return 'ʊ';
				case 'V':    // Open back unrounded vowel: V
					return 'ʌ';
				case 'W':    // Labial-palatal semi-vowel: W
					return 'ʍ';
				case 'X':    // "CH" sound: X
					return 'χ';
				case 'Y':    // Semi-closed front rounded vowel: Y
					return 'ʏ';
				case 'Z':    // Simple alveolar/inter-dental voiced fricative: Z
					return 'ʒ';
					/* Laryngeal symbols */
				case '?':    // Glottal stop: ?
					return 'ʔ';
					/* Vowels */
				case '@':    // Mid-central unrounded vowel: @
					return 'ə';
				case '&':    // Vowel intermediate between {a} and {e}: &
					return 'æ';
					/* Consonants: lower case */
				case '*':	// Flap: *
					return 'ɾ';
					/* Other Marks */
				case '%':    // Syllabic consonants: %|&
					return 'ˌ';
				case ':':    // Length mark: :
					return 'ː';
					/* Vowels */
				case '{':	// Front low unrounded vowel: {
					return 'æ';
				case '}':	// Close central rounded vowel: }
					return 'ʉ';
				case '1':	// Close central unrounded vowel: 1
					return 'ɨ';
				case '2':	// Close-mid front rounded vowel: 2
					return 'ø';
				case '3':	// Open front rounded vowel: 3
					return 'ɜ';
				case '4':	// Open central unrounded vowel: 4
					return 'ɾ';
				case '5':	// Lower velar, lateral approximant: 5
					return 'ɫ';
				case '6':	// Open front unrounded vowel: 6
					return 'ɐ';
				case '7':	// Close-mid back unrounded vowel: 7
					return 'ɤ';
				case '8':	// Close-mid central rounded vowel: 8
					return 'ɵ';
				case '9':	// Open-mid front rounded vowel: 9
					return 'œ';
				case '$':	// Open central rounded vowel: $
					return 'ɶ';
					/* Clicks */
				case '!':	// Postalveolar click: !
					return 'ǃ';
				default:
					return '\0';
			}
		}
	}
}
