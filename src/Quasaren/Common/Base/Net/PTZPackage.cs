/*
 * Carries a pan-tilt-zoom command: a path, X, Y and Z values, main and camera function codes, and
 * optional integer parameters.
 */
using System;
using Quasaren.Common.Enums.PTZ;

namespace Quasaren.Common.Base.Net
{
    [Serializable]
    public class PTZPackage
    {

        private PTZPackage()
        {

        }

        public PTZPackage(string path, int X, int Y, int Z, PTZfunctionMain functionMain, PTZcameraFunction function, int[] param)
        {
            Path = path;
            this.X = X;
            this.Y = Y;
            this.Z = Z;
            FunctionMain = functionMain;
            Function = function;
            // Param gets its own copy of a non-empty array, so later changes to the caller's array
            // do not reach the package. A null or empty array leaves Param null.
            if (!(param == null || param.Length == 0))
            {
                Param = new int[param.Length];
                Array.Copy(param, Param, param.Length);
            }
        }

        public string Path { get; set; }

        public int X { get; set; }

        public int Y { get; set; }

        public int Z { get; set; }

        public PTZfunctionMain FunctionMain { get; set; }

        public PTZcameraFunction Function { get; set; }

        public int[] Param { get; set; }

    }
}
