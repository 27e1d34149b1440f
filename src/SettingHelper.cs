/*
 * Settings are read and written as one object. GetInfo returns defaults when the file is missing
 * or parses to null, and SaveInfo replaces the whole file each time.
 */
using System;
using System.IO;

namespace WindowsPack
{
    /// <summary>
    /// Local settings, kept as JSON in setting.json beside the exe.
    /// </summary>
    public static class SettingHelper
    {
        public class SettingInfo
        {
            public string MianDanPrinterName { get; set; }
            public string QingDanPrinterName { get; set; }
            public string BaiShiPrinterName { get; set; }
            public string ShenTongPrinterName { get; set; }
            public bool AutoRefreshTaskPage { get; set; }
        }

        /// <summary>
        /// The path is built from the application's base directory, so it does not depend on the
        /// folder the program was started from.
        /// </summary>
        static string FilePath
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "setting.json"); }
        }

        public static SettingInfo GetInfo()
        {
            if (!File.Exists(FilePath))
            {
                return new SettingInfo();
            }
            return UtilityHelper.FromJson<SettingInfo>(File.ReadAllText(FilePath)) ?? new SettingInfo();
        }

        public static void SaveInfo(SettingInfo info)
        {
            File.WriteAllText(FilePath, info.ToJson());
        }
    }
}
