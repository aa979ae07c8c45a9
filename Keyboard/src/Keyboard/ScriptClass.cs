using System.Windows.Forms;

namespace Keyboard
{
    /// <summary>
    /// Provides a base for the script classes
    /// </summary>
    internal abstract class ScriptClass
    {
        /// <summary>
        /// Gets or sets the previous key as a character
        /// </summary>
        public char PrevKey { get; set; }
        /// <summary>
        /// Gets or sets the key pressed two keys before the current key
        /// </summary>
        public char PrevPrevKey { get; set; }
        /// <summary>
        /// Gets or sets the reading direction of the text box
        /// </summary>
        public RightToLeft direction = RightToLeft.No;
        /// <summary>
        /// Derived scripts that take the text box in their constructor are given the same control
        /// that CommonTextBoxCode handles.
        /// </summary>
        protected UTextBox textBox;
    }
}
