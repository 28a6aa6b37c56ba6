/*
 * Declares helper types nested in the VideoPtzControl1 user control: event arguments for
 * VideoPtzEventHandler subscribers, a private X/Y/Z command record, private delegate signatures
 * and a static list of control instances. The delegates match methods taking a window handle,
 * camera number, division number, PTZ flag, zoom rectangle or zoom coordinates.
 */
using System;
using System.Collections.Generic;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;

using Microsoft.Win32;
using Quasaren.Video;
using Quasaren.Config;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Controller.Interfaces;

namespace Quasaren.Forms.Controls
{
    public partial class VideoPtzControl1 : UserControl, IVideoScreen, ISelectedElement, IControllerVideoWindow, IControllerDigitalZoom, IControllerOSD, IControllerPlayer
    {


        /// <summary>
        /// Each constructor fills only part of the state. The camera-only constructor leaves CamId
        /// at 0, the camera-and-id constructor chains to it, and the bool constructor leaves
        /// Icamera null, so handlers must check which fields were set.
        /// </summary>
        public class VideoPtzEventArgs : EventArgs
        {
            private int        camId = 0;
            private bool isFullScreen = false;
            private ICamera    icamera = null;

            public VideoPtzEventArgs(ICamera icamera, int camId) : this (icamera)
            {
               this.camId = camId;
            }

            /// <summary>
            /// This has no setter and is true only when the args were built with the bool
            /// constructor and true.
            /// </summary>
            public bool IsFullScreen{ get{ return this.isFullScreen;} }
            public int CamId { get{ return this.camId; } set{ this.camId = value; } }
            public ICamera Icamera { get{ return this.icamera; } set{ this.icamera = value; } }

            public VideoPtzEventArgs(ICamera icamera) 
            {
                this.icamera = icamera;
            }

            public VideoPtzEventArgs(bool isFullScreen) 
            {
                this.isFullScreen = isFullScreen;
            }

        }

        /// <summary>
        /// A struct, so it is copied on assignment.
        /// </summary>
        private struct PtzCommand 
        {
            public int X;
            public int Y;
            public int Z;
        };


        public delegate void VideoPtzEventHandler(object sender, VideoPtzEventArgs e);


        private delegate void ChangeWndHandle(IntPtr wnd);
        
        private delegate void DelegateFocusCamera(int numCamera);
        private delegate void DelegateActivateWindow();

        private delegate bool DelegateFormVideoSetPtz(bool enable);
        
        private delegate bool DelegateFormVideoDivisionNext();
        private delegate bool DelegateFormVideoDivisionPrev();
        private delegate bool DelegateFormVideoDivisionNextNum(int num);
        private delegate bool DelegateFormVideoSetDivision(int num);
        private delegate bool DelegateFormVideoSetLive();
        private delegate bool DelegateFormVideoSetPlayback();

        
        private delegate void DelegateZoomEnable(bool val, RectangleF rect);
        private delegate bool DelegateDigitalZoomSet(float x, float y, float z);

        private delegate void DelegateShowPlayerNavigator();

        /// <summary>
        /// Because it is static, every VideoPtzControl1 instance shares this list, and
        /// List&lt;T&gt; does no locking of its own.
        /// </summary>
        public static List<VideoPtzControl1> VideoWindows = new List<VideoPtzControl1>();
    }
}
