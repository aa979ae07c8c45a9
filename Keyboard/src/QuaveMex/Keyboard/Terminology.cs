namespace QuaveMex.Keyboard
{
// QuotationStyles enum

	/// <summary>
	/// This contains the possible quotation styles that this library recognizes.
	/// </summary>
	public enum QuotationStyles : byte
	{
		/// <summary>
		/// Afrikaans (" ")
		/// </summary>
		Afrikaans,

		/// <summary>
		/// Albanian (&quot; &quot;)
		/// </summary>
		Albanian,

		/// <summary>
		/// Catalan (&ldquo; &rdquo;)
		/// </summary>
		Catalan,

		/// <summary>
		/// Croatian (&bdquo; &rdquo;)
		/// </summary>
		Croatian,

		/// <summary>
		/// Czech (&bdquo; &ldquo;)
		/// </summary>
		Czech,

		/// <summary>
		/// Danish (&raquo; &laquo;)
		/// </summary>
		Danish,

		/// <summary>
		/// Dutch (&rsquo; &rsquo;)
		/// </summary>
		Dutch,

		/// <summary>
		/// English (&lsquo; &rsquo;)
		/// </summary>
		English,

		/// <summary>
		/// Esperanto (&rdquo; &rdquo;)
		/// </summary>
		Esperanto,

		/// <summary>
		/// Finnish (&rsquo; &rsquo;)
		/// </summary>
		Finnish,

		/// <summary>
		/// French (&laquo; &nbsp;&nbsp;&raquo;)
		/// </summary>
		French,

		/// <summary>
		/// General (' ')
		/// </summary>
		General,

		/// <summary>
		/// German (&bdquo; &ldquo;)
		/// </summary>
		German,

		/// <summary>
		/// Hungarian (&bdquo; &rdquo;)
		/// </summary>
		Hungarian,

		/// <summary>
		/// Icelandic (&bdquo; &ldquo;)
		/// </summary>
		Icelandic,

		/// <summary>
		/// Irish (&lsquo; &rsquo;)
		/// </summary>
		Irish,

		/// <summary>
		/// Latvian (&bdquo; &ldquo;)
		/// </summary>
		Latvian,

		/// <summary>
		/// Lithuanian (&bdquo; &rdquo;)
		/// </summary>
		Lithuanian,

		/// <summary>
		/// Norwegian (&rdquo; &rdquo;)
		/// </summary>
		Norwegian,

		/// <summary>
		/// Polish (&bdquo; &rdquo;)
		/// </summary>
		Polish,

		/// <summary>
		/// Portuguese (&laquo; &raquo;)
		/// </summary>
		Portuguese,

		/// <summary>
		/// Russian (&laquo;&raquo; &bdquo;&ldquo;)
		/// </summary>
		Russian,

		/// <summary>
		/// Spanish (&lsquo; &rsquo;)
		/// </summary>
		Spanish,

		/// <summary>
		/// Swedish (&rdquo; &rdquo;)
		/// </summary>
		Swedish,

		/// <summary>
		/// Turkish (&lsquo; &rsquo;)
		/// </summary>
		Turkish,

		/// <summary>
		/// Welsh (&lsquo; &rsquo;)
		/// </summary>
		Welsh
	}

// ScriptValues enum

	/// <summary>
	/// Enumeration of the various scripts that this library supports.
	/// </summary>
	public enum ScriptValues : byte
	{
		/// <summary>
		/// ASCII Roman. Code page: 20127
		/// </summary>
		ASCII,
	
		/// <summary>
		/// Extended Roman. Code page: 1252
		/// </summary>
		Latin,
	
		/// <summary>
		/// Greek. Code page: 1253.
		/// </summary>
		Greek,
	
		/// <summary>
		/// Cyrillic. Code page: 1251.
		/// </summary>
		Cyrillic,
	
		/// <summary>
		/// IPA. This is not an actual code page, but see Library/Scripts/
		/// IPA8859-3.scp for the layout.
		/// </summary>
		IPA,
	
		/// <summary>
		/// Thai. Code page: 874.
		/// </summary>
		Thai
	}

}
