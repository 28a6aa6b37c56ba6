/*
 * Holds the ANPR configuration as three serializable parts: communication, which OCR fields to
 * use, and highlight rules. ANPR_Settings creates each part in its constructor, so none of them is
 * null after construction. The parts only store values; the two highlight checks are computed from
 * the stored enum values.
 */
using System;
using System.Xml.Serialization;

using Quasaren.Common.Static;
using Quasaren.Common.Enums;
using Quasaren.Common.Structs;
using Quasaren.Common;
using Quasaren.Common.Interfaces;

namespace Quasaren.Pos.PosDevice
{
    [Serializable]
    public class ANPR_Settings : IConfigurationSave
    {
        public ANPR_CommunicationSettings CommunicationSettings;
        public ANPR_OCRSettings OCRSettings;
        public ANPR_OSDHighlightSettings OCRHighlightSettings;

        public ANPR_Settings()
        {
            CommunicationSettings = new ANPR_CommunicationSettings();
            OCRSettings = new ANPR_OCRSettings();
            OCRHighlightSettings = new ANPR_OSDHighlightSettings();
        }
    }

    [Serializable]
    public class ANPR_CommunicationSettings : IConfigurationSave
    {
        /// <summary>
        /// Builds a new array of the labels "1" to "9" on every read; ChannelNumber starts at 0.
        /// </summary>
        public string[] AvailableChannels { get { return new string[] { "1", "2", "3", "4", "5", "6", "7", "8", "9" }; } }

        public int ChannelNumber = 0;

        int NumbersOfChannel = 8;

        public ANPR_CommunicationSettings()
        {

        }
    }

    [Serializable]
    public class ANPR_OCRSettings : IConfigurationSave
    {
        /// <summary>
        /// Each field below pairs a label from StaticTexts with a Selected flag; by default plate,
        /// access, status, and date and time are selected, while country, direction, zone,
        /// confidence and description are not.
        /// </summary>
        public string NumberOkPlateText = StaticTexts.text_plate;
        public bool NumberOkPlateSelected = true;
        public string NumberOkCountryText = StaticTexts.text_country;
        public bool NumberOkCountrySelected = false;
        public string NumberOkAccessText = StaticTexts.text_access;
        public bool NumberOkAccessSelected = true;
        public string NumberOkDirectionText = StaticTexts.text_direction;
        public bool NumberOkDirectionSelected = false;
        public string NumberOkZoneText = StaticTexts.text_zone;
        public bool NumberOkZoneSelected = false;
        public string NumberOkConfidenceText = StaticTexts.text_confidence;
        public bool NumberOkConfidenceSelected = false;
        public string NumberOkDescriptionText = StaticTexts.text_description;
        public bool NumberOkDescriptionSelected = false;
        public string NumberOkStatusText = StaticTexts.text_status;
        public bool NumberOkStatusSelected = true;
        public string NumberOkDateAndTimeText = StaticTexts.text_dateAndTime;
        public bool NumberOkDateAndTimeSelected = true;

        public ANPR_OCRSettings()
        {
        }
    }

    [Serializable]
    public class ANPR_OSDHighlightSettings : IConfigurationSave
    {
        /// <summary>
        /// True for every access value except eUndetermined, which is the default, so a new
        /// instance reports false.
        /// </summary>
        public bool CheckAccess
        {
            get
            {
                if (NumberOkColorsAccessValue == NumberOkAccessor.eUndetermined)
                    return false;
                else
                    return true;
            }
        }

        /// <summary>
        /// Likewise true for every direction except the default eUnknown.
        /// </summary>
        public bool CheckDirection
        {
            get
            {
                if (NumberOkColorsDirectionValue == NumberOkDirection.eUnknown)
                    return false;
                else
                    return true;
            }
        }



        /// <summary>
        /// Plate and country start empty, and the allowed and enabled flags start false.
        /// </summary>
        public string NumberOkColorsPlateValue = "";
        public string NumberOkColorsCountryValue = "";
        public bool NumberOkColorsAllowedValue = false;

        public NumberOkAccessor NumberOkColorsAccessValue = NumberOkAccessor.eUndetermined;
        public NumberOkDirection NumberOkColorsDirectionValue = NumberOkDirection.eUnknown;

        public bool NumberOkColorsEnabledValue = false;
        
        public ANPR_OSDHighlightSettings()
        {
        }
    }

}
