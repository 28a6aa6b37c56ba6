/*
 * Holds the masked rectangles for one camera id, with an on/off flag that starts as false.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public class Mask
    {
        private long cameraId;

        /// <summary>
        /// Copies each rectangle into a new list, so later changes to the caller's list do not
        /// reach the mask. A null list throws when it is enumerated.
        /// </summary>
        public Mask(int cameraId, List<RectangleF> rect)
        {

            this.cameraId = cameraId;
            rectangleList = new List<RectangleF>();
            foreach (RectangleF tmpRect in rect)
            {
      
                rectangleList.Add(tmpRect);
            }
        }

        public Mask()
        {
            // A mask built without arguments gets -1 as its camera id until CameraId is set.
            cameraId = -1;
            rectangleList = new List<RectangleF>();
        }

        public Mask(long id)
        {
            cameraId = id;
            rectangleList = new List<RectangleF>();
        }

        private bool isEnabled = false;
        public bool IsEnabled { get => isEnabled; set => isEnabled = value; }
        public long CameraId { get => cameraId; set => cameraId = value; }
        private List<RectangleF> rectangleList;

        public List<RectangleF> RectangleList { get => rectangleList; set => rectangleList = value; }
    }
}
