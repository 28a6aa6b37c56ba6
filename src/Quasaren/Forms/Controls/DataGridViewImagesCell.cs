using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;

/*
 * TextOverlay : jezeli wartoœæ jest nie pusta, wyswietla polprzezroczyste pole 
 * i odpowiedni tekst na kontrolce
 * ImageIndexFocus : je¿eli jest wskazywany indexem wyœwietlany poœwiald zamiast 
 * ziemniaczka - zabawne, mo¿e nie konieczne
 * Images : lista obiektów okreœlaj¹ca wyswietlane obrazki i wykorzystane funkcje
 * sposoby interakcji : klikniêcia, INdex, Enabled, Visivle sprawdzane powinne 
 * byæ w obiekcie nadzêdnym np. DataGribWiew
 */
namespace Quasaren.Forms.Controls
{
    /// <summary>
    /// Cell that draws its ImageGridButton list left to right. When TextOverlay is not empty, it
    /// covers the cell with a translucent dark fill and centred orange text.
    /// </summary>
    public class DataGridViewImagesCell : DataGridViewTextBoxCell
    {
        /// <summary>
        /// Tekst nadrukowywany na kontrolce
        /// </summary>
        public string TextOverlay
        {
            get { return textOverlay; }
            set
            {
                textOverlay = value;
                //Nieskomplikowane, ale konieczne, gdy obiekt archiwizuje
                //nie ma DataGridView - objekt.. Strachu sie najadlem...^^
                if (DataGridView != null)
                    DataGridView.InvalidateCell(this);
            }
        }

        /// <summary>
        /// Index obrazka precjowalnie wskazywanego
        /// </summary>
        private int focus = -1;
        public int ImageIndexFocus
        {
            get { return focus; }
            set
            {
                // Repaints only when the index actually changes. DataGridView is used without a
                // null check, so the cell must already belong to a grid.
                if (focus != value)
                    DataGridView.Invalidate(this.DataGridView.GetCellDisplayRectangle(this.ColumnIndex, this.RowIndex, true));
                focus = value;
            }
        }

        /// <summary>
        /// Returns the live list; buttons added here are drawn on the next paint.
        /// </summary>
        public List<ImageGridButton> Images
        {
            get
            {
                return images;
            }
        }

        /// <summary>
        /// Powinno zejœæ z optypalizacji wzgledem DataGridVIew (zmniejszyc
        /// zarowno zajmowania pamieci oraz operacji zautomatyzujac operacje
        /// i zminimalizuje ogólny czas rysowania
        /// </summary>         
        private ColorMatrix cm = new ColorMatrix(new float[][] {         
            new float[] {0.5f,0.5f,0.5f , 0,0},         
            new float[] {0.5f,0.5f,0.5f , 0,0},         
            new float[] {0.5f,0.5f,0.5f , 0,0},         
            new float[]{0,0,0,1,0,0},         
            new float[]{0,0,0,0,1,0},         
            new float[]{0,0,0,0,0,1}    
        });

        protected List<ImageGridButton> images = new List<ImageGridButton>();
        protected string textOverlay = "";
        protected StringFormat textFormat = new StringFormat();
        protected int imageSpace = 1;
        protected Font font = null;

        public DataGridViewImagesCell()
        {
            font = new Font("Verdana", 8);
            textFormat = StringFormat.GenericTypographic;
            textFormat.Alignment = StringAlignment.Center;
            textFormat.LineAlignment = StringAlignment.Center;
        }

        /// <summary>
        /// Pozwala na stwórzenie odpowiedniej kopii ( generato
        /// </summary>
        public override object Clone()
        {
            // The clone gets its own list, so rows made from the column template do not share one
            // list. The ImageGridButton objects themselves are shared by both copies.
            var copy = base.Clone() as DataGridViewImagesCell;
            copy.images = new List<ImageGridButton>();
            copy.images.AddRange(images);
            return copy;
        }

        /// <summary>
        /// Update index of the item ( == index in collection )
        /// </summary>
        protected void UpdateIndexOfItems()
        {
            // Index must equal the position in the list, because PaintCanvas compares it with
            // ImageIndexFocus. Call this after the list changes; null entries are skipped.
            if (null != images)
            {
                for (int i = 0; i < images.Count; i++)
                    if (images[i] != null)
                        images[i].Index = i;
            }
        }

        protected sealed override void Paint(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // Layer order: base background and borders, then images, then the overlay on top of
            // everything.
            base.Paint(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            //Odmalowywujemy zawartoœæ komorki jeeli instnieje
            PaintCanvas(graphics, clipBounds, cellBounds, rowIndex, elementState, value, formattedValue, errorText, cellStyle, advancedBorderStyle, paintParts);
            //Jezeli istenje tekst : umieœc na wierzch i wyrysuj
            if (TextOverlay != "")
            {
                // Alpha 120 of 255 is roughly 47% black, dimming the images under the text.
                using (Pen pe = new Pen(Color.FromArgb(120, 0, 0, 0)))
                {
                    using (Pen focusPen = new Pen(Color.Orange))
                    {
                        graphics.FillRectangle(pe.Brush, cellBounds);
                        //W celu optymalizacji nie nale¿y tworzyæ za ka¿dym razem obiektu
                        Rectangle re = cellBounds;
                        graphics.DrawString(TextOverlay, this.font, focusPen.Brush, cellBounds, textFormat);
                    }
                }
            }
        }

        protected virtual void PaintCanvas(Graphics graphics, Rectangle clipBounds, Rectangle cellBounds, int rowIndex, DataGridViewElementStates elementState, object value, object formattedValue, string errorText, DataGridViewCellStyle cellStyle, DataGridViewAdvancedBorderStyle advancedBorderStyle, DataGridViewPaintParts paintParts)
        {
            // The first image starts 1 px from the left edge. Each visible one advances by its
            // width plus imageSpace, so two 16 px images sit at x = 1 and x = 18.
            int posX = 1;
            int posY = 0;
            using (Pen focusPen = new Pen(Color.Orange))
            {
                foreach (ImageGridButton btn in images)
                {
                    //Jezeli jest widzialny to rysuj, jak nie:
                    // - pomínj
                    if (btn.Visible)
                    {
                        Image img = btn.Image;
                        // The container scopes SetClip to one button, and EndContainer restores
                        // the previous clip before the next one.
                        GraphicsContainer saveCan = graphics.BeginContainer();
                        graphics.SetClip(cellBounds);
                        Point start = cellBounds.Location;
                        //PasujeSrodkiem (niestandardowy?) kolumny
                        start.Y += (cellBounds.Height - img.Height) / 2;
                        start.X += posX;
                        posX += imageSpace + img.Width;
                        // The image must be a Bitmap. MakeTransparent changes that bitmap itself
                        // on every paint, turning white pixels transparent.
                        Bitmap mapa = img as Bitmap;
                        mapa.MakeTransparent(Color.White);
                        //Je¿eli jest naked: 
                        if (focus == btn.Index && btn.Enabled == true)
                        {
                            Rectangle ra = new Rectangle(start, img.Size);
                            ra.Inflate(1, 1);
                            ra.Width -= 1;
                            ra.Height -= 1;
                            start.Y -= 2;
                            graphics.DrawImageUnscaled(mapa, start);
                        }
                        else
                        {
                            graphics.DrawImageUnscaled(mapa, start);
                        }

                        graphics.EndContainer(saveCan);
                    }
                }
            }
        }
    }
}
