namespace Quasaren.Net.WsDiscovery.Client.Messages
{
    /// <summary>
    /// What a WS-Discovery target tells a client that probes for it: its types, its scopes (space
    /// separated URIs), the addresses of its services and the version of this metadata.
    /// </summary>
    public class ProbeMatch
    {
        public string Types { get; set; }
        public string Scopes { get; set; }
        public string XAddr { get; set; }
        public string MetadataVersion { get; set; }
    }
}
