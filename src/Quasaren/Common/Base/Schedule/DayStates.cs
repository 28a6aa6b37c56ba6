/*
 * Wraps a day's DefaultStates array so that the XML serializer can store it as one comma-separated
 * string of integer enum values and rebuild the array from that string.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Quasaren.Common.Enums;

namespace Quasaren.Common.Base.Schedule
{
    public class DayStates
    {


        public DayStates()
        { }


        public DayStates(DefaultStates[] states)
        {
            this.states = states;
        }


        private DefaultStates[] states;
        private string dayState;

        /// <summary>
        /// States of one day (each 15 minutes)
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]
        public DefaultStates[] States
        {
            get
            {
                return states;
            }
            set
            {
                states = value;
            }
        }

        /// <summary>
        /// Serializer cant serialize arrays
        /// </summary>
        public string DayState
        {
            // Example: states AlwaysOFF, X, Y with values 0, 2, 1 give "0,2,1". Throws if states
            // is null, for example after the parameterless constructor.
            get
            {
                StringBuilder sb = new StringBuilder();

                for (int i = 0; i < states.Length; i++)
                {
                    sb.Append(((int)states[i]).ToString());
                    if (i < states.Length - 1) sb.Append(",");
                }
                return sb.ToString();
            }
            // Each part goes through Enum.Parse, so both numbers and enum names are accepted. An
            // empty string splits into one empty part, which Enum.Parse rejects with an exception.
            set
            {
                dayState = value;
                string[] pom = value.Split(',');

                List<DefaultStates> list = new List<DefaultStates>();

                for (int i = 0; i < pom.Length; ++i)
                {
                    list.Add((DefaultStates)Enum.Parse(typeof(DefaultStates), pom[i]));
                }
                states = list.ToArray();


            }
        }
    }
}
