using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace _GetStringIdioma
{
    /// <summary>
    /// The terminal's language table, shipped in the program as Idiomas.txt: one line per text
    /// id, "id", then a tab and the text of each language in turn. A language the line does not
    /// hold shows the first; an id the table does not hold shows the id itself.
    /// </summary>
    public static class GetStringIdioma
    {
        private static Dictionary<int, string[]> table;

        public static string GetString(int idioma, int id)
        {
            if (table == null)
            {
                table = Load();
            }
            string[] texts;
            if (!table.TryGetValue(id, out texts))
            {
                return id.ToString();
            }
            return (idioma >= 0 && idioma < texts.Length) ? texts[idioma] : texts[0];
        }

        private static Dictionary<int, string[]> Load()
        {
            Dictionary<int, string[]> result = new Dictionary<int, string[]>();
            using (Stream stream = Assembly.GetExecutingAssembly().GetManifestResourceStream("Idiomas.txt"))
            using (StreamReader reader = new StreamReader(stream))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    string[] parts = line.Split('\t');
                    int id;
                    if (parts.Length > 1 && int.TryParse(parts[0], out id))
                    {
                        result[id] = parts.Skip(1).ToArray();
                    }
                }
            }
            return result;
        }
    }
}
