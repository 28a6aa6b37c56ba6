/*
 * Bundles a target QuasarenObject with a one-byte command and its byte parameters, and renders all
 * three as readable text.
 */
using Quasaren.Common.Base;
using System;

namespace Quasaren.Common.Interfaces
{
    public class CmdChild
    {
        public byte cmd;
        public byte[] prm;
        public QuasarenObject child;
        /// <summary>
        /// An explicit null for the params array would leave prm null, so it is replaced with an
        /// empty array. With no extra arguments, C# already passes an empty array.
        /// </summary>
        public CmdChild(QuasarenObject child, byte cmd, params byte[] prm)
        {
            this.child = child;
            this.cmd = cmd;
            if (prm != null)
                this.prm = prm;
            else this.prm = new byte[0];
        }
        /// <summary>
        /// Example: a child printing as Cam1, cmd 5 and parameters {1, 2} give Cam1, cmd=5, 1, 2.
        /// Without a child only the type name is returned. prm is checked again because the public
        /// field can be reassigned.
        /// </summary>
        public override string ToString()
        {
            if (child != null)
            {
                String s = child.ToString() + ", cmd=" + cmd.ToString();
                if (prm != null)
                {
                    foreach (byte b in prm)
                        s += ", " + b.ToString();
                }
                return s;
            }
            else
                return base.ToString();
        }
    }
}
