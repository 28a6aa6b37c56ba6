/*
 * Builds the on-screen text and the highlight colour for an ANPR message from user settings.
 * TextBuilder appends one labelled field for each enabled option, in a fixed order. OSDColor
 * returns red only when every enabled filter accepts the message, and it uses SkladniatorNapisowy
 * for the plate and country lists.
 */
using Quasaren.Common;
using System;
using System.Drawing;

namespace Quasaren.Pos.PosDevice.ANPR
{
    public static class ANPR_OSD
    {
        internal static string TextBuilder(ANPR_message anprMessage, ANPR_OCRSettings ocrSettings, string state)
        {
            string message = "";
            try
            {
                // The millisecond timestamp is rounded to whole seconds, added to the Unix epoch
                // and shown in local time. For example, 61600 becomes 62 seconds after the epoch.
                if (ocrSettings.NumberOkDateAndTimeSelected)
                {
                    System.DateTime rt_conv;
                    System.DateTime Stamp = new System.DateTime(1970, 1, 1, 0, 0, 0, 0);
                    Stamp = Stamp.AddSeconds(Math.Round(Convert.ToInt64(anprMessage.TimeStampInMilisecId) / 1000.0));
                    rt_conv = Stamp.ToLocalTime();
                    message += ocrSettings.NumberOkDateAndTimeText + " " + rt_conv.ToLongDateString() + " " + rt_conv.ToLongTimeString() + " ";
                }
                if (ocrSettings.NumberOkStatusSelected)
                    message += ocrSettings.NumberOkStatusText + " " + state + "  ";
                if (ocrSettings.NumberOkPlateSelected)
                    message += ocrSettings.NumberOkPlateText + " " + anprMessage.plate + "  ";
                if (ocrSettings.NumberOkCountrySelected)
                    message += ocrSettings.NumberOkCountryText + " " + anprMessage.country + "  ";
                if (ocrSettings.NumberOkAccessSelected)
                    message += ocrSettings.NumberOkAccessText + " " + anprMessage.access + "  ";
                if (ocrSettings.NumberOkZoneSelected)
                    message += ocrSettings.NumberOkZoneText + " " + (int.Parse(anprMessage.ZoneIndex) + 1).ToString() + "  ";
                if (ocrSettings.NumberOkConfidenceSelected)
                    message += ocrSettings.NumberOkConfidenceText + " " + anprMessage.PlateConfidenceInPercent.ToString() + "%  ";
                if (ocrSettings.NumberOkDirectionSelected)
                    message += ocrSettings.NumberOkDirectionText + " " + anprMessage.CarDirection + "  ";
                if (ocrSettings.NumberOkDescriptionSelected)
                    message += ocrSettings.NumberOkDescriptionText + " " + anprMessage.EtalonDescription + "  ";
            }
            catch (Exception e)
            {
                // In test mode, a failure returns the fields built so far with a leading >>.
                // Otherwise the exception is rethrown to the caller.
                if (Quasaren.Common.Static.Version.TestMode) return ">>" + message;
                else throw e;
            }
            return message;
        }

        internal static System.Drawing.Color OSDColor(ANPR_message aNPRData, ANPR_OSDHighlightSettings OSDSettings)
        {
            // Every nested test must pass for red. Access and direction are compared only when
            // their Check flags are set. A null plate or country list already passes inside
            // SkladniatorNapisowy, so Length is never read on it.
            if (OSDSettings.NumberOkColorsEnabledValue)
                if (!OSDSettings.CheckAccess || OSDSettings.NumberOkColorsAccessValue == aNPRData.Accessor)
                    if (!OSDSettings.CheckDirection || OSDSettings.NumberOkColorsDirectionValue == aNPRData.nod)
                        if (SkladniatorNapisowy(aNPRData.plate, OSDSettings.NumberOkColorsPlateValue) || OSDSettings.NumberOkColorsPlateValue.Length == 0)
                            if (SkladniatorNapisowy(aNPRData.country, OSDSettings.NumberOkColorsCountryValue) || OSDSettings.NumberOkColorsCountryValue.Length == 0)
                                return System.Drawing.Color.Red;
            return System.Drawing.Color.Yellow;
        }

        /// <summary>
        /// Splits the list on ';' and compares without regard to case, so "kr;wx" matches plate
        /// KR12345. Empty tokens are kept and match any text, so "KR;" accepts every value. A null
        /// list returns true.
        /// </summary>
        internal static bool SkladniatorNapisowy(string message_pos, string text_check) //suma jest logicza - jedno ma znaleść
        {
            if (!(text_check is null))
            {
                string[] checktab = text_check.Split(';');
                foreach (string p in checktab)
                    if (message_pos.ToUpper().Contains(p.ToUpper()))
                        return true;
                return false;
            }
            else
                return true;
        }
    }
}
