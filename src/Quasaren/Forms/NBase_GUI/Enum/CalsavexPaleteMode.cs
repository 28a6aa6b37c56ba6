namespace Quasaren.Forms.NBase_GUI.Enum
{
    /// <summary>
    /// Colour scheme of a control. The controls tell Light from the dark schemes, and some
    /// (NBoxIP) Calsavex from Metro; the other names stand for the same schemes.
    /// </summary>
    public enum CalsavexPaleteMode
    {
        Dark = 0,
        Light = 1,
        Calsavex = 2,
        Metro = 3,

        Default = Dark,
        None = Dark,
        NormalColor = Dark,
        Dark_Mode = Dark,
        DarkTheme = Dark,
        Text_Box = Dark,
        CalsavexPalette = Calsavex,
        CalsavexNormal = Calsavex,
    }
}
