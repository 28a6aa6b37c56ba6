using System;
using System.Windows.Forms;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.PtzAdvance5000series;

namespace Quasaren.Forms
{
    /// <summary>
    /// Advanced PTZ window of the 5000 series (IWelrinix) cameras, opened from CtrlPTZ: the
    /// camera's presets, tracks, scans and tours with run and remove, new tracks and tours through
    /// FormAddTrack and FormAddTour, and the north and home positions.
    /// </summary>
    public partial class _5000seriesPtzAdvance : Form
    {
        #region Properties
        /// <summary>
        /// CtrlPTZ assigns the camera before every Show; the lists are read again for it.
        /// </summary>
        public IWelrinix Icamera
        {
            get { return icamera; }
            set
            {
                icamera = value;
                if (IsHandleCreated)
                    RefreshLists();
            }
        }
        #endregion
        #region Variables
        IWelrinix icamera = null;
        #endregion

        public _5000seriesPtzAdvance()
        {
            InitializeComponent();
            BackColor = NBase_GUI.CalsavexPalette.BasePalette.Graphite;
            translation();
        }

        //translation from value file to variable
        void translation()
        {
            tabPagePresets.Text = StaticTexts.text_PTZpreset;
            tabPageTracks.Text = StaticTexts.text_PTZtrack;
            tabPageScans.Text = StaticTexts.text_PTZscan;
            tabPageTours.Text = StaticTexts.text_PTZtour;
            ctrlNPicturePresetRun.Text = ctrlNPictureTrackRun.Text = ctrlNPictureScanRun.Text = ctrlNPictureTourRun.Text = StaticTexts.text_run;
            ctrlNPicturePresetRemove.Text = ctrlNPictureTrackRemove.Text = ctrlNPictureScanRemove.Text = ctrlNPictureTourRemove.Text = StaticTexts.text_remove;
            ctrlNPictureTrackAdd.Text = StaticTexts.text_addTrack;
            ctrlNPictureTourAdd.Text = StaticTexts.text_addTour;
            ctrlNPictureNorth.Text = StaticTexts.text_setNorthPosition;
            Text = StaticTexts.text_advanced;
        }

        /// <summary>
        /// Reads the four lists from the camera. Tours come through GetTourList, which fills Tours.
        /// </summary>
        private void RefreshLists()
        {
            if (Icamera == null)
                return;
            listBoxPresets.DataSource = null;
            listBoxPresets.DataSource = Icamera.GetPresetList();
            listBoxTracks.DataSource = null;
            listBoxTracks.DataSource = Icamera.GetTrackList();
            listBoxScans.DataSource = null;
            listBoxScans.DataSource = Icamera.GetScanList();
            Icamera.GetTourList();
            listBoxTours.DataSource = null;
            listBoxTours.DisplayMember = "Name";
            listBoxTours.DataSource = Icamera.Tours;
        }

        private void _5000seriesPtzAdvance_Load(object sender, EventArgs e)
        {
            RefreshLists();
        }

        private void ctrlNPicturePresetRun_Click(object sender, EventArgs e)
        {
            if (listBoxPresets.SelectedItem != null)
                Icamera.RunPreset(listBoxPresets.SelectedItem.ToString());
        }

        // The camera removes by position in the list it returned last.
        private void ctrlNPicturePresetRemove_Click(object sender, EventArgs e)
        {
            if (listBoxPresets.SelectedIndex >= 0)
            {
                Icamera.RemovePreset(listBoxPresets.SelectedIndex);
                RefreshLists();
            }
        }

        private void ctrlNPictureTrackRun_Click(object sender, EventArgs e)
        {
            if (listBoxTracks.SelectedItem != null)
                Icamera.RunTrack(listBoxTracks.SelectedItem.ToString());
        }

        private void ctrlNPictureTrackAdd_Click(object sender, EventArgs e)
        {
            using (FormAddTrack f = new FormAddTrack())
            {
                f.Icamera = Icamera;
                f.ShowDialog(this);
            }
            RefreshLists();
        }

        private void ctrlNPictureTrackRemove_Click(object sender, EventArgs e)
        {
            if (listBoxTracks.SelectedIndex >= 0)
            {
                Icamera.RemoveTrack(listBoxTracks.SelectedIndex);
                RefreshLists();
            }
        }

        private void ctrlNPictureScanRun_Click(object sender, EventArgs e)
        {
            if (listBoxScans.SelectedItem != null)
                Icamera.RunScan(listBoxScans.SelectedItem.ToString());
        }

        private void ctrlNPictureScanRemove_Click(object sender, EventArgs e)
        {
            if (listBoxScans.SelectedIndex >= 0)
            {
                Icamera.RemoveScan(listBoxScans.SelectedIndex);
                RefreshLists();
            }
        }

        private void ctrlNPictureTourRun_Click(object sender, EventArgs e)
        {
            if (listBoxTours.SelectedItem is Tour tour)
                Icamera.RunTour(tour);
        }

        private void ctrlNPictureTourAdd_Click(object sender, EventArgs e)
        {
            using (FormAddTour f = new FormAddTour())
            {
                f.Icamera = Icamera;
                f.ShowDialog(this);
            }
            RefreshLists();
        }

        private void ctrlNPictureTourRemove_Click(object sender, EventArgs e)
        {
            if (listBoxTours.SelectedItem is Tour tour)
            {
                Icamera.RemoveTour(tour);
                RefreshLists();
            }
        }

        private void ctrlNPictureNorth_Click(object sender, EventArgs e)
        {
            Icamera.SetNorthPosition();
        }

        private void ctrlNPictureSetHome_Click(object sender, EventArgs e)
        {
            Icamera.SetCurrentPositionAsHome();
        }

        private void ctrlNPictureResetHome_Click(object sender, EventArgs e)
        {
            Icamera.ResetHomePosition();
        }
    }
}
