/*
 * A serializable map element for a city: a name that starts as "Miasto", plus methods that add
 * buildings to the inherited child list and replace the inherited background image.
 */
using System;
using System.Drawing;
using Quasaren.Map.Maps.Elements;

namespace Quasaren.Map.Maps.Common
{
    [Serializable]
    public class City : BaseElements

    {


        string name = "Miasto";
        public City()
        {

        }
        #region properties
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
        #endregion
        #region Params
        public void AddBuilding(Building newBuilding)
        {
            BuildElements.Add(newBuilding);
        }        
        public void SetNewBackGroundImage(Image img)
        {
            BackGroundImage = img;
        }
        #endregion
    }
}
