/*
 * Describes a named schedule state with a display color, a brush for painting it, a default flag
 * and a Base64 MD5 hash of the name, which is computed once in the constructor. The brush is not
 * serialized, so Init must be called after deserialization to recreate it.
 */
using System;
using System.Drawing;
using System.Security.Cryptography;

namespace Quasaren.Common.Base.Schedule
{
    [Serializable]
    public class ScheduleStates
    {
        private string stateName = "";
        private Color stateColor = Color.Black;
        private bool defaultState = false;

        /// <summary>
        /// Null after deserialization until Init runs.
        /// </summary>
        [NonSerialized]
        private SolidBrush stateBrush;
        /// <summary>
        /// Serialized with the object, so a loaded state keeps the hash it was created with.
        /// </summary>
        private string hashCode = "";

        public string StateName
        {
            get { return stateName; }
            set { stateName = value; }
        }

        public Color StateColor
        {
            get { return stateColor; }
            set { stateColor = value; }
        }
        public bool DefaultState
        {
            get { return defaultState; }
        }

        public SolidBrush StateBrush
        {
            get { return stateBrush; }
            set { stateBrush = value; }
        }

        public ScheduleStates(string name, Color color)
        {
            StateName = name;
            StateColor = color;
            // The hash is taken from the name at construction only, so a later StateName change
            // leaves HashCode unchanged.
            generateHashCode();
            defaultState = false;
            stateBrush = new SolidBrush(color);
        }

        public ScheduleStates(string name, Color color, bool defaultState)
        {
            StateName = name;
            StateColor = color;
            generateHashCode();
            this.defaultState = defaultState;
            stateBrush = new SolidBrush(color);
        }

        public string HashCode => hashCode;

        /// <summary>
        /// A 16-byte MD5 digest of the UTF-8 name, which always encodes to 24 Base64 characters.
        /// </summary>
        private void generateHashCode()
        {
            string stateN = stateName;
            byte[] nameBytes = System.Text.Encoding.UTF8.GetBytes(stateN);
            byte[] hash = MD5.Create().ComputeHash(nameBytes);
            hashCode = Convert.ToBase64String(hash);
        }

        public override string ToString()
        {
            return stateName;
        }

        /// <summary>
        /// Creates the brush only when it is missing, using the stored color; an existing brush is
        /// kept even if StateColor has changed since.
        /// </summary>
        public void Init()
        {
            if (stateBrush is null)
            {
                stateBrush = new SolidBrush(stateColor);
            }
        }
    }
}
