/*
 * Declares per-script key handling: character processing against a text box, plus the previous two
 * keys.
 */
using System;
using System.Windows.Forms;

namespace Keyboard
{
  interface IScript
  {
    bool IfUsedAsModifierChar(char currChar);
    char ProcessChar(char currChar, TextBoxBase textBox);
    Char PrevKey { get; set; }
    Char PrevPrevKey { get; set; }
  }
}
