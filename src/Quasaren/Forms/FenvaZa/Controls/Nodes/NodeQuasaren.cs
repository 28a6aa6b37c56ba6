/*
 * Tree node for a QuasarenObject kept in Tag, with icon keys taken from an ENodeType name. A
 * static constructor fills one ImageList shared by all nodes, keyed by those names. The object
 * constructor calls RecognizeType before UpdateImage, because the image key is read from nodeType.
 * Subclasses override UpdateText and Clone to read their own typed owner.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;
using System.Drawing.Design;


using Quasaren.Common.Base;
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Static;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.Devices.IP;

namespace Quasaren.Forms.FenvaZa.Controls.Nodes
{
	/// <summary>
	/// Tree node that shows a QuasarenObject, which it keeps in Tag, with an icon chosen by its
	/// node type.
	/// </summary>
	public class NodeQuasaren : TreeNode
	{
		/// <summary>
		/// Shared by every node, so a TreeView showing these nodes needs this list as its ImageList
		/// for the keys set by SetImageKey to resolve.
		/// </summary>
		public static ImageList imageList;

        protected ENodeType nodeType = ENodeType.Unknown;

        public ENodeType NodeType { get { return nodeType; } }

		/// <summary>
		/// Any Tag that is not a QuasarenObject reads back as null, which RecognizeType and
		/// UpdateText treat as having no owner.
		/// </summary>
		public virtual QuasarenObject Owner
		{
			get { 
                return this.Tag as QuasarenObject; 
            }
            set { 
                this.Tag = value;
            }

		}
        #region Constructors and Destructor
        /// <summary>
        /// Each key is an ENodeType name, matching what UpdateImage builds from nodeType. Several
        /// types share a resource, e.g. Device and DVR both use dvr2.
        /// </summary>
        static NodeQuasaren()
        {
            imageList = new ImageList();
            // Custom ImageList - Transparency and ColorDepth
            imageList.TransparentColor = Color.Transparent;
            imageList.ColorDepth = ColorDepth.Depth32Bit;

            imageList.Images.Add(ENodeType.Unknown.ToString(), FenvaZa.Properties.Resources.folder3);
            imageList.Images.Add(ENodeType.Device.ToString(), FenvaZa.Properties.Resources.dvr2);
            imageList.Images.Add(ENodeType.VideoServer.ToString(), FenvaZa.Properties.Resources.kameraip);

            
            imageList.Images.Add(ENodeType.DVR.ToString(), FenvaZa.Properties.Resources.dvr2);
            imageList.Images.Add(ENodeType.DeviceIP.ToString(), FenvaZa.Properties.Resources.kameraip);

            imageList.Images.Add(ENodeType.CameraIP.ToString(), FenvaZa.Properties.Resources.kamera_sdr_16x16);

            imageList.Images.Add(ENodeType.Camera.ToString(), FenvaZa.Properties.Resources.kamera_sdr_16x16);
            imageList.Images.Add(ENodeType.CameraPTZ.ToString(), FenvaZa.Properties.Resources.kamera_obr_16x16);

            imageList.Images.Add(ENodeType.Function.ToString(), FenvaZa.Properties.Resources.klucz);

            imageList.Images.Add(ENodeType.AudioSettings.ToString(), FenvaZa.Properties.Resources.audio3);
            imageList.Images.Add(ENodeType.VideoSettings.ToString(), FenvaZa.Properties.Resources.video2_settings16x16);

            imageList.Images.Add(ENodeType.EventsStream.ToString(), FenvaZa.Properties.Resources.log_connect);
            imageList.Images.Add(ENodeType.AudioVideoStream.ToString(), FenvaZa.Properties.Resources.fun5);

            //Accounts
            imageList.Images.Add(ENodeType.Group.ToString(), FenvaZa.Properties.Resources.users2);
            imageList.Images.Add(ENodeType.User.ToString(), FenvaZa.Properties.Resources.user);
        }
        /// <summary>
        /// A name-only node has no owner, so nodeType stays Unknown and it gets the Unknown image.
        /// </summary>
        public NodeQuasaren(String name)
            : base(name)
        {
            UpdateImage();
        }
        public NodeQuasaren(QuasarenObject obj)
            : base(obj.ToString())
        {
            // Tag must be set before RecognizeType, which inspects Owner, and that must run before
            // UpdateImage, which reads nodeType.
            this.Tag = obj;
            RecognizeType();
            UpdateImage();
        }

        #endregion

        #region TreeNode members

        public override String ToString()
        {
            return Text;
        }

        /// <summary>
        /// The copy shares the same Owner. Child nodes are not copied; the text is rebuilt from
        /// Owner when there is one, otherwise copied.
        /// </summary>
        public override Object Clone()
        {
            NodeQuasaren nodeCam = this.Owner != null ? new NodeQuasaren(this.Owner) : new NodeQuasaren(this.Text);
            nodeCam.Tag = this.Tag;
            nodeCam.nodeType = this.nodeType;
            return nodeCam;

        }
        #endregion

        #region User member
        /// <summary>
        /// The checks run in order, so an owner that is both IDeviceIP and ICamera becomes
        /// DeviceIP. Only Unknown, DeviceIP, Camera, VideoSettings, AudioSettings, User and Group
        /// come out of this method.
        /// </summary>
        public virtual void RecognizeType()
        {
            nodeType = ENodeType.Unknown;
            if (this.Owner == null)
                return;

            
            if (this.Owner is IDeviceIP)
            {
                nodeType = ENodeType.DeviceIP;

            }
            else if (this.Owner is ICamera)
            {
                nodeType = ENodeType.Camera;
            }
            else if (this.Owner is ISetupVideo)
            {
                nodeType = ENodeType.VideoSettings;
            }
            else if (this.Owner is ISetupAudio)
            {
                nodeType = ENodeType.AudioSettings;
            }
            else if (this.Owner is User)
            {
                nodeType = ENodeType.User;
            }
            else if (this.Owner is Group)
            {
                nodeType = ENodeType.Group;
            }
        }
        #endregion

        #region Update


        public virtual void UpdateImage()
        {

            string key="";

            
            // Example: nodeType Camera gives key "Camera", which maps to the kamera_sdr_16x16
            // image.
            key = nodeType.ToString(); 

            SetImageKey(key);
        }

        public virtual void UpdateText()
        {
            if (this.Owner != null)
                this.Text = this.Owner.ToString();
        }

        /// <summary>
        /// All three keys get the same value, so the icon stays the same when the node is selected.
        /// </summary>
        protected void SetImageKey(String key)
        {
            this.ImageKey = key;
            this.StateImageKey = key;
            this.SelectedImageKey = key;
        }

        /// <summary>
        /// Refreshes the text of this node and every NodeQuasaren below it. Other kinds of child
        /// node are skipped, not descended into.
        /// </summary>
        public virtual void UpdateNodes()
        {
            UpdateText();
            
            try
            {
                IEnumerator enu = this.Nodes.GetEnumerator();
                while (enu.MoveNext())
                {
                    if (enu.Current is NodeQuasaren)
                    {
                        NodeQuasaren nodeQuasaren = (NodeQuasaren)(enu.Current);
                        nodeQuasaren.UpdateNodes();
                    }

                }
            }
            catch (Exception ex)
            {

            }
        }

        #endregion

    }

}
