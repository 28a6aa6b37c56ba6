/*
 * Holds a named, serializable window layout with its file name, path, selected Division and a list
 * of WindowParams, and finds the entry that matches a division.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using System.Collections.Generic;
using System;

namespace Quasaren.Video
{
    [Serializable]
    public class WindowSet : IConfigurationSave
    {
        public WindowSet() { }

        public WindowSet(string name) : this()
        {
            Name = name;
            // Filename is built once, from the name plus ".nlay", so "Lobby" gives "Lobby.nlay";
            // setting Name later does not change it.
            Filename = Name + ".nlay";
        }

        public string Name { get; set; }
        public string Filename { get; set; }
        public Division DivisionSelected { get { return divisionSelected; } set { divisionSelected = value; } }
        private Division divisionSelected = Division.One;
        public List<WindowParams> WindowParamsList { get { return windowParamsList; } set { windowParamsList = value; } }
        private List<WindowParams> windowParamsList = new List<WindowParams>();
        public string FilePath { get { return filePath; } set { filePath = value; } }
        private string filePath = "";

        /// <summary>
        /// Returns the first entry whose Division1 equals division, or null if none does.
        /// WindowParams is a class, so setting IsWindowed to false changes the object stored in the
        /// list.
        /// </summary>
        public WindowParams GetWindowParams(Division division)
        {
            foreach (WindowParams wp in windowParamsList)
            {
                if (wp.Division1 == division)
                {
                    wp.IsWindowed = false;
                    return wp;
                }
            }
            return null;
        }
    }
}
