using System;
using System.Drawing;
using System.Windows.Forms;
using Keyboard;

namespace KeyboardExample
{
  /// <summary>
  /// Another program's use of the keyboard library: a UTextBox that types Latin with Turkish
  /// quotation marks and lets in only the letters of the Turkish alphabet, and the text in upper
  /// case with and without Turkish rules.
  /// </summary>
  class ExampleForm : Form
  {
    readonly UTextBox box = new UTextBox();
    readonly Label upper = new Label();

    ExampleForm()
    {
      box.Dock = DockStyle.Top;
      box.Font = new Font(Font.FontFamily, 14F);
      upper.Dock = DockStyle.Fill;
      upper.Font = box.Font;
      Controls.Add(upper);
      Controls.Add(box);
      ClientSize = new Size(520, 140);

      box.ScriptChanged += ShowSettings;
      box.QuotationStyleChanged += ShowSettings;
      box.Script = ScriptValues.Latin;
      box.QuotationStyle = QuotationStyles.Turkish;
      box.ValidCharacters = "abcçdefgğhıijklmnoöprsştuüvyzABCÇDEFGĞHIİJKLMNOÖPRSŞTUÜVYZ .,?!“”‘’";
      box.TextChanged += (sender, e) => upper.Text = String.Format("Upper case: {0}\nTurkish rules: {1}",
        Case.upper(box.Text, false), Case.upper(box.Text, true));
    }

    void ShowSettings()
    {
      Text = String.Format("Keyboard example: {0}, {1} quotation marks", box.Script, box.QuotationStyle);
    }

    [STAThread]
    static void Main()
    {
      Application.EnableVisualStyles();
      Application.Run(new ExampleForm());
    }
  }
}
