/*
 * A TextBox subclass that keeps a script and a quotation style in a CommonTextBoxCode helper and
 * raises an event whenever either property is set. The box subscribes its own handlers in the
 * constructor. The script handler does nothing. The quotation-style handler writes the four
 * opening and closing quote characters into ScriptClass's static fields. Because those fields are
 * static, every script object sees the style that was set last on any UTextBox.
 */
using System.Windows.Forms;

namespace QuaveMex.Keyboard
{
	public class UTextBox : TextBox
	{
		/// <summary>
		/// Holds the actual script and quotation style; both public properties read and write
		/// through it.
		/// </summary>
		CommonTextBoxCode commonTextBoxCode;

		public UTextBox()
			: base()
		{
			// The helper is created before the handlers subscribe, so the property getters work as
			// soon as an event fires. Subscribing here places the box's own handlers first in the
			// invocation order, ahead of any subscribers added later.
			this.commonTextBoxCode = new CommonTextBoxCode(this);
			ScriptChanged += UTextBox_ScriptChanged;
			QuotationStyleChanged += UTextBox_QuotationStyleChanged;
		}

		public delegate void MyEventHandler();

		#region ScriptChanged

		public event MyEventHandler ScriptChanged;

		protected void onScriptChanged()
		{
			// With no subscribers the event field is null, and invoking it would throw a
			// NullReferenceException.
			if (ScriptChanged != null)
				ScriptChanged();
		}

		public ScriptValues Script {
			get { return commonTextBoxCode.Script; }
			set {
				// The value is stored before the event is raised, so handlers that read Script see
				// the new value.
				commonTextBoxCode.Script = value;
				onScriptChanged();
			}
		}

		public void UTextBox_ScriptChanged()
		{
		}

		#endregion

		#region QuotationStyleChanged

		public event MyEventHandler QuotationStyleChanged;

		protected void onQuotationStyleChanged()
		{
			if (QuotationStyleChanged != null)
				QuotationStyleChanged();
		}

		public QuotationStyles QuotationStyle {
			get { return commonTextBoxCode.quotationStyle; }
			set {
				// The store must come first, because UTextBox_QuotationStyleChanged reads
				// QuotationStyle to choose the quote characters.
				commonTextBoxCode.quotationStyle = value;
				onQuotationStyleChanged();
			}
		}

		public void UTextBox_QuotationStyleChanged()
		{
			// Each case sets all four quote fields. For example, French gives « » as the primary
			// pair and “ ” as the secondary pair.
			switch (QuotationStyle) {
				case QuotationStyles.Afrikaans:
				case QuotationStyles.Dutch:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '”';
					ScriptClass.secondaryOpenQuot = '‚';
					ScriptClass.secondaryCloseQuot = '’';
					break;
				case QuotationStyles.Albanian:
				case QuotationStyles.Turkish:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '‹';
					ScriptClass.secondaryCloseQuot = '›';
					break;
				case QuotationStyles.Catalan:
				case QuotationStyles.Portuguese:
				case QuotationStyles.Spanish:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '“';
					ScriptClass.secondaryCloseQuot = '”';
					break;
				case QuotationStyles.Croatian:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '“';
					ScriptClass.secondaryOpenQuot = '‘';
					ScriptClass.secondaryCloseQuot = '’';
					break;
				case QuotationStyles.Czech:
				case QuotationStyles.Icelandic:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '”';
					ScriptClass.secondaryOpenQuot = '‚';
					ScriptClass.secondaryCloseQuot = '’';
					break;
				case QuotationStyles.Danish:
					// Danish opens with » and closes with «, the reverse of the French order.
					ScriptClass.primaryOpenQuot = '»';
					ScriptClass.primaryCloseQuot = '«';
					ScriptClass.secondaryOpenQuot = '›';
					ScriptClass.secondaryCloseQuot = '‹';
					break;
				case QuotationStyles.English:
				case QuotationStyles.Esperanto:
				case QuotationStyles.Irish:
				case QuotationStyles.Welsh:
					ScriptClass.primaryOpenQuot = '“';
					ScriptClass.primaryCloseQuot = '”';
					ScriptClass.secondaryOpenQuot = '‘';
					ScriptClass.secondaryCloseQuot = '’';
					break;
				case QuotationStyles.Finnish:
				case QuotationStyles.Swedish:
					// The opening and closing marks are the same character here, so each closing
					// field copies its opening field.
					ScriptClass.primaryOpenQuot = '”';
					ScriptClass.primaryCloseQuot = ScriptClass.primaryOpenQuot;
					ScriptClass.secondaryOpenQuot = '’';
					ScriptClass.secondaryCloseQuot = ScriptClass.secondaryOpenQuot;
					break;
				case QuotationStyles.French:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '“';
					ScriptClass.secondaryCloseQuot = '”';
					break;
				case QuotationStyles.German:
				case QuotationStyles.Lithuanian:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '“';
					ScriptClass.secondaryOpenQuot = '‚';
					ScriptClass.secondaryCloseQuot = '‘';
					break;
				case QuotationStyles.Hungarian:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '”';
					ScriptClass.secondaryOpenQuot = '»';
					ScriptClass.secondaryCloseQuot = '«';
					break;
				case QuotationStyles.Latvian:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '„';
					ScriptClass.secondaryCloseQuot = '”';
					break;
				case QuotationStyles.Norwegian:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '‘';
					ScriptClass.secondaryCloseQuot = '’';
					break;
				case QuotationStyles.Polish:
					ScriptClass.primaryOpenQuot = '„';
					ScriptClass.primaryCloseQuot = '”';
					ScriptClass.secondaryOpenQuot = '«';
					ScriptClass.secondaryCloseQuot = '»';
					break;
				case QuotationStyles.Russian:
					ScriptClass.primaryOpenQuot = '«';
					ScriptClass.primaryCloseQuot = '»';
					ScriptClass.secondaryOpenQuot = '„';
					ScriptClass.secondaryCloseQuot = '“';
					break;
				// Any style not listed above uses the straight ASCII double and single quotes for
				// both opening and closing.
				default:
					ScriptClass.primaryOpenQuot = '"';
					ScriptClass.primaryCloseQuot = ScriptClass.primaryOpenQuot;
					ScriptClass.secondaryOpenQuot = '\'';
					ScriptClass.secondaryCloseQuot = ScriptClass.secondaryOpenQuot;
					break;
			}
		}

		#endregion
	}
}
