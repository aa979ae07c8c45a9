using System;
using System.Windows.Forms;

namespace Antheia
{
	/// <summary>
	/// Starts the editor. The other windows reach the editor through mainForm.
	/// </summary>
	static class Program
	{
		internal static Antheia mainForm;

		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			mainForm = new Antheia();
			Application.Run(mainForm);
		}
	}
}
