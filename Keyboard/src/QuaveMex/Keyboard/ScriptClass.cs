/*
 * Shared base state for script classes: quote characters held in static fields common to every
 * instance, the previous two keys of each instance, and the prefix-key test.
 */
namespace QuaveMex.Keyboard
{
	abstract class ScriptClass
	{
		internal static char primaryOpenQuot;
		internal static char primaryCloseQuot;
		internal static char secondaryOpenQuot;
		internal static char secondaryCloseQuot;

		char _prevKey;

		public char prevKey {
			get { return _prevKey; }
			set { _prevKey = value; }
		}

		char _prevPrevKey;

		public char prevPrevKey {
			get { return _prevPrevKey; }
			set { _prevPrevKey = value; }
		}

		protected bool canBeModifierCharForWesternScripts(char c)
		{
			return "^'`:,|(/~<>+\"_*;)\\@$.]=[%".IndexOf(c) != -1;
		}
	}
}
