/*
 * Records a track on the camera held in Icamera using two buttons. Start begins recording for the
 * track id chosen from the camera's available list. End sends the typed name together with that
 * id, asks the camera for its track list and closes the form. Icamera must be set before the form
 * loads.
 */
using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;

namespace Quasaren.Forms.PtzAdvance5000series
{
    public partial class FormAddTrack : Form
    {
        #region Profiler
        #region Properties
        /// <summary>
        /// Load, Cancel and both click handlers use this property directly, so it must be assigned
        /// before the form is shown.
        /// </summary>
        public IWelrinix Icamera
        {
            get { return icamera; }
            set { icamera = value; }
        }
        #endregion
        #region Variables
        IWelrinix icamera = null;
        #endregion

        #region Methods

        #endregion

        #endregion
        public FormAddTrack()
        {
            InitializeComponent();
            BringToFront();
            TopMost = true;
            BackColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            translation();
        }
        void translation()
        {
            labelName.Text = Common.Static.StaticTexts.text_name;
            labelTrackId.Text = Common.Static.StaticTexts.text_ID;
            ctrlNPictureCancel.Text = Common.Static.StaticTexts.text_Cancel;
            ctrlNPictureEnd.Text = Common.Static.StaticTexts.text_End;
            ctrlNPictureStart.Text = Common.Static.StaticTexts.text_Start;
            Text = Common.Static.StaticTexts.text_addTrack;
        }  //translation from value file to variable

        /// <summary>
        /// Set only when Start had a selected id and sent AddBeginTrack; End shows a message
        /// instead of finishing until it is true.
        /// </summary>
        private bool IsStartSelected = false;

        private void ctrlNPictureStart_Click(object sender, EventArgs e)
        {
            if (nComboBoxTrackAvailableList.SelectedItem != null)
            {
                IsStartSelected = true;
                Icamera.AddBeginTrack(nComboBoxTrackAvailableList.SelectedItem.ToString());
            }
        }

        private void ctrlNPictureEnd_Click(object sender, EventArgs e)
        {
            if (!IsStartSelected)
            {
                NBase_GUI.Forms.NMessageBox.ShowF(Common.Static.StaticTexts.text_StartIsNotSelected);
            }
            else
            {
                if (nComboBoxTrackAvailableList.SelectedItem != null)
                {
                    string name = nTextBoxName.Text;
                    if (string.IsNullOrWhiteSpace(name))
                    {
                        NBase_GUI.Forms.NMessageBox.ShowF(Common.Static.StaticTexts.text_enter_a_name);
                    }
                    else
                    {
                        // The name comes first and the id second here, the reverse of the order
                        // FormAddTour uses for TourAddEnd.
                        Icamera.AddEndTrack(name, nComboBoxTrackAvailableList.SelectedItem.ToString());
                        // The returned list is not kept; the camera is asked for its tracks on
                        // both the End and Cancel paths before the form closes.
                        Icamera.GetTrackList();
                        Close();
                    }
                }
            }
        }

        private void ctrlNPictureCancel_Click(object sender, EventArgs e)
        {
            Icamera.GetTrackList();
            Close();
        }

        /// <summary>
        /// Unlike FormAddTour, the data source is bound once without first being reset to null.
        /// </summary>
        private void FormAddTrack_Load(object sender, EventArgs e)
        {
            nComboBoxTrackAvailableList.DataSource = Icamera.GetAvailableTrackList();
        }
    }
}
