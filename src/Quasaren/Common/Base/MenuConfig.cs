/*
 * Menu settings for the Maps entry. Maps holds a MenuElement with visibility and enabled flags,
 * both false until set, and Maps itself is null until assigned.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace Quasaren.Common.Base
{
    public class MenuConfig
    {
        private MenuElement maps = null;
        public MenuElement Maps
        {
            get { return maps; }
            set { maps = value; }
        }
    }

    public class MenuElement
    {
        bool isVisable;
        bool isEnable;

        public bool IsVisable
        {
            get { return isVisable; }
            set { isVisable = value; }
        }

        public bool IsEnable
        {
            get { return isEnable; }
            set { isEnable = value; }
        }
    }
}
