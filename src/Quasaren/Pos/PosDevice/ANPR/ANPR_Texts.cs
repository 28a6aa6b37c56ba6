/*
 * Formats the localized labels for an ANPR frame type and for an access decision, taking the words
 * from StaticTexts.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Static;

namespace Quasaren.Pos.PosDevice.ANPR
{
    public static  class ANPR_Texts
    {
        /// <summary>
        /// The result always ends with ": ". A frame type other than the three listed yields just
        /// ": ".
        /// </summary>
        internal static string NumberOKFrameType(NumberOkFrameType frameType)
        {
            string txt = "";
            if (frameType == NumberOkFrameType.Detected)
                txt = StaticTexts.text_detected;
            else if (frameType == NumberOkFrameType.Updated)
                txt = StaticTexts.text_updated;
            else if (frameType == NumberOkFrameType.Lost)
                txt = StaticTexts.text_lost;
            return txt + ": ";
        }

        /// <summary>
        /// Values other than Deny and Allow leave only the leading space and the access label with
        /// its colon.
        /// </summary>
        internal static string NumberOKAccessorToTranslateString(NumberOkAccessor passMode)
        {
            string access = " " + StaticTexts.text_access + ": ";
            if (passMode == NumberOkAccessor.Deny)
                access += StaticTexts.text_Deny;
            else if (passMode == NumberOkAccessor.Allow)
                access += StaticTexts.text_Allow;
            return access;
        }
    }
}
