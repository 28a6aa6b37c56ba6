using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Rejestr okien programu; wypełnia go okno główne.</summary>
        public static RootWindows Windows { get; } = new RootWindows();

        /// <summary>Panel okna głównego, w którym pokazuje się okno wideo logów.</summary>
        public static Panel ParentPanel { get; set; }

        /// <summary>Otwarte jest jakiekolwiek okno wideo.</summary>
        public static bool AnyFormIsNotNull
        {
            get { return Windows.VideoForms.Any(); }
        }

        /// <summary>Siatka właściwości okna głównego (konfiguracja obiektu zaznaczonego).</summary>
        public static global::Quasaren.Forms.NBase_GUI.Controls.NPropertyGrid NPropertyGrid { get; set; }
    }
}
