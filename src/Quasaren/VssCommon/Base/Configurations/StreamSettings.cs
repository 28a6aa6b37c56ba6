/*
 * Holds one chosen stream setup: encoding name, resolution, frame rate, bitrate type, bitrate and
 * quality. Only the bitrate type, bitrate and quality setters go through SetProperty of
 * BindableBase; EncodingName, Resolution and FPS write their fields directly.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using Seldelor.Utilities.Bindable;
    using System;

    [Serializable]
    public class StreamSettings : BindableBase
    {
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


        /// <summary>
        /// Holds a reference, so in settings built by SetCurrentSettings it is the same object as
        /// the matching entry in the codec's ResolutionsAvailable, and changing one changes the
        /// other.
        /// </summary>
        private Resolution _Resolution;
        public Resolution Resolution
        {
            get
            {
                return _Resolution;
            }
            set
            {
                _Resolution = value;
            }
        }


        private int _FPS;
        public int FPS
        {
            get { return _FPS; }
            set
            {
                _FPS = value;
            }
        }


        private string _BitRateType;
        public string BitRateType
        {
            get
            {
                return _BitRateType;
            }
            set
            {
                SetProperty(ref _BitRateType, value);
            }
        }


        private int _BitRate;
        public int BitRate
        {
            get
            {
                return _BitRate;
            }
            set
            {
                SetProperty(ref _BitRate, value);
            }
        }

        private int _Quality;
        public int Quality
        {
            get
            {
                return _Quality;
            }
            set
            {
                SetProperty(ref _Quality, value);
            }
        }
    }
}
