/*
 * Exposes the stream supervisors as a tree node. Inputs are read from the shared
 * Root.SupervisorsEngine, and IsMyId returns this node when the id matches its QuasarenId and null
 * otherwise. NameElement and DescriptionElement both mirror Name and ignore writes.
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
    public class StreamSupervisorsNodeEngine : QuasarenObject, IStreamSupervisorsNodeEngine
    {
        public StreamSupervisorsNodeEngine()
        {
        }

        public Dictionary<int, IInputBaseElement> GetInputsCollection()
        {
            Dictionary<int, IInputBaseElement> dic = new Dictionary<int, IInputBaseElement>();

            // Expects Root.SupervisorsEngine to be a StreamSupervisorsEngine, since the result of
            // the as cast is used without a null check.
            var g = Root.SupervisorsEngine as Quasaren.InputOutputCommon.Stream.StreamSupervisorsEngine;

            // Each supervisor is keyed by the count before it is added, giving keys 0, 1, 2 in
            // list order.
            foreach (var gg in g.Supervisors.List)
                dic.Add(dic.Count, gg);

            return dic;
        }

        public object IsMyId(int id)
        {
            if (QuasarenId == id)
                return this;
            return null;
        }

        public string NameElement
        {
            get { return Name; }
            set { }
        }

        public string DescriptionElement
        {
            get { return Name; }
            set { }
        }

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
            get { return StaticTexts.text_streamSupervisors; }
        }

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
        /// <summary>
        /// Returns a single space rather than the node's name.
        /// </summary>
        public override string ToString()
        {
            return " ";
        }
    }
}
