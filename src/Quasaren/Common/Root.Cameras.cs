using System.Collections.Generic;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;

namespace Quasaren.Common
{
    public static partial class Root
    {
        /// <summary>Zaznaczony kanał kamery.</summary>
        public static ICameraStream SelectCameraChanel { get; set; }

        /// <summary>
        /// Nazwa dla nowej kamery, której nie nosi żaden kanał urządzeń root: "Camera 1",
        /// "Camera 2"...
        /// </summary>
        public static string GetUniqueCameraName()
        {
            HashSet<string> names = CameraNames(null);
            int number = 1;
            while (names.Contains(StaticTexts.text_camera + " " + number))
                number++;
            return StaticTexts.text_camera + " " + number;
        }

        /// <summary>
        /// Sama nazwa, gdy nie nosi jej żadna inna kamera, inaczej nazwa z dopiskiem " 2", " 3"...
        /// </summary>
        public static string GetUniqueCameraName(string name, ICameraStream self)
        {
            HashSet<string> names = CameraNames(self);
            string unique = name;
            for (int number = 2; names.Contains(unique); number++)
                unique = name + " " + number;
            return unique;
        }

        private static HashSet<string> CameraNames(ICameraStream except)
        {
            HashSet<string> names = new HashSet<string>();
            if (BaseQuasarenRoot?.Devices != null)
                foreach (IDevice device in BaseQuasarenRoot.Devices.Devices)
                    foreach (ICameraStream channel in device.Channels)
                        if (channel != except)
                            names.Add(channel.Name);
            return names;
        }
    }
}
