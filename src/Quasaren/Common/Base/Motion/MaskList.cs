/*
 * Keeps a list of masks that are looked up by camera id. Also defines the event argument type that
 * carries motion data. Lookups scan the list in order, so when ids are duplicated the first mask
 * wins.
 */
using System;
using System.Collections.Generic;


namespace Quasaren.Common.Base.Motion
{
    [Serializable]
    public class MaskList
    {
        private List<Mask> lmask;
        
        public MaskList()
        {
            lmask = new List<Mask>();
        }
        
        public List<Mask> Lmask { get => lmask; set => lmask = value; }

        public bool IsMaskExist(long id)
        {
            foreach (Mask mask in lmask)
            {
                if (mask.CameraId == id)
                {
                    return true;
                }
            }
            return false;
        }
        
        /// <summary>
        /// Returns the first mask with this CameraId, or null when none matches.
        /// </summary>
        public Mask GetMaskById(long id)
        {
            foreach (Mask mask in lmask)
            {
                if (mask.CameraId == id)
                {
                    return mask;
                }
            }
            return null;
        }

        /// <summary>
        /// Removes masks whose rectangle list is null or empty. The removal happens in a second
        /// pass because removing from lmask while enumerating it would throw.
        /// </summary>
        public void CleanEmptyMasks()
        {
            List<Mask> toClean = new List<Mask>();
            foreach (Mask mask in lmask)
            {
                if (mask.RectangleList == null || mask.RectangleList.Count == 0)
                    toClean.Add(mask);
            }
            foreach(Mask tc in toClean)
            {
                lmask.Remove(tc);
            }


        }

    }
    
    public class MotionEventArgs : EventArgs
    {
        private Quasaren.Common.Base.DataStream.DataEventMotion data;
        
        public Quasaren.Common.Base.DataStream.DataEventMotion Data { get => data; set => data = value; }
    }
}
