/*
 * Each property reads and writes one key, named after the property, through CrossSettings.Current.
 * A key that was never written reads as the default given in its getter.
 */
using Plugin.Settings;
using Plugin.Settings.Abstractions;

namespace ValreLix
{
	/// <summary>
	/// User settings, kept by Plugin.Settings so they last across launches.
	/// </summary>
	public static class Settings
	{
		static ISettings AppSettings
		{
			get { return CrossSettings.Current; }
		}

		public static int FontSizeSettings
		{
			get { return AppSettings.GetValueOrDefault("FontSizeSettings", Constants.FONT_SIZE_DEFAULT); }
			set { AppSettings.AddOrUpdateValue("FontSizeSettings", value); }
		}

		public static bool FontSizeSystemSettings
		{
			get { return AppSettings.GetValueOrDefault("FontSizeSystemSettings", true); }
			set { AppSettings.AddOrUpdateValue("FontSizeSystemSettings", value); }
		}

		public static bool pushSettings
		{
			// Push and system font size both read as on until a value is stored.
			get { return AppSettings.GetValueOrDefault("pushSettings", true); }
			set { AppSettings.AddOrUpdateValue("pushSettings", value); }
		}

		public static string DeviceTokenSettings
		{
			get { return AppSettings.GetValueOrDefault("DeviceTokenSettings", ""); }
			set { AppSettings.AddOrUpdateValue("DeviceTokenSettings", value); }
		}
	}
}
