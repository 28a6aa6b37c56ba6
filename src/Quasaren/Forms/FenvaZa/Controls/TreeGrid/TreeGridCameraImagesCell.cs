/*
 * Grid cell that holds one image button per camera feature, all bound to the same camera.
 * RebuildItems creates the buttons, stores them in a table indexed by the EItems value, and copies
 * them into the inherited images list in enum order. State changes go through SetState, which
 * updates a button and then refreshes the cell. GetState and GetItem read the same table, and the
 * overlay text comes from the camera.
 */
namespace Quasaren.Forms.FenvaZa.Controls.TreeGrid
{
    using Quasaren.Common.Interfaces.Devices;
    using System;
    using System.Windows.Forms;

    public class TreeGridCameraImagesCell : TreeGridImagesCell
    {
        /// <summary>
        /// The buttons and TextOverlay use this camera; Dispose clears it.
        /// </summary>
        private ICamera camera;
        /// <summary>
        /// The table is indexed by (uint)EItems and sized from the enum count, so it relies on the
        /// values running from 0 to 13 without gaps.
        /// </summary>
        private ImageGridButton[] imgBoxTbl;

        public TreeGridCameraImagesCell(ICamera camera)
        {
            this.camera = camera;
            RebuildItems();
        }

        protected virtual void RebuildItems()
        {
            Array all = Enum.GetValues(typeof(EItems));
            imgBoxTbl = new ImageGridButton[all.Length];

            foreach (EItems val in all)
            {
                ImageGridButton imgb = null;
                // Every EItems value has a case here, so every slot gets filled. The four log-list
                // marks share one button type, which is told apart by the item passed to it.
                switch (val)
                {
                    case EItems.Rec:
                        imgb = new ImagesBoxCameraRec(camera);
                        break;
                    case EItems.Ptz:
                        imgb = new ImagesBoxCameraPTZ(camera);
                        break;
                    case EItems.PlayLive:
                        imgb = new ImagesBoxCameraPlay(camera);
                        // Only the live-play button is enabled explicitly; the others keep
                        // whatever their constructors set.
                        imgb.Enabled = true;
                        break;
                    case EItems.Playback:
                        imgb = new ImagesBoxCameraPlayback(camera);
                        break;
                    case EItems.Mic:
                        imgb = new ImagesBoxCameraMic(camera);
                        break;
                    case EItems.Motion:
                        imgb = new ImagesBoxCameraMotion(camera);
                        break;
                    case EItems.Schedule:
                        imgb = new ImagesBoxCameraSchedule(camera);
                        break;
                    case EItems.Speaker:
                        imgb = new ImagesBoxCameraSpeaker(camera);
                        break;
                    case EItems.Analytic:
                        imgb = new ImagesBoxCameraAnatytic(camera);
                        break;
                    case EItems.AnalyticWithImages:
                        imgb = new ImagesBoxCameraAnatyticWithImage(camera);
                        break;
                    case EItems.Image:
                    case EItems.Alarm:
                    case EItems.VideoExist:
                    case EItems.Link:
                        imgb = new ImagesBoxCameraLogMark(camera, val);
                        break;
                    default:
                        break;
                }

                if (imgb != null)
                    imgBoxTbl[(uint)val] = imgb;
            }

            // Buttons from an earlier call are disposed before the list is refilled, so calling
            // this method again does not leave them undisposed.
            foreach (var item in images)
            {
                item.Dispose();
            }
            images.Clear();
            // Null slots are skipped, so images holds only built buttons, in EItems order: Rec
            // first, Link last.
            foreach (var item in imgBoxTbl)
            {
                if (item != null)
                    images.Add(item);
            }

            UpdateIndexOfItems();
        }

        public override string TextOverlay
        {
            get
            {
                // Once Dispose has cleared camera, this falls back to the base text.
                if (camera != null)
                    return camera.TextState;
                return base.TextOverlay;
            }
        }

        public override void ChangeAllStates(EImagesBoxState state)
        {
            Array all = Enum.GetValues(typeof(EItems));
            // Every item is visited, including the log-list marks.
            foreach (EItems val in all)
                SetState(state, val);
        }

        public void SetState(EImagesBoxState eState, EItems item)
        {
            // Each call refreshes the cell, so ChangeAllStates refreshes once per item, fourteen
            // times in all.
            imgBoxTbl[(uint)item].State = eState;
            OnItemVisibilityChanged(null);
        }

        public EImagesBoxState GetState(EItems item)
        {
            // Valid only before Dispose, because Dispose sets the table to null.
            return imgBoxTbl[(uint)item].State;
        }

        public ImageGridButton GetItem(EItems item)
        {
            return imgBoxTbl[(uint)item];
        }

        public void OffAllItems()
        {
            ChangeAllStates(EImagesBoxState.Off);
        }

        public void HideAllItems()
        {
            ChangeAllStates(EImagesBoxState.Idle);
        }

        public void ShowAllItems()
        {
            ChangeAllStates(EImagesBoxState.Active);
        }


        protected virtual void OnItemVisibilityChanged(EventArgs e)
        {
            Refresh();
        }

        /// <summary>
        /// The values double as table indexes, so a new member must be appended at the end and
        /// given a matching case in RebuildItems.
        /// </summary>
        public enum EItems : uint
        {
            Rec,
            Schedule,
            PlayLive,
            Playback,
            Ptz,

            Motion,
            Mic,
            Speaker,
            Analytic,
            AnalyticWithImages,

            // Marks of the event log list (CtrlLogList), shown in the On state only.
            Image,
            Alarm,
            VideoExist,
            Link
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (imgBoxTbl != null)
                {
                    foreach (var item in imgBoxTbl)
                    {
                        item.Dispose();
                    }
                }
                imgBoxTbl = null;
                camera = null;
            }

            base.Dispose(disposing);
        }
    }
}
