using System.Windows.Forms;

namespace Quasaren.Forms
{
    public static class Design
    {
        /// <summary>
        /// To use in constructor. <code> if (Design.IsDesignTime(this)) InitializeDesignTime();</code>
        /// </summary>
        /// <param name="ctrl">Настраиваемый компонент</param>
        public static bool IsDesignTime(Control ctrl)
        {
            // A control with no Site, the usual case at run time, returns false.
            if (ctrl.Site != null && ctrl.Site.DesignMode)
            {return true;}
            else { return false; }
        }
    }
}
