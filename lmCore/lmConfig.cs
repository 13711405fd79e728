/*
 * Reads the program settings once and supplies strings and option lists in the configured
 * language. lmConfig is created lazily. The language is checked through isChinese each time a
 * string dictionary is read, but only once when a value table is built. lmMultiLanguage reads
 * Language/<lang>.txt into a key map and writes the matching texts into the controls of one form
 * and their children.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace lmCore
{
    /// <summary>
    /// Settings from App.config's appSettings; an absent key gives en, localhost, 5005, Admin.
    /// </summary>
    public class lmConfig
    {
        static lmConfig instance;

        /// <summary>
        /// These initializers run when the single instance is created, so App.config is read once
        /// per run.
        /// </summary>
        public string Language = ConfigurationManager.AppSettings["Language"] ?? "en";
        public string DeviceHost = ConfigurationManager.AppSettings["DeviceHost"] ?? "localhost";
        /// <summary>
        /// int.Parse throws FormatException if the configured value is not a whole number.
        /// </summary>
        public int DevicePort = int.Parse(ConfigurationManager.AppSettings["DevicePort"] ?? "5005");
        /// <summary>
        /// Enum.Parse is case-sensitive, so the value must read exactly "User" or "Admin"; any
        /// other name throws ArgumentException.
        /// </summary>
        public lmUser User = (lmUser)Enum.Parse(typeof(lmUser), ConfigurationManager.AppSettings["User"] ?? "Admin");

        public static lmConfig GetInstance()
        {
            if (instance == null)
            {
                instance = new lmConfig();
            }
            return instance;
        }

        public bool isChinese
        {
            // Only the exact string "zh" counts as Chinese; a value such as "zh-CN" gives English.
            get { return Language == "zh"; }
        }
    }

    #region 多语言

    /// <summary>
    /// The program's own strings, English or Chinese by lmConfig.isChinese; they need no language file.
    /// </summary>
    public class lmResource
    {
        static lmResource instance;

        /// <summary>
        /// Keep the key set the same as in zh, because either dictionary may be the one that gets
        /// indexed.
        /// </summary>
        static Dictionary<string, string> en = new Dictionary<string, string>
        {
            { "LoadLanguageFailed", "The language file could not be loaded." },
            { "LoadLanguage", "Load Language" },
            { "ConnectStatus", "Connecting" },
            { "LoadDeviceMode", "Reading the device mode" },
            { "DownloadData", "Downloading data" },
            { "Connected", "Connected to" },
            { "DeviceMode", "Device mode:" },
            { "DownloadDone", "All data downloaded." },
            { "ConnectFailed", "Failed:" },
        };

        static Dictionary<string, string> zh = new Dictionary<string, string>
        {
            { "LoadLanguageFailed", "语言文件加载失败。" },
            { "LoadLanguage", "加载语言" },
            { "ConnectStatus", "正在连接" },
            { "LoadDeviceMode", "正在读取设备模式" },
            { "DownloadData", "正在下载数据" },
            { "Connected", "已连接" },
            { "DeviceMode", "设备模式：" },
            { "DownloadDone", "数据下载完成。" },
            { "ConnectFailed", "失败：" },
        };

        public Dictionary<string, string> _strDict
        {
            // The dictionary is chosen on every read, so it follows the current config.
            get { return lmConfig.GetInstance().isChinese ? zh : en; }
        }

        public static lmResource GetInstance()
        {
            if (instance == null)
            {
                instance = new lmResource();
            }
            return instance;
        }
    }

    public static class lmMultiLanguage
    {
        static string FilePath
        {
            // Example: with Language "en" this is <base directory>/Language/en.txt.
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language", lmConfig.GetInstance().Language + ".txt"); }
        }

        /// <summary>
        /// Sets the Text of each control inside the form that has a line form.control=text
        /// in Language/&lt;lang&gt;.txt.
        /// </summary>
        public static bool LoadLanguage(Control form, out string err)
        {
            err = string.Empty;
            if (!File.Exists(FilePath))
            {
                // On a missing file, err holds the full path that was tried.
                err = FilePath;
                return false;
            }
            Dictionary<string, string> dict = new Dictionary<string, string>();
            foreach (string line in File.ReadAllLines(FilePath))
            {
                // The line splits at the first '=' only, so the text may itself contain '='. A
                // line with no '=', or one that starts with '=', is skipped, and a repeated key
                // keeps its last text. Example: "frmMain.btnOK=OK" maps "frmMain.btnOK" to "OK".
                int i = line.IndexOf('=');
                if (i > 0)
                {
                    dict[line.Substring(0, i)] = line.Substring(i + 1);
                }
            }
            // A file with no key for this form fails and returns the form name in err.
            if (!dict.Keys.Any(k => k.StartsWith(form.Name + ".")))
            {
                err = form.Name;
                return false;
            }
            SetText(form, form.Name, dict);
            return true;
        }

        /// <summary>
        /// Every key uses the form's name, not the name of the direct parent, so a control at any
        /// depth is looked up as form.control.
        /// </summary>
        static void SetText(Control parent, string formName, Dictionary<string, string> dict)
        {
            foreach (Control c in parent.Controls)
            {
                string text;
                if (dict.TryGetValue(formName + "." + c.Name, out text))
                {
                    c.Text = text;
                }
                SetText(c, formName, dict);
            }
        }
    }

    #endregion

    #region 数值表

    /// <summary>
    /// MIC frequency shift values.
    /// </summary>
    public class micfsDT
    {
        /// <summary>
        /// The "Off" text is fixed when the list is built; lmMICModule builds its lists once, into
        /// static fields.
        /// </summary>
        public List<string> Items = new List<string> { lmConfig.GetInstance().isChinese ? "关" : "Off", "2Hz", "4Hz", "6Hz", "8Hz" };
    }

    /// <summary>
    /// Noise gate thresholds.
    /// </summary>
    public class noiseGateDT
    {
        public List<string> Items = new List<string> { lmConfig.GetInstance().isChinese ? "关" : "Off", "-80dB", "-70dB", "-60dB", "-50dB", "-40dB" };
    }

    /// <summary>
    /// MIC HPF frequencies: the frequency table's names, so an HPF index is a frequency index.
    /// </summary>
    public class micHPFDT
    {
        /// <summary>
        /// A new list built from the frequency names, so list position equals frequency index.
        /// </summary>
        public List<string> Items = lmEQ.lmEQ.FreqNames.ToList();
    }

    #endregion
}
