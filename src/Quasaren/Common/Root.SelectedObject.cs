using Quasaren.Common.Base;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Zaznaczony obiekt konfiguracji (urządzenie, kamera...).</summary>
        public static QuasarenObject SelectedObject { get; set; }
    }
}
