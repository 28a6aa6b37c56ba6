using System;
using System.Reflection;
using Quasaren.VssCommon;
using Quasaren.Globalizator;
using Quasaren.VssCommon.VideoEvents.Data;

namespace Quasaren.InputOutputModule.InputOutputEngine
{
    /// <summary>
    /// Describes one configurable parameter for display, labelled either by a fixed name or by the
    /// translated text of the property's ParamInput attribute.
    /// </summary>
    [Serializable]
    public class ParamInfo
    {
        private string defaultName = null;

        public PropertyInfo PropertyDetail;

        // Display the value in text format for viewing purpose
        public string DisplayName
        {
            get
            {
                // A name given through the constructor always wins over the attribute and
                // translation lookup.
                if (defaultName != null) return defaultName;

                ParamInput gst = PropertyDetail?.GetCustomAttribute(typeof(ParamInput)) as ParamInput;
                // With no attribute the key becomes just "", so the lookup usually
                // misses and the property name is used instead.
                string text = Globalizator.Globalizator.TranslateText("StaticTexts", "" + gst?.TranslationKey, null);
                if (text != null)
                    return text;
                // Null when neither a name nor a property was set.
                return PropertyDetail?.Name;
            }

            private set
            {
                defaultName = value;
            }
        }

        public ParamInfo()
        {
        }
        public ParamInfo(string name)
        {
            defaultName = name;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }
}
