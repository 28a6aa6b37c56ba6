/*
 * Holds the layout of one multi-view video window: a division type and a list of CamParams
 * entries, each with a rectangle in coordinates scaled to the window (0 to 1 on both axes), plus
 * selection, full-screen and background state. The division constructor first creates as many
 * empty entries as GetCamerasCount gives. CalculateWindows then fills their rectangles, either as
 * a uniform grid through CalculateRectangles or from the fixed tables in
 * CalculateRectanglesSpecial. The Row and Column query methods and GetNumAfterPrzesuniecie read
 * those rectangles back to find a neighbouring view from a point, returning its list position or
 * -1. The list must hold at least as many entries as the chosen layout writes before
 * CalculateWindows runs.
 */
using Quasaren.Common;
using Quasaren.Common.Controller.Enums;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Forms.NBase_GUI;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Video
{
    /// <summary>
    /// Layout and view state for one window. Its public read-write properties without XmlIgnore are
    /// Name, IsSelected, Cameras, BackgroundColor and Division1, which XmlSerializer can write. The
    /// properties marked XmlIgnore are skipped by XmlSerializer, so an instance it reads keeps the
    /// field defaults for the active, windowed, full-screen, full-window and bitmap state.
    /// </summary>
    [Serializable]
    public class WindowParams : IConfigurationSave
    {
        public string Name { get => name; set => name = value; }
        public bool IsSelected { get => isSelected; set => isSelected = value; }
        /// <summary>
        /// Derived from division1 through GetCamerasCount, not from Cameras.Count, so the two can
        /// differ if the list is replaced or Division1 is set without rebuilding the list. It is
        /// read-only, so XmlSerializer does not write it.
        /// </summary>
        public int CamerasOfDivision { get => GetCamerasCount(division1); }
        #region Private fields

        private string name = "";
        private bool isSelected = false;
        /// <summary>
        /// Position in the cameras list of the active view. -1 means no view is active, and
        /// ActiveCamera then returns null. The IsFullScreen setter copies this value.
        /// </summary>
        int numCameraActive = -1;
        /// <summary>
        /// Border width as a fraction of the window size. CalculateRectangles leaves this margin on
        /// every side of each grid cell, and the Row and Column queries use it as a tolerance when
        /// testing whether a point lies in a tile's band.
        /// </summary>
        float borderSize = 0.001F;
        /// <summary>
        /// Ordered view entries. The position of an entry in this list is the view number that
        /// GetWindowNum, the navigation methods and GetSrodekOknaX/Y use, so reordering the list
        /// renumbers the views.
        /// </summary>
        List<CamParams> cameras = new List<CamParams>();
        /// <summary>
        /// Starts as the default Color value (all components zero). Only the division constructor
        /// sets it to Black.
        /// </summary>
        System.Drawing.Color backgroundColor = new System.Drawing.Color();
        /// <summary>
        /// Each instance allocates its own 100 by 100 bitmap here, even before a caller assigns
        /// BackgroundBitmap.
        /// </summary>
        System.Drawing.Bitmap backgroundBitmap = new System.Drawing.Bitmap(100, 100);
        bool isWindowed = true;
        /// <summary>
        /// Position in the cameras list of the view shown on the full screen, or -1 for none.
        /// IsFullScreen reads this field and its setter writes it.
        /// </summary>
        int numFullScreen = -1;
        /// <summary>
        /// Position of the view shown in the full-column window, or -1 for none. IsFullWindow tests
        /// it against -1.
        /// </summary>
        int numFullWindow = -1;
        /// <summary>
        /// Current layout type. It drives CamerasOfDivision. Only the constructor uses it to size
        /// the list and compute the rectangles.
        /// </summary>
        Quasaren.Common.Enums.Division division1 = Division.divi1x1;
        #endregion

        #region Constructors

        /// <summary>
        /// Leaves the list empty, the division at divi1x1 and the colour at its default value. No
        /// rectangles are computed until a caller fills Cameras and calls CalculateWindows.
        /// </summary>
        public WindowParams() { }
        /// <summary>
        /// Builds a ready-to-use layout: stores the division, allocates the matching number of
        /// entries, computes their rectangles and sets a black background, in that order.
        /// </summary>
        public WindowParams(Division division)
        {
            this.division1 = division;
            cameras = new List<CamParams>();
            // The entries must exist before CalculateWindows runs. The grid path skips positions
            // beyond the list, and the special tables index it directly. Example: divi2x2 gives 4
            // entries, which receive the 4 cells of a 2 by 2 grid.
            for (int i = 0; i < GetCamerasCount(division); i++)
            {
                cameras.Add(new CamParams());
            }
            // Uses the constructor argument rather than the field, though both hold the same value
            // at this point.
            CalculateWindows(division);
            backgroundColor = System.Drawing.Color.Black;
            numFullScreen = -1;

        }
        /// <summary>
        /// Metoda zwraca liczbę kamer dla dowolnego wybranego dzielenia
        /// </summary>
        /// <param name="div"></param>
        /// <returns></returns>
        private int GetCamerasCount(Division div)
        {
            // Number of views each division needs. It matches the number of rectangles
            // CalculateWindows produces for the same value: columns times rows for grid cases, or
            // the number of table entries for the special cases. Example: divi2x3v returns 6 and
            // is laid out as 3 columns by 2 rows.
            switch (div)
            {
                case Division.divi1x1:
                    return 1;
                case Division.divi1x2:
                    return 2;
                case Division.divi2x2:
                    return 4;
                case Division.divi2x3v:
                    return 6;
                case Division.divi3x3:
                    return 9;
                case Division.divi3x4v:
                    return 12;
                case Division.divi4x4:
                    return 16;
                // Laid out by CalculateWindows as 5 columns by 3 rows, giving 15.
                case Division.divi5x3m:
                    return 15;
                case Division.divi5x4:
                    return 20;
                case Division.divi5x5:
                    return 25;
                case Division.divi6x4m:
                    return 24;
                case Division.divi6x6:
                    return 36;
                // Laid out by CalculateWindows as 6 columns by 7 rows, giving 42.
                case Division.diviTV7x6:
                    return 42;
                case Division.divi7x4m:
                    return 28;
                case Division.divi7x7:
                    return 49;
                case Division.divi8x8:
                    return 64;
                case Division.divi2x1v:
                    return 2;
                case Division.divi3x1v:
                    return 3;
                case Division.divi4x1v:
                    return 4;
                case Division.divi3x2v:
                    return 6;
                case Division.divi4x2v:
                    return 8;
                case Division.divi1x3a:
                    return 3;
                case Division.divi4x3v:
                    return 12;
                case Division.divi1x4a:
                    return 4;
                case Division.divi2x4v:
                    return 8;
                // Each special count equals the number of entries that the matching case in
                // CalculateRectanglesSpecial writes. Example: diviSp1 writes entries 0 to 12,
                // which is 13 views.
                case Division.diviSp1:
                    return 13;
                case Division.diviSp2:
                    return 9;
                case Division.diviSp3:
                    return 9;
                case Division.diviSp4:
                    return 10;
                case Division.diviSp5:
                    return 10;
                case Division.diviSp6:
                    return 8;
                case Division.diviSp7:
                    return 17;
                case Division.diviSp8:
                    return 4;
                case Division.diviSp9:
                    return 4;
                case Division.diviSp10:
                    return 6;
                case Division.diviSp11:
                    return 7;
                case Division.diviSp12:
                    return 6;
                case Division.diviSp13:
                    return 13;
                case Division.diviSp14:
                    return 10;
                case Division.diviSp15:
                    return 7;
                case Division.diviSp16:
                    return 5;
                case Division.diviSp17:
                    return 9;
                // Paired cases share a count because they are the same number of cells in the
                // other orientation. For example, divi1x5a is 5 columns by 1 row and divi5x1v is 1
                // column by 5 rows.
                case Division.divi1x5a:
                case Division.divi5x1v:
                    return 5;
                case Division.divi1x6a:
                    return 6;
                case Division.divi1x7a:
                    return 7;
                case Division.divi4x1x180:
                case Division.divi4x1x90:
                    return 4;
                case Division.divi2x5v:
                case Division.divi5x2v:
                    return 10;
                case Division.divi2x6v:
                case Division.divi6x2v:
                    return 12;
                case Division.divi2x7v:
                case Division.divi7x2v:
                    return 14;
                case Division.divi3x5v:
                    return 15;
                case Division.divi3x6v:
                case Division.divi6x3v:
                    return 18;
                case Division.divi3x7v:
                case Division.divi7x3v:
                    return 21;
                case Division.divi4x5v:
                    return 20;
                case Division.divi4x6v:
                    return 24;
                case Division.divi4x7v:
                case Division.divi7x4v:
                    return 28;
                case Division.divi5x6v:
                case Division.divi6x5v:
                    return 30;
                case Division.divi5x7v:
                case Division.divi7x5v:
                    return 35;
                // Unknown divisions give 0 views. The constructor then creates an empty list, and
                // the 1 by 1 fallback in CalculateWindows assigns nothing because of its bounds
                // check.
                default:
                    return 0;
            }
        }
        #endregion
        #region Public properties
        // Index of active camera in Cameras list
        [System.Xml.Serialization.XmlIgnore]
        public int NumCameraActive { get => numCameraActive; set => numCameraActive = value; }
        // Reference to active camera
        [System.Xml.Serialization.XmlIgnore]
        public CamParams ActiveCamera
        {
            get
            {
                // Reads the field once and checks it against the current list size, so a stale
                // index left after the list shrinks yields null rather than an exception.
                int i = numCameraActive;
                if ((i > -1) && (i < Cameras.Count))
                    return Cameras[i];
                else
                    return null;
            }
        }
        /// <summary>
        /// If the list was set to null, the getter replaces it with a new empty list on first read.
        /// The internal layout and query methods use the field directly and do not go through this
        /// getter.
        /// </summary>
        public List<CamParams> Cameras { get => cameras != null ? cameras : cameras = new List<CamParams>(); set => cameras = value; }
        /// <summary>
        /// Storage stays a System.Drawing.Color. The property converts to and from Colour with
        /// explicit casts on every read and write, so callers get a converted value, not the stored
        /// field.
        /// </summary>
        public Colour BackgroundColor { get => (Colour)backgroundColor; set => backgroundColor = (System.Drawing.Color)value; }
        [System.Xml.Serialization.XmlIgnore]
        public bool IsWindowed { get => isWindowed; set => isWindowed = value; }
        /// <summary>
        /// Numer widoku(kamery) wyświetlanej na pełnym ekranie
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int NumFullScreen { get => numFullScreen; set => numFullScreen = value; }
        /// <summary>
        /// Numer widoku(kamery) wyświetlanej w oknie pełnokolumnowym
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public int NumFullWindow { get => numFullWindow; set => numFullWindow = value; }
        /// <summary>
        /// Okno jest pełnienkolumnowe
        /// </summary>
        public bool IsFullWindow { get => numFullWindow == -1 ? false : true; }
        /// <summary>
        /// Private. Setting true marks the active view as the full-screen view by copying
        /// numCameraActive, and setting false clears it to -1. A value of -1 in numCameraActive
        /// therefore leaves full screen off even after setting true.
        /// </summary>
        bool IsFullScreen { get => numFullScreen == -1 ? false : true; set { if (value) numFullScreen = numCameraActive; else numFullScreen = -1; } }
        /// <summary>
        /// Only stores the value. It neither resizes Cameras nor recomputes rectangles, so a caller
        /// changing the layout must adjust the list and call CalculateWindows itself.
        /// </summary>
        public Division Division1 { get => division1; set => division1 = value; }
        /// <summary>
        /// Bitmapa tła dla ustawionego dzielenia okna
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public System.Drawing.Bitmap BackgroundBitmap { get => backgroundBitmap; set => backgroundBitmap = value; }
        #endregion
        #region Private functions
        //Funcja wyliczająca współrzędne środka okna widoku podanego parametrem
        public float GetSrodekOknaX(int num)
        {
            try
            {
                // Finds the entry whose list position equals num through GetWindowNum. This
                // selects the entry at position num when num is in range and none otherwise.
                CamParams cam = cameras.Where(c => GetWindowNum(c) == num).FirstOrDefault();
                if (cam != null)
                {
                    // Horizontal centre of the view. Example: in a 2 by 2 grid with the default
                    // border, view 1 has X 0.501 and width 0.498, so the centre is 0.501 + 0.249 =
                    // 0.75.
                    float srodek = cam.WindowF.X + (cam.WindowF.Width / 2);
                    return srodek;
                }
                // An out-of-range num gives 0, the left edge of the window, not an error.
                return 0;
            }
            catch
            {
                throw;
            }
        }
        public float GetSrodekOknaY(int num)
        {
            try
            {
                // Same lookup as GetSrodekOknaX, applied to the vertical axis.
                CamParams cam = cameras.Where(c => GetWindowNum(c) == num).FirstOrDefault();
                if (cam != null)
                {
                    // Vertical centre of the view. Example: in a 2 by 2 grid, view 2 has Y 0.501
                    // and height 0.498, so the centre is 0.75.
                    float srodek = cam.WindowF.Y + (cam.WindowF.Height / 2);
                    return srodek;
                }
                return 0;
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Obliczanie współrzędnych okien widoków i umieszczanie ich w liście kamer
        /// </summary>
        /// <param name="colTMP">Liczba kolumn</param>
        /// <param name="rawTMP">Liczba wierszy</param>
        private void CalculateRectangles(int colTMP, int rawTMP)
        {
            try
            {
                // k stays 0, so the entry position below is just the running cell counter.
                int k = 0;
                // Each column takes its share of the width left after a borderSize margin on both
                // sides of every cell. Example: 2 columns with border 0.001 give (1 - 0.004) / 2 =
                // 0.498.
                float szerokosc = (1f - ((2 * colTMP) * borderSize)) / (float)colTMP;
                // Same split for rows. One row gives 1 - 0.002 = 0.998, matching
                // CalculateRectangleFullScreen.
                float wysokosc = (1f - ((2 * rawTMP) * borderSize)) / (float)rawTMP;
                int skok = 0;
                //Obliczam fragmenty wyświetlane na kamerach
                for (int r = 0; r < rawTMP; r++)//W wierszach
                {
                    for (int c = 0; c < colTMP; c++)//W kolumnach
                    {
                        // Left edge of column c: one border before the first cell, two borders
                        // between neighbours, plus c full widths. Example: with 2 columns, column
                        // 0 starts at 0.001 and column 1 at 0.003 + 0.498 = 0.501, ending at
                        // 0.999.
                        float x = (borderSize * (2 * c + 1)) + (c * szerokosc);
                        // Top edge of row r, built in the same way as the column position. Y grows
                        // from the top row down.
                        float y = (borderSize * (2 * r + 1)) + (r * wysokosc);

                        System.Drawing.RectangleF rect = new System.Drawing.RectangleF(x, y, szerokosc, wysokosc);

                        // Cells are numbered row by row, left to right. Example: in 3 columns, row
                        // 1 column 2 is entry 5.
                        int nr = skok + k;

                        // Cells beyond the list are skipped, so a list shorter than columns times
                        // rows leaves the trailing cells unassigned without an error.
                        if (nr < cameras.Count)
                        {
                            try
                            {
                                // These writes replace the rectangle and border data on the
                                // existing entry objects. Other CamParams state is left as it was.
                                cameras[nr].WindowF = rect;
                                cameras[nr].BorderSize = borderSize;
                                cameras[nr].BorderFirstColor = (Colour)System.Drawing.Color.Green;
                                cameras[nr].BorderFirstColor = (Colour)System.Drawing.Color.Gray;
                                // Stores the entry's own list position so the view knows its
                                // number in this layout.
                                cameras[nr].Index = nr;
                            }
                            catch (Exception e)
                            {
                                // A failure on one entry is shown in a message box, and the loop
                                // continues with the next cell.
                                MessageBox.Show(e.ToString());
                            }
                        }
                        // Advances for every cell, including skipped ones, so numbering stays tied
                        // to grid position.
                        skok++;
                    }
                }
            }
            catch
            {
            }

        }
        /// <summary>
        /// Funkcja do obliczania specjalnych rodzajów dzielenia
        /// </summary>
        /// <param name="div">Rodzaj dzielenia</param>
        private void CalculateRectanglesSpecial(Division div)
        {
            try
            {
                // Fixed tables for layouts that are not uniform grids. The values are X, Y, width
                // and height as fractions of the window, written with no border gaps. borderSize
                // and the two colours are passed to SetCamParams together with the entry's own
                // index. Each case indexes the list directly, so the list needs at least the count
                // GetCamerasCount gives for that case.
                switch (div)
                {
                    case Division.diviSp1:
                    {
                        // diviSp1: four 0.4 tiles form a 2 by 2 block at the top left (entries 0
                        // to 3). Entries 4 to 8 fill the right column top to bottom in 0.2 steps,
                        // and entries 9 to 12 fill the bottom row from x 0.6 leftward to 0.
                        cameras[0].SetCamParams(0f, 0f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.4f, 0f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0f, 0.4f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.4f, 0.4f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);

                        cameras[4].SetCamParams(0.8f, 0f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.8f, 0.2f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.8f, 0.4f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.8f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.8f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);

                        cameras[9].SetCamParams(0.6f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        cameras[10].SetCamParams(0.4f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 10);
                        cameras[11].SetCamParams(0.2f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 11);
                        cameras[12].SetCamParams(0f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 12);
                        break;
                    }
                    case Division.diviSp2:
                    {
                        // diviSp2: same 2 by 2 block of 0.4 tiles as diviSp1. A single full-height
                        // 0.2-wide strip fills the right edge, and four 0.2 tiles run leftward
                        // along the bottom.
                        cameras[0].SetCamParams(0f, 0f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.4f, 0f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0f, 0.4f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.4f, 0.4f, 0.4f, 0.4f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);

                        cameras[4].SetCamParams(0.8f, 0f, 0.2f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);

                        cameras[5].SetCamParams(0.6f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.4f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.2f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        break;
                    }
                    case Division.diviSp3:
                    {
                        // diviSp3: a 0.5 by 0.66 main view sits top centre. Small 0.25 by 0.33
                        // tiles then ring it: the left column goes downward, the bottom row left
                        // to right, and the right column back upward.
                        cameras[0].SetCamParams(0.25f, 0f, 0.5f, 0.66f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0f, 0f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0f, 0.33f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0f, 0.66f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);

                        cameras[4].SetCamParams(0.25f, 0.66f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.5f, 0.66f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.75f, 0.66f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);

                        cameras[7].SetCamParams(0.75f, 0.33f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.75f, 0f, 0.25f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        break;
                    }
                    case Division.diviSp4:
                    {
                        // diviSp4: an 0.8 main view top left. Five 0.2 tiles go down the right
                        // column, then four run leftward along the bottom row.
                        cameras[0].SetCamParams(0f, 0f, 0.8f, 0.8f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.8f, 0f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.8f, 0.2f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.8f, 0.4f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.8f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.8f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);

                        cameras[6].SetCamParams(0.6f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.4f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.2f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        cameras[9].SetCamParams(0f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        break;
                    }
                    case Division.diviSp5:
                    {
                        // diviSp5: two 0.5 tiles across the top half, then two rows of four 0.25
                        // tiles beneath them, each row filled left to right.
                        cameras[0].SetCamParams(0f, 0f, 0.5f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.5f, 0f, 0.5f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.25f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.5f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.75f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.25f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.5f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        cameras[9].SetCamParams(0.75f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        break;
                    }
                    case Division.diviSp6:
                    {
                        // diviSp6: an 0.75 main view top left. Four 0.25 tiles go down the right
                        // column, then three run leftward along the bottom.
                        cameras[0].SetCamParams(0f, 0f, 0.75f, 0.75f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.75f, 0f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.75f, 0.25f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.75f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.75f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);

                        cameras[5].SetCamParams(0.5f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.25f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        break;
                    }
                    case Division.diviSp7:
                    {
                        // diviSp7: an 0.6 main view top left. Entries 1 to 10 fill the 0.4-wide
                        // right block two across, row by row from the top, with 0.2 tiles.
                        cameras[0].SetCamParams(0f, 0f, 0.6f, 0.6f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.6f, 0f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.8f, 0f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.6f, 0.2f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.8f, 0.2f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.6f, 0.4f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.8f, 0.4f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.6f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.8f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        cameras[9].SetCamParams(0.6f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        cameras[10].SetCamParams(0.8f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 10);

                        // Entries 11 to 16 fill the 0.6 by 0.4 area under the main view column by
                        // column. Each column holds the tile at y 0.6, then the one at 0.8.
                        cameras[11].SetCamParams(0f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 11);
                        cameras[12].SetCamParams(0f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 12);
                        cameras[13].SetCamParams(0.2f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 13);
                        cameras[14].SetCamParams(0.2f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 14);
                        cameras[15].SetCamParams(0.4f, 0.6f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 15);
                        cameras[16].SetCamParams(0.4f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 16);
                        break;
                    }
                    case Division.diviSp8:
                    {
                        // diviSp8: an 0.66 main view top left and a full-height 0.34-wide strip on
                        // the right. Two tiles run leftward in the 0.34-high area below the main
                        // view.
                        cameras[0].SetCamParams(0f, 0f, 0.66f, 0.66f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.66f, 0f, 0.34f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.33f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        break;
                    }
                    case Division.diviSp9:
                    {
                        // diviSp9: a full-height 0.66-wide main view on the left, then three
                        // stacked tiles down the right column.
                        cameras[0].SetCamParams(0f, 0f, 0.66f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.66f, 0f, 0.34f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.66f, 0.33f, 0.34f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.66f, 0.66f, 0.34f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        break;
                    }
                    case Division.diviSp10:
                    {
                        // diviSp10: an 0.8 main view and a full-height 0.2-wide right strip. Four
                        // 0.2 tiles run leftward along the bottom.
                        cameras[0].SetCamParams(0f, 0f, 0.8f, 0.8f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.8f, 0f, 0.2f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);

                        cameras[2].SetCamParams(0.6f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.4f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.2f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0f, 0.8f, 0.2f, 0.2f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        break;
                    }
                    case Division.diviSp11:
                    {
                        // diviSp11: the central half-width column holds an 0.5 main view on top,
                        // with a 2 by 2 block of 0.25 tiles below it filled row by row.
                        cameras[0].SetCamParams(0.25f, 0f, 0.5f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.25f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.5f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.25f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.5f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);

                        // The two full-height 0.25-wide side strips come last, so the central
                        // views keep the lower numbers.
                        cameras[5].SetCamParams(0f, 0f, 0.25f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.75f, 0f, 0.25f, 1f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                    break;
                    }
                    case Division.diviSp12:
                    {
                        // diviSp12: an 0.66 main view top left. Three tiles go down the right
                        // column, then two run leftward along the bottom, giving a clockwise ring.
                        cameras[0].SetCamParams(0f, 0f, 0.66f, 0.66f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.66f, 0f, 0.34f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.66f, 0.33f, 0.34f, 0.33f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.66f, 0.66f, 0.34f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.33f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        break;
                    }
                    case Division.diviSp13:
                    {
                        // diviSp13: an 0.5 main view in the exact centre. Twelve 0.25 tiles ring
                        // it clockwise, starting at the top-left corner: the top row, then down
                        // the right side, leftward along the bottom, and up the left side.
                        cameras[0].SetCamParams(0.25f, 0.25f, 0.5f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0f, 0f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.25f, 0f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.5f, 0f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.75f, 0f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.75f, 0.25f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.75f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.75f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.5f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        cameras[9].SetCamParams(0.25f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        cameras[10].SetCamParams(0f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 10);
                        cameras[11].SetCamParams(0f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 11);
                        cameras[12].SetCamParams(0f, 0.25f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 12);
                        break;
                    }
                    case Division.diviSp14:
                    {
                        // diviSp14: four 0.35 tiles form a 2 by 2 block at the top left, filling
                        // 0.7 of each axis. Two 0.3 by 0.5 tiles are stacked on the right.
                        cameras[0].SetCamParams(0f, 0f, 0.35f, 0.35f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);
                        cameras[1].SetCamParams(0.35f, 0f, 0.35f, 0.35f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0f, 0.35f, 0.35f, 0.35f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);
                        cameras[3].SetCamParams(0.35f, 0.35f, 0.35f, 0.35f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);

                        cameras[4].SetCamParams(0.7f, 0f, 0.3f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.7f, 0.5f, 0.3f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);

                        // The remaining four 0.175 by 0.3 tiles split the 0.7-wide bottom strip,
                        // numbered right to left.
                        cameras[6].SetCamParams(0.525f, 0.7f, 0.175f, 0.3f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.35f, 0.7f, 0.175f, 0.3f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.175f, 0.7f, 0.175f, 0.3f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        cameras[9].SetCamParams(0f, 0.7f, 0.175f, 0.3f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 9);
                        break;
                    }
                    case Division.diviSp15:
                    {
                        // diviSp15: an 0.8 by 0.75 main view. Two half-height 0.2-wide tiles fill
                        // the right side, and four 0.2 by 0.25 tiles run leftward along the
                        // bottom.
                        cameras[0].SetCamParams(0f, 0f, 0.8f, 0.75f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.8f, 0f, 0.2f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.8f, 0.5f, 0.2f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);

                        cameras[3].SetCamParams(0.6f, 0.75f, 0.2f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.4f, 0.75f, 0.2f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        cameras[5].SetCamParams(0.2f, 0.75f, 0.2f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0f, 0.75f, 0.2f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        break;
                    }
                    case Division.diviSp16:
                    {
                        // diviSp16: an 0.66 main view. Two half-height 0.34-wide tiles fill the
                        // right side, and two tiles run leftward below the main view.
                        cameras[0].SetCamParams(0f, 0f, 0.66f, 0.66f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        cameras[1].SetCamParams(0.66f, 0f, 0.34f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.66f, 0.5f, 0.34f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);

                        cameras[3].SetCamParams(0.33f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0f, 0.66f, 0.33f, 0.34f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);
                        break;
                    }
                    case Division.diviSp17:
                    {
                        // diviSp17: an 0.5 main view at top centre, four side tiles of 0.25 by
                        // 0.5, and a 2 by 2 block of 0.25 tiles under the main view.
                        cameras[0].SetCamParams(0.25f, 0f, 0.5f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 0);

                        // Side tiles go left then right on the top half, then left then right on
                        // the bottom half. The central 2 by 2 block follows, row by row.
                        cameras[1].SetCamParams(0f, 0f, 0.25f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 1);
                        cameras[2].SetCamParams(0.75f, 0f, 0.25f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 2);

                        cameras[3].SetCamParams(0f, 0.5f, 0.25f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 3);
                        cameras[4].SetCamParams(0.75f, 0.5f, 0.25f, 0.5f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 4);

                        cameras[5].SetCamParams(0.25f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 5);
                        cameras[6].SetCamParams(0.5f, 0.5f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 6);
                        cameras[7].SetCamParams(0.25f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 7);
                        cameras[8].SetCamParams(0.5f, 0.75f, 0.25f, 0.25f, borderSize, System.Drawing.Color.Green, System.Drawing.Color.Gray, 8);
                        break;
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Metoda oblicza prostokąt widoku wyświetlanego na pełnym ekranie
        /// </summary>
        /// <returns>Prostokąt widoku pełnoekranowego</returns>
        public System.Drawing.RectangleF CalculateRectangleFullScreen()
        {
            // One border margin on each side of a single cell. With the default border 0.001 this
            // gives (0.001, 0.001, 0.998, 0.998), the same as the 1 by 1 grid cell.
            float width = (1f - 2f * borderSize);
            float height = (1f - 2f * borderSize);
            float x = borderSize;
            float y = borderSize;
            return new System.Drawing.RectangleF(x, y, width, height);
        }
        #endregion
        #region Public functions
        /// <summary>
        /// Metoda wywołująca odpowiednie obliczenia dla współrzędnych okien widoków dla wszystkich rodzajów dzielenia
        /// </summary>
        /// <param name="divisionTMP">Rodzaj dzielenia</param>
        public void CalculateWindows(Division divisionTMP)
        {

            // Maps each division to a layout routine. For grid cases the first argument to
            // CalculateRectangles is the column count and the second the row count. Each grid's
            // product equals GetCamerasCount for the same division. Rectangles are written into
            // existing entries, so the list must be sized first.
            switch (divisionTMP)
            {
                #region Poziome Rozkładanie
                case Division.divi1x1:
                {
                    CalculateRectangles(1, 1);
                    break;
                }
                case Division.divi1x2:
                    {
                        // divi1x2 becomes 2 columns in 1 row, entries numbered left to right.
                        CalculateRectangles(2, 1);
                        break;
                    }
                case Division.divi1x3a:
                {
                    CalculateRectangles(3, 1);
                    break;
                }
                case Division.divi1x4a:
                {
                    CalculateRectangles(4, 1);
                    break;
                }
                case Division.divi1x5a:
                    {
                        CalculateRectangles(5, 1);
                        break;
                    }
                case Division.divi1x6a:
                    {
                        CalculateRectangles(6, 1);
                        break;
                    }
                case Division.divi1x7a:
                {
                    CalculateRectangles(7, 1);
                    break;
                }
                #endregion
                #region Pionowe Rozkładanie
                case Division.divi2x1v:
                    {
                        // divi2x1v becomes 1 column of 2 rows, entries numbered top to bottom.
                        CalculateRectangles(1, 2);
                        break;
                    }
                case Division.divi2x2:
                {
                    CalculateRectangles(2, 2);
                    break;
                }
                case Division.divi2x3v:
                    {
                        CalculateRectangles(3, 2);
                        break;
                    }
                case Division.divi2x4v:
                    {
                        CalculateRectangles(4, 2);
                        break;
                    }
                case Division.divi3x1v:
                {
                    CalculateRectangles(1, 3);
                    break;
                }
                case Division.divi3x2v:
                {
                    CalculateRectangles(2, 3);
                    break;
                }
                case Division.divi3x3:
                {
                    CalculateRectangles(3, 3);
                    break;
                }
                case Division.divi3x4v:
                {
                    CalculateRectangles(4, 3);
                    break;
                }
                case Division.divi4x1v:
                {
                    CalculateRectangles(1, 4);
                    break;
                }
                case Division.divi4x2v:
                {
                    CalculateRectangles(2, 4);
                    break;
                }
                case Division.divi4x3v:
                {
                    CalculateRectangles(3, 4);
                    break;
                }
                case Division.divi4x4:
                {
                    CalculateRectangles(4, 4);
                    break;
                }
                case Division.divi5x1v:
                    {
                        CalculateRectangles(1, 5);
                        break;
                    }
                // divi4x1x180 and divi4x1x90 both produce the same 4 columns by 1 row rectangles.
                case Division.divi4x1x180:
                {
                    CalculateRectangles(4, 1);
                    break;
                }
                case Division.divi4x1x90:
                {
                    CalculateRectangles(4, 1);
                    break;
                }
                case Division.divi5x3m:
                {
                    // 5 columns by 3 rows, giving the 15 entries GetCamerasCount returns for
                    // divi5x3m.
                    CalculateRectangles(5, 3);
                    break;
                }
                case Division.divi5x4:
                {
                    CalculateRectangles(5, 4);
                    break;
                }
                case Division.divi6x4m:
                {
                    CalculateRectangles(6, 4);
                    break;
                }
                case Division.divi7x4m:
                    {
                        CalculateRectangles(7, 4);
                        break;
                    }
                case Division.divi5x5:
                {
                    CalculateRectangles(5, 5);
                    break;
                }
                case Division.divi6x6:
                {
                    CalculateRectangles(6, 6);
                    break;
                }
                case Division.divi7x7:
                {
                    CalculateRectangles(7, 7);
                    break;
                }
                case Division.divi8x8:
                {
                    CalculateRectangles(8, 8);
                    break;
                }
                case Division.divi2x5v:
                    {
                        CalculateRectangles(2, 5);
                        break;
                    }
                case Division.divi2x6v:
                    {
                        CalculateRectangles(2, 6);
                        break;
                    }
                case Division.divi2x7v:
                    {
                        CalculateRectangles(2, 7);
                        break;
                    }
                case Division.divi3x5v:
                    {
                        CalculateRectangles(3, 5);
                        break;
                    }
                case Division.divi3x6v:
                    {
                        CalculateRectangles(3, 6);
                        break;
                    }
                case Division.divi3x7v:
                    {
                        CalculateRectangles(3, 7);
                        break;
                    }
                case Division.divi4x5v:
                    {
                        CalculateRectangles(4, 5);
                        break;
                    }
                case Division.divi4x6v:
                    {
                        CalculateRectangles(4, 6);
                        break;
                    }
                case Division.divi4x7v:
                    {
                        CalculateRectangles(4, 7);
                        break;
                    }
                case Division.divi5x2v:
                    {
                        CalculateRectangles(5, 2);
                        break;
                    }
                case Division.divi5x6v:
                    {
                        CalculateRectangles(5, 6);
                        break;
                    }
                case Division.divi5x7v:
                    {
                        CalculateRectangles(5, 7);
                        break;
                    }
                case Division.divi6x2v:
                    {
                        CalculateRectangles(6, 2);
                        break;
                    }
                case Division.divi6x3v:
                    {
                        CalculateRectangles(6, 3);
                        break;
                    }
                case Division.divi6x5v:
                    {
                        CalculateRectangles(6, 5);
                        break;
                    }
                case Division.diviTV7x6:
                {
                    // 6 columns by 7 rows, giving the 42 entries GetCamerasCount returns for
                    // diviTV7x6.
                    CalculateRectangles(6, 7);
                    break;
                }
                case Division.divi7x2v:
                    {
                        CalculateRectangles(7, 2);
                        break;
                    }
                case Division.divi7x3v:
                    {
                        CalculateRectangles(7, 3);
                        break;
                    }
                case Division.divi7x4v:
                    {
                        CalculateRectangles(7, 4);
                        break;
                    }
                case Division.divi7x5v:
                    {
                        CalculateRectangles(7, 5);
                        break;
                    }
                #endregion
                #region Special
                case Division.diviSp1:
                {
                    // Special layouts pass the same value on to the table-driven routine.
                    CalculateRectanglesSpecial(Division.diviSp1);
                    break;
                }
                case Division.diviSp2:
                {
                    CalculateRectanglesSpecial(Division.diviSp2);
                    break;
                }
                case Division.diviSp3:
                {
                    CalculateRectanglesSpecial(Division.diviSp3);
                    break;
                }
                case Division.diviSp4:
                {
                    CalculateRectanglesSpecial(Division.diviSp4);
                    break;
                }
                case Division.diviSp5:
                {
                    CalculateRectanglesSpecial(Division.diviSp5);
                    break;
                }
                case Division.diviSp6:
                {
                    CalculateRectanglesSpecial(Division.diviSp6);
                    break;
                }
                case Division.diviSp7:
                {
                    CalculateRectanglesSpecial(Division.diviSp7);
                    break;
                }
                case Division.diviSp8:
                {
                    CalculateRectanglesSpecial(Division.diviSp8);
                    break;
                }
                case Division.diviSp9:
                {
                    CalculateRectanglesSpecial(Division.diviSp9);
                    break;
                }
                case Division.diviSp10:
                {
                    CalculateRectanglesSpecial(Division.diviSp10);
                    break;
                }
                case Division.diviSp11:
                {
                    CalculateRectanglesSpecial(Division.diviSp11);
                    break;
                }
                case Division.diviSp12:
                {
                    CalculateRectanglesSpecial(Division.diviSp12);
                    break;
                }
                case Division.diviSp13:
                {
                    CalculateRectanglesSpecial(Division.diviSp13);
                    break;
                }
                case Division.diviSp14:
                {
                    CalculateRectanglesSpecial(Division.diviSp14);
                    break;
                }
                case Division.diviSp15:
                {
                    CalculateRectanglesSpecial(Division.diviSp15);
                    break;
                }
                case Division.diviSp16:
                    {
                        CalculateRectanglesSpecial(Division.diviSp16);
                        break;
                    }
                case Division.diviSp17:
                {
                    CalculateRectanglesSpecial(Division.diviSp17);
                    break;
                }
                #endregion

                default:
                {
                    // Any other value falls back to a single full cell. With an empty list, as
                    // GetCamerasCount produces for unknown divisions, nothing is assigned.
                    CalculateRectangles(1, 1);
                    break;
                }
            }
        }
        public int RowFirst(float y)
        {
            // Picks the leftmost tile whose vertical band, widened by borderSize above and below,
            // strictly contains y, and returns its list position. A y within borderSize of a
            // shared horizontal edge matches tiles on both sides. Ties in X keep list order
            // because OrderBy is stable.
            var cam = cameras.Where(c => c.WindowF.Y - borderSize < y && (c.WindowF.Y + borderSize + c.WindowF.Height) > y).OrderBy(c => c.WindowF.X).FirstOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int RowLast(float y)
        {
            // Same row test as RowFirst, but returns the rightmost matching tile. Used as the
            // wrap-around target when moving right finds nothing further.
            var cam = cameras.Where(c => c.WindowF.Y - borderSize < y && (c.WindowF.Y + borderSize + c.WindowF.Height) > y).OrderBy(c => c.WindowF.X).LastOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        private int GetWindowNum(CamParams cam)
        {
            // Returns the list position of the first entry that compares equal to cam with ==, or
            // -1 when none does. The search is linear, so callers that run it inside a LINQ query
            // over the list do quadratic work.
            int windowNum = 0;
            foreach (CamParams camTMP in cameras)
            {
                if (camTMP == cam)
                    return windowNum;
                windowNum++;
            }
            return -1;
        }
        public int RowPrev(float x, float y)
        {
            // Among tiles in y's row, keeps those whose left edge lies more than their own width
            // to the left of x, and takes the largest X. The tile containing x is excluded.
            // Example: in a 2 by 2 grid at (0.75, 0.25), tile 0 has X 0.001, which is below 0.75 -
            // 0.498 = 0.252, so the result is 0.
            CamParams cam = cameras.Where(c => (c.WindowF.Y - borderSize < y && (c.WindowF.Y + borderSize + c.WindowF.Height) > y) && c.WindowF.X < (x - c.WindowF.Width)).OrderBy(c => c.WindowF.X).LastOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int RowNext(float x, float y)
        {
            // Among tiles in y's row, takes the one with the smallest left edge strictly greater
            // than x. Example: in a 2 by 2 grid at (0.25, 0.25), tile 1 (X 0.501) qualifies, so
            // the result is 1. From (0.75, 0.25) no tile qualifies, so the result is -1.
            CamParams cam = cameras.Where(c => ((c.WindowF.Y - borderSize < y && (c.WindowF.Y + borderSize + c.WindowF.Height) > y) && c.WindowF.X > x)).OrderBy(c => c.WindowF.X).FirstOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int ColumnFirst(float x)
        {
            // Column counterpart of RowFirst. It tests x against each tile's horizontal band
            // widened by borderSize and returns the tile with the smallest Y, the topmost one.
            var cam = cameras.Where(c => c.WindowF.X - borderSize < x && (c.WindowF.X + borderSize + c.WindowF.Width) > x).OrderBy(c => c.WindowF.Y).FirstOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int ColumnLast(float x)
        {
            // Returns the bottommost tile in x's column, the wrap-around target when moving up
            // finds nothing further.
            var cam = cameras.Where(c => c.WindowF.X - borderSize < x && (c.WindowF.X + borderSize + c.WindowF.Width) > x).OrderBy(c => c.WindowF.Y).LastOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int ColumnPrev(float x, float y)
        {
            // Column counterpart of RowPrev. It keeps tiles whose top edge lies more than their
            // own height above y and takes the lowest of them. Example: in a 2 by 2 grid at (0.25,
            // 0.75), tile 0 has Y 0.001, which is below 0.252, so the result is 0.
            CamParams cam = cameras.Where(c => (c.WindowF.X - borderSize < x && (c.WindowF.X + borderSize + c.WindowF.Width) > x) && c.WindowF.Y < (y - c.WindowF.Height)).OrderBy(c => c.WindowF.Y).LastOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        public int ColumnNext(float x, float y)
        {
            // Column counterpart of RowNext. It takes the tile in x's column with the smallest top
            // edge strictly greater than y, the next one down.
            CamParams cam = cameras.Where(c => (c.WindowF.X - borderSize < x && (c.WindowF.X + borderSize + c.WindowF.Width) > x) && c.WindowF.Y > y).OrderBy(c => c.WindowF.Y).FirstOrDefault();
            if (cam != null)
                return GetWindowNum(cam);
            return -1;
        }
        /// <summary>
        /// Funkcja zwraca numer widoku znajdującego się w kierunku przesuwania kamerą z punktu w którym się obecnie w nim znajduje
        /// </summary>
        /// <param name="direction">Kierunek przesuwania</param>
        /// <param name="x">pozycja x przymierzana</param>
        /// <param name="y">pozycja y przymierzana</param>
        /// <returns>Numer widoku w kierunku przemieszczania</returns>
        public int GetNumAfterPrzesuniecie(Directions direction, float x, float y)
        {
            // Each direction tries a neighbour query first and, on -1, wraps to the far end of the
            // same row or column. The result can be the tile holding the point itself if it is
            // alone in that row or column, or -1 if no tile's band contains the point.
            int num = -1;
            switch (direction)
            {
                // Directions.left selects the next tile to the right of x and wraps to the
                // leftmost tile of the row. Example: in a 2 by 2 grid from (0.25, 0.25) it gives
                // 1; from (0.75, 0.25) it finds nothing and wraps to 0.
                case Directions.left:
                {
                    num = RowNext(x, y);
                    if (num == -1)
                        num = RowFirst(y);
                    return num;
                }
                // Directions.right selects the nearest tile to the left of x and wraps to the
                // rightmost tile of the row.
                case Directions.right:
                {
                    num = RowPrev(x, y);
                    if (num == -1)
                        num = RowLast(y);
                    return num;
                }
                // Directions.down selects the next tile with a larger Y, lower in the window, and
                // wraps to the topmost tile of the column.
                case Directions.down:
                {
                    num = ColumnNext(x, y);
                    if (num == -1)
                        num = ColumnFirst(x);
                    return num;
                }
                // Directions.up selects the nearest tile above y and wraps to the bottommost tile
                // of the column.
                case Directions.up:
                {
                    num = ColumnPrev(x, y);
                    if (num == -1)
                        num = ColumnLast(x);
                    return num;
                }
            }
            // Direction values with no case here give -1, the same no-result value the queries
            // use.
            return -1;
        }
        #endregion
    }
}
