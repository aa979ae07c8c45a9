/*
 * Declares two byte-backed enums: ScriptValues selects the script a UTextBox works in, and
 * QuotationStyles selects the set of quote marks that UTextBox_QuotationStyleChanged loads.
 */
namespace Keyboard
{
  /// <summary>
  /// Members are numbered from 0 in declaration order, so ASCII is 0, and inserting a member
  /// renumbers every member after it.
  /// </summary>
  public enum ScriptValues : byte
  {
    ASCII,
    Latin,
    Greek,
    Cyrillic,
    IPA,
    Thai,
    Runic,
    Coptic,
    Gothic,
    Cherokee,
    Tifinagh,
    Hebrew,
    NKo,
    Deseret,
    Ogham,
    Shavian,
    OldPersian,
    Arabic,
    Canadian,
    Vai,
    Lao,
    Baybayin,
    Buhid,
    Hanunoo,
    Tagbanwa
  }

  /// <summary>
  /// Greek and Thai here are separate values from their namesakes in ScriptValues. In UTextBox's
  /// switch, only General falls through to the default plain ASCII quotes.
  /// </summary>
  public enum QuotationStyles : byte
  {
    Afrikaans,
    Albanian,
    Catalan,
    Czech,
    Danish,
    Dutch,
    English,
    Esperanto,
    Finnish,
    French,
    General,
    German,
    Greek,
    Hawaiian,
    Hungarian,
    Icelandic,
    Irish,
    Italian,
    JamaicanPatois,
    Latvian,
    Lithuanian,
    LowSaxon,
    Luxemburgish,
    Malay,
    Maltese,
    Norwegian,
    Papiamento,
    Polish,
    Portuguese,
    Russian,
    SaterlandFrisian,
    Scots,
    Spanish,
    Sranan,
    Swahili,
    Swedish,
    Tagalog,
    Thai,
    Turkish,
    Welsh,
    WestFrisian
  }
}
