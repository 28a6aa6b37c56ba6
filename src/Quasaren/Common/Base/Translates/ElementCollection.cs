using System;
using System.Collections.Generic;

namespace Quasaren.Common.Base.Translates
{
    /// <summary>
    /// One value of an enum as a list control shows it: the text is the value's translation
    /// (section = enum name, key = value name, in the language file), or the value's name.
    /// </summary>
    public class EnumBoxItem<T> where T : struct, Enum
    {
        public EnumBoxItem(T value) : this(value, value.ToString())
        {
        }

        public EnumBoxItem(T value, string name)
        {
            Value = value;
            Text = Quasaren.Globalizator.Globalizator.TranslateText(typeof(T).Name, name, name);
        }

        public T Value { get; }

        public string Text { get; }

        public override string ToString() => Text;
    }

    /// <summary>
    /// The values of an enum as translated items, to bind to a combo box (DataSource) and to
    /// map between its selected item and the value.
    /// </summary>
    public class ElementCollection<T> : List<EnumBoxItem<T>> where T : struct, Enum
    {
        public ElementCollection() : this(typeof(T))
        {
        }

        public ElementCollection(Type enumType)
        {
            // Each value once, under the first name the enum declares for it: later names are
            // other spellings of the same value.
            foreach (var field in enumType.GetFields(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                T value = (T)field.GetValue(null);
                if (!Exists(item => item.Value.Equals(value)))
                    Add(new EnumBoxItem<T>(value, field.Name));
            }
        }

        /// <summary>
        /// The value of a selected item of this collection.
        /// </summary>
        public T GetItem(object item)
        {
            return ((EnumBoxItem<T>)item).Value;
        }

        /// <summary>
        /// The item of value, to select it in the bound control; null when value has none.
        /// </summary>
        public EnumBoxItem<T> GetTranslateItem(T value)
        {
            return Find(item => item.Value.Equals(value));
        }
    }
}
