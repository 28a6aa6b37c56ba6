/*
 * Describes one data stream: its path, video codec, size and aspect ratio, and audio codec,
 * sampling, bits and channels. Every property setter goes through SetProperty of the BindableBase
 * base, so each change passes through that base's change handling. CopyFrom writes the backing
 * fields directly instead, so setting many values at once skips that path. No setter checks
 * ranges; zero or negative sizes and counts are stored as given.
 */
using Quasaren.Common.Enums;

using System;

namespace Quasaren.Common.Base.DataStream
{
    /// <summary>
    /// Описание потока данных
    /// </summary>
    [Serializable]
    public class StreamDescribe : Seldelor.Utilities.Bindable.BindableBase
    {
        private string _path;
        public string Path
        {
            get
            {
                return _path;
            }
            set
            {
                SetProperty(ref _path, value);
            }
        }

        private VideoCodecType _videoCodec;
        public VideoCodecType VideoCodec
        {
            get
            {
                return _videoCodec;
            }
            set
            {
                SetProperty(ref _videoCodec, value);
            }
        }

        private int _videoWidth;
        public int VideoWidth
        {
            get
            {
                return _videoWidth;
            }
            set
            {
                SetProperty(ref _videoWidth, value);
            }
        }

        private int _videoHeight;
        public int VideoHeight
        {
            get
            {
                return _videoHeight;
            }
            set
            {
                SetProperty(ref _videoHeight, value);
            }
        }

        private AspectRatio _videoAspectRatio;
        public AspectRatio VideoAspectRatio
        {
            get
            {
                return _videoAspectRatio;
            }
            set
            {
                SetProperty(ref _videoAspectRatio, value);
            }
        }


        private AudioCodecType _audioCodec;
        public AudioCodecType AudioCodec
        {
            get
            {
                return _audioCodec;
            }
            set
            {
                SetProperty(ref _audioCodec, value);
            }
        }

        private int _audioSampling;
        public int AudioSampling
        {
            get
            {
                return _audioSampling;
            }
            set
            {
                SetProperty(ref _audioSampling, value);
            }
        }

        private int _audioBits;
        public int AudioBits
        {
            get
            {
                return _audioBits;
            }
            set
            {
                SetProperty(ref _audioBits, value);
            }
        }

        private int _audioChannels;
        public int AudioChannels
        {
            get
            {
                return _audioChannels;
            }
            set
            {
                SetProperty(ref _audioChannels, value);
            }
        }

        /// <summary>
        /// Copies all nine backing fields from sd without calling SetProperty, so none of the
        /// copied values pass through the base class's change handling. The argument sd must not be
        /// null.
        /// </summary>
        public void CopyFrom(StreamDescribe sd)
        {
            _path = sd._path;
            _videoAspectRatio = sd._videoAspectRatio;
            _videoCodec = sd._videoCodec;
            _videoHeight = sd._videoHeight;
            _videoWidth = sd._videoWidth;


            _audioCodec = sd._audioCodec;
            _audioBits = sd._audioBits;
            _audioChannels = sd._audioChannels;
            _audioSampling = sd._audioSampling;
        }
    }
}
