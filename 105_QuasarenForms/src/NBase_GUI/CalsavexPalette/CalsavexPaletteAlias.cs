// Windows throughout the program name the palette as CalsavexPalette.BasePalette.X while they import
// only Quasaren.Forms.NBase_GUI (a using directive does not bring in nested namespaces), so the
// palette namespace is known by that name everywhere.
global using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;
