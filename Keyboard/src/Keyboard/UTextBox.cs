/*
 * A text box that keeps its script and legal-character settings in a CommonTextBoxCode helper
 * created in the constructor. Setting Script stores the value on the helper, reads a public field
 * named direction from the helper's script object by reflection, copies it to RightToLeft, and
 * then raises ScriptChanged. Setting QuotationStyle stores the value on the helper and raises
 * QuotationStyleChanged. The constructor subscribes UTextBox_QuotationStyleChanged to that event,
 * and that handler fills the four quote-character fields from a switch. The constructor does not
 * fill those fields, so they only hold marks after the QuotationStyle setter has run.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;

namespace Keyboard
{
  /// <summary>
  /// A custom <see cref="TextBox"/> (from System.Windows.Forms)
  /// that offers neat features such as <br/>
  /// direct typography-aware quotation marks and handling of diacritics.
  /// </summary>
  public class UTextBox : TextBox
  {
    readonly CommonTextBoxCode commonTextBoxCode;
    /// <summary>
    /// These fields are written only by UTextBox_QuotationStyleChanged. They are internal, so other
    /// classes in the assembly can read the current marks.
    /// </summary>
    internal char primaryOpenQuot, primaryCloseQuot, secondaryOpenQuot, secondaryCloseQuot;
    public bool deadCharTyped;

    public UTextBox()
    {
      this.commonTextBoxCode = new CommonTextBoxCode(this);
      // The helper receives this instance before the handler is attached. Because this handler is
      // the first subscriber, it runs before any handler added later, so external
      // QuotationStyleChanged listeners already see the updated quote fields.
      this.QuotationStyleChanged += new MyEventHandler(UTextBox_QuotationStyleChanged);
    }

    /// <summary>
    /// This is a pure pass-through to the helper's LegalChars; nothing is stored on the text box
    /// itself.
    /// </summary>
    public string ValidCharacters
    {
      get { return commonTextBoxCode.LegalChars; }
      set { commonTextBoxCode.LegalChars = value; }
    }

    [Description("Property to set the source language and therefore the script"), Category("Languages")]
    public ScriptValues Script
    {
      get => commonTextBoxCode.Script;

      set
      {
        // The assignment must come before the reflection below, because the direction is read from
        // the helper's script object as it stands after this set.
        commonTextBoxCode.Script = value;

        Type type = commonTextBoxCode.script.GetType();
        // GetType returns the runtime type, so the field is looked up on the concrete script
        // class. It must be a public field named direction that holds a RightToLeft. Otherwise fld
        // is null and GetValue throws, or the cast fails.
        FieldInfo fld = type.GetField("direction");

        this.RightToLeft = (RightToLeft)fld.GetValue(commonTextBoxCode.script);

        onScriptChanged();
      }
    }

    /// <summary>
    /// The delegate takes no parameters, so handlers get no sender or arguments and must read the
    /// properties themselves.
    /// </summary>
    public delegate void MyEventHandler();

    public event MyEventHandler ScriptChanged;
    protected void onScriptChanged()
    {
      // With no subscribers the event is null, and the method does nothing.
      if (ScriptChanged != null)
        ScriptChanged();
    }

    [Description("Property to set the quotation style and therefore the quotation symbols used if any"), Category("Languages")]
    public QuotationStyles QuotationStyle
    {
      get => commonTextBoxCode.quotationStyle;

      set
      {
        // There is no equality check, so assigning the current style again still raises the event
        // and recomputes the quote fields.
        commonTextBoxCode.quotationStyle = value;
        onQuotationStyleChanged();
      }
    }

    public event MyEventHandler QuotationStyleChanged;
    protected void onQuotationStyleChanged()
    {
      if (QuotationStyleChanged != null)
        QuotationStyleChanged();
    }

    /// <summary>
    /// The method is public and parameterless, so it can also be called directly to refresh the
    /// quote fields for the current QuotationStyle.
    /// </summary>
    public void UTextBox_QuotationStyleChanged()
    {
      // Each case sets primary and secondary open and close marks. For example, German gives „ and
      // “ as the primary pair and ‚ and ‘ as the secondary pair.
      switch (QuotationStyle)
      {
        case QuotationStyles.Afrikaans:
        case QuotationStyles.Dutch:
        case QuotationStyles.LowSaxon:
        case QuotationStyles.Papiamento:
        case QuotationStyles.Sranan:
        case QuotationStyles.WestFrisian:
          primaryOpenQuot = '„';
          primaryCloseQuot = '”';
          secondaryOpenQuot = '‚';
          secondaryCloseQuot = '’';
          break;
        case QuotationStyles.Catalan:
        case QuotationStyles.Greek:
        case QuotationStyles.Italian:
        case QuotationStyles.Portuguese:
        case QuotationStyles.Spanish:
          primaryOpenQuot = '«';
          primaryCloseQuot = '»';
          secondaryOpenQuot = '“';
          secondaryCloseQuot = '”';
          break;
        case QuotationStyles.Albanian:
          primaryOpenQuot = '„';
          primaryCloseQuot = '“';
          secondaryOpenQuot = '‘';
          secondaryCloseQuot = '’';
          break;
        case QuotationStyles.Czech:
        case QuotationStyles.Icelandic:
          primaryOpenQuot = '„';
          primaryCloseQuot = '“';
          secondaryOpenQuot = '‚';
          secondaryCloseQuot = '‘';
          break;
        case QuotationStyles.Danish:
          primaryOpenQuot = '»';
          primaryCloseQuot = '«';
          secondaryOpenQuot = '›';
          secondaryCloseQuot = '‹';
          break;
        case QuotationStyles.English:
        case QuotationStyles.Esperanto:
        case QuotationStyles.Hawaiian:
        case QuotationStyles.Irish:
        case QuotationStyles.JamaicanPatois:
        case QuotationStyles.Malay:
        case QuotationStyles.Maltese:
        case QuotationStyles.Scots:
        case QuotationStyles.Swahili:
        case QuotationStyles.Tagalog:
        case QuotationStyles.Thai:
        case QuotationStyles.Turkish:
        case QuotationStyles.Welsh:
          primaryOpenQuot = '“';
          primaryCloseQuot = '”';
          secondaryOpenQuot = '‘';
          secondaryCloseQuot = '’';
          break;
        case QuotationStyles.Finnish:
        case QuotationStyles.Swedish:
          // Finnish and Swedish use one character for both opening and closing, so each close mark
          // is copied from its open mark.
          primaryOpenQuot = '”';
          primaryCloseQuot = primaryOpenQuot;
          secondaryOpenQuot = '’';
          secondaryCloseQuot = secondaryOpenQuot;
          break;
        case QuotationStyles.French:
          primaryOpenQuot = '«';
          primaryCloseQuot = '»';
          secondaryOpenQuot = '“';
          secondaryCloseQuot = '”';
          break;
        case QuotationStyles.German:
        case QuotationStyles.Lithuanian:
        case QuotationStyles.Luxemburgish:
        case QuotationStyles.SaterlandFrisian:
          primaryOpenQuot = '„';
          primaryCloseQuot = '“';
          secondaryOpenQuot = '‚';
          secondaryCloseQuot = '‘';
          break;
        case QuotationStyles.Hungarian:
          primaryOpenQuot = '„';
          primaryCloseQuot = '”';
          secondaryOpenQuot = '»';
          secondaryCloseQuot = '«';
          break;
        case QuotationStyles.Latvian:
          primaryOpenQuot = '«';
          primaryCloseQuot = '»';
          secondaryOpenQuot = '„';
          secondaryCloseQuot = '”';
          break;
        case QuotationStyles.Norwegian:
          primaryOpenQuot = '«';
          primaryCloseQuot = '»';
          secondaryOpenQuot = '‘';
          secondaryCloseQuot = '’';
          break;
        case QuotationStyles.Polish:
          primaryOpenQuot = '„';
          primaryCloseQuot = '”';
          secondaryOpenQuot = '«';
          secondaryCloseQuot = '»';
          break;
        case QuotationStyles.Russian:
          primaryOpenQuot = '«';
          primaryCloseQuot = '»';
          secondaryOpenQuot = '„';
          secondaryCloseQuot = '“';
          break;
        // The default case is reached by General and by any out-of-range value cast to the enum.
        // It uses straight ASCII double and single quotes, each the same for open and close.
        default:
          primaryOpenQuot = '"';
          primaryCloseQuot = primaryOpenQuot;
          secondaryOpenQuot = '\'';
          secondaryCloseQuot = secondaryOpenQuot;
          break;
      }
    }
  }
}
