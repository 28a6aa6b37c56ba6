/*
 * Defines a tour on the camera held in Icamera, in three steps driven by the form's buttons. On
 * load, the tour id list and the preset list are filled from the camera. Start opens the tour for
 * the selected id. Add preset appends the selected preset with a dwell time of 1 to 255 seconds
 * and can be pressed repeatedly. End finishes the tour under the typed name. The start_click and
 * preset_Click flags enforce this order, and Icamera must be set before the form loads.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Forms.PtzAdvance5000series
{
    public partial class FormAddTour : Form
    {
        #region Profiler
        #region Properties
        /// <summary>
        /// Load and every camera call go through this property without a null check, so the caller
        /// assigns it before showing the form.
        /// </summary>
        public IWelrinix Icamera
        {
            get { return icamera; }
            set { icamera = value; }
        }
        #endregion
        #region Variables
        /// <summary>
        /// Becomes true only after Start has sent TourAddStart for a selected id; Add preset and
        /// End refuse to run until then.
        /// </summary>
        bool start_click = false;
        IWelrinix icamera = null;
        #endregion

        #region Methods

        #endregion

        #endregion
        /// <summary>
        /// TopMost keeps the dialog above the window that opened it, and translation then replaces
        /// the designer's English captions.
        /// </summary>
        public FormAddTour()
        {
            InitializeComponent();
            BringToFront();
            TopMost = true;
            BackColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            translation();//translation from value file to variable
        }

        //translation from value file to variable
        void translation()
        {
            labelTourId.Text = StaticTexts.text_ID;
            labelTourName.Text = StaticTexts.text_name;
            labelTourPreset.Text = StaticTexts.text_preset;
            labelTourTime.Text = StaticTexts.text_time_1_255_s;      
            labelClickToExit.Text = StaticTexts.text_Select_to_exit;
            ctrlNPictureCancel.Text = StaticTexts.text_Cancel;
            ctrlNPictureEnd.Text = StaticTexts.text_End;
            ctrlNPictureStart.Text = StaticTexts.text_Start;
            ctrlNPictureAddPreset.Text = StaticTexts.text_addPreset;
            Text = StaticTexts.text_addTour;
        }  

        private bool IsStartSelected = false;
        /// <summary>
        /// Set by the first Add preset press after Start; End requires it, so a tour cannot be
        /// closed without passing through the preset step.
        /// </summary>
        private bool preset_Click = false;

        /// <summary>
        /// form load
        /// </summary>
        private void FormAddTour_Load(object sender, EventArgs e)
        {
            nComboBoxTourAvailableList.DataSource = null;
            // Resetting DataSource to null first drops any earlier binding before the camera's
            // list is bound.
            nComboBoxTourAvailableList.DataSource = Icamera.GetAvailableTourList();
            nComboBoxPreset.DataSource = null;
            nComboBoxPreset.DataSource = Icamera.GetPresetList();
        }

        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
        /// <summary>
        /// sets the start point of the tour
        /// </summary>
        private void ctrlNPictureStart_Click(object sender, EventArgs e)
        {
            if (nComboBoxTourAvailableList.SelectedItem != null)
            {
                IsStartSelected = true;
                // The id is sent as the selected item's string form, and the same string is later
                // passed to TourAddPreset and TourAddEnd.
                Icamera.TourAddStart(nComboBoxTourAvailableList.SelectedItem.ToString());
                start_click = true;
            }
        }

        /// <summary>
        /// add a preset to the tour
        /// </summary>
        private void ctrlNPictureAddPreset_Click(object sender, EventArgs e)
        {
            if (!start_click)
            {
                NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_set_start_point_first);
            }
            else
            {
                preset_Click = true;
                // The dwell time is sent as the decimal's text; for example, a spinner value of 12
                // is sent as "12".
                if (nComboBoxTourAvailableList.SelectedItem != null && nComboBoxPreset.SelectedItem != null)
                    Icamera.TourAddPreset(nComboBoxTourAvailableList.SelectedItem.ToString(), nComboBoxPreset.SelectedItem.ToString(), numericUpDownTime.Value.ToString());
            }
        }

        /// <summary>
        /// end of tour
        /// </summary>
        private void ctrlNPictureEnd_Click(object sender, EventArgs e)
        {
            if (!start_click)
            {
                NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_set_start_point_first);
            }
            else if (!preset_Click)
            {
                NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_set_preset_first);
            }
            else
            {
                // If no id is selected at this point, the form closes without sending TourAddEnd.
                if (nComboBoxTourAvailableList.SelectedItem != null)
                {
                    string name = nTextBoxName.Text;
                    // A blank or whitespace-only name returns with the form still open and both
                    // flags kept, so the user can type a name and press End again.
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        NBase_GUI.Forms.NMessageBox.ShowF(StaticTexts.text_enter_a_name);
                        return;
                    }
                    Icamera.TourAddEnd(nComboBoxTourAvailableList.SelectedItem.ToString(), name);
                }
                Close();
            }
        }
    }
}
