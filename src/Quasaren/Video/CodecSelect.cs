/*
 * Builds lookup tables of display names and support flags for codec types, and pairs a stream's
 * codec type with a chosen decoder. The static constructor fills all three static collections
 * once, before any CodecTypeSupported member is first used. Each CodecTypeSupported instance only
 * holds one codec value and reads its label from the shared name table.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Video
{
    [Serializable]
    public class CodecSelect
    {
        public CodecType streamType;
        public CodecInfo useCodecInfo;
    }

    public class CodecTypeSupported
    {
        public CodecType codec;

        /// <summary>
        /// These are public, settable static fields, so a change made anywhere is seen by every
        /// instance's ToString.
        /// </summary>
        public static Dictionary<CodecType, string> Dictionary;
        public static Dictionary<CodecType, bool> IsSupported;
        public static List<CodecType> Supported;

        /// <summary>
        /// Every enum value gets its name and starts unsupported. Only the four overrides below are
        /// supported. Supported keeps enum order.
        /// </summary>
        static CodecTypeSupported()
        {
            Dictionary = new Dictionary<CodecType, string>();
            IsSupported = new Dictionary<CodecType, bool>();
            Supported = new List<CodecType>();

            // Enum.GetValues returns values sorted by their underlying number, and that sort fixes
            // the order of Supported.
            Array a = Enum.GetValues(typeof(CodecType));
            foreach (var v in a)
            {
                Dictionary[(CodecType)v] = v.ToString();
                IsSupported[(CodecType)v] = false;
            }

            Dictionary[CodecType.MPEG4h263] = "MPEG-4 (H.263)";
            IsSupported[CodecType.MPEG4h263] = true;

            Dictionary[CodecType.MJPEG] = "MJPEG";
            IsSupported[CodecType.MJPEG] = true;

            Dictionary[CodecType.MPEG4h264] = "H.264";
            IsSupported[CodecType.MPEG4h264] = true;

            Dictionary[CodecType.HEVCh265] = "H.265/HEVC";
            IsSupported[CodecType.HEVCh265] = true;

            // This second pass runs after the overrides, so it reads the final support flags.
            foreach (var v in a)
            {
                if (IsSupported[(CodecType)v])
                    Supported.Add((CodecType)v);
            }
        }

        public CodecTypeSupported(CodecType ct)
        {
            codec = ct;
        }

        public override string ToString()
        {
            // Throws for a value outside the CodecType enum.
            return Dictionary[codec];
        }
    }
}
