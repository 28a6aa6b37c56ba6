using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
namespace Quasaren.Common.Base.Motion
{
    /// <summary>
    /// Region has no binary form beyond the base type byte, so MotionRegion.Create builds it without
    /// points.
    /// </summary>
    [Serializable]
    public class MotionPolygon : MotionRegion
    {
        private List<PointF> regionPoly;

        public MotionPolygon()
        { 
            regionType = MotionRegionType.Polygon;
        }
        public MotionPolygon(List<PointF> poly)
            :
            this()
        {
            regionPoly = poly;
        }

        public List<PointF> RegionPoly { get => regionPoly; set => regionPoly = value; }
        public override object Region
        {
            get
            {
                return regionPoly;
            }
        }
    }
}
