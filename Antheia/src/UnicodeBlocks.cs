namespace Antheia
{
	/// <summary>
	/// The Unicode blocks that the Insert menus open in the character picker. Where a block is
	/// split in two, the second member (for example Arabic2, HebrewDiacritics) holds its combining
	/// marks.
	/// </summary>
	public enum UnicodeBlocks
	{
		BasicLatin, Latin1, LatinX_A, LatinX_B, LatinX_C, LatinX_D, LatinX_E, LatinX_Additional,
		IPA, PhoneticX, Arabic, Arabic2, Currencies, Dingbats, LetterlikeSymbols, MiscSymbols,
		MiscTech, OCR, GeneralPunctuation, GeneralPunctuation2, GeometricalShapes, Diacritics,
		Diacritics2, ToneLetters, ArabicSupp, ArabicExtA, PhoneticXSupp, SpacingModifierLetters,
		Canadian, CanadianExt, Cherokee, Coptic, Coptic2, GreekAndCoptic, GreekX,
		GreekAncientNumbers, Cyrillic, Cyrillic2, CyrillicSupp, CyrillicExtB, CyrillicExtC, Deseret,
		Gothic, Hebrew, HebrewDiacritics, NKo, NKoDiacritics, Ogham, OldPersian, Runic, Shavian,
		Thai, ThaiDiacritics, Tifinagh, Vai, Lao, LaoDiacritics, Baybayin, BaybayinDiacritics,
		Buhid, BuhidDiacritics, Hanunoo, HanunooDiacritics, Tagbanwa, TagbanwaDiacritics
	}
}
