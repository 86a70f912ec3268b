using System.Configuration;
using System.Diagnostics;

namespace ElviTec.Core.Standard.Properties
{
	/// <summary>
	/// User settings of the report viewer: its window size and place, saved when it closes. An
	/// empty size or place means none has been saved yet.
	/// </summary>
	internal sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default
		{
			get
			{
				return defaultInstance;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0, 0")]
		public System.Drawing.Size ReportViewerFormSize
		{
			get
			{
				return (System.Drawing.Size)this["ReportViewerFormSize"];
			}
			set
			{
				this["ReportViewerFormSize"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0, 0")]
		public System.Drawing.Point ReportViewerFormLocation
		{
			get
			{
				return (System.Drawing.Point)this["ReportViewerFormLocation"];
			}
			set
			{
				this["ReportViewerFormLocation"] = value;
			}
		}

		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
	}
}
