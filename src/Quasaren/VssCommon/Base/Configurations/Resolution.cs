/*
 * Holds a width and height, compares two resolutions by value and picks a matching entry out of a
 * table.
 */
namespace Quasaren.VssCommon.Base.Configurations
{
    using System;

    [Serializable]
    public class Resolution
    {
        private int _width;
        public int Width
        {
            get { return _width; }
            set { _width = value; }
        }

        private int _height;
        public int Height
        {
            get { return _height; }
            set { _height = value; }
        }

        public bool IsValuesSame(Resolution compared)
        {
            if (this.Width == compared.Width && this.Height==compared.Height)
                return true;
            return false;
        }

        public override string ToString()
        {
            return string.Format("{0} x {1}", this.Width, this.Height);
        }

        /// <summary>
        /// Returns the table's own instance whose width and height equal the wanted ones, else the
        /// first entry, else null for an empty table; e.g. in {640x480, 1280x720}, asking for
        /// 800x600 returns 640x480.
        /// </summary>
        public static Resolution ResolutionFitOrFirst(Resolution[] sourceTable, Resolution elementToFind)
        {
            foreach(Resolution reso  in sourceTable)
            {
                if (elementToFind.IsValuesSame(reso)) return reso;
            }
            if (sourceTable.Length > 0)
                return sourceTable[0];

            return null;
        }
    }
}
