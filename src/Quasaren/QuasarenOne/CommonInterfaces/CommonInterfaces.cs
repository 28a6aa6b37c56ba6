using System;

namespace Quasaren.QuasarenOne.CommonInterfaces
{
    /// <summary>
    /// Base of the settings of one optional module, such as the event snapshot module kept in
    /// ModulesSetup.
    /// </summary>
    public abstract class EventModuleSettings
    {
    }

    /// <summary>
    /// Raised when an event image was removed from the disk: the log database of that stamp
    /// marks every row pointing at the image as removed.
    /// </summary>
    public class DelatedImageEventArgs : EventArgs
    {
        public DateTime DBStamp { get; }
        public string Image { get; }

        public DelatedImageEventArgs(DateTime dbStamp, string image)
        {
            DBStamp = dbStamp;
            Image = image;
        }
    }
}
