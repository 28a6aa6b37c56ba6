using System;

namespace Quasaren.Common.TranslationStatus
{
    /// <summary>
    /// How far the texts of a class have been gone through for translation.
    /// </summary>
    public enum TranslationStatus
    {
        /// <summary>All texts of the class are translated and checked.</summary>
        Checked
    }

    /// <summary>
    /// Records the translation status of a class.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class TransStatusAttribute : Attribute
    {
        public TranslationStatus Status { get; set; }
    }
}
