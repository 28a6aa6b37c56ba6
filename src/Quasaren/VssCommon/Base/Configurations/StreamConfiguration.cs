/*
 * Holds a device's stream options: one CodecOptions per encoding, bitrate type names, a quality
 * range and the chosen settings. Lookups go from an encoding name to its CodecOptions, taking the
 * first entry with that name. SetCurrentSettings turns device-reported values into a new
 * StreamSettings by matching them against that codec's lists, and assigning CurrentSettings goes
 * through SetProperty of BindableBase.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Seldelor.Utilities.Bindable;

    [Serializable]
    public class StreamConfiguration : BindableBase
    {
        public StreamConfiguration()
        {
        }


        private List<CodecOptions> codesOptionsAvalable;
        public List<CodecOptions> CodesOptionsAvalable
        {
            get
            {
                return this.codesOptionsAvalable;
            }
            set
            {
                this.codesOptionsAvalable = value;
            }
        }

        public List<string> AvalableCodecs()
        {
            // Names come out in list order, with any repeats kept.
            return this.CodesOptionsAvalable.Select(a => a.EncodingName).ToList<string>();
        }

        /// <summary>
        /// Returns null when CurrentSettings names an encoding the options do not list.
        /// </summary>
        public CodecOptions CurrentCodecOption()
        {
            return this.CodecOption(this.CurrentSettings.EncodingName);
        }

        public CodecOptions CodecOption(string name)
        {
            return this.CodesOptionsAvalable.Where(a => a.EncodingName == name).FirstOrDefault();
        }

        private List<string> bitRateTypeAvailable;
        public List<string> BitRateTypeAvailable
        {
            get
            {
                return this.bitRateTypeAvailable;
            }
            set
            {
                this.bitRateTypeAvailable = value;
            }
        }


        private IntRange qualityRange;
        public IntRange QualityAvailableRange
        {
            get
            {
                return this.qualityRange;
            }
            set
            {
                this.qualityRange = value;
            }
        }

        private StreamSettings currentSettings;
        public StreamSettings CurrentSettings
        {
            get
            {
                return this.currentSettings;
            }
            set
            {
                this.SetProperty(ref currentSettings, value);
            }
        }

        public bool SetCurrentSettings(StreamSettingsFromDevice tempSettings)
        {
            // An encoding the options do not list leaves codecs null, and the method then
            // returns false without changing CurrentSettings.
            var codecs = this.CodesOptionsAvalable.Where(a => a.EncodingName == tempSettings.Encoding).FirstOrDefault();
            if (codecs == null)
            {
                return false;
            }
            // Matches width and height by value and stores the codec's own Resolution instance;
            // with no match the resolution becomes null.
            var resolution = codecs.ResolutionsAvailable.Where(a => a.Height == tempSettings.Resolution.Height && a.Width == tempSettings.Resolution.Width).FirstOrDefault();
            // FirstOrDefault on an int array yields 0 when nothing matches: a reported 25 against
            // a list of {15, 30} sets FPS to 0.
            var fps = codecs.FPSAvailable.Where(a => a == tempSettings.FPS).FirstOrDefault();

            // Bitrate type, bitrate and quality are copied as reported, without checking them
            // against BitRateTypeAvailable or QualityAvailableRange; a new object replaces the old
            // one.
            this.CurrentSettings = new StreamSettings()
            {
                EncodingName = codecs.EncodingName,
                Resolution = resolution,
                FPS = fps,
                BitRateType = tempSettings.BitRateType,
                BitRate = tempSettings.BitRate,
                Quality = tempSettings.Quality
            };

            return true;
        }
    }
}
