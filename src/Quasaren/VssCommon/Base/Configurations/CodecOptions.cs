/*
 * Holds what one encoding supports: its name, the resolutions and frame rates it allows, and a
 * bitrate range. Update copies another instance's values into this one, and Clone builds a new
 * instance the same way. Both put the resolutions and frame rates into new arrays but share the
 * Resolution objects inside them. The bitrate bounds are copied by value into an IntRange, and
 * Update writes them into this instance's existing range, so that range must be set beforehand.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using System;
    using System.Linq;

    [Serializable]
    public class CodecOptions
    {
        /// <summary>
        /// Leaves every field null, including the bitrate range; Clone starts from this state and
        /// then fills each field.
        /// </summary>
        private CodecOptions()
        {
        }

        /// <summary>
        /// Sets only the name and resolutions; FPSAvailable and BitRateAvailableRange stay null
        /// until assigned.
        /// </summary>
        public CodecOptions(string Type, Resolution[] VideoResolutions)
        {
            EncodingName = Type;
            ResolutionsAvailable = VideoResolutions;
        }


        private string _EncodingName;
        public string EncodingName
        {
            get
            {
                return _EncodingName;
            }
            set
            {
                _EncodingName = value;
            }
        }

        private Resolution[] resolutionsAvailableField;
        public Resolution[] ResolutionsAvailable
        {
            get
            {
                return this.resolutionsAvailableField;
            }
            set
            {
                this.resolutionsAvailableField = value;
            }
        }

        private int[] fpsAvailable;
        public int[] FPSAvailable
        {
            get
            {
                return this.fpsAvailable;
            }
            set
            {
                this.fpsAvailable = value;
            }
        }

        private IntRange bitRateAvailableRange;
        public IntRange BitRateAvailableRange
        {
            get
            {
                return this.bitRateAvailableRange;
            }
            set
            {
                this.bitRateAvailableRange = value;
            }
        }

        public void Update(CodecOptions updateObject)
        {
            this.EncodingName = string.Copy(updateObject.EncodingName);
            this.ResolutionsAvailable = updateObject.ResolutionsAvailable.ToArray();
            this.FPSAvailable = updateObject.FPSAvailable.ToArray();
            this.BitRateAvailableRange.Update(updateObject.BitRateAvailableRange);
        }

        public CodecOptions Clone()
        {
            CodecOptions newOptions = new CodecOptions();
            newOptions.EncodingName = string.Copy(this.EncodingName);
            newOptions.ResolutionsAvailable = this.ResolutionsAvailable.ToArray();
            newOptions.FPSAvailable = this.FPSAvailable.ToArray();
            // The private constructor leaves the range null, so this branch always runs and gives
            // the copy its own IntRange instead of sharing the source's.
            if (newOptions.BitRateAvailableRange == null)
            { newOptions.BitRateAvailableRange = new IntRange(); }
            newOptions.BitRateAvailableRange.Update(this.BitRateAvailableRange);
            return newOptions;
        }
    }
}
