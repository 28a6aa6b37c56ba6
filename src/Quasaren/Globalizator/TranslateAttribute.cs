using System;

namespace Quasaren.Globalizator
{
    /// <summary>
    /// Marks a string field for translation whatever its name; fields whose names start with
    /// "text" are translated without it.
    /// </summary>
    [AttributeUsage(AttributeTargets.Field)]
    public class TranslateAttribute : Attribute
    {
    }
}
