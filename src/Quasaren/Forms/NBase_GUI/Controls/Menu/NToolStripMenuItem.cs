/*
 * Defines a menu item that carries a wide set of paint settings (gradient colours, angles,
 * brushes, border colours and horizontal offsets), and a second item that shows and hides a grid
 * column. The first item keeps two captions, TextOn and TextOff, both taken from Text, and swaps
 * one of them into myText as the mouse enters and leaves. Most setters store the value and call
 * Invalidate so the item repaints. The mouse and enabled-state handlers update the hover flag
 * before invalidating. The column item mirrors the column's Visible in Checked and flips both on
 * each click.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;

namespace Quasaren.Forms.NBase_GUI.Controls.Menu
{
    /// <summary>
    /// Offered by the designer on every kind of tool strip, not only on menus.
    /// </summary>
    [ToolboxItem(true), ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
    public class NToolStripMenuItem : ToolStripMenuItem
    {
        /// <summary>
        /// Stays null until the SF setter runs InitializeStringFormat.
        /// </summary>
        private StringFormat? sf;
        /// <summary>
        /// Caption for the current hover state: TextOn while the mouse is over the item, TextOff
        /// otherwise. The TextOff setter and the mouse handlers write it.
        /// </summary>
        private string myText = "";

        #region Properties

        /// <summary>
        /// Settings for the hovered state, exposed through the On* properties. Angles are in
        /// degrees, the unit LinearGradientBrush takes.
        /// </summary>
        private Brush onBrush = Brushes.PaleGreen ;
        private Color onFirstColor = Color.Black;
        private Color onSecondColor = Color.FromArgb(244, 149, 43);
        private Color onFirstColorFont = Color.White;
        private Color onSecondColorFont = CalsavexPalette.BasePalette.LightGray;
        private string textOn = "";
        private float onAngle = 110;
        private float onAngleFont = 90;
        
        /// <summary>
        /// Settings for the state without hover, exposed through the Off* properties.
        /// </summary>
        private Color offFirstColorFont = Color.Gray;
        private Color offSecondColorFont = CalsavexPalette.BasePalette.Silver;
        private Color offEnabledFirstColorFont = Color.Black;
        private Color offEnabledSecondColorFont = Color.White;
        private float offAngleFont = 90;
        private Brush offBrush = Brushes.PaleGreen;
        private float offAngle = 110;        
        private Color offFirstColor = Color.Black;
        private Color offSecondColor = Color.Black;
        private Color offEnableFirstColor = Color.DarkGray;
        private Color offEnableSecondColor = Color.WhiteSmoke;
        private string textOff = "";
        
        /// <summary>
        /// Border settings. Their setters store the value without calling Invalidate, so a change
        /// shows only at the next repaint.
        /// </summary>
        private Color border1 = Color.Black;
        private Color border2 = Color.White;
        private float borderAngle = 110;

        //MouseOn & MouseOff bool
        private bool IsOnTheMenu = false;

        /// <summary>
        /// Horizontal offsets in pixels, defaulting to 5, 25 and 120, exposed through the Stary*
        /// properties, whose setters repaint.
        /// </summary>
        private int staryImagePositionX = 5;
        private int staryTextPositionX = 25;
        private int staryShutCatPositionX = 120;

        #endregion

        #region Initializators

        /// <summary>
        /// Each constructor runs Init before copying the caption. TextOn goes through its setter,
        /// which trims and invalidates. The textOff field is written directly, bypassing the
        /// TextOff setter, so myText is not updated here.
        /// </summary>
        public NToolStripMenuItem(string text, Image Image, EventHandler onClick)
            : base(text, Image, onClick)
        {
            Init();

            TextOn = text;
            textOff = text;
        }

        /// <summary>
        /// Leaves TextOn and TextOff empty until Text is set.
        /// </summary>
        public NToolStripMenuItem()
        {
            Init();
        }

        public NToolStripMenuItem(string text)
            : base(text)
        {
            Init();

            TextOn = text;
            textOff = text;
        }

        public NToolStripMenuItem(string text, Image Image)
            : base(text, Image)
        {
            Init();

            TextOn = text;
            textOff = text;
        }

        public NToolStripMenuItem(string text, Image Image, EventHandler onClick, string name)
            : base(text, Image, onClick, name)
        {
            Init();

            TextOn = text;
            textOff = text;
        }

        /// <summary>
        /// Every constructor calls this exactly once, so each handler is attached once per item.
        /// </summary>
        private void Init()
        {
            this.Paint += new PaintEventHandler(MenuElement_Paint);
            this.MouseEnter += new EventHandler(MenuElement_MouseEnter);
            this.MouseLeave += new EventHandler(MenuElement_MouseLeave);
            this.EnabledChanged += new EventHandler(MenuElement_EnabledChanged);
        }

        /// <summary>
        /// Builds a new format that centres text vertically and aligns it to the far edge, which is
        /// the right edge in left-to-right layout. Each call replaces the previous instance.
        /// </summary>
        private void InitializeStringFormat()
        {
            sf = new StringFormat();
            sf.LineAlignment = StringAlignment.Center;
            sf.Alignment = StringAlignment.Far;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Setting Text also refreshes TextOn and TextOff, so both captions follow the visible
        /// text.
        /// </summary>
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                UpdateOnOffText();
            }
        }

        public Brush OnBrush
        {
            get
            {
                return onBrush;
            }
            set
            {
                onBrush = value;
                Invalidate();
            }
        }

        public Color OnFirstColor
        {
            get
            {
                return onFirstColor;
            }
            set
            {
                onFirstColor = value;
                Invalidate();
            }
        }
        public Color OnSecondColor
        {
            get
            {
                return onSecondColor;
            }
            set
            {
                onSecondColor = value;
                Invalidate();
            }
        }
        public Color OnFirstColorFont
        {
            get
            {
                return onFirstColorFont;
            }
            set
            {
                onFirstColorFont = value;
                Invalidate();
            }
        }
        public Color OnSecondColorFont
        {
            get
            {
                return onSecondColorFont;
            }
            set
            {
                onSecondColorFont = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Hidden from the property grid because Text drives it. A null value keeps the old caption
        /// but still invalidates. Trim removes only leading and trailing ampersands: "&amp;File"
        /// becomes "File", while "Sa&amp;ve" is kept whole.
        /// </summary>
        [Browsable(false)]
        public string TextOn
        {
            get
            {
                return textOn;
            }
            set
            {
                if (value != null)
                {
                    textOn = value.Trim('&');
                }
                Invalidate();
            }
        }

        public float OnAngle
        {
            get
            {
                return onAngle;
            }
            set
            {
                onAngle = value;
                Invalidate();
            }
        }
        public float OnAngleFont
        {
            get
            {
                return onAngleFont;
            }
            set
            {
                onAngleFont = value;
                Invalidate();
            }
        }


        public Color OffFirstColorFont
        {
            get
            {
                return offFirstColorFont;
            }
            set
            {
                offFirstColorFont = value;
                Invalidate();
            }
        }
        public Color OffSecondColorFont
        {
            get
            {
                return offSecondColorFont;
            }
            set
            {
                offSecondColorFont = value;
                Invalidate();
            }
        }
        public Color OffEnabledFirstColorFont
        {
            get
            {
                return offEnabledFirstColorFont;
            }
            set
            {
                offEnabledFirstColorFont = value;
                Invalidate();
            }
        }
        public Color OffEnabledSecondColorFont
        {
            get
            {
                return offEnabledSecondColorFont;
            }
            set
            {
                offEnabledSecondColorFont = value;
                Invalidate();
            }
        }
        public float OffAngleFont
        {
            get
            {
                return offAngleFont;
            }
            set
            {
                offAngleFont = value;
                Invalidate();
            }
        }
        public Brush OffBrush
        {
            get
            {
                return offBrush;
            }
            set
            {
                offBrush = value;
                Invalidate();
            }
        }
        public float OffAngle
        {
            get
            {
                return offAngle;
            }
            set
            {
                offAngle = value;
                Invalidate();
            }
        }        
        public Color OffFirstColor
        {
            get
            {
                return offFirstColor;
            }
            set
            {
                offFirstColor = value;
                Invalidate();
            }
        }
        public Color OffSecondColor
        {
            get
            {
                return offSecondColor;
            }
            set
            {
                offSecondColor = value;
                Invalidate();
            }
        }
        public Color OffEnableFirstColor
        {
            get
            {
                return offEnableFirstColor;
            }
            set
            {
                offEnableFirstColor = value;
                Invalidate();
            }
        }
        public Color OffEnableSecondColor
        {
            get
            {
                return offEnableSecondColor;
            }
            set
            {
                offEnableSecondColor = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Unlike TextOn, this setter also overwrites myText. The current caption therefore
        /// switches to the off text even while the mouse is over the item, until the next mouse
        /// enter.
        /// </summary>
        [Browsable(false)]
        public string TextOff
        {
            get
            {
                return textOff;
            }
            set
            {
                if (value != null)
                {
                    textOff = value.Trim('&');
                    myText = value.Trim('&');
                }
                Invalidate();
            }
        }

        public Color Border1
        {
            get
            {
                return border1;
            }
            set
            {
                border1 = value;
            }
        }
        public Color Border2
        {
            get
            {
                return border2;
            }
            set
            {
                border2 = value;
            }
        }
        public float BorderAngle
        {
            get
            {
                return borderAngle;
            }
            set
            {
                borderAngle = value;
            }
        }

        public StringFormat? SF
        {
            get
            {
                return sf;
            }
            set
            {
                InitializeStringFormat();
                Invalidate();
            }
        }
        
        public int StaryImagePositionX
        {
            get
            {
                return staryImagePositionX;
            }
            set
            {
                staryImagePositionX = value;
                Invalidate();
            }
        }
        public int StaryTextPositionX
        {
            get
            {
                return staryTextPositionX;
            }
            set
            {
                staryTextPositionX = value;
                Invalidate();
            }
        }
        public int StaryShutCatPositionX
        {
            get
            {
                return staryShutCatPositionX;
            }
            set
            {
                staryShutCatPositionX = value;
                Invalidate();
            }
        }
        #endregion

        #region Event Handling

        /// <summary>
        /// Clears the hover flag and selects the off caption before requesting a repaint, so the
        /// next paint sees both changes together.
        /// </summary>
        void MenuElement_MouseLeave(object sender, EventArgs e)
        {
            IsOnTheMenu = false;
            myText = TextOff;
            this.Invalidate();
        }

        /// <summary>
        /// Counterpart of the leave handler for the hovered state: sets the flag and picks the on
        /// caption, then repaints.
        /// </summary>
        void MenuElement_MouseEnter(object sender, EventArgs e)
        {
            IsOnTheMenu = true;
            myText = TextOn;
            this.Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        void MenuElement_Paint(object sender, PaintEventArgs e)
        {
        }

        void PaintWhenMouseIsOn(PaintEventArgs e)
        {
            LinearGradientBrush myBrush = new LinearGradientBrush(e.ClipRectangle, OnFirstColor, OnSecondColor, OnAngle);
            LinearGradientBrush myBrushFont = new LinearGradientBrush(e.ClipRectangle, OnFirstColorFont, OnSecondColorFont, OnAngleFont);
            e.Graphics.FillRectangle(myBrush, e.ClipRectangle);

            LinearGradientBrush brushBorder = new LinearGradientBrush(e.ClipRectangle, Border1, Border2, BorderAngle);
            Rectangle recBorder = new Rectangle(e.ClipRectangle.X, e.ClipRectangle.Y, e.ClipRectangle.Width - 1, e.ClipRectangle.Height - 1);
            e.Graphics.DrawRectangle(new Pen(brushBorder), recBorder);
        }

        void PaintWhenMouseIsntOn(PaintEventArgs e)
        {
            LinearGradientBrush colorBrush;
            LinearGradientBrush fontBrush;

            colorBrush = null;
            if (Enabled)
            {
                colorBrush = new LinearGradientBrush(e.ClipRectangle, OffFirstColor, OffSecondColor, OffAngle);
            }
            else
            {
                colorBrush = new LinearGradientBrush(e.ClipRectangle, OffEnableFirstColor, OffEnableSecondColor, OffAngle);
            }

            fontBrush = null;

            if (Enabled)
            {
                fontBrush = new LinearGradientBrush(e.ClipRectangle, OffFirstColorFont, OffSecondColorFont, OffAngleFont);
            }
            else
            {
                fontBrush = new LinearGradientBrush(e.ClipRectangle, OffEnabledFirstColorFont, OffEnabledSecondColorFont, OffAngleFont);
            }
            e.Graphics.FillRectangle(colorBrush, e.ClipRectangle);
        }

        #endregion

        #region Code for Style Changes 

        private void InitializeComponent()
        {
        }

        #endregion

        /// <summary>
        /// An item that is disabled or re-enabled drops its hover flag so it is not treated as
        /// hovered. myText is left as it was.
        /// </summary>
        void MenuElement_EnabledChanged(object sender, EventArgs e)
        {
            IsOnTheMenu = false;
            Invalidate();
        }

        /// <summary>
        /// Copies Text into both captions through their setters, each of which trims and
        /// invalidates. TextOff is set last, so myText ends up as the off caption.
        /// </summary>
        public void UpdateOnOffText()
        {
            TextOn = Text;
            TextOff = Text;
        }
    }

    /// <summary>
    /// Menu item bound to one grid column. Its caption is the column's header text, its Name is the
    /// column's Name, and Checked tracks whether the column is visible.
    /// </summary>
    public class NToolStripMenuItemGridColumn : NToolStripMenuItem
    {
        System.Windows.Forms.DataGridViewColumn? column;

        /// <summary>
        /// HeaderText and Name are read in the base call before the body runs, so column must not
        /// be null.
        /// </summary>
        public NToolStripMenuItemGridColumn(System.Windows.Forms.DataGridViewColumn column, EventHandler onClick) : base(column.HeaderText, null, onClick, column.Name)
        {
            this.column = column;
            Checked = column.Visible;
        }

        /// <summary>
        /// Same as above without a Click handler. The item still toggles the column when clicked.
        /// </summary>
        public NToolStripMenuItemGridColumn(System.Windows.Forms.DataGridViewColumn column) : base(column.HeaderText, null, null, column.Name) 
        {
            this.column = column;
            Checked = column.Visible;
        }

        /// <summary>
        /// base.OnClick raises Click first, so handlers see Checked and Visible as they were before
        /// this click. The toggle and the column update follow.
        /// </summary>
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Checked = !Checked;
            column.Visible = Checked;
        }

        /// <summary>
        /// Re-reads Visible after the column was shown or hidden some other way. It needs the
        /// column, so call it before Dispose, which clears the reference.
        /// </summary>
        public void UpdateChecked()
        {
            Checked = column.Visible;
        }

        /// <summary>
        /// Drops the column reference so the item does not keep the column reachable after
        /// disposal. The column itself is not disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            column = null;
            base.Dispose(disposing);
        }
    }
}
