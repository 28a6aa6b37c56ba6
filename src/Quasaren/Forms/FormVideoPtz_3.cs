/*
 * Provides video window 3 as a lazily created single instance of the shared PTZ video form. The
 * constructor runs string translation and names the window from the localized video text plus
 * "_3". It sets the stream cap by bitness and server mode, chooses which picture-division buttons
 * are visible, and then names and loads each button's "Video3_" window set. The static instance
 * and trashedInstance fields tie CreateInstance, Instance and TrashInstance together. After
 * TrashInstance, Instance returns null, but CreateInstance can still build a new form.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Quasaren.Common;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Globalizator;

namespace Quasaren.Forms
{
    // Inside Quasaren.* the name Root is the namespace Quasaren.Root; the static root is meant here.
    using Root = global::Quasaren.Common.Root;
    public class FormVideoPtz_3 : FormVideoPtzController
    {

        #region Singleton

        /// <summary>
        /// Volatile so that the lock-free read in CreateInstance and Instance sees a completely
        /// constructed form.
        /// </summary>
        private   static volatile FormVideoPtz_3 instance;
        /// <summary>
        /// Only TrashInstance sets this; it stops the Instance getter, and not CreateInstance, from
        /// making a new form.
        /// </summary>
        private static bool trashedInstance = false;
        private   static object syncRoot = new System.Object();
        private System.ComponentModel.IContainer components = null;

        public FormVideoPtz_3()
        {
            // Translation runs first, before any name, text or tooltip below is assigned.
            Globalizator.Globalizator.TranslateStrings(this, "");
            VideoPtzControl10.VideoWindowName = StaticTexts.text_video + "_3";
            VideoPtzControl10.WindowActive.Name = StaticTexts.text_video + "_3 active";

            // 42 streams when SystemPlatform reports 32, otherwise 64; server mode below replaces
            // this value.
            if (Quasaren.Common.Static.Version.SystemPlatform == 32) VideoPtzControl10.MaxStreams = 42;
            else VideoPtzControl10.MaxStreams = 64;

            // Server mode allows 4 streams but leaves only the 1x1 button visible, unlike window
            // 1, which also keeps 2x2.
            if(Root.IsServerMode)
            {
                VideoPtzControl10.MaxStreams = 4;
                ctrlNPictureDivisionList_1x1.Visible = true;
                ctrlNPictureDivisionList_2x2.Visible = false;
                ctrlNPictureDivisionList_3x3.Visible = false;
                ctrlNPictureDivisionList_4x4.Visible = false;
                ctrlNPictureDivisionList_5x5.Visible = false;
                ctrlNPictureDivisionList_6x6.Visible = false;
                ctrlNPictureDivisionList_user1.Visible = false;
                ctrlNPictureDivisionList_user2.Visible = false;
                ctrlNPictureDivisionList_user3.Visible = false;
                ctrlNPictureDivisionList_user4.Visible = false;
            }
            else
            {
                ctrlNPictureDivisionList_1x1.Visible = true;
                ctrlNPictureDivisionList_2x2.Visible = true;
                ctrlNPictureDivisionList_3x3.Visible = true;
                ctrlNPictureDivisionList_4x4.Visible = true;
                ctrlNPictureDivisionList_5x5.Visible = true;
                ctrlNPictureDivisionList_6x6.Visible = true;
                ctrlNPictureDivisionList_user1.Visible = true;
                ctrlNPictureDivisionList_user2.Visible = true;
                ctrlNPictureDivisionList_user3.Visible = true;
                ctrlNPictureDivisionList_user4.Visible = true;
            }
            // The name is assigned before LoadWindowSet, so each load uses this window's
            // "Video3_<layout>" name rather than another window's, e.g. "Video3_4x4" and not
            // "Video1_4x4". Hidden buttons are loaded as well.
            ctrlNPictureDivisionList_1x1.windowSet.Name = "Video3_1x1";
            ctrlNPictureDivisionList_1x1.ToolTipString = "Video3_1x1";
            ctrlNPictureDivisionList_1x1.LoadWindowSet();
            ctrlNPictureDivisionList_2x2.windowSet.Name = "Video3_2x2";
            ctrlNPictureDivisionList_2x2.ToolTipString = "Video3_2x2";
            ctrlNPictureDivisionList_2x2.LoadWindowSet();
            ctrlNPictureDivisionList_3x3.windowSet.Name = "Video3_3x3";
            ctrlNPictureDivisionList_3x3.ToolTipString = "Video3_3x3";
            ctrlNPictureDivisionList_3x3.LoadWindowSet();
            ctrlNPictureDivisionList_4x4.windowSet.Name = "Video3_4x4";
            ctrlNPictureDivisionList_4x4.ToolTipString = "Video3_4x4";
            ctrlNPictureDivisionList_4x4.LoadWindowSet();
            ctrlNPictureDivisionList_5x5.windowSet.Name = "Video3_5x5";
            ctrlNPictureDivisionList_5x5.ToolTipString = "Video3_5x5";
            ctrlNPictureDivisionList_5x5.LoadWindowSet();
            ctrlNPictureDivisionList_6x6.windowSet.Name = "Video3_6x6";
            ctrlNPictureDivisionList_6x6.ToolTipString = "Video3_6x6";
            ctrlNPictureDivisionList_6x6.LoadWindowSet();
            ctrlNPictureDivisionList_user1.windowSet.Name = "Video3_user1";
            ctrlNPictureDivisionList_user1.ToolTipString = "Video3_user1";
            ctrlNPictureDivisionList_user1.LoadWindowSet();
            ctrlNPictureDivisionList_user2.windowSet.Name = "Video3_user2";
            ctrlNPictureDivisionList_user2.ToolTipString = "Video3_user2";
            ctrlNPictureDivisionList_user2.LoadWindowSet();
            ctrlNPictureDivisionList_user3.windowSet.Name = "Video3_user3";
            ctrlNPictureDivisionList_user3.ToolTipString = "Video3_user3";
            ctrlNPictureDivisionList_user3.LoadWindowSet();
            ctrlNPictureDivisionList_user4.windowSet.Name = "Video3_user4";
            ctrlNPictureDivisionList_user4.ToolTipString = "Video3_user4";
            ctrlNPictureDivisionList_user4.LoadWindowSet();
            // Tab and caption show the same text, the localized video text followed by "_3".
            TabText = VideoPtzControl10.VideoWindowName;
            Text = TabText;
        }

        /// <summary>
        /// Window number 3, the same number used in the "_3" and "Video3_" names.
        /// </summary>
        public override int WindowId { get { return 3; } }

        /// <summary>
        /// Double-checked locking under syncRoot ensures that concurrent first calls construct one
        /// form; once it exists, no lock is taken.
        /// </summary>
        public static void CreateInstance()
        {
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new FormVideoPtz_3();
                }
            }
        }

        /// <summary>
        /// CreateInstance rebuilds the form even after TrashInstance, so Instance is non-null here
        /// and Show docks it into the panel.
        /// </summary>
        public static void CreateInstance(DockPanel dockPanel)
        {
            CreateInstance();
            Instance.Show(dockPanel);
        }

        /// <summary>
        /// Forgets the form without disposing it and turns off lazy creation in the Instance
        /// getter.
        /// </summary>
        public static void TrashInstance()
        {
            instance = null;
            trashedInstance = true;
        }

        /// <summary>
        /// Lazily creates the form on first read; once TrashInstance has run it returns null until
        /// CreateInstance is called directly.
        /// </summary>
        public static FormVideoPtz_3 Instance
        {
            get
            {
                if (instance == null && trashedInstance == false)
                    CreateInstance();
                return instance;
            }
        }
        /// <summary>
        /// Disposes the components container only when disposing is true and the container exists,
        /// then defers to the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion Singleton

        /// <summary>
        /// Creates the components container that Dispose releases, and sets caption and Name.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.Text = "FormVideoPtz_3";
            Name      = "FormVideoPtz_3";
        }
    }
}
