using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Ustawienia przycisku NDivisionButton
    /// Nie pzrekazuje kontrolki wiedz¹c o jej istnieniu!
    /// </summary>
    public class NButtonSettring
    {
        /// <summary>
        /// Kolor tla przycisku (pomaranczowe domyslnie)
        /// </summary>
        public System.Drawing.Color BackColor
        {
            get { return backColor; }
            set
            {
                // Setting BackColor replaces BackBrush with a new SolidBrush. Whichever of
                // BackColor or BackBrush is set last decides the fill.
                backColor = value;
                if (backColor != null)
                    backBrush = new SolidBrush(backColor);
            }
        }
        /// <summary>
        /// Metoda wyœwietlania t³a (pomija pole BackColor)
        /// </summary>
        public System.Drawing.Brush BackBrush
        {
            get { return backBrush; }
            set { backBrush = value; }
        }
        /// <summary>
        /// Obrazek tla przycisku (null domyœlnie)
        /// </summary>
        public Image BackImage
        {
            get { return backImage; }
            set { backImage = value; }
        }
        /// <summary>
        /// Kolor pedzla w jakim bêdzie zapisywany tekst
        /// </summary>
        public Brush TextBrush
        {
            get { return textbrush; }
            set { textbrush = value; }
        }
        public override string ToString()
        {
            return "NButton Settings";
        }

        /// <summary>
        /// Defaults are an orange fill and black text, with the brush and colour matching.
        /// </summary>
        private Color backColor = System.Drawing.Color.Orange;
        private Brush backBrush = Brushes.Orange;
        private System.Drawing.Image backImage = null;
        private Brush textbrush = Brushes.Black;
    }

    /// <summary>
    /// Pozwala na stwoorzenie przycisku z dowolnym tekstem (pole Text)
    /// Zawiera posta³ T³a, Czcionki zale¿ne od stanu w jakim obseruje przycisk
    ///
    /// Uwaga: w celu optymalizcji nie dominiczyta z Control'a generuj¹cego event OnPaint
    /// Powodem jest mo¿liwoœæ fatalnej optymalizacji rysowania tego typu kwatek UI 
    /// </summary>
    [DefaultEvent("Click")]
    public class NDivisionButton : UserControl
    {

        private string toolTipString;
        private NButtonSettring normal = new NButtonSettring();
        private NButtonSettring nFocus = new NButtonSettring();
        private NButtonSettring selected = new NButtonSettring();
        private NButtonSettring enabledFalse = new NButtonSettring();
        /// <summary>
        /// Always one of the four settings once painted. Mouse handlers switch it, and OnPaint
        /// draws from it.
        /// </summary>
        private NButtonSettring activeSetting = null;
        private bool isEnter = false;
        private StringFormat sFormat = null;
        private System.ComponentModel.IContainer components = null;

        public NDivisionButton()
        {
            // Normal keeps the defaults. Focus is red, selected is blue-violet, and disabled is
            // black with coral text. Focus and selected keep black text.
            enabledFalse.BackBrush = Brushes.Black;
            enabledFalse.TextBrush = Brushes.Coral;
            nFocus.BackBrush = Brushes.Red;
            selected.BackBrush = Brushes.BlueViolet;
            if (null == sFormat)
                sFormat = new StringFormat();
            sFormat.Alignment = StringAlignment.Center;
            sFormat.LineAlignment = StringAlignment.Center;
            InitializeComponent();
            this.Refresh();
        }

        public string NText
        {
            get { return base.Text; }
            set
            {
                // Refresh paints immediately rather than waiting for the message loop.
                base.Text = value;
                this.Refresh();
            }
        }

        public string ToolTipString
        {
            get { return toolTipString; }
            set
            {
                toolTipString = value;
            }
        }

        /// <summary>
        /// The property grid edits each state through NDivisionButtonUI. Replacing a setting object
        /// does not repaint by itself.
        /// </summary>
        [Editor(typeof(NDivisionButtonUI), typeof(System.Drawing.Design.UITypeEditor))]
        public NButtonSettring Normal
        {
            get { return normal; }
            set { normal = value; }
        }
        [Editor(typeof(NDivisionButtonUI), typeof(System.Drawing.Design.UITypeEditor))]
        public NButtonSettring NFocus
        {
            get { return nFocus; }
            set { nFocus = value; }
        }
        [Editor(typeof(NDivisionButtonUI), typeof(System.Drawing.Design.UITypeEditor))]
        public NButtonSettring Selected
        {
            get { return selected; }
            set { selected = value; }
        }
        [Editor(typeof(NDivisionButtonUI), typeof(System.Drawing.Design.UITypeEditor))]
        public NButtonSettring EnabledFalse
        {
            get { return enabledFalse; }
            set { enabledFalse = value; }
        }

        public StringAlignment Alignment
        {
            get { return sFormat.Alignment; }
            // Both alignments live in the shared sFormat, which OnPaint uses for the text.
            set { sFormat.Alignment = value; Invalidate(); }
        }

        public StringAlignment LineAlignment
        {
            get { return sFormat.LineAlignment; }
            set { sFormat.LineAlignment = value; Invalidate(); }
        }


        /// <summary>
        /// OnPaint - zwraca originalna kontrolke (nie podaje sa jej informacje o sobie - 
        /// podawane s¹ pola tej klasy). Generalnie, malowanie setting'ów zale¿y od 
        /// doby w jakiej obecnie znajduje sie wskaŸnik myszy.
        /// Istenieje zabezpieczenie uniemozliwiajace wyrysowanie pustej wartoœci (np. : null)
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (null == sFormat)
                sFormat = new StringFormat();

            // Disabled always paints EnabledFalse. After re-enabling, a leftover EnabledFalse or
            // null falls back to Normal until the next mouse event picks a state.
            if (false == base.Enabled)
                activeSetting = enabledFalse;
            else
            {
                if (null == activeSetting || activeSetting == this.enabledFalse)
                    activeSetting = normal;
            }
            // Fill, then the unscaled image at the top-left, then text centred in ClientRectangle,
            // then the border. Each layer covers the previous one.
            e.Graphics.FillRectangle(activeSetting.BackBrush, 0, 0, base.Size.Width, base.Size.Height);
            if (null != activeSetting.BackImage)
            {
                e.Graphics.DrawImageUnscaled(activeSetting.BackImage,0,0);
            }
            if ("" != this.Text)
            {                
                e.Graphics.DrawString(this.Text, this.Font, activeSetting.TextBrush, ClientRectangle, sFormat);
            }
            if ( BorderStyle.FixedSingle == this.BorderStyle)
            {
                // Width and height minus 1 keep the right and bottom lines inside the control. The
                // default 102 x 39 size gives corners at 0,0 and 101,38.
                e.Graphics.DrawRectangle(Pens.Black, 0, 0, Size.Width - 1, Size.Height - 1);
            }
        }

        /// <summary>
        /// Ovveride metody (nie ma jej w specyfikacji WinForms(jawnie do niej zadeklarowano
        /// </summary>
        public new bool Enabled
        {
            get
            {
                return base.Enabled;
            }
            set
            {
                // Queues a repaint so OnPaint switches to or from EnabledFalse.
                base.Enabled = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Przywraca podswietlenie Normal
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseLeave(EventArgs e)
        {            
            base.OnMouseLeave(e);
            // isEnter lets OnMouseUp choose NFocus or Normal after a press.
            isEnter = false;
            this.activeSetting = normal;
            this.Refresh();
            if (null != toolTipString)
            {
            }
        }
       
        /// <summary>
        /// Obs³uga podpowiedzi, zmiana pod¿wietlenia
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isEnter = true;
            this.activeSetting = nFocus;
            this.Refresh();
            if (null != toolTipString)
            {
            }
        }

        /// <summary>
        /// Ustawia podœwietlenie selected
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // Selected is shown only while the button is held down.
            this.activeSetting = selected;
            this.Refresh();
        }
        
        /// <summary>
        /// Ustawia podœwietlenie NFocus
        /// </summary>
        /// <param name="e"></param>
        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Releasing after the pointer has left returns to Normal instead of NFocus.
            if ( isEnter )
                this.activeSetting = nFocus;
            else
                this.activeSetting = normal;
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // NButton
            // 
            this.Name = "NButton";
            this.Size = new System.Drawing.Size(102, 39);
            this.ResumeLayout(false);
        }
    }
}
