/*
 * Holds serializable network settings for a server, with auto-run on and port 554 unless they are
 * changed, plus a small package describing a named on/off change tagged with an owner id.
 * ServerConfigure implements IConfigurationSave so it can be persisted with the other
 * configuration objects.
 */
using Quasaren.Common.Interfaces;

using System;

namespace Quasaren.Common.Base.Net
{
    [Serializable]
    public class IOStateChangePackage
    {
        public string Path { get; set; }
        public bool On { get; set; }
        public int OwnerId { get; set; }
        public IOStateChangePackage(string path, bool on, int ownerId)
        {
            Path = path; On = on; OwnerId = ownerId;
        }
    }

    [Serializable]
    public class ServerConfigure : IConfigurationSave
    {
        protected bool autoRun = true;
        protected int port = 554;

        public bool AutoRun { get => autoRun; set => autoRun = value; }
        public int Port { get => port; set => port = value; }
        protected string name;
        public virtual string Name { get => name; set => name = value; }

        public ServerConfigure()
        {
        }

        public override string ToString()
        {
            // Returns Name unchanged, so it is null until a name is assigned.
            return Name;
        }
    }  
    
}
