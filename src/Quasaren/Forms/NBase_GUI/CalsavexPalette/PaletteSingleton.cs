using System.IO;

namespace Quasaren.Forms.NBase_GUI.CalsavexPalette
{
    /// <summary>
    /// The palette in use. Its layout folder holds the button images per state
    /// (for example "player/PlayEnabled.png"); callers append the relative path.
    /// </summary>
    public static class PaletteSingleton
    {
        public static string LayoutPath { get; set; } =
            Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Layout") + Path.DirectorySeparatorChar;
    }
}
