/*
 * Turns Latin keystrokes into Cyrillic letters and other symbols. ProcessChar looks at PrevKey,
 * the prefix key pressed just before, and picks a table for the current key. With no prefix, or
 * when most tables lack the key, noModifier gives the plain one-key mapping. IfUsedAsModifierChar
 * decides whether a key should be held back as a prefix, using the same set of prefix characters.
 * The quote entries read the current quote characters from the text box given to the constructor,
 * and the ':' and '+' tables also look at PrevPrevKey.
 */
using System.Windows.Forms;

namespace Keyboard
{
	sealed class Cyrillic : ScriptClass, IScript
	{
		/// <summary>
		/// Latin key behind each Cyrillic letter in the plain and prefix mappings. Most keys match
		/// the letter's Latin counterpart, but E is typed on W, IE on E and SHCHA on X, while the
		/// hard and soft signs sit on the double and single quote keys.
		/// </summary>
		const char KEY_CAPITAL_A = 'A';
		const char KEY_CAPITAL_BE = 'B';
		const char KEY_CAPITAL_DE = 'D';
		const char KEY_CAPITAL_E = 'W';
		const char KEY_CAPITAL_EF = 'F';
		const char KEY_CAPITAL_EL = 'L';
		const char KEY_CAPITAL_EM = 'M';
		const char KEY_CAPITAL_EN = 'N';
		const char KEY_CAPITAL_ER = 'R';
		const char KEY_CAPITAL_ES = 'S';
		const char KEY_CAPITAL_GHE = 'G';
		const char KEY_CAPITAL_HA = 'H';
		const char KEY_CAPITAL_I = 'I';
		const char KEY_CAPITAL_IE = 'E';
		const char KEY_CAPITAL_KA = 'K';
		const char KEY_CAPITAL_O = 'O';
		const char KEY_CAPITAL_PE = 'P';
		const char KEY_CAPITAL_SHCHA = 'X';
		const char KEY_CAPITAL_TE = 'T';
		const char KEY_CAPITAL_TSE = 'C';
		const char KEY_CAPITAL_U = 'U';
		const char KEY_CAPITAL_VE = 'V';
		const char KEY_CAPITAL_YERU = 'Y';
		const char KEY_CAPITAL_ZE = 'Z';
		const char KEY_CARON = '^';
		const char KEY_SMALL_A = 'a';
		const char KEY_SMALL_BE = 'b';
		const char KEY_SMALL_DE = 'd';
		const char KEY_SMALL_E = 'w';
		const char KEY_SMALL_EF = 'f';
		const char KEY_SMALL_EL = 'l';
		const char KEY_SMALL_EM = 'm';
		const char KEY_SMALL_EN = 'n';
		const char KEY_SMALL_ER = 'r';
		const char KEY_SMALL_ES = 's';
		const char KEY_SMALL_GHE = 'g';
		const char KEY_SMALL_HA = 'h';
		const char KEY_SMALL_HARD_SIGN = '\"';
		const char KEY_SMALL_I = 'i';
		const char KEY_SMALL_IE = 'e';
		const char KEY_SMALL_KA = 'k';
		const char KEY_SMALL_O = 'o';
		const char KEY_SMALL_PE = 'p';
		const char KEY_SMALL_SHCHA = 'x';
		const char KEY_SMALL_SOFT_SIGN = '\'';
		const char KEY_SMALL_TE = 't';
		const char KEY_SMALL_TSE = 'c';
		const char KEY_SMALL_U = 'u';
		const char KEY_SMALL_VE = 'v';
		const char KEY_SMALL_YERU = 'y';
		const char KEY_SMALL_ZE = 'z';

		/// <summary>
		/// Keeps the text box so that the '0' and '1' entries of the '[' and ']' tables can read
		/// its current quote characters.
		/// </summary>
		public Cyrillic(UTextBox textBox)
		{
			this.textBox = textBox;
		}

		/// <summary>
		/// Set of keys that can act as a prefix. A character added to a ProcessChar switch has to
		/// appear in this string as well, or it is never held back as a prefix.
		/// </summary>
		bool canBeModifierCharForWesternScripts(char c)
		{
			// IndexOf returns -1 only when c is absent, so this is a plain membership test over
			// the prefix characters.
			return "^'`:,|(/~<>+\"_*;)\\@$.]=[%".IndexOf(c) != -1;
		}

		/// <summary>
		/// Gives PrevKey != currChar for prefix characters and false for every other key. A prefix
		/// pressed twice in a row therefore gets false on the second press: with PrevKey '^' and
		/// currChar '^' the result is false.
		/// </summary>
		public bool IfUsedAsModifierChar(char currChar)
		{
			if (canBeModifierCharForWesternScripts(currChar))
				return PrevKey == currChar ? false : true;
			return false;
		}

		/// <summary>
		/// Every prefix branch clears PrevKey before looking up the key, so a prefix applies to
		/// exactly one following key. A key with no entry in the chosen table falls back to the
		/// plain mapping.
		/// </summary>
		public char ProcessChar(char currChar, TextBoxBase textBox)
		{
			// PrevKey holds the prefix pressed just before this key, or zero when there is none.
			// Zero matches no case and goes to the plain mapping.
			switch (PrevKey) {
				case '^':
					PrevKey = (char)0;
					// '^' gives ч, ш and ж from c, s and z, superscripts from digits and '-', and
					// superscript plus from 'P'; for example '^' then '3' yields '³'.
					switch (currChar) {
						case KEY_SMALL_TSE: return 'ч';
						case KEY_CAPITAL_TSE: return 'Ч';
						case KEY_SMALL_ES: return 'ш';
						case KEY_CAPITAL_ES: return 'Ш';
						case KEY_SMALL_ZE: return 'ж';
						case KEY_CAPITAL_ZE: return 'Ж';
						case '0': return '⁰';
						case '1': return '¹';
						case '2': return '²';
						case '3': return '³';
						case '4': return '⁴';
						case '5': return '⁵';
						case '6': return '⁶';
						case '7': return '⁷';
						case '8': return '⁸';
						case '9': return '⁹';
						case '-': return '⁻';
						case 'P': return '⁺';
						// In most tables '&' returns a Unicode combining mark, which is drawn over
						// or under the character before it rather than standing alone.
						case '&': return '\u0302';
						default: return noModifier(currChar);
					}
				case '\'':
					PrevKey = (char)0;
					// Besides ћ, ѓ and ќ, this table gives primes: space gives a prime-like
					// modifier letter, and digits 1 to 4 give one to four primes.
					switch (currChar) {
						case KEY_SMALL_TSE: return 'ћ';
						case KEY_CAPITAL_TSE: return 'Ћ';
						case KEY_CAPITAL_GHE: return 'Ѓ';
						case KEY_SMALL_GHE: return 'ѓ';
						case KEY_CAPITAL_KA: return 'Ќ';
						case KEY_SMALL_KA: return 'ќ';
						case ' ': return 'ʹ';
						case '1': return '′';
						case '2': return '″';
						case '3': return '‴';
						case '4': return '⁗';
						case '&': return '\u0301';
						default: return noModifier(currChar);
					}
				case '`':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u0300';
						default: return noModifier(currChar);
					}
				case '~':
					PrevKey = (char)0;
					switch (currChar) {
						// '0' gives the invisible soft hyphen, and '1' to '8' give various hyphen,
						// dash and minus characters.
						case '0': return '\u00ad';
						case '1': return '‐';
						case '2': return '‑';
						case '3': return '‒';
						case '4': return '–';
						case '5': return '—';
						case '6': return '―';
						case '7': return '⁓';
						case '8': return '−';
						case '&': return '\u0303';
						// Unlike most tables, a key with no entry after '~' comes back as typed
						// instead of going through noModifier, so '~' then 'a' gives Latin 'a'.
						default: return currChar;
					}
				case '@':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u0327';
						default: return noModifier(currChar);
					}
				case ',':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u0326';
						default: return noModifier(currChar);
					}
				case '_':
					PrevKey = (char)0;
					switch (currChar) {
						case KEY_CAPITAL_DE: return 'Ђ';
						case KEY_SMALL_DE: return 'ђ';
						case '&': return '\u0304';
						default: return noModifier(currChar);
					}
				// '/' has no entries, so a key after it gives the same result as typed alone; the
				// '\\' table below behaves the same way.
				case '/':
					PrevKey = (char)0;
					switch (currChar) {
						default: return noModifier(currChar);
					}
				case '<':
					PrevKey = (char)0;
					switch (currChar) {
						case '1': return '‹';
						case '2': return '«';
						case '-': return '≤';
						case '&': return '\u030c';
						// As with '~', an unmatched key after '<' is returned unchanged rather
						// than mapped to Cyrillic.
						default: return currChar;
					}
				case '\"':
					PrevKey = (char)0;
					switch (currChar) {
						case ' ': return 'ʺ';
						case '&': return '\u030b';
						default: return noModifier(currChar);
					}
				case '*':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u030a';
						// An unmatched key after '*' is also returned unchanged.
						default: return currChar;
					}
				case '(':
					PrevKey = (char)0;
					switch (currChar) {
						// '(' gives the short letters й and ў from i and u.
						case KEY_CAPITAL_I: return 'Й';
						case KEY_SMALL_I: return 'й';
						case KEY_CAPITAL_U: return 'Ў';
						case KEY_SMALL_U: return 'ў';
						case '&': return '\u0306';
						default: return noModifier(currChar);
					}
				// ':' and '+' both select the i-with-diaeresis forms when the other one came
				// immediately before, so ':' then '+' then 'i' and '+' then ':' then 'i' give the
				// same letter. This depends on PrevPrevKey being set by the caller.
				case ':':
					PrevKey = (char)0;
					switch (currChar) {
						case KEY_SMALL_I: return PrevPrevKey == '+' ? 'ї' : 'і';
						case KEY_CAPITAL_I: return PrevPrevKey == '+' ? 'Ї' : 'І';
						case KEY_CAPITAL_IE: return 'Ё';
						case KEY_SMALL_IE: return 'ё';
						case '&': return '\u0308';
						default: return noModifier(currChar);
					}
				case '+':
					PrevKey = (char)0;
					// '+' gives the extra letters of several Cyrillic alphabets; '+' then 't'
					// yields 'ћ', the same letter that '\'' then 'c' gives.
					switch (currChar) {
						case KEY_SMALL_DE: return 'џ';
						case KEY_SMALL_IE: return 'є';
						case KEY_SMALL_GHE: return 'ґ';
						case KEY_SMALL_I: return PrevPrevKey == ':' ? 'ї' : 'і';
						case KEY_SMALL_EL: return 'љ';
						case KEY_SMALL_EN: return 'њ';
						case KEY_SMALL_TE: return 'ћ';
						case KEY_SMALL_ZE: return 'ѕ';
						case KEY_CAPITAL_DE: return 'Џ';
						case KEY_CAPITAL_IE: return 'Є';
						case KEY_CAPITAL_GHE: return 'Ґ';
						case KEY_CAPITAL_I: return PrevPrevKey == ':' ? 'Ї' : 'І';
						case KEY_CAPITAL_EN: return 'Њ';
						case KEY_CAPITAL_TE: return 'Ћ';
						case KEY_CAPITAL_EL: return 'Љ';
						case KEY_CAPITAL_ZE: return 'Ѕ';
						default: return noModifier(currChar);
					}
				case '>':
					PrevKey = (char)0;
					switch (currChar) {
						case '1': return '›';
						case '2': return '»';
						case '-': return '≥';
						// The arrows take lowercase keys only; '>' then 'D' falls through to
						// noModifier and gives 'Д'.
						case 'd': return '↓';
						case 'h': return '⇄';
						case 'l': return '←';
						case 'r': return '→';
						case 'u': return '↑';
						default: return noModifier(currChar);
					}
				case '|':
					PrevKey = (char)0;
					switch (currChar) {
						case KEY_CAPITAL_A: return 'Я';
						case KEY_SMALL_A: return 'я';
						case KEY_CAPITAL_U: return 'Ю';
						case KEY_SMALL_U: return 'ю';
						// '1' to '4' give invisible zero-width characters that control line
						// breaking and the joining of neighbouring characters.
						case '1': return '\u200b';
						case '2': return '\u2060';
						case '3': return '\u200c';
						case '4': return '\u200d';
						case '&': return '\u0307';
						default: return noModifier(currChar);
					}
				case ';':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u0328';
						default: return noModifier(currChar);
					}
				case ')':
					PrevKey = (char)0;
					switch (currChar) {
						case '&': return '\u0309';
						default: return noModifier(currChar);
					}
				case '[':
					PrevKey = (char)0;
					switch (currChar) {
						// '0' and '1' give the quote pair of the current quotation style, read
						// from the text box. They are not fixed characters.
						case '0': return this.textBox.primaryOpenQuot;
						case '1': return this.textBox.secondaryOpenQuot;
						case '2': return '‘';
						case '3': return '“';
						// Several digits share a mark here: '4' and '6' both give '‚', and '5' and
						// '7' both give '„'.
						case '4': return '‚';
						case '5': return '„';
						case '6': return '‚';
						case '7': return '„';
						case '8': return '’';
						case '9': return '”';
						case '&': return '\u031b';
						default: return noModifier(currChar);
					}
				case '\\':
					PrevKey = (char)0;
					switch (currChar) {
						default: return noModifier(currChar);
					}
				case '$':
					PrevKey = (char)0;
					switch (currChar) {
						case '0': return '°';
						case 'C': return '©';
						case 'E': return '€';
						case 'L': return '£';
						case 'O': return 'Ω';
						case 'P': return '¶';
						case 'R': return '®';
						case 'V': return '√';
						case 'Y': return '¥';
						case 'c': return '¢';
						case 'm': return 'μ';
						case 'p': return '‰';
						case 's': return '§';
						case 'x': return '×';
						default: return noModifier(currChar);
					}
				case '.':
					PrevKey = (char)0;
					switch (currChar) {
						case '1': return '·';
						case '3': return '…';
						case '&': return '\u0323';
						default: return noModifier(currChar);
					}
				case ']':
					PrevKey = (char)0;
					switch (currChar) {
						// ']' with letter keys gives Latin letters with tails or hooks, not
						// Cyrillic ones; 'q' and 'Q' appear as literals because they have no key
						// constant.
						case KEY_SMALL_DE: return 'ɖ';
						case KEY_SMALL_EN: return 'ƞ';
						case 'q': return 'ɋ';
						case KEY_SMALL_ER: return 'ɽ';
						case KEY_SMALL_ES: return 'ȿ';
						case KEY_SMALL_ZE: return 'ɀ';
						case KEY_CAPITAL_DE: return 'Ɖ';
						case KEY_CAPITAL_EN: return 'Ƞ';
						case 'Q': return 'Ɋ';
						case KEY_CAPITAL_ER: return 'Ɽ';
						// These match the '[' entries, so '[' '0' and ']' '0' give the opening and
						// closing quote of the same style.
						case '0': return this.textBox.primaryCloseQuot;
						case '1': return this.textBox.secondaryCloseQuot;
						case '2': return '’';
						case '3': return '”';
						case '4': return '’';
						case '5': return '”';
						case '6': return '‘';
						case '7': return '“';
						case '8': return '’';
						case '9': return '”';
						default: return noModifier(currChar);
					}
				case '=':
					PrevKey = (char)0;
					switch (currChar) {
						// '=' then '!' gives '≠', and '=' then '?' gives '≈'.
						case '!': return '≠';
						case '?': return '≈';
						default: return noModifier(currChar);
					}
				case '%':
					PrevKey = (char)0;
					switch (currChar) {
						// Subscript digits; for example '%' then '2' yields '₂'. Here '&' gives a
						// subscript plus instead of a combining mark.
						case '0': return '₀';
						case '1': return '₁';
						case '2': return '₂';
						case '3': return '₃';
						case '4': return '₄';
						case '5': return '₅';
						case '6': return '₆';
						case '7': return '₇';
						case '8': return '₈';
						case '9': return '₉';
						case '-': return '₋';
						case '&': return '₊';
						default: return noModifier(currChar);
					}
				// A PrevKey that is non-zero but has no case also lands here, and it stays set,
				// because only the prefix branches clear it.
				default:
					return noModifier(currChar);
			}
		}

		/// <summary>
		/// Plain one-key mapping from Latin to Cyrillic, also used as the fallback of most prefix
		/// tables. Both 'q' and the single quote give 'ь', and both 'Q' and the double quote give
		/// 'ъ'. When a prefix table falls back here with '\'' as the key, the result is 'ь'.
		/// </summary>
		static char noModifier(char currChar)
		{
			switch (currChar) {
				case KEY_CAPITAL_A: return 'А';
				case KEY_CAPITAL_BE: return 'Б';
				case KEY_CAPITAL_DE: return 'Д';
				case KEY_CAPITAL_E: return 'Э';
				case KEY_CAPITAL_GHE: return 'Г';
				case KEY_CAPITAL_I: return 'И';
				case KEY_CAPITAL_IE: return 'Е';
				case KEY_CAPITAL_EF: return 'Ф';
				case KEY_CAPITAL_EL: return 'Л';
				case KEY_CAPITAL_EM: return 'М';
				case KEY_CAPITAL_EN: return 'Н';
				case KEY_CAPITAL_ER: return 'Р';
				case KEY_CAPITAL_ES: return 'С';
				case KEY_CAPITAL_HA: return 'Х';
				case 'J': return 'Ј';
				case KEY_CAPITAL_KA: return 'К';
				case KEY_CAPITAL_O: return 'О';
				case KEY_CAPITAL_PE: return 'П';
				case KEY_CAPITAL_SHCHA: return 'Щ';
				case KEY_CAPITAL_TE: return 'Т';
				case KEY_CAPITAL_TSE: return 'Ц';
				case KEY_CAPITAL_U: return 'У';
				case KEY_CAPITAL_VE: return 'В';
				case KEY_CAPITAL_YERU: return 'Ы';
				case KEY_CAPITAL_ZE: return 'З';
				case KEY_SMALL_A: return 'а';
				case KEY_SMALL_BE: return 'б';
				case KEY_SMALL_DE: return 'д';
				case KEY_SMALL_E: return 'э';
				case KEY_SMALL_GHE: return 'г';
				case KEY_SMALL_I: return 'и';
				case KEY_SMALL_IE: return 'е';
				case 'j': return 'ј';
				case KEY_SMALL_EF: return 'ф';
				case KEY_SMALL_EL: return 'л';
				case KEY_SMALL_EM: return 'м';
				case KEY_SMALL_EN: return 'н';
				case KEY_SMALL_ER: return 'р';
				case KEY_SMALL_ES: return 'с';
				case KEY_SMALL_HA: return 'х';
				case KEY_SMALL_HARD_SIGN: return 'ъ';
				case KEY_SMALL_KA: return 'к';
				case KEY_SMALL_O: return 'о';
				case KEY_SMALL_PE: return 'п';
				case 'q': return 'ь';
				case 'Q': return 'ъ';
				case KEY_SMALL_SHCHA: return 'щ';
				case KEY_SMALL_SOFT_SIGN: return 'ь';
				case KEY_SMALL_TE: return 'т';
				case KEY_SMALL_TSE: return 'ц';
				case KEY_SMALL_U: return 'у';
				case KEY_SMALL_VE: return 'в';
				case KEY_SMALL_YERU: return 'ы';
				case KEY_SMALL_ZE: return 'з';
				// Non-letters such as digits and punctuation come back unchanged, so '5' gives
				// '5'. Any letter without a case, such as 'é', gives zero.
				default: return !char.IsLetter(currChar) ? currChar : (char)0;
			}
		}
	}
}
