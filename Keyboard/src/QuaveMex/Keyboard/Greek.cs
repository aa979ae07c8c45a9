/*
 * Turns single keystrokes into Greek characters using a Beta Code style layout, where some keys
 * act as pending modifiers for the key typed after them. ifUsedAsModifierChar decides whether a
 * key is held as a modifier. processChar reads the inherited prevKey (the held modifier) and
 * prevPrevKey (the key before it) to pick a precomposed letter, a combining mark or a symbol. Its
 * only write to prevKey is clearing it, so the caller has to record both keys before the next
 * call. Any key a modifier branch does not handle goes to noModifier, which maps plain keys to
 * bare Greek letters and passes other characters through.
 */
using System;
using System.Windows.Forms;

namespace QuaveMex.Keyboard {
	/// <summary>
	/// Script for rendering Greek according to the Beta Code featured in the
	/// Thesaurus Linguae Graecae.
	/// </summary>
	internal sealed class Greek: ScriptClass, IScript {
		// GREEK CAPITAL LETTERS
		private const char KEY_CAPITAL_ALPHA   = 'A';
		private const char KEY_CAPITAL_BETA    = 'B';
		private const char KEY_CAPITAL_CHI     = 'H';
		private const char KEY_CAPITAL_DELTA   = 'D';
		private const char KEY_CAPITAL_EPSILON = 'E';
		private const char KEY_CAPITAL_ETA     = 'I';
		private const char KEY_CAPITAL_GAMMA   = 'G';
		private const char KEY_CAPITAL_IOTA    = 'J';
		private const char KEY_CAPITAL_KAPPA   = 'K';
		private const char KEY_CAPITAL_LAMBDA  = 'L';
		private const char KEY_CAPITAL_MU      = 'M';
		private const char KEY_CAPITAL_NU      = 'N';
		private const char KEY_CAPITAL_OMEGA   = 'W';
		private const char KEY_CAPITAL_OMICRON = 'O';
		private const char KEY_CAPITAL_PHI     = 'F';
		private const char KEY_CAPITAL_PI      = 'P';
		private const char KEY_CAPITAL_PSI     = 'V';
		private const char KEY_CAPITAL_RHO     = 'R';
		private const char KEY_CAPITAL_SIGMA   = 'S';
		private const char KEY_CAPITAL_TAU     = 'T';
		private const char KEY_CAPITAL_THETA   = 'C';
		private const char KEY_CAPITAL_UPSILON = 'U';
		/// <summary>
		/// U and Y are both kept as keys for upsilon; every switch lists the two cases together, so
		/// either key gives the same result in all branches.
		/// </summary>
		private const char KEY_CAPITAL_YPSILON = 'Y';
		private const char KEY_CAPITAL_XI      = 'X';
		private const char KEY_CAPITAL_ZETA    = 'Z';
		// MISCELLANEOUS LETTERS
		private const char KEY_QUESTION_MARK   = '?';
		/// <summary>
		/// Mapped in noModifier to a plain small iota, so '#' types a standalone iota.
		/// </summary>
		private const char KEY_PROSGEGRAMMENI  = '#';
		// GREEK SMALL LETTERS
		private const char KEY_SMALL_ALPHA     = 'a';
		/// <summary>
		/// Lower-case keys mirror the capitals one for one, so h is chi, i is eta, j is iota, c is
		/// theta, v is psi and w is omega.
		/// </summary>
		private const char KEY_SMALL_BETA      = 'b';
		private const char KEY_SMALL_CHI       = 'h';
		private const char KEY_SMALL_DELTA     = 'd';
		private const char KEY_SMALL_EPSILON   = 'e';
		private const char KEY_SMALL_ETA       = 'i';
		private const char KEY_SMALL_GAMMA     = 'g';
		private const char KEY_SMALL_IOTA      = 'j';
		private const char KEY_SMALL_KAPPA     = 'k';
		private const char KEY_SMALL_XI        = 'x';
		private const char KEY_SMALL_LAMBDA    = 'l';
		private const char KEY_SMALL_MU        = 'm';
		private const char KEY_SMALL_NU        = 'n';
		private const char KEY_SMALL_OMEGA     = 'w';
		private const char KEY_SMALL_OMICRON   = 'o';
		private const char KEY_SMALL_PHI       = 'f';
		private const char KEY_SMALL_PI        = 'p';
		private const char KEY_SMALL_PSI       = 'v';
		private const char KEY_SMALL_RHO       = 'r';
		private const char KEY_SMALL_SIGMA     = 's';
		private const char KEY_SMALL_TAU       = 't';
		private const char KEY_SMALL_THETA     = 'c';
		private const char KEY_SMALL_UPSILON   = 'u';
		private const char KEY_SMALL_YPSILON   = 'y';
		private const char KEY_SMALL_ZETA      = 'z';
		// COMBINING MARKS
		private const char KEY_VARIA           = '\\';

		/// <summary>
		/// True only when the base class accepts the key as a possible modifier and it differs from
		/// the modifier already pending. For example, with prevKey '/', pressing '/' again returns
		/// false, so the repeated key is not held as a second modifier.
		/// </summary>
		public bool ifUsedAsModifierChar(char currChar) {
			if(canBeModifierCharForWesternScripts(currChar)) {
				if(currChar != prevKey) {
					return true;
				}
				return false;
			}
			return false;
		}

		// http://en.wikipedia.org/wiki/Beta_Code
		public char processChar(char currChar, TextBoxBase textBox) {
			// The outer switch picks a table by the pending modifier and the inner switch picks by
			// the current key. Inside a branch, prevPrevKey can add a second mark: for example,
			// prevKey '/' with prevPrevKey ')' turns 'a' into ἄ rather than ά. With no modifier
			// pending (prevKey '\0' or any unlisted key), the default case maps the key on its
			// own.
			switch(prevKey) {
				case '^': {
					// Every branch clears the modifier first, so it applies to exactly one
					// following key, even when that key falls through to noModifier and the
					// modifier is dropped.
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							// The circumflex on its own has no precomposed result here: without a
							// breathing or diaeresis in prevPrevKey, a vowel falls through to its
							// bare letter. With prevKey '^' and prevPrevKey ')', 'a' yields ἆ, and
							// with '(' it yields ἇ.
							if(prevPrevKey == ')') {
								return 'ἆ';
							}
							if(prevPrevKey == '(') {
								return 'ἇ';
							}
							return noModifier(currChar);
						}
						case KEY_CAPITAL_ALPHA: {
							if(prevPrevKey == ')') {
								return 'Ἆ';
							}
							if(prevPrevKey == '(') {
								return 'Ἇ';
							}
							return noModifier(currChar);
						}
						case KEY_CAPITAL_ETA: {
							if(prevPrevKey == ')') {
								return 'Ἦ';
							}
							if(prevPrevKey == '(') {
								return 'Ἧ';
							}
							return noModifier(currChar);
						}
						case KEY_CAPITAL_IOTA: {
							if(prevPrevKey == ')') {
								return 'Ἶ';
							}
							if(prevPrevKey == '(') {
								return 'Ἷ';
							}
							return noModifier(currChar);
						}
						case KEY_CAPITAL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'Ὦ';
							}
							if(prevPrevKey == '(') {
								return 'Ὧ';
							}
							return noModifier(currChar);
						}
						case KEY_CAPITAL_UPSILON:
						// Capital upsilon only takes the rough breathing here; with ')' in
						// prevPrevKey it falls through to a plain capital upsilon.
						case KEY_CAPITAL_YPSILON: {
							if(prevPrevKey == '(') {
								return 'Ὗ';
							}
							return noModifier(currChar);
						}
						case KEY_SMALL_ETA: {
							if(prevPrevKey == ')') {
								return 'ἦ';
							}
							if(prevPrevKey == '(') {
								return 'ἧ';
							}
							return noModifier(currChar);
						}
						case KEY_SMALL_IOTA: {
							if(prevPrevKey == ')') {
								return 'ἶ';
							}
							if(prevPrevKey == '(') {
								return 'ἷ';
							}
							// A ':' two keys back adds a diaeresis, so prevPrevKey ':' and prevKey
							// '^' turn 'j' into iota with diaeresis and circumflex.
							if(prevPrevKey == ':') {
								return 'ῗ';
							}
							return noModifier(currChar);
						}
						case KEY_SMALL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'ὦ';
							}
							if(prevPrevKey == '(') {
								return 'ὧ';
							}
							return noModifier(currChar);
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							if(prevPrevKey == ')') {
								return 'ὖ';
							}
							if(prevPrevKey == '(') {
								return 'ὗ';
							}
							if(prevPrevKey == ':') {
								return 'ῧ';
							}
							return noModifier(currChar);
						}
						// The '&' key after a modifier gives the combining form of that mark
						// rather than a precomposed letter. Many of the branches below follow the
						// same pattern.
						case '&': {
							return '\u0342';
						}
						case 'P': {
							return '\u207A';
						}
						// After '^', digits, 'P' and '-' give superscript characters; for example,
						// '2' yields ².
						case '0': {
							return '\u2070';
						}
						case '1': {
							return '\u00B9';
						}
						case '2': {
							return '\u00B2';
						}
						case '3': {
							return '\u00B3';
						}
						case '4': {
							return '\u2074';
						}
						case '5': {
							return '\u2075';
						}
						case '6': {
							return '\u2076';
						}
						case '7': {
							return '\u2077';
						}
						case '8': {
							return '\u2078';
						}
						case '9': {
							return '\u2079';
						}
						case '-': {
							return '\u207B';
						}
					}
					return noModifier(currChar);
				}
				// This modifier only handles '&', which gives the same combining grave as '&'
				// after the backslash key. Any other key drops the modifier.
				case '`': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u0300';
						}
					}
					return noModifier(currChar);
				}
				// Macron table: only alpha, iota and upsilon take a precomposed macron. Other
				// vowels fall through to their bare letter.
				case '_': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							return 'ᾱ';
						}
						case KEY_CAPITAL_ALPHA: {
							return 'Ᾱ';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ῑ';
						}
						case KEY_SMALL_IOTA: {
							return 'ῑ';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							return 'Ῡ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							return 'ῡ';
						}
						case '&': {
							return '\u0304';
						}
					}
					return noModifier(currChar);
				}
				// Digits 1 to 4 after '|' give invisible Unicode formatting characters (zero-width
				// space, word joiner, zero-width non-joiner and zero-width joiner), which are not
				// shown in the text box.
				case '|': {
					prevKey = '\0';
					switch(currChar) {
						case '1': {
							return '\u200B';
						}
						case '2': {
							return '\u2060';
						}
						case '3': {
							return '\u200C';
						}
						case '4': {
							return '\u200D';
						}
						case '&': {
							return '\u0307';
						}
					}
					return noModifier(currChar);
				}
				// Digits after '~' select among the hyphen and dash characters. For example, '0'
				// gives a soft hyphen, '4' an en dash and '5' an em dash.
				case '~': {
					prevKey = '\0';
					switch(currChar) {
						case '0': {
							return '\u00AD';
						}
						case '1': {
							return '\u2010';
						}
						case '2': {
							return '\u2011';
						}
						case '3': {
							return '\u2012';
						}
						case '4': {
							return '\u2013';
						}
						case '5': {
							return '\u2014';
						}
						case '6': {
							return '\u2015';
						}
						case '7': {
							return '\u2053';
						}
						case '8': {
							return '\u2212';
						}
						case '&': {
							return '\u0303';
						}
					}
					return noModifier(currChar);
				}
				case '@': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u0327';
						}
					}
					return noModifier(currChar);
				}
				case ',': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u0326';
						}
					}
					return noModifier(currChar);
				}
				// Rough breathing table. Unlike the smooth breathing table below, it also covers
				// capital rho.
				case '(': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							return 'ἁ';
						}
						case KEY_SMALL_EPSILON: {
							return 'ἑ';
						}
						case KEY_SMALL_ETA: {
							return 'ἡ';
						}
						case KEY_SMALL_IOTA: {
							return 'ἱ';
						}
						case KEY_SMALL_OMEGA: {
							return 'ὡ';
						}
						case KEY_SMALL_OMICRON: {
							return 'ὁ';
						}
						case KEY_SMALL_RHO: {
							return 'ῥ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							return 'ὑ';
						}
						case KEY_CAPITAL_ALPHA: {
							return 'Ἁ';
						}
						case KEY_CAPITAL_EPSILON: {
							return 'Ἑ';
						}
						case KEY_CAPITAL_ETA: {
							return 'Ἡ';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ἱ';
						}
						case KEY_CAPITAL_OMEGA: {
							return 'Ὡ';
						}
						case KEY_CAPITAL_OMICRON: {
							return 'Ὁ';
						}
						case KEY_CAPITAL_RHO: {
							return 'Ῥ';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							return 'Ὑ';
						}
						case '&': {
							return '\u0314';
						}
					}
					return noModifier(currChar);
				}
				// Smooth breathing table. It has no capital rho or capital upsilon case, so those
				// keys fall through to plain capitals.
				case ')': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							return 'ἀ';
						}
						case KEY_SMALL_EPSILON: {
							return 'ἐ';
						}
						case KEY_SMALL_ETA: {
							return 'ἠ';
						}
						case KEY_SMALL_IOTA: {
							return 'ἰ';
						}
						case KEY_SMALL_OMEGA: {
							return 'ὠ';
						}
						case KEY_SMALL_OMICRON: {
							return 'ὀ';
						}
						case KEY_SMALL_RHO: {
							return 'ῤ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							return 'ὐ';
						}
						case KEY_CAPITAL_ALPHA: {
							return 'Ἀ';
						}
						case KEY_CAPITAL_EPSILON: {
							return 'Ἐ';
						}
						case KEY_CAPITAL_ETA: {
							return 'Ἠ';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ἰ';
						}
						case KEY_CAPITAL_OMEGA: {
							return 'Ὠ';
						}
						case KEY_CAPITAL_OMICRON: {
							return 'Ὀ';
						}
						case '&': {
							return '\u0313';
						}
					}
					return noModifier(currChar);
				}
				// Acute without breathings. A ':' in prevPrevKey gives the diaeresis-plus-acute
				// form, matching the ':' branch below, which checks for '\'' in prevPrevKey. The
				// two keys can therefore be typed in either order.
				case '\'': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							return 'ά';
						}
						case KEY_SMALL_EPSILON: {
							return 'έ';
						}
						case KEY_SMALL_ETA: {
							return 'ή';
						}
						case KEY_SMALL_IOTA: {
							if(prevPrevKey == ':') {
								return 'ΐ';
							}
							return 'ί';
						}
						case KEY_SMALL_OMEGA: {
							return 'ώ';
						}
						case KEY_SMALL_OMICRON: {
							return 'ό';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							if(prevPrevKey == ':') {
								return 'ΰ';
							}
							return 'ύ';
						}
						case KEY_CAPITAL_ALPHA: {
							return 'Ά';
						}
						case KEY_CAPITAL_EPSILON: {
							return 'Έ';
						}
						case KEY_CAPITAL_ETA: {
							return 'Ή';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ί';
						}
						case KEY_CAPITAL_OMEGA: {
							return 'Ώ';
						}
						case KEY_CAPITAL_OMICRON: {
							return 'Ό';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							return 'Ύ';
						}
						// Digits after the apostrophe give prime marks: one, two, three or four
						// strokes.
						case '1': {
							return '\u2032';
						}
						case '2': {
							return '\u2033';
						}
						case '3': {
							return '\u2034';
						}
						case '4': {
							return '\u2057';
						}
					}
					return noModifier(currChar);
				}
				// Diaeresis table. Only iota and upsilon carry it, and the lower-case forms also
				// take an acute when the key two back was '\''.
				case ':': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_IOTA: {
							if(prevPrevKey == '\'') {
								return 'ΐ';
							}
							return 'ϊ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							if(prevPrevKey == '\'') {
								return 'ΰ';
							}
							return 'ϋ';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ϊ';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							return 'Ϋ';
						}
						// ':' followed by '-' gives the division sign.
						case '-': {
							return '\u00F7';
						}
						case '&': {
							return '\u0308';
						}
					}
					return noModifier(currChar);
				}
				// Second acute table. Unlike the apostrophe branch, it combines with a breathing
				// in prevPrevKey: prevPrevKey '(' and prevKey '/' turn 'o' into ὅ. A ':' in
				// prevPrevKey only affects lower-case iota and upsilon.
				case '/': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							if(prevPrevKey == ')') {
								return 'ἄ';
							}
							if(prevPrevKey == '(') {
								return 'ἅ';
							}
							return 'ά';
						}
						case KEY_SMALL_EPSILON: {
							if(prevPrevKey == ')') {
								return 'ἔ';
							}
							if(prevPrevKey == '(') {
								return 'ἕ';
							}
							return 'έ';
						}
						case KEY_SMALL_ETA: {
							if(prevPrevKey == ')') {
								return 'ἤ';
							}
							if(prevPrevKey == '(') {
								return 'ἥ';
							}
							return 'ή';
						}
						case KEY_SMALL_IOTA: {
							if(prevPrevKey == ')') {
								return 'ἴ';
							}
							if(prevPrevKey == '(') {
								return 'ἵ';
							}
							if(prevPrevKey == ':') {
								return 'ΐ';
							}
							return 'ί';
						}
						case KEY_SMALL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'ὤ';
							}
							if(prevPrevKey == '(') {
								return 'ὥ';
							}
							return 'ώ';
						}
						case KEY_SMALL_OMICRON: {
							if(prevPrevKey == ')') {
								return 'ὄ';
							}
							if(prevPrevKey == '(') {
								return 'ὅ';
							}
							return 'ό';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							if(prevPrevKey == ')') {
								return 'ὔ';
							}
							if(prevPrevKey == '(') {
								return 'ὕ';
							}
							if(prevPrevKey == ':') {
								return 'ΰ';
							}
							return 'ύ';
						}
						case KEY_CAPITAL_ALPHA: {
							if(prevPrevKey == ')') {
								return 'Ἄ';
							}
							if(prevPrevKey == '(') {
								return 'Ἅ';
							}
							return 'Ά';
						}
						case KEY_CAPITAL_EPSILON: {
							if(prevPrevKey == ')') {
								return 'Ἔ';
							}
							if(prevPrevKey == '(') {
								return 'Ἕ';
							}
							return 'Έ';
						}
						case KEY_CAPITAL_ETA: {
							if(prevPrevKey == ')') {
								return 'Ἤ';
							}
							if(prevPrevKey == '(') {
								return 'Ἥ';
							}
							return 'Ή';
						}
						case KEY_CAPITAL_IOTA: {
							if(prevPrevKey == ')') {
								return 'Ἴ';
							}
							if(prevPrevKey == '(') {
								return 'Ἵ';
							}
							return 'Ί';
						}
						case KEY_CAPITAL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'Ὤ';
							}
							if(prevPrevKey == '(') {
								return 'Ὥ';
							}
							return 'Ώ';
						}
						case KEY_CAPITAL_OMICRON: {
							if(prevPrevKey == ')') {
								return 'Ὄ';
							}
							if(prevPrevKey == '(') {
								return 'Ὅ';
							}
							return 'Ό';
						}
						// As with the circumflex, capital upsilon only takes the rough breathing;
						// with ')' in prevPrevKey it gives the plain accented capital.
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							if(prevPrevKey == '(') {
								return 'Ὕ';
							}
							return 'Ύ';
						}
						case '&': {
							return '\u0301';
						}
					}
					return noModifier(currChar);
				}
				// Breve table for alpha, iota and upsilon. It also gives ≤ for '-' and single or
				// double left-pointing angle quotation marks for '1' and '2'.
				case '<': {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							return 'ᾰ';
						}
						case KEY_SMALL_IOTA: {
							return 'ῐ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							return 'ῠ';
						}
						case KEY_CAPITAL_ALPHA: {
							return 'Ᾰ';
						}
						case KEY_CAPITAL_IOTA: {
							return 'Ῐ';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							return 'Ῠ';
						}
						case '&': {
							return '\u0306';
						}
						case '-': {
							return '\u2264';
						}
						case '1': {
							return '\u2039';
						}
						case '2': {
							return '\u00AB';
						}
					}
					return noModifier(currChar);
				}
				case '"': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u030B';
						}
					}
					return noModifier(currChar);
				}
				case '*': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u030A';
						}
					}
					return noModifier(currChar);
				}
				// Only '-' is handled, giving the plus-minus sign. Any other key after '+' drops
				// the modifier.
				case '+': {
					prevKey = '\0';
					switch(currChar) {
						case '-': {
							return '\u00B1';
						}
					}
					return noModifier(currChar);
				}
				// After '>', the letter keys d, h, l, r and u give arrows, not Greek letters. This
				// check runs before noModifier, so '>' then 'd' never produces delta. '1' and '2'
				// give right-pointing angle quotation marks and '-' gives ≥.
				case '>': {
					prevKey = '\0';
					switch(currChar) {
						case 'd': {
							return '\u2193';
						}
						case 'h': {
							return '\u21C4';
						}
						case 'l': {
							return '\u2190';
						}
						case 'r': {
							return '\u2192';
						}
						case 'u': {
							return '\u2191';
						}
						case '1': {
							return '\u203A';
						}
						case '2': {
							return '\u00BB';
						}
						case '-': {
							return '\u2265';
						}
					}
					return noModifier(currChar);
				}
				case ';': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u0328';
						}
					}
					return noModifier(currChar);
				}
				// Opening quotation marks. '0' and '1' use the quote characters shared through
				// ScriptClass, so they follow whatever those fields hold. '4' and '6' give the
				// same mark, as do '5' and '7'.
				case '[': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u031B';
						}
						case '0': {
							return ScriptClass.primaryOpenQuot;
						}
						case '1': {
							return ScriptClass.secondaryOpenQuot;
						}
						case '2': {
							return '\u2018';
						}
						case '3': {
							return '\u201C';
						}
						case '4': {
							return '\u201A';
						}
						case '5': {
							return '\u201E';
						}
						case '6': {
							return '\u201A';
						}
						case '7': {
							return '\u201E';
						}
						case '8': {
							return '\u2019';
						}
						case '9': {
							return '\u201D';
						}
					}
					return noModifier(currChar);
				}
				// Grave accent table, built like the '/' table: ')' or '(' in prevPrevKey adds a
				// breathing, and ':' adds a diaeresis on lower-case iota and upsilon.
				case KEY_VARIA: {
					prevKey = '\0';
					switch(currChar) {
						case KEY_SMALL_ALPHA: {
							if(prevPrevKey == ')') {
								return 'ἂ';
							}
							if(prevPrevKey == '(') {
								return 'ἃ';
							}
							return 'ὰ';
						}
						case KEY_SMALL_EPSILON: {
							if(prevPrevKey == ')') {
								return 'ἒ';
							}
							if(prevPrevKey == '(') {
								return 'ἓ';
							}
							return 'ὲ';
						}
						case KEY_SMALL_ETA: {
							if(prevPrevKey == ')') {
								return 'ἢ';
							}
							if(prevPrevKey == '(') {
								return 'ἣ';
							}
							return 'ὴ';
						}
						case KEY_SMALL_IOTA: {
							if(prevPrevKey == ')') {
								return 'ἲ';
							}
							if(prevPrevKey == '(') {
								return 'ἳ';
							}
							if(prevPrevKey == ':') {
								return 'ῒ';
							}
							return 'ὶ';
						}
						case KEY_SMALL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'ὢ';
							}
							if(prevPrevKey == '(') {
								return 'ὣ';
							}
							return 'ὼ';
						}
						case KEY_SMALL_OMICRON: {
							if(prevPrevKey == ')') {
								return 'ὂ';
							}
							if(prevPrevKey == '(') {
								return 'ὃ';
							}
							return 'ὸ';
						}
						case KEY_SMALL_UPSILON:
						case KEY_SMALL_YPSILON: {
							if(prevPrevKey == ')') {
								return 'ὒ';
							}
							if(prevPrevKey == '(') {
								return 'ὓ';
							}
							if(prevPrevKey == ':') {
								return 'ῢ';
							}
							return 'ὺ';
						}
						case KEY_CAPITAL_ALPHA: {
							if(prevPrevKey == ')') {
								return 'Ἂ';
							}
							if(prevPrevKey == '(') {
								return 'Ἃ';
							}
							return 'Ὰ';
						}
						case KEY_CAPITAL_EPSILON: {
							if(prevPrevKey == ')') {
								return 'Ἒ';
							}
							if(prevPrevKey == '(') {
								return 'Ἓ';
							}
							return 'Ὲ';
						}
						case KEY_CAPITAL_ETA: {
							if(prevPrevKey == ')') {
								return 'Ἢ';
							}
							if(prevPrevKey == '(') {
								return 'Ἣ';
							}
							return 'Ὴ';
						}
						case KEY_CAPITAL_IOTA: {
							if(prevPrevKey == ')') {
								return 'Ἲ';
							}
							if(prevPrevKey == '(') {
								return 'Ἳ';
							}
							return 'Ὶ';
						}
						case KEY_CAPITAL_OMEGA: {
							if(prevPrevKey == ')') {
								return 'Ὢ';
							}
							if(prevPrevKey == '(') {
								return 'Ὣ';
							}
							return 'Ὼ';
						}
						case KEY_CAPITAL_OMICRON: {
							if(prevPrevKey == ')') {
								return 'Ὂ';
							}
							if(prevPrevKey == '(') {
								return 'Ὃ';
							}
							return 'Ὸ';
						}
						case KEY_CAPITAL_UPSILON:
						case KEY_CAPITAL_YPSILON: {
							if(prevPrevKey == '(') {
								return 'Ὓ';
							}
							return 'Ὺ';
						}
						case '&': {
							return '\u0300';
						}
					}
					return noModifier(currChar);
				}
				// After '$', letters and '0' give symbols, such as € for 'E' and £ for 'L'. Case
				// matters: 'c' gives ¢ but 'C' gives ©, and 'p' gives ‰ but 'P' gives ¶.
				case '$': {
					prevKey = '\0';
					switch(currChar) {
						case '0': {
							return '\u00B0';
						}
						case 'c': {
							return '\u00A2';
						}
						case 'C': {
							return '\u00A9';
						}
						case 'E': {
							return '\u20AC';
						}
						case 'L': {
							return '\u00A3';
						}
						case 'p': {
							return '\u2030';
						}
						case 'P': {
							return '\u00B6';
						}
						case 'R': {
							return '\u00AE';
						}
						case 's': {
							return '\u00A7';
						}
						case 'V': {
							return '\u221A';
						}
						case 'x': {
							return '\u00D7';
						}
						case 'Y': {
							return '\u00A5';
						}
					}
					return noModifier(currChar);
				}
				// '1' gives a middle dot and '3' gives an ellipsis. Any other digit drops the
				// modifier and is returned unchanged.
				case '.': {
					prevKey = '\0';
					switch(currChar) {
						case '&': {
							return '\u0323';
						}
						case '1': {
							return '\u00B7';
						}
						case '3': {
							return '\u2026';
						}
					}
					return noModifier(currChar);
				}
				// Closing quotation marks, the counterpart of the '[' table. '0' and '1' again use
				// the shared ScriptClass quote characters.
				case ']': {
					prevKey = '\0';
					switch(currChar) {
						case '0': {
							return ScriptClass.primaryCloseQuot;
						}
						case '1': {
							return ScriptClass.secondaryCloseQuot;
						}
						case '2': {
							return '\u2019';
						}
						case '3': {
							return '\u201D';
						}
						case '4': {
							return '\u2019';
						}
						case '5': {
							return '\u201D';
						}
						case '6': {
							return '\u2018';
						}
						case '7': {
							return '\u201C';
						}
						case '8': {
							return '\u2019';
						}
						case '9': {
							return '\u201D';
						}
					}
					return noModifier(currChar);
				}
				// '?' gives ≈, '!' gives ≠, and '&' gives the combining subscript iota.
				case '=': {
					prevKey = '\0';
					switch(currChar) {
						case '?': {
							return '\u2248';
						}
						case '!': {
							return '\u2260';
						}
						case '&': {
							return '\u0345';
						}
					}
					return noModifier(currChar);
				}
				// Subscript table: digits give subscript digits, '-' gives subscript minus and '&'
				// gives subscript plus.
				case '%': {
					prevKey = '\0';
					switch(currChar) {
						case '-': {
							return '\u208B';
						}
						case '&': {
							return '\u208A';
						}
						case '0': {
							return '\u2080';
						}
						case '1': {
							return '\u2081';
						}
						case '2': {
							return '\u2082';
						}
						case '3': {
							return '\u2083';
						}
						case '4': {
							return '\u2084';
						}
						case '5': {
							return '\u2085';
						}
						case '6': {
							return '\u2086';
						}
						case '7': {
							return '\u2087';
						}
						case '8': {
							return '\u2088';
						}
						case '9': {
							return '\u2089';
						}
					}
					return noModifier(currChar);
				}
				// Also reached when prevKey is '\0', the value every branch above leaves behind,
				// so the next key is mapped on its own.
				default: {
					return noModifier(currChar);
				}
			}
		}

		/// <summary>
		/// Maps one key with no modifier applied. Listed Latin keys give the bare Greek letter, '?'
		/// gives ';' and '#' gives iota. Any other letter returns '\0', and any other character
		/// comes back unchanged.
		/// </summary>
		private static char noModifier(char currChar) {
			switch(currChar) {
				case KEY_CAPITAL_ALPHA: {
					return 'Α';
				}
				case KEY_CAPITAL_BETA: {
					return 'Β';
				}
				case KEY_CAPITAL_CHI: {
					return 'Χ';
				}
				case KEY_CAPITAL_DELTA: {
					return 'Δ';
				}
				case KEY_CAPITAL_EPSILON: {
					return 'Ε';
				}
				case KEY_CAPITAL_ETA: {
					return 'Η';
				}
				case KEY_CAPITAL_GAMMA: {
					return 'Γ';
				}
				case KEY_CAPITAL_IOTA: {
					return 'Ι';
				}
				case KEY_CAPITAL_KAPPA: {
					return 'Κ';
				}
				case KEY_CAPITAL_LAMBDA: {
					return 'Λ';
				}
				case KEY_CAPITAL_MU: {
					return 'Μ';
				}
				case KEY_CAPITAL_NU: {
					return 'Ν';
				}
				case KEY_CAPITAL_OMEGA: {
					return 'Ω';
				}
				case KEY_CAPITAL_OMICRON: {
					return 'Ο';
				}
				case KEY_CAPITAL_PHI: {
					return 'Φ';
				}
				case KEY_CAPITAL_PI: {
					return 'Π';
				}
				case KEY_CAPITAL_PSI: {
					return 'Ψ';
				}
				case KEY_CAPITAL_RHO: {
					return 'Ρ';
				}
				case KEY_CAPITAL_SIGMA: {
					return 'Σ';
				}
				case KEY_CAPITAL_TAU: {
					return 'Τ';
				}
				case KEY_CAPITAL_THETA: {
					return 'Θ';
				}
				case KEY_CAPITAL_UPSILON:
				case KEY_CAPITAL_YPSILON: {
					return 'Υ';
				}
				case KEY_CAPITAL_XI: {
					return 'Ξ';
				}
				case KEY_CAPITAL_ZETA: {
					return 'Ζ';
				}
				// The question-mark key gives the ASCII semicolon character, not a separate Greek
				// code point.
				case KEY_QUESTION_MARK: {
					return ';';
				}
				case KEY_PROSGEGRAMMENI: {
					return 'ι';
				}
				case KEY_SMALL_ALPHA: {
					return 'α';
				}
				case KEY_SMALL_BETA: {
					return 'β';
				}
				case KEY_SMALL_CHI: {
					return 'χ';
				}
				case KEY_SMALL_DELTA: {
					return 'δ';
				}
				case KEY_SMALL_EPSILON: {
					return 'ε';
				}
				case KEY_SMALL_ETA: {
					return 'η';
				}
				case KEY_SMALL_GAMMA: {
					return 'γ';
				}
				case KEY_SMALL_IOTA: {
					return 'ι';
				}
				case KEY_SMALL_KAPPA: {
					return 'κ';
				}
				case KEY_SMALL_XI: {
					return 'ξ';
				}
				case KEY_SMALL_LAMBDA: {
					return 'λ';
				}
				case KEY_SMALL_MU: {
					return 'μ';
				}
				case KEY_SMALL_NU: {
					return 'ν';
				}
				case KEY_SMALL_OMEGA: {
					return 'ω';
				}
				case KEY_SMALL_OMICRON: {
					return 'ο';
				}
				case KEY_SMALL_PHI: {
					return 'φ';
				}
				case KEY_SMALL_PI: {
					return 'π';
				}
				case KEY_SMALL_PSI: {
					return 'ψ';
				}
				case KEY_SMALL_RHO: {
					return 'ρ';
				}
				// 's' gives final sigma ς; CommonTextBoxCode turns it into medial σ when a letter
				// follows.
				case KEY_SMALL_SIGMA: {
					return 'ς';
				}
				case KEY_SMALL_TAU: {
					return 'τ';
				}
				case KEY_SMALL_THETA: {
					return 'θ';
				}
				case KEY_SMALL_UPSILON:
				case KEY_SMALL_YPSILON: {
					return 'υ';
				}
				case KEY_SMALL_ZETA: {
					return 'ζ';
				}
			}
			// A letter with no Greek mapping returns '\0'. For example, 'q' and 'Q' have no
			// constant, so they give '\0', while a digit or space reaches the last line and is
			// returned as typed.
			if(Char.IsLetter(currChar)) {
				return '\0';
			}
			return currChar;
		}
	}
}
