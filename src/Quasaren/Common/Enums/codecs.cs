/*
 * Classifies video resolutions by aspect ratio, packs four characters into one 32-bit code, and
 * maps NumberOkFrameType values to and from localized display texts. AspectRatioFactor fills its
 * resolution tables once in the static constructor. CalculateAspectRatioFactor checks those tables
 * before falling back to plain width/height division, and GetAspectRatioFactor and
 * CheckAspectRatioFactor both build on it. The NumberOkFrameType helpers all use the same
 * StaticTexts strings, so the display list and the string-to-enum lookup stay in step with
 * Translate.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Quasaren.Common.Static;

namespace Quasaren.Common.Enums
{
    public static class AspectRatioFactor
    {
        /// <summary>
        /// Resolutions treated as 4:3 whatever their exact pixel ratio, each tagged with an
        /// ImageSize. The shown lookups read only the keys.
        /// </summary>
        private static Dictionary<Size, ImageSize> ar34 = new Dictionary<Size, ImageSize>();
        /// <summary>
        /// Resolutions reported as exactly 16:9. Only the presence of a key matters; the bool value
        /// is never read.
        /// </summary>
        private static Dictionary<Size, bool> ar16x9 = new Dictionary<Size, bool>();


        /// <summary>
        /// Fills the table with a 576/288-line group and a 480/240-line group. The indexer is used
        /// instead of Add, so 640x480 and 320x240, which appear in both groups, are overwritten
        /// rather than throwing a duplicate-key exception.
        /// </summary>
        static AspectRatioFactor()
        {

            ar34[new Size(720, 576)] = ImageSize.D1;
            ar34[new Size(640, 480)] = ImageSize.HalfVGA;
            ar34[new Size(320, 240)] = ImageSize.QuarterVGA;
            ar34[new Size(704, 576)] = ImageSize.QuarterD1;
            ar34[new Size(704, 288)] = ImageSize.HalfD1;
            ar34[new Size(352, 288)] = ImageSize.CIF;
            ar34[new Size(176, 144)] = ImageSize.QCIF;

            ar34[new Size(720, 480)] = ImageSize.D1;
            ar34[new Size(640, 480)] = ImageSize.HalfVGA;
            ar34[new Size(320, 240)] = ImageSize.QuarterVGA;
            ar34[new Size(704, 480)] = ImageSize.QuarterD1;
            ar34[new Size(704, 240)] = ImageSize.HalfD1;
            ar34[new Size(352, 240)] = ImageSize.CIF;
            ar34[new Size(176, 112)] = ImageSize.QCIF;
        }

        /// <summary>
        /// Static readonly doubles, so CheckAspectRatioFactor can compare computed factors against
        /// them with exact equality.
        /// </summary>
        public static readonly double Factor4x3 = (double)4 / 3;
        public static readonly double Factor16x9 = (double)16 / 9;

        /// <summary>
        /// A table hit wins over arithmetic: 352x288 returns Factor4x3 (1.333...) although 352/288
        /// is about 1.222. Other sizes fall back to width/height, e.g. 1920x1080 gives 1.777.... A
        /// zero or negative side returns 0 instead of dividing.
        /// </summary>
        public static double CalculateAspectRatioFactor(int width, int height)
        {
            Size aspectRation = new Size(width, height);
            ImageSize iS = ImageSize.Unknown;

            if (ar34.TryGetValue(aspectRation, out iS))
                return Factor4x3;
            else
            {
                bool b = false;
                if (ar16x9.TryGetValue(aspectRation, out b))
                    return Factor16x9;
                else
                    if (width > 0 && height > 0) 
                    return width * 1.0 / height;
                else
                    return 0; // division by zero no factor
            }
        }


        /// <summary>
        /// calculate aspect ratio factor depends on selected enum and resolution
        /// </summary>
        public static double GetAspectRatioFactor(AspectRatio ar, Size resolution)
        {

            // For the fixed ratios a portrait resolution gets the reciprocal: R16x9 with 1080x1920
            // returns 9/16 = 0.5625. Unknown derives the factor from the resolution, and any other
            // enum value yields 0.
            switch (ar)
            {
                case AspectRatio.R4x3:
                    if (resolution.Width < resolution.Height) return 1.0 / Factor4x3;
                    return Factor4x3;
                case AspectRatio.R16x9:
                    if (resolution.Width < resolution.Height) return 1.0 / Factor16x9;
                    return Factor16x9;
                case AspectRatio.Unknown:
                    return CalculateAspectRatioFactor(resolution.Width, resolution.Height);
                default:
                    return 0.0;
            }
        }

        /// <summary>
        /// Unknown accepts any resolution. Otherwise the factor is mapped back to a ratio by exact
        /// double equality. 1280x960 gives 1280.0/960, the same correctly rounded quotient as
        /// 4.0/3, so it matches R4x3. 1920x1080 likewise equals 16.0/9 and matches R16x9. A
        /// portrait size gives a factor below 1 and never matches a fixed ratio.
        /// </summary>
        public static bool CheckAspectRatioFactor(AspectRatio ar, Size resolution)
        {
            if (ar == AspectRatio.Unknown)
                return true;

            AspectRatio current = AspectRatio.Unknown;
            double factor = CalculateAspectRatioFactor(resolution.Width, resolution.Height);

            if (factor == Factor4x3)
                current = AspectRatio.R4x3;
            else if (factor == Factor16x9)
                current = AspectRatio.R16x9;
            else
                current = AspectRatio.Unknown;

            if (ar != current)
                return false;

            return true;
        }

    }
    
    public static class FOURCC
    {
        /// <summary>
        /// Packs the bytes little-endian with ch0 lowest: 0x01, 0x02, 0x03, 0x04 gives 0x04030201.
        /// </summary>
        public static UInt32 MAKEFOURCC(byte ch0, byte ch1, byte ch2, byte ch3)
        {
            return
                ((UInt32)(byte)(ch0) | ((UInt32)(byte)(ch1) << 8) |
                ((UInt32)(byte)(ch2) << 16) | ((UInt32)(byte)(ch3) << 24));
        }

        /// <summary>
        /// Each char is narrowed to a byte, which keeps only its low 8 bits in an unchecked
        /// context, so only single-byte characters come through intact.
        /// </summary>
        public static UInt32 MAKEFOURCC(char ch0, char ch1, char ch2, char ch3)
        {
            return MAKEFOURCC((byte)ch0, (byte)ch1, (byte)ch2, (byte)ch3);
        }
    }

    public static class NumberOkFrameType_ExtensionClass
    {
        /// <summary>
        /// A value with no case, such as an undefined numeric cast, falls through to the not-set
        /// text.
        /// </summary>
        public static String Translate(this NumberOkFrameType Frametype)
        {
            switch (Frametype)
            {
                case NumberOkFrameType.Detected: return StaticTexts.text_detected;
                case NumberOkFrameType.Updated: return StaticTexts.text_updated;
                case NumberOkFrameType.Lost: return StaticTexts.text_lost;
                case NumberOkFrameType.NotSet: return StaticTexts.text_notSet;
            }

            return StaticTexts.text_notSet;
        }
        /// <summary>
        /// Uses the same texts in the same order as the checks in GetEnum, so each returned string
        /// converts back to the enum value it came from.
        /// </summary>
        public static String[] GetEnumsAsTranslateStrings()
        {
            List<String> list = new List<String>();
            list.Add(StaticTexts.text_detected);
            list.Add(StaticTexts.text_updated);
            list.Add(StaticTexts.text_lost);
            list.Add(StaticTexts.text_notSet);

            return list.ToArray();
        }
        /// <summary>
        /// Compares with ordinal string equality against the current StaticTexts values. Null, the
        /// not-set text and any unrecognized string all map to NotSet.
        /// </summary>
        public static NumberOkFrameType GetEnum(String stringToEnum)
        {
            if (stringToEnum == StaticTexts.text_detected) return NumberOkFrameType.Detected;
            if (stringToEnum == StaticTexts.text_updated) return NumberOkFrameType.Updated;
            if (stringToEnum == StaticTexts.text_lost) return NumberOkFrameType.Lost;
            return NumberOkFrameType.NotSet;
        }
    }



}
