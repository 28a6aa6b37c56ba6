/*
 * Exposes the action counters as a tree node. GetInputsCollection pulls the counter list from the
 * shared Root.CountersEngine, and IsMyId resolves the node by its QuasarenId. Names come from
 * StaticTexts, and their setters discard the values written.
 */
using System;
using Quasaren.VssCommon;
using System.Collections.Generic;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Base;

namespace Quasaren.InputOutputModule.InputOutputEngine.NodeBuilder
{
    using Root = global::Quasaren.Common.Root;
    [Serializable]
    public class ActionCountersNodeEngine : QuasarenObject, IActionCounterNodeEngine
    {
        public object IsMyId(int id)
        {
            if (QuasarenId == id)
                return this;
            return null;
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            Dictionary<int, IInputBaseElement> dic = new Dictionary<int, IInputBaseElement>();

            // Expects Root.CountersEngine to be an ActionCountersEngine, since the result of the
            // as cast is used without a null check.
            var g = Root.CountersEngine as Quasaren.InputOutputCommon.Counters.ActionCountersEngine;

            // Each key is taken from the count before the add, so keys run 0, 1, 2 in list order;
            // three counters give keys 0 to 2.
            foreach (var gg in g.Counters.List)
                dic.Add(dic.Count, gg);
                              
            return dic;
        }

        public string NameElement
        { get { return StaticTexts.text_counters; } set { } }

        public string DescriptionElement
        { get { return StaticTexts.text_counters; } set { } }

        private bool disposed = false;

        public ActionCountersNodeEngine()
        { }

        public override string CloseInit(ICmd cmd)
        {
            return "close init";
        }
        public override string OpenInit(ICmd cmd)
        {
            return "open init";
        }

        public override string Name
        {
            get { return StaticTexts.text_counters; }
        }

        /// <summary>
        /// The getter returns true whatever was set; the setter still passes the value on to the
        /// base.
        /// </summary>
        public override bool Visible
        {
            get
            {
                return true;
            }
            set
            {
                base.Visible = value;
            }
        }
        public override string ToString()
        {
            return " ";
        }
    }
}
