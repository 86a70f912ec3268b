using System.Configuration;
using System.Diagnostics;

namespace ElviTec.Core.SWMdiForm.Properties
{
	/// <summary>
	/// User settings of the main window: its state, size and place, saved when it closes. An
	/// empty size means none has been saved yet, and the window then opens maximized.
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
		[DefaultSettingValue("Maximized")]
		public System.Windows.Forms.FormWindowState WindowState
		{
			get
			{
				return (System.Windows.Forms.FormWindowState)this["WindowState"];
			}
			set
			{
				this["WindowState"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0, 0")]
		public System.Drawing.Size Size
		{
			get
			{
				return (System.Drawing.Size)this["Size"];
			}
			set
			{
				this["Size"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		public int Left
		{
			get
			{
				return (int)this["Left"];
			}
			set
			{
				this["Left"] = value;
			}
		}

		[UserScopedSetting]
		[DebuggerNonUserCode]
		[DefaultSettingValue("0")]
		public int Top
		{
			get
			{
				return (int)this["Top"];
			}
			set
			{
				this["Top"] = value;
			}
		}

		private static Settings defaultInstance = (Settings)SettingsBase.Synchronized(new Settings());
	}
}
