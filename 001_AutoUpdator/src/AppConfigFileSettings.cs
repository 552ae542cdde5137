using System;
using System.IO;
using System.Xml;

namespace AutoUpdator
{
    /// <summary>
    /// Reads one setting out of another program's .config file.
    /// </summary>
    public static class AppConfigFileSettings
    {
        /// <summary>
        /// nodes is the path of the element holding the settings (e.g. "configuration/appSettings");
        /// returns the value of its &lt;add key="key" value="..."/&gt;, or null when the file, the
        /// element or the key is missing.
        /// </summary>
        public static string GetAppSettings(string file, string nodes, string key)
        {
            if (!File.Exists(file) || nodes == null || key == null)
                return null;
            XmlDocument doc = new XmlDocument();
            doc.Load(file);
            XmlNode settings = doc.SelectSingleNode(nodes);
            if (settings == null)
                return null;
            foreach (XmlNode add in settings.SelectNodes("add"))
            {
                if (add.Attributes["key"] != null && add.Attributes["key"].Value == key)
                    return add.Attributes["value"] == null ? null : add.Attributes["value"].Value;
            }
            return null;
        }
    }
}
