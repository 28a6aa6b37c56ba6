using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Quasaren.Common.Static;
using Quasaren.Globalizator.Common;

namespace Quasaren.Globalizator
{
    /// <summary>
    /// Puts the texts of the chosen language into string fields and controls. The texts written
    /// in the code are the English ones; a field or control with no text in the language file
    /// keeps its own.
    /// </summary>
    public static class Globalizator
    {
        private static volatile LanguageFile _language = LanguageFile.Empty;

        /// <summary>
        /// Per static text field: its text from the code and the text last put into it.
        /// </summary>
        private static readonly Dictionary<FieldInfo, (string Original, string Applied)> _staticTexts =
            new Dictionary<FieldInfo, (string Original, string Applied)>();

        /// <summary>
        /// The language Run tried to load last.
        /// </summary>
        public static string CurrentLang { get; private set; } = Save.DefaultLangPrefix;

        /// <summary>
        /// Reads the chosen language from Save.FileSelectPath and loads its file ("pl.lng"...) from
        /// the program's Lang folder. English needs no
        /// file. When the file is missing or unreadable the program stays in English and false is
        /// returned; CurrentLang still names the language that failed.
        /// </summary>
        public static bool Run()
        {
            string prefix = Save.DefaultLangPrefix;
            if (!string.IsNullOrEmpty(Save.FileSelectPath) && File.Exists(Save.FileSelectPath))
            {
                string chosen = File.ReadAllText(Save.FileSelectPath).Trim();
                if (chosen.Length > 0)
                    prefix = chosen;
            }
            CurrentLang = prefix;

            if (string.Equals(prefix, Save.DefaultLangPrefix, StringComparison.OrdinalIgnoreCase))
            {
                _language = LanguageFile.Empty;
                Save.LangPrefix = Save.DefaultLangPrefix;
                return true;
            }

            try
            {
                _language = LanguageFile.Load(Path.Combine(Paths.LangDirectory, prefix + ".lng"));
                Save.LangPrefix = prefix;
                return true;
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException || ex is FormatException)
            {
                _language = LanguageFile.Empty;
                Save.LangPrefix = Save.DefaultLangPrefix;
                return false;
            }
        }

        /// <summary>
        /// Throws when the loaded language has entries with no text.
        /// </summary>
        public static void CheckFileLang()
        {
            var empty = _language.EmptyTexts();
            if (empty.Count > 0)
                throw new InvalidDataException($"Language {CurrentLang}: no text for " + string.Join(", ", empty));
        }

        /// <summary>
        /// Translates the static text fields of type. Their texts are looked up in the section
        /// fileName, or in the section named after the type when fileName is empty.
        /// </summary>
        public static void TranslateStaticStrings(Type type, string fileName = "")
        {
            var fields = type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
            TranslateFields(fields, null, string.IsNullOrEmpty(fileName) ? type.Name : fileName);
        }

        /// <summary>
        /// Translates the text fields of obj, those of its base classes too. Each class's fields
        /// are looked up in the section named after it, or all in fileName when one is given.
        /// </summary>
        public static void TranslateStrings(object obj, string fileName = "")
        {
            for (Type type = obj.GetType(); type != null && !IsFrameworkType(type); type = type.BaseType)
            {
                var fields = type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly);
                TranslateFields(fields, obj, string.IsNullOrEmpty(fileName) ? type.Name : fileName);
            }
        }

        /// <summary>
        /// Translates the Text of control and of all controls inside it, by their Name, in the
        /// section of the form or user control they belong to.
        /// </summary>
        public static void TranslateControls(Control control)
        {
            TranslateControl(control, SectionOf(control), int.MaxValue);
        }

        /// <summary>
        /// Like TranslateControls, but only control and its direct children.
        /// </summary>
        public static void TranslateControlsNoRecurency(Control control)
        {
            TranslateControl(control, SectionOf(control), 1);
        }

        /// <summary>
        /// The text of key in section, or text when the language has none.
        /// </summary>
        internal static string TranslateText(string section, string key, string text)
        {
            return _language.TryGetText(section, key, out string translated) ? translated : text;
        }

        private static void TranslateControl(Control control, string section, int depth)
        {
            if (!string.IsNullOrEmpty(control.Name) && _language.TryGetText(section, control.Name, out string text))
                control.Text = text;
            if (depth == 0)
                return;
            foreach (Control child in control.Controls)
                TranslateControl(child, section, depth - 1);
        }

        private static string SectionOf(Control control)
        {
            return ((control.GetContainerControl() as Control) ?? control).GetType().Name;
        }

        private static void TranslateFields(FieldInfo[] fields, object owner, string section)
        {
            foreach (var field in fields)
            {
                if (field.FieldType != typeof(string) || field.IsLiteral || field.IsInitOnly)
                    continue;
                if (!field.Name.StartsWith("text", StringComparison.OrdinalIgnoreCase) && !field.IsDefined(typeof(TranslateAttribute), false))
                    continue;
                bool found = _language.TryGetText(section, field.Name, out string text);
                if (owner == null)
                    TranslateStaticField(field, found ? text : null);
                else if (found)
                    field.SetValue(owner, text);
            }
        }

        /// <summary>
        /// A static field is translated again after a language change, so its text from the code
        /// is kept: a language without a text for it (English) puts that text back, unless the
        /// program has set the field to something else since.
        /// </summary>
        private static void TranslateStaticField(FieldInfo field, string text)
        {
            lock (_staticTexts)
            {
                string current = (string)field.GetValue(null);
                if (!_staticTexts.TryGetValue(field, out var texts) || current != texts.Applied)
                    texts = (current, current);
                string value = text ?? texts.Original;
                field.SetValue(null, value);
                _staticTexts[field] = (texts.Original, value);
            }
        }

        private static bool IsFrameworkType(Type type)
        {
            return type == typeof(object) || (type.Namespace != null && (type.Namespace == "System" || type.Namespace.StartsWith("System.")));
        }
    }
}
