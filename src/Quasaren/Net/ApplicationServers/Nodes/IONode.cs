/*
 * A tree-grid row for one digital input or output, showing its label, path, description,
 * remote-enable flag and authorization in fixed columns. The constructor fills the cells. It first
 * generates a path when the current one is blank, starts with a slash, or is already used by
 * another object of the same kind on any device. Save writes the cells back, regenerating the path
 * by the same rule, and IsChanged compares the cells with the object. The authorization column
 * holds the inverse of AllowUnauthorized.
 */
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Static;
using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Globalizator;
using Quasaren.Net.ApplicationServers.Controls;
using Quasaren.Save;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quasaren.Net.ApplicationServers.Nodes
{
    internal class IONode : TreeGridNode
    {
        /// <summary>
        /// Column positions; column 0 holds the read-only label built in the constructor.
        /// </summary>
        int pathColIdx = 1;
        int descColIdx = 2;
        int enabColIdx = 3;
        int authColIdx = 4;
        int nbColIdx = 0;
        DIO io;
        TreeGridView ownerTreeGrid;
        public IONode(DIO io, TreeGridView owner) : base(owner)
        {
            ownerTreeGrid = owner;
            // With a null io the cells stay unset, and Save and IsChanged do nothing.
            if (io != null)
            {
                this.io = io;
                // The label uses a one-based number, so an input with Id 0 shows as the input text
                // followed by 1.
                this.Cells[nbColIdx].Value = ((io is DI) ? StaticTexts.text_input : StaticTexts.text_output) + " " + (io.Id + 1).ToString();
                this.Cells[pathColIdx].Value = GetPath();
                this.Cells[descColIdx].Value = io.RtspDescription;
                this.Cells[enabColIdx].Value = io.RemoteEnable;
                this.Cells[authColIdx].Value = !io.AllowUnauthorized;
            }
        }

        private object GetPath()
        {
            return UpdatePath();
        }

        /// <summary>
        /// path that represents the DI or DO object in the system
        /// </summary>
        /// <returns></returns>
        private string UpdatePath()
        {
            // A path already used by another object of the same kind counts as invalid, so
            // duplicates get replaced.
            if (String.IsNullOrWhiteSpace(io.Path) || io.Path.First() == '/' || IsPathReserved(io.Path))
            {
                // The prefix is the parent device's QuasarenId. An object without a device gets a
                // new random GUID on each call, so its generated path differs each time.
                string quasarenId = null; 
                IDevice parent = io.Dev as IDevice;
                if (parent != null)
                    quasarenId = parent.QuasarenId.ToString();

                if (quasarenId == null)
                    quasarenId = Guid.NewGuid().ToString();

                // Candidates start at Id + 1 and count up until free, e.g. input Id 2 tries
                // "<quasarenId>/I3", then "/I4".
                int idx = io.Id;
                string path = null;
                do
                {
                    idx++;
                    path = quasarenId + "/" + (io.IOType == DIOType.DigitalInput ? "I" : "O") + (idx).ToString();
                }
                while (IsPathReserved(path));
                
                io.Path = path;
            }
            return io.Path;
        }

        private bool IsPathReserved(string path)
        {
            // With no root or no device list, nothing counts as reserved.
            List<IDevice> devices = Quasaren.Common.Root.BaseQuasarenRoot?.Devices?.Devices;
            if (devices == null) return false;
            List<string> allInOuts = new List<string>();
            // Only objects of the same kind are compared, so an input and an output may share a
            // path, and the object itself is excluded so its own path never blocks it.
            if (io.IOType == DIOType.DigitalInput)
                allInOuts = devices.SelectMany(d => d.DIO?.Inputs?.Cast<DIO>()?.Where(i => i != io)?.Select(ii => ii.Path) ?? Enumerable.Empty<string>()).ToList();
            else
                allInOuts = devices.SelectMany(d => d.DIO?.Outputs?.Cast<DIO>()?.Where(i => i != io)?.Select(ii => ii.Path) ?? Enumerable.Empty<string>()).ToList();
            return allInOuts?.Contains(path) ?? false;
        }

        /// <summary>
        /// make owner this DIO object as current selected object in the window
        /// </summary>
        /// <param name="parent"></param>
        public void SetMeAsSelectedOject(CtrlTreeServerIO parent)
        {
            // Nothing is selected when the object has no owning device.
            if (io.Dev != null)
                Quasaren.Common.Root.Windows.SelectObject(parent, io.Dev);
        }

        public void Save()
        {
            if (io != null)
            {
                // The edited path is written first so the generator checks the user's value; the
                // cell then shows whatever path was kept or generated.
                io.Path = (string)this.Cells[pathColIdx].Value;
                this.Cells[pathColIdx].Value = GetPath();
                io.RtspDescription = (string)this.Cells[descColIdx].Value;
                io.RemoteEnable = (bool)this.Cells[enabColIdx].Value;
                // The checkbox means authorization is required, so the stored flag is its
                // negation.
                io.AllowUnauthorized = !((bool)this.Cells[authColIdx].Value);
            }
        }

        internal bool IsChanged()
        {
            // The path in the cell may have been regenerated at construction, and that value was
            // also written to io, so an untouched row reports no change.
            return io != null &&
                ((
                io.Path != (string)this.Cells[pathColIdx].Value ||
                io.RtspDescription != (string)this.Cells[descColIdx].Value ||
                io.RemoteEnable != (bool)this.Cells[enabColIdx].Value ||
                io.AllowUnauthorized != !(bool)this.Cells[authColIdx].Value)
                );
        }
    }
}
