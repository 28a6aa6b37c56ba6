/*
 * Base for devices whose fisheye lens settings are read once, at connect time. After the base
 * connection succeeds, DoConnect fetches the Fisheye parameter group over HTTP and fills
 * FisheyeConfig with one FisheyeParameters entry per view, keyed V0, V1 and so on. Each
 * FisheyeCamera created by CreateDefaultCamera later picks its entry from this shared dictionary
 * by key. A successful base connect whose HTTP reply comes back empty is reported as a password
 * error.
 */
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Net;
using System.Collections.Generic;
using System.Net;
using System.Xml.Serialization;

namespace Quasaren.Devices.Solmelio
{
    [Serializable]
    public abstract class FisheyeDevice : DynaDevice
    {
        /// <summary>
        /// Created lazily by the FisheyeConfig getter and not serialized, so after loading it is
        /// empty until DoConnect fills it again.
        /// </summary>
        [NonSerialized]
        private Dictionary<string, FisheyeParameters> fisheyeConfig;

        public FisheyeDevice(QuasarenObject owner, int channels) : base(owner, channels)
        {
        }
        protected override ICamera CreateDefaultCamera()
        {
            // The new camera's id is the device's current Count.
            return new FisheyeCamera(this, Count);

        }
        protected override ReturnCode DoConnect()
        {
            ReturnCode result = base.DoConnect();

            // A failed base connect is passed through unchanged, so the HTTP request below only
            // goes to a device that is already connected.
            if (result != ReturnCode.Success)
            {
                return result;
            }
            if (result == ReturnCode.Success)
            {
                string url = HttpAPI.MakeAddressUrl(Address.GetIP(), (uint)WWWPort) + "/cgi-bin/admin/param.cgi?action=list&group=Fisheye";
                string resultdata = HttpAPI.SendRequest(url, new NetworkCredential(Login, Password), 8000, this);
                if (!string.IsNullOrEmpty(resultdata))
                {
                    // i is the view number wanted next, and timeout counts misses in a row.
                    // Because i advances only on a hit, a reply holding V0 and V1 but no V2 stores
                    // two entries and then spends all eight misses on V2 before the loop ends.
                    int i = 0;
                    int timeout = 0;
                    int val = 0;
                    string v;
                    string vPrefix;
                    while (i < 8 && timeout < 8)
                    {
                        if (resultdata.IndexOf("View.V" + i.ToString()) > -1)
                        {
                            FisheyeParameters value = new FisheyeParameters();

                            v = "V" + i.ToString();
                            vPrefix = "View." + v + ".";
                            // val is reused for every field, but a field is assigned only when its
                            // key parses, so an absent key keeps the FisheyeParameters default
                            // rather than the previous field's value.
                            if (HttpAPI.ParseIntValue(vPrefix + "Width", resultdata, ref val))
                                value.Width = val;
                            if (HttpAPI.ParseIntValue(vPrefix + "Height", resultdata, ref val))
                                value.Height = val;
                            if (HttpAPI.ParseIntValue(vPrefix + "CenterX", resultdata, ref val))
                                value.CenterX = val;
                            if (HttpAPI.ParseIntValue(vPrefix + "CenterY", resultdata, ref val))
                                value.CenterY = val;
                            if (HttpAPI.ParseIntValue(vPrefix + "Diameter", resultdata, ref val))
                                value.Diameter = val;
                            if (HttpAPI.ParseIntValue(vPrefix + "FocalLength", resultdata, ref val))
                                value.FocalLength = val;
                            FisheyeProjection projection;

                            // When the text does not parse, TryParse leaves projection at the
                            // enum's zero value, and that value is still stored.
                            System.Enum.TryParse<FisheyeProjection>(HttpAPI.ParseValue("Projection", resultdata), out projection);
                            value.Projection = projection;

                            // The indexer overwrites an entry left from an earlier connect instead
                            // of throwing on a duplicate key.
                            FisheyeConfig[v] = value;
                            i++;
                            timeout = 0;
                        }
                        else
                        {
                            timeout++;
                        }
                    }
                }
                else
                {
                    // An empty reply is treated as rejected credentials, even though the base
                    // connect succeeded.
                    return ReturnCode.IpCamPasswordError;
                }
            }
            return result;
        }

        [XmlIgnore]
        public Dictionary<string, FisheyeParameters> FisheyeConfig
        {
            get
            {
                // Lazy creation means callers never get null unless the setter was given null.
                if (fisheyeConfig == null)
                {
                    fisheyeConfig = new Dictionary<string, FisheyeParameters>();
                }
                return fisheyeConfig;
            }
            set
            {
                fisheyeConfig = value;
            }
        }
        /// <summary>
        /// Reports that this device supports speaking.
        /// </summary>
        public override bool IsCameraCanSpeak => true;
    }
}
