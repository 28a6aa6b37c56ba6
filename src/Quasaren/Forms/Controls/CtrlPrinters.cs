/*
 * Lets the user pick one of the installed, valid printers and print each image in Images to it,
 * with one print job per image scaled to fit the page margins. The constructor fills the printer
 * list and combo box and preselects the default printer. Load disables OK when no images were set
 * and shows the count. After printing, OK sets Result and closes the parent form; an exception
 * shows a message box and leaves the form open. Images must be assigned before Load so the count
 * and OK state reflect them.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Printing;
using System.Windows.Forms;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls;
using System.Drawing;

namespace Quasaren.Forms.Controls
{
    public partial class CtrlPrinters : UserControl
    {
        /// <summary>
        /// Holds the same valid printers as the combo box items; OK finds the entry here by name.
        /// </summary>
        private List<PrinterSettings> printers;
        /// <summary>
        /// Set by the default printer in the constructor or by the user's pick in the combo box.
        /// </summary>
        private string selectedPrinter;
        /// <summary>
        /// Stays Cancel unless every image was sent to print without an exception.
        /// </summary>
        public DialogResult Result = DialogResult.Cancel;

        #region Params
        private List<System.Drawing.Image> images;

        public List<System.Drawing.Image> Images
        {
            get { return images; }
            set { images = value; }
        }
        #endregion Params

        public CtrlPrinters()
        {
            InitializeComponent();

            #region STATICTEXTS
            nButtonPrintCancel.Text = StaticTexts.text_Cancel;
            labelPrinters.Text = StaticTexts.text_Printers;
            #endregion STATICTEXTS

            printers = new List<PrinterSettings>();
            images = new List<System.Drawing.Image>();

            // With no installed printers, the combo box and OK are disabled, so no print can
            // start.
            if (PrinterSettings.InstalledPrinters.Count == 0)
            {
                comboBoxPrinters.Enabled = false;
                nButtonPrintOk.Enabled = false;
            }
            else
            {
                foreach (string printerName in PrinterSettings.InstalledPrinters)
                {
                    PrinterSettings printerSettings = new PrinterSettings();
                    printerSettings.PrinterName = printerName;

                    // Invalid printers are skipped, so they appear neither in the combo box nor in
                    // the list.
                    if (printerSettings.IsValid)
                    {
                        printers.Add(printerSettings);
                        comboBoxPrinters.Items.Add(printerName);

                        if (printerSettings.IsDefaultPrinter)
                        {
                            selectedPrinter = printerName;
                            // Setting SelectedItem raises SelectedIndexChanged, which writes the
                            // same name back.
                            comboBoxPrinters.SelectedItem = selectedPrinter;
                        }
                    }
                }
            }
        }

        private void comboBoxPrinters_SelectedIndexChanged(object sender, EventArgs e)
        {
            selectedPrinter = comboBoxPrinters.SelectedItem.ToString();
        }

        private void nButtonPrintOk_Click(object sender, EventArgs e)
        {
            try
            {
                PrintDocument printDocument = new PrintDocument();
                printDocument.PrinterSettings = printers.Find(x => x.PrinterName == selectedPrinter);

                foreach (Image img in images)
                {
                    // Attached for a single Print call and removed afterwards, so each job draws
                    // only its own image on one page.
                    PrintPageEventHandler printImage = delegate (object s, PrintPageEventArgs eventArgs)
                    {
                        Rectangle destRect = GetFitRectangle(img.Size.Width,
                                                             img.Size.Height,
                                                             eventArgs.MarginBounds);

                        eventArgs.Graphics.DrawImage(img, destRect);
                    };
                    printDocument.PrintPage += printImage;
                    printDocument.Print();
                    printDocument.PrintPage -= printImage;
                }
                Result = DialogResult.OK;
                ParentForm.Close();
            }
            catch (Exception ex)
            {
                NMessageBox.ShowF(ex.ToString());
            }
        }

        private void nButtonPrintCancel_Click(object sender, EventArgs e)
        {
            this.ParentForm.Close();
        }

        private void CtrlPrinters_Load(object sender, EventArgs e)
        {
            if (images.Count == 0)
                nButtonPrintOk.Enabled = false;

            labelImages.Text = StaticTexts.text_screenshotsToPrint + images.Count.ToString();
        }

        private Rectangle GetFitRectangle(int imageWidth, int imageHeight, Rectangle margin)
        {
            // Takes the smaller ratio so the whole image fits and keeps its aspect ratio,
            // enlarging small images too. Example: margin 650x900, image 1300x900 gives ratios 0.5
            // and 1.0, zoom 0.5, result 650x450 at the margin's top-left.
            double widthRatio = (double)margin.Width / imageWidth;
            double heightRatio = (double)margin.Height / imageHeight;

            double zoomRatio = widthRatio < heightRatio ? widthRatio : heightRatio;

            int destWidth = Convert.ToInt32(imageWidth * zoomRatio);
            int destHeight = Convert.ToInt32(imageHeight * zoomRatio);

            return new Rectangle(margin.X, margin.Y, destWidth, destHeight);
        }
    }
}
