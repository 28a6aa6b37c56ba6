/*
 * Shows a file player channel as a camera-like row whose state column holds a seek cell with
 * Display and Playback items. The constructor creates the cell, sets the images and then
 * subscribes to PositionChanged, so every position change recomputes the images; DetachEvents and
 * Dispose remove that subscription. UpdateStateImages turns all items off for a missing camera or
 * the None state, and otherwise derives each item from the camera state and flags through
 * UpdateState.
 */
using Quasaren.Common.Base.Events.Device;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using System;
using System.Text;
using System.Windows.Forms;

namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    public class TreeGridNodeMediaFile : TreeGridNodeQuasarenItem<ICamera>, INodeCamera
    {

        #region private fields
        /// <summary>
        /// Both fields refer to the same channel object, once typed as ICamera and once as
        /// IFilePlayerChannel; NonSerialized keeps them out of binary serialization.
        /// </summary>
        [NonSerialized]
        private ICamera camera;
        [NonSerialized]
        private IFilePlayerChannel mediaFile;
        #endregion
        #region public methods
        static TreeGridNodeMediaFile()
        {
            TreeGridNode.ImageDeviceList.Images.Add("TreeGridNodeMediaFile", Quasaren.Forms.FenvaZa.Properties.Resources.video2_settings16x16);
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="TreeGridNodeMediaFile"/> class.
        /// </summary>
        /// <param name="file">The media file channel.</param>
        /// <param name="owner">The owner.</param>
        public TreeGridNodeMediaFile(IFilePlayerChannel file, TreeGridView owner)
            : base(file, owner)
        {
            // The seek cell must exist before AttachEvents, which refuses to subscribe without it;
            // with no "colState" column, or one at index 0, no position handler is attached.
            CanRemove = true;
            mediaFile = file;
            camera = file;
            int index = GetColumnIndex("colState");
            if (index > 0)
            {
                cellState = new TreeGridMediaSeekCell(file);
                this.Cells[index] = cellState;
            }
            UpdateStateImages();
            AttachEvents(file);
        }
        #endregion
        public ICamera Camera
        {
            get => camera;
        }

        public IFilePlayerChannel MediaFile
        {
            get => mediaFile;
        }
       
        private TreeGridMediaSeekCell CellCameraState
        {
            get => CellState as TreeGridMediaSeekCell;
        }


        #region override methods
        protected override ReturnCode AttachEvents(ICamera camera)
        {
            // Returns Error and subscribes nothing when the argument is not a file channel or
            // there is no seek cell.
            IFilePlayerChannel file = camera as IFilePlayerChannel;
            if (file == null)
                return ReturnCode.Error;

            if (camera == null) return ReturnCode.Error;
            if (CellCameraState == null) return ReturnCode.Error;
            file.PositionChanged += new CameraEventHandler(file_PositionChanged);

            return ReturnCode.Ok;
        }



        protected override ReturnCode DetachEvents(ICamera camera)
        {
            IFilePlayerChannel file = camera as IFilePlayerChannel;
            if (file == null)
                return ReturnCode.Error;

            if (camera == null) return ReturnCode.Error;
            if (CellCameraState == null) return ReturnCode.Error;

            // Removal works with a new delegate instance because delegates compare equal by target
            // and method.
            file.PositionChanged -= new CameraEventHandler(file_PositionChanged);           
            return ReturnCode.Ok;
        }

        #endregion

        private void file_PositionChanged(object sender, CameraEventArgs e)
        {
            UpdateStateImages();
        }

        /// <summary>
        /// Cameras the state changed.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The <see cref="Quasaren.Common.Base.Events.Device.CameraEventArgs"/> instance containing the event data.</param>
        private void camera_StateChanged(object sender, CameraEventArgs e)
        {
            UpdateStateImages();
        }

        private void camera_WatchingChanged(object sender, CameraEventArgs e)
        {
            UpdateStateImageLive();
        }
        
        #region Camera Event Handlers
        private void camera_DescriptionChanged(object sender, EventArgs e)
        {
            ICamera camera = sender as ICamera;
            if (camera != null)
            {       
                if (CellDescription != null)
                    CellDescription.Value = camera.Description;
            }
        }

        /// <summary>
        /// Handles the NameChanged event of the camera control.
        /// Устанавливаем наименование камеры
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        private void camera_NameChanged(object sender, EventArgs e)
        {
            ICamera camera = sender as ICamera;
            if (camera != null)
            {
                if (CellName != null)
                    CellName.Value = camera.Name;
            }
        }
        #endregion

        #region Node Event Handlers
        private void TreeGridNodeCamera_BeginRefresh(object sender, EventArgs e)
        {
            UpdateStateImages();
        }
        #endregion

        #region private methods
        public override void UpdateStateImages()
        {            
            UpdateNodeImage();
            if (CellCameraState == null)
                return;

            // A missing camera or the None state turns every item off; otherwise both items are
            // recomputed and the cell redrawn.
            if (camera == null || camera.State == ECameraState.None)
            {
                CellCameraState.OffAllItems();
            }
            else
            {
                UpdateStateImageLive();
                UpdateStateImagePlayback();
                CellCameraState.Refresh();
            }
        }


        /// <summary>
        /// Updates the state image
        /// </summary>
        private void UpdateState(ECameraState state, 
            TreeGridMediaSeekCell.MediaSeekItems item, bool activate)
        {
            // Nothing changes while the node is being removed or when there is no seek cell.
            if (IsRemoving)
                return;
            if (CellCameraState == null) 
                return;

            EImagesBoxState imageState = EImagesBoxState.Off; 
            string description = "";
            
             // Example: Playback with activate true shows Active and with false shows Idle;
             // Encoder and Connection always show Idle; None and unlisted states show Off.
             switch (state)
                {
                    case ECameraState.DisplayLive:
                        
                    case ECameraState.Playback:
                        
                    case ECameraState.PlaybackPaused:
                        
                    case ECameraState.PlaybackRewind:
                         
                    case ECameraState.SetLastFrame:
                        description = "";
                        if (activate) imageState = EImagesBoxState.Active;
                        else imageState = EImagesBoxState.Idle;
                        break;
                    case ECameraState.Encoder:
                        description = "";
                        imageState = EImagesBoxState.Idle;
                        break;
                    case ECameraState.Connection:
                        description = "";
                        imageState = EImagesBoxState.Idle;
                        break;
                    case ECameraState.None:
                    default:
                        description = "";
                        imageState = EImagesBoxState.Off;
                        break;
                }

            CellCameraState.SetState(imageState, item);
        }

        /// <summary>
        /// Updates the state image live.
        /// </summary>
        private void UpdateStateImageLive()
        {
            // The Display item is Active only when the camera is watching and its state is one of
            // the live or playback states.
            bool watching = camera.IsWatching;
            UpdateState(camera.State, TreeGridMediaSeekCell.MediaSeekItems.Display,
                watching);
        }

        /// <summary>
        /// Updates the state image playback
        /// </summary>
        private void UpdateStateImagePlayback()
        {
            bool activate1 = false;
            // Only Playback, PlaybackRewind and SetLastFrame activate the Playback item;
            // PlaybackPaused or DisplayLive therefore show it Idle, not Active.
            switch (camera.State)
            {
                case ECameraState.Playback:
                case ECameraState.PlaybackRewind:
                case ECameraState.SetLastFrame:
                    activate1 = true;
                    break;
                default:
                    activate1 = false;
                    break;
            }

            UpdateState(camera.State, 
                TreeGridMediaSeekCell.MediaSeekItems.Playback,
                activate1);
        }


        /// <summary>
        /// Refreshes the internal values.
        /// </summary>
        public override void RefreshState()
        {
            base.RefreshState();
            // The live and playback icons are recomputed only when the state cell exists and is
            // currently displayed.
            if (CellState != null && CellState.Displayed)
            {
                UpdateStateImageLive();
                UpdateStateImagePlayback();
            }
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        /// <param name="disposing">
        /// true to release both managed and unmanaged resources; 
        /// false to release only unmanaged resources.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Events are detached before camera is cleared, because DetachEvents needs the
                // reference to unsubscribe.
                DetachEvents(camera);
                camera = null;
                if (CellState != null)
                    CellState.Dispose();

            }            
            base.Dispose(disposing);
        }

        public override void DetachEvents()
        {
            base.DetachEvents();
            DetachEvents(camera);
        }

        public INodeDevice ParentNode
        {
            // Null when the parent row is not a device node.
            get => Parent as INodeDevice;
        }
        #endregion

       
    }

}
