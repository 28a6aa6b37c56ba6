using Quasaren.Common.Static;

namespace Quasaren.Common.Extensions
{
    /// <summary>
    /// An item of an on/off combo box (CameraAdvancedConfigure, PTZ on): Value is the setting,
    /// the item shows the translated On or Off.
    /// </summary>
    public abstract class TrueFalse
    {
        public abstract bool Value { get; }

        public override string ToString()
        {
            return Value ? StaticTexts.text_on : StaticTexts.text_off;
        }
    }

    public class True : TrueFalse
    {
        public override bool Value => true;
    }

    public class False : TrueFalse
    {
        public override bool Value => false;
    }
}
