using System.Drawing;
using System.Resources;

namespace Quasaren.Map.ResourcesMap
{
    /// <summary>
    /// The map's built-in icons (General.resx), each read under its own name.
    /// </summary>
    public static class General
    {
        private static ResourceManager resourceManager;

        private static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("Quasaren.Map.ResourcesMap.General", typeof(General).Assembly);
                return resourceManager;
            }
        }

        private static Image GetImage(string name)
        {
            return (Image)ResourceManager.GetObject(name);
        }

        public static Image Camera_1l() { return GetImage("Camera_1l"); }
        public static Image Central() { return GetImage("Central"); }
        public static Image InputHeight() { return GetImage("InputHeight"); }
        public static Image InputLow() { return GetImage("InputLow"); }
        public static Image InputOff() { return GetImage("InputOff"); }
        public static Image InputOn() { return GetImage("InputOn"); }
        public static Image Link() { return GetImage("Link"); }
        public static Image MotionDetection() { return GetImage("MotionDetection"); }
        public static Image OutPutOff() { return GetImage("OutPutOff"); }
        public static Image OutPutOn() { return GetImage("OutPutOn"); }
        public static Image Partition() { return GetImage("Partition"); }
        public static Image Pir() { return GetImage("Pir"); }
        public static Image Server_normal() { return GetImage("Server_normal"); }
    }
}
