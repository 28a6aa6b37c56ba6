/*
 * Packs seven on/off flags into the single integer input, one bit each, from Mail at bit 0 up to
 * SD at bit 6. Each getter masks its bit, and each setter ORs the converted bool shifted into that
 * position.
 */
using System;

namespace Quasaren.Devices.Hunt.HuntIP
{
    [Serializable]
    public struct HInputStatus
    {
        internal int input;

        /// <summary>
        /// Example: input 5 (binary 101) reads Mail and Output1 as true and every other flag as
        /// false.
        /// </summary>
        public bool Mail { get { return Convert.ToBoolean(input & 1); } set { input |= Convert.ToInt32(value); } }
        public bool Ftp { get { return Convert.ToBoolean(input & 2); } set { input |= Convert.ToInt32(value) << 1; } }
        public bool Output1 { get { return Convert.ToBoolean(input & 4); } set { input |= Convert.ToInt32(value) << 2; } }
        public bool Output2 { get { return Convert.ToBoolean(input & 8); } set { input |= Convert.ToInt32(value) << 3; } }
        public bool Output3 { get { return Convert.ToBoolean(input & 16); } set { input |= Convert.ToInt32(value) << 4; } }
        public bool Output4 { get { return Convert.ToBoolean(input & 32); } set { input |= Convert.ToInt32(value) << 5; } }
        public bool SD { get { return Convert.ToBoolean(input & 64); } set { input |= Convert.ToInt32(value) << 6; } }
    }
}
