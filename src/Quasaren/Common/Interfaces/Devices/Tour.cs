using System;
using System.Collections.Generic;

namespace Quasaren.Common.Interfaces.Devices
{
    /// <summary>
    /// PTZ tour of a camera: its presets with their times. Id is shown counted from 1; the camera
    /// counts its tours from 0, and IdToSend gives that number back.
    /// </summary>
    [Serializable]
    public class Tour
    {
        public string Id { get; set; }
        public string Name { get; set; }
        public List<string> presetNames = new List<string>();
        public List<string> presetSpeeds = new List<string>();

        public string IdToSend
        {
            get { return (int.Parse(Id) - 1).ToString(); }
        }
    }
}
