using System;

namespace Quasaren.Common.Interfaces
{
    /// <summary>
    /// Appends text to the input.
    /// </summary>
    public interface ITextInput
    {
        void AddText(String text);
    }
}
