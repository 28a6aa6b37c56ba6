namespace Quasaren.Common
{
    public partial class RootWindows
    {
        /// <summary>Sterowanie odtwarzaczem (114 NPlayer_GUI: kierunek, nadpisywanie odtwarzania).</summary>
        public global::Quasaren.FileSystem.NPlayer_GUI.NPlayer_GUI PlayerControl { get; set; }
    }
}
