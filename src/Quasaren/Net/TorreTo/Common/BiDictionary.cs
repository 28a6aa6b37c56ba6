/*
 * Keeps a two-way map between values of T and strings, filled by AddWord.
 */
using System;
using System.Collections.Generic;

namespace Quasaren.Net.TorreTo.Common
{
    public class BiDictionary<T>
    {
        private Dictionary<T, string> text = new Dictionary<T, string>();
        public Dictionary<T, String> Text
        {
            get { return this.text; }
            set { this.text = value; }
        }

        private Dictionary<string, T> parse = new Dictionary<string, T>();
        public Dictionary<string, T> Parse
        {
            get { return this.parse; }
            set { this.parse = value; }
        }

        public void AddWord(T t, string str)
        {

            // The inner assignment yields str, so one statement fills both maps; re-adding a key
            // with another string leaves the old string in Parse.
            this.parse[this.text[t] = str] = t;
        }
    }
}
