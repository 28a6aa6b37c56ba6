/*
 * A logged-out mask whose reading comes from a QuasarenRoot.UserLoggedOut engine tied to a user
 * name, not from the referenced input. The name is serialized but the engine is not, so a fresh
 * engine is built on first access.
 */
using System;
using System.Xml.Serialization;
using Quasaren.Common.Enums.InputOutput;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.InputOutput;
using Quasaren.Common.Interfaces.InputOutput.Common;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces.Mask;
using Quasaren.Root;

namespace Quasaren.InputOutputModule.InputOutputEngine.Elements
{
    [Serializable]
    public class MaskElement_InputSignal_UserLoggedOut
	: MaskElement_InputSignal_BoolFullSerialized<IInput_UserLoggedOut>
        , IMaskElement_InputSignal_SystemEvents<IInput_UserLoggedOut>
    {
        private string user;
        [NonSerialized]
        QuasarenRoot.UserLoggedOut engine;
        [XmlIgnore]
        public QuasarenRoot.UserLoggedOut Engine
        {
            get
            {
                // Built lazily with whatever UserName holds at that moment.
                if (engine == null) engine = new QuasarenRoot.UserLoggedOut() { User = UserName };
                return engine;
            }
        }

        public string UserName
        {
            get { return user; }
            set
            {
                this.user = value;
                // Only an engine that already exists needs the update; one built later reads the
                // name on creation.
                if (this.engine != null) this.engine.User = user;
            }
        }

        public MaskElement_InputSignal_UserLoggedOut()
        {
        }

        public MaskElement_InputSignal_UserLoggedOut(IInput_UserLoggedOut _refElement)
	    : base(_refElement)
        {
        }
        /// <summary>
        /// Bypasses RefElement and the enabled flag entirely.
        /// </summary>
        public override InputOutputState IsOn()
        {
            return Engine.IsOn;
        }
    }
}
