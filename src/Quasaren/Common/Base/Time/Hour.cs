/*
 * Stores one hour as 60 minute slots that stay null until filled, plus an optional second array
 * for overwrite minutes.
 */
using System;

namespace Quasaren.Common.Base.Time
{
    [Serializable]
    public class Hour
    {
        public Min[] minuts;        
        Min[] minutesOverwrite;

        public Hour()
        {
            minuts = new Min[60];
        }

        public Min[] MinutesOverwrite
        {
            get { return minutesOverwrite; }
            set { minutesOverwrite = value; }
        }

        public bool HasMultirecords
        {
            get 
            {
                // Reports true as soon as the overwrite array is assigned, even if every slot in
                // it is null.
                if (minutesOverwrite != null)
                    return true;
                return false;                
            }
        }

        public bool IsWrited
        {
            get
            {
                // Scans only the main minutes; overwrite minutes are never counted.
                for (int i = 0; i < minuts.Length; i++)
                {
                    if (minuts[i] != null && minuts[i].IsWrited)
                        return true;
                }
                return false;
            }
        }

        /// <summary>
        /// Resets the file location of each main minute; their second states and the overwrite
        /// minutes are left unchanged.
        /// </summary>
        public void Clear()
        {
            for (int i = 0; i < minuts.Length; i++)
            {
                if (minuts[i] != null)
                    minuts[i].Clear();
            }
        }
    }
}
