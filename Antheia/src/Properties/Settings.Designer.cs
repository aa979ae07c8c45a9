using System.Runtime.CompilerServices;

namespace Antheia.Properties
{
	[global::System.Runtime.CompilerServices.CompilerGenerated]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
	internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
	{

		#region Singleton

		[global::System.Runtime.CompilerServices.CompilerGenerated]
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "17.0.0.0")]
		private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));
		public static Settings Default => defaultInstance;
		#endregion
		
		#region Setting Properties

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool AutoSaveSettings => ((bool)(this["AutoSaveSettings"]));

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool wordWrap
		{
			get => ((bool)(this["wordWrap"]));
			set => this["wordWrap"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif, 12pt")]
		public global::System.Drawing.Font font
		{
			get => ((global::System.Drawing.Font)(this["font"]));
			set => this["font"] = value;
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("The quick brown fox jumps over the lazy dog.")]
		public string fontSample => ((string)(this["fontSample"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("12")]
		public float fontSize => ((float)(this["fontSize"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Microsoft Sans Serif")]
		public string fontName => ((string)(this["fontName"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("0")]
		public int fontStyle => ((int)(this["fontStyle"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool fontAntialias => ((bool)(this["fontAntialias"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("131072")]
		public global::System.Drawing.GraphicsUnit fontUnit => ((global::System.Drawing.GraphicsUnit)(this["fontUnit"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1")]
		public byte fontGdiCharSet => ((byte)(this["fontGdiCharSet"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("False")]
		public bool fontGdiVerticalFont => ((bool)(this["fontGdiVerticalFont"]));

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("True")]
		public bool fontCollapseSpaces => ((bool)(this["fontCollapseSpaces"]));

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Control")]
		[global::System.Configuration.SettingsDescriptionAttribute("Default background colour")]
		public global::System.Drawing.Color backgroundColour
		{
			get => ((global::System.Drawing.Color)(this["backgroundColour"]));
			set => this["backgroundColour"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("WindowText")]
		[global::System.Configuration.SettingsDescriptionAttribute("Default foreground colour")]
		public global::System.Drawing.Color foregroundColour
		{
			get => ((global::System.Drawing.Color)(this["foregroundColour"]));
			set => this["foregroundColour"] = value;
		}

		[global::System.Configuration.ApplicationScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10")]
		public int dividerRatio => ((int)(this["dividerRatio"]));

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Latin")]
		public string curScript
		{
			get => ((string)(this["curScript"]));
			set => this["curScript"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Latin")]
		public string script1
		{
			get => ((string)(this["script1"]));
			set => this["script1"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Cyrillic")]
		public string script2
		{
			get => ((string)(this["script2"]));
			set => this["script2"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("Greek")]
		public string script3
		{
			get => ((string)(this["script3"]));
			set => this["script3"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("")]
		public string lastDoc
		{
			get => ((string)(this["lastDoc"]));
			set => this["lastDoc"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("10, 10")]
		public global::System.Drawing.Point winLocation
		{
			get => ((global::System.Drawing.Point)(this["winLocation"]));
			set => this["winLocation"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("1000, 550")]
		public global::System.Drawing.Size winSize
		{
			get => ((global::System.Drawing.Size)(this["winSize"]));
			set => this["winSize"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("General")]
		public string quotStyle
		{
			get => ((string)(this["quotStyle"]));
			set => this["quotStyle"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("50, 50")]
		public global::System.Drawing.Point keyMapLocation
		{
			get => ((global::System.Drawing.Point)(this["keyMapLocation"]));
			set => this["keyMapLocation"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("544, 553")]
		public global::System.Drawing.Size keyMapSize
		{
			get => ((global::System.Drawing.Size)(this["keyMapSize"]));
			set => this["keyMapSize"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("100, 100")]
		public global::System.Drawing.Point charPicLocation
		{
			get => ((global::System.Drawing.Point)(this["charPicLocation"]));
			set => this["charPicLocation"] = value;
		}

		[global::System.Configuration.UserScopedSettingAttribute()]
		[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
		[global::System.Configuration.DefaultSettingValueAttribute("516, 401")]
		public global::System.Drawing.Size charPicSize
		{
			get => ((global::System.Drawing.Size)(this["charPicSize"]));
			set => this["charPicSize"] = value;
		}
		#endregion
	}
}
