using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Quasaren.Globalizator.Common
{
    /// <summary>
    /// The texts of one language, read from a file of the form
    /// <code>
    /// # comment
    /// [Section]
    /// text_Name=Translated text
    /// </code>
    /// A section is the name of the class (or the file name the caller gives), a key the name of
    /// the field or control. In a value "\n", "\t" and "\\" stand for a new line, a tab and a
    /// backslash. The text is taken as it stands after the '=', spaces included (" column added").
    /// </summary>
    public class LanguageFile
    {
        private readonly Dictionary<string, Dictionary<string, string>> _sections =
            new Dictionary<string, Dictionary<string, string>>(StringComparer.Ordinal);

        /// <summary>
        /// A language with no texts: everything keeps the text written in the code.
        /// </summary>
        public static readonly LanguageFile Empty = new LanguageFile();

        public static LanguageFile Load(string path)
        {
            var file = new LanguageFile();
            Dictionary<string, string> section = null;
            int lineNumber = 0;
            foreach (string rawLine in File.ReadAllLines(path, Encoding.UTF8))
            {
                lineNumber++;
                string line = rawLine.Trim();
                if (line.Length == 0 || line[0] == '#' || line[0] == ';')
                    continue;

                if (line[0] == '[')
                {
                    if (line[line.Length - 1] != ']')
                        throw new FormatException($"{path}({lineNumber}): section without ']'");
                    string name = line.Substring(1, line.Length - 2).Trim();
                    if (!file._sections.TryGetValue(name, out section))
                    {
                        section = new Dictionary<string, string>(StringComparer.Ordinal);
                        file._sections.Add(name, section);
                    }
                    continue;
                }

                int eq = rawLine.IndexOf('=');
                if (eq <= 0 || section == null)
                    throw new FormatException($"{path}({lineNumber}): expected key=text inside a [section]");
                section[rawLine.Substring(0, eq).Trim()] = Unescape(rawLine.Substring(eq + 1));
            }
            return file;
        }

        public bool TryGetText(string section, string key, out string text)
        {
            text = null;
            return _sections.TryGetValue(section, out var texts) && texts.TryGetValue(key, out text);
        }

        /// <summary>
        /// "Section.key" of every entry whose text is empty.
        /// </summary>
        public List<string> EmptyTexts()
        {
            var empty = new List<string>();
            foreach (var section in _sections)
                foreach (var text in section.Value)
                    if (text.Value.Length == 0)
                        empty.Add(section.Key + "." + text.Key);
            return empty;
        }

        private static string Unescape(string value)
        {
            if (value.IndexOf('\\') < 0)
                return value;
            var sb = new StringBuilder(value.Length);
            for (int i = 0; i < value.Length; i++)
            {
                char c = value[i];
                if (c == '\\' && i + 1 < value.Length)
                {
                    char n = value[++i];
                    switch (n)
                    {
                        case 'n': sb.Append('\n'); break;
                        case 'r': sb.Append('\r'); break;
                        case 't': sb.Append('\t'); break;
                        case '\\': sb.Append('\\'); break;
                        default: sb.Append('\\').Append(n); break;
                    }
                }
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
