using Quasaren.Common.Enums.PTZ;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Ustawienia PTZ wspólne dla wszystkich paneli PTZ (przełącznik Control w CtrlPTZ).</summary>
        public static PtzSetting PtzSetting { get; } = new PtzSetting();
    }

    /// <summary>Ustawienia sterowania PTZ.</summary>
    public class PtzSetting
    {
        /// <summary>Tryb sterowania PTZ; przełącznik Control w CtrlPTZ zamienia TH_MODE i TC_MODE.</summary>
        public PTZmode Ptzmode { get; set; }
    }
}
