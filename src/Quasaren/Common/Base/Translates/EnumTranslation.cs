using System;
using System.Collections.Generic;

namespace Quasaren.Common.Base.Translates
{
    /// <summary>
    /// ElementCollection with the names the input/output configuration controls use, and lists
    /// of a part of the values.
    /// </summary>
    public class EnumTranslation<T> : ElementCollection<T> where T : struct, Enum
    {
        public T GetEnumItem(object item) => GetItem(item);

        public EnumBoxItem<T> GetEnumItem(T value) => GetTranslateItem(value);

        public EnumBoxItem<T> GetEnumBoxItem(T value) => GetTranslateItem(value);

        /// <summary>
        /// The items of values, in their order, the same objects as in this collection.
        /// </summary>
        public List<EnumBoxItem<T>> GetEnumBoxItems(List<T> values)
        {
            return values.ConvertAll(GetTranslateItem);
        }
    }
}
