using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Xml.Linq;

namespace PolygonX.view.utils
{
    /// <summary>
    /// One language file of the translations folder: &lt;translation language="..."&gt; holding
    /// &lt;text key="..."&gt;text&lt;/text&gt; entries.
    /// </summary>
    public class Translation
    {
        public string language;
        public string fileName;
        public Dictionary<string, string> texts = new Dictionary<string, string>();

        public Translation(string path)
        {
            XElement root = XDocument.Load(path).Root;
            fileName = Path.GetFileName(path);
            language = (string)root.Attribute("language") ?? Path.GetFileNameWithoutExtension(path);
            foreach (XElement text in root.Elements("text"))
                texts[(string)text.Attribute("key")] = text.Value;
        }
    }

    /// <summary>
    /// The program's texts. T(key) gives the current language's text for a key, or the key
    /// itself where the language has none (most keys are the Russian source text).
    /// </summary>
    public class Trans
    {
        /// <summary>
        /// The languages found, by file name ("en.xml").
        /// </summary>
        public Dictionary<string, Translation> translations = new Dictionary<string, Translation>();

        private static Translation current;

        /// <summary>
        /// Reads every *.xml of the folder and selects the language saved as "lastLanguage",
        /// else the system's, else English.
        /// </summary>
        public Trans(string folder)
        {
            if (Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.xml"))
                {
                    Translation t = new Translation(file);
                    translations[t.fileName] = t;
                }
            }
            string last = RegMemory.GetString("lastLanguage", CultureInfo.CurrentUICulture.TwoLetterISOLanguageName + ".xml");
            if (translations.TryGetValue(last, out Translation selected) || translations.TryGetValue("en.xml", out selected))
                current = selected;
        }

        /// <summary>
        /// Makes t the current language and keeps the choice for the next start.
        /// </summary>
        public static void SelectLanguage(Translation t)
        {
            current = t;
            RegMemory.SetString("lastLanguage", t.fileName);
        }

        public static string T(string key)
        {
            if (current != null && key != null && current.texts.TryGetValue(key, out string text))
                return text;
            return key;
        }
    }
}
