namespace Quasaren.Common
{
    public partial class RootWindows
    {
        /// <summary>Sterowanie odtwarzaczem (NPlayer_GUI: kierunek, nadpisywanie odtwarzania).</summary>
        public global::Quasaren.FileSystem.NPlayer_GUI.NPlayer_GUI PlayerControl { get; set; }

        /// <summary>
        /// Okno odtwarzacza: tworzy je, gdy go nie ma albo zostało zamknięte, i zapisuje jako
        /// odtwarzacz, okno odtwarzacza i sterowanie odtwarzaczem (z nich korzystają okna wideo,
        /// sterownik VideoTec, eksport).
        /// </summary>
        public global::Quasaren.FileSystem.NPlayer_GUI.NPlayer_GUI CreatePlayer()
        {
            if (PlayerControl == null || PlayerControl.IsDisposed)
            {
                PlayerControl = new global::Quasaren.FileSystem.NPlayer_GUI.NPlayer_GUI();
                Player = PlayerControl;
                PlayerForm = PlayerControl;
            }
            return PlayerControl;
        }
    }
}
