using global::Quasaren.Forms;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Okna wideo 1-6 z rejestru okien.</summary>
        public static FormVideoPtzController FormVideoPrimary
        {
            get { return Windows.Video1Form as FormVideoPtzController; }
        }

        public static FormVideoPtzController FormVideoSecondary
        {
            get { return Windows.Video2Form as FormVideoPtzController; }
        }

        public static FormVideoPtzController FormVideo3
        {
            get { return Windows.Video3Form as FormVideoPtzController; }
        }

        public static FormVideoPtzController FormVideo4
        {
            get { return Windows.Video4Form as FormVideoPtzController; }
        }

        public static FormVideoPtzController FormVideo5
        {
            get { return Windows.Video5Form as FormVideoPtzController; }
        }

        public static FormVideoPtzController FormVideo6
        {
            get { return Windows.Video6Form as FormVideoPtzController; }
        }
    }
}
