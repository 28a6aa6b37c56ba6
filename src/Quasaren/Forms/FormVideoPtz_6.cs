/*
 * Sets up the sixth video window as a lazily created singleton form. The constructor names the
 * window and its active layout, caps the stream count by platform and mode, and shows or hides the
 * division layout buttons. It then loads each button's saved window set under a "Video6_" name.
 * The static members hand out one shared instance, created under a lock on first request; after
 * TrashInstance the Instance property stops recreating it and returns null until CreateInstance is
 * called explicitly.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Quasaren.Globalizator;
using Quasaren.Common.Static;
using Quasaren.Common;

namespace Quasaren.Forms
{
    public class FormVideoPtz_6 : FormVideoPtzController
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Конструктор для класса FormVideoPtz_6
        /// </summary>
        public FormVideoPtz_6()
        {
            Globalizator.Globalizator.TranslateStrings(this, "");

            // The name is the shared video text plus "_6", and the active window takes the same
            // name with " active" appended; the end of the constructor copies VideoWindowName to
            // both captions, so changing it here renames the tab and the form.
            VideoPtzControl10.VideoWindowName = StaticTexts.text_video + "_6";
            VideoPtzControl10.WindowActive.Name = StaticTexts.text_video + "_6 active";

            // A 32-bit platform gets a cap of 42 streams, any other platform value 64; server mode
            // below overrides both with 4.
            if (Common.Static.Version.SystemPlatform == 32)
                VideoPtzControl10.MaxStreams = 42;
            else
                VideoPtzControl10.MaxStreams = 64;

            // In server mode only the 1x1 layout button stays visible, alongside the cap of 4
            // streams; otherwise all ten layout buttons are shown.
            if (Common.Root.IsServerMode)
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

            // Each button gets its window set name before LoadWindowSet, so the set is loaded
            // under that name; the tooltip reuses the same string, and the "Video6" prefix matches
            // this window's id of 6.
            ctrlNPictureDivisionList_1x1.windowSet.Name = "Video6_1x1";
            ctrlNPictureDivisionList_1x1.ToolTipString = "Video6_1x1";
            ctrlNPictureDivisionList_1x1.LoadWindowSet();

            ctrlNPictureDivisionList_2x2.windowSet.Name = "Video6_2x2";
            ctrlNPictureDivisionList_2x2.ToolTipString = "Video6_2x2";
            ctrlNPictureDivisionList_2x2.LoadWindowSet();

            ctrlNPictureDivisionList_3x3.windowSet.Name = "Video6_3x3";
            ctrlNPictureDivisionList_3x3.ToolTipString = "Video6_3x3";
            ctrlNPictureDivisionList_3x3.LoadWindowSet();

            ctrlNPictureDivisionList_4x4.windowSet.Name = "Video6_4x4";
            ctrlNPictureDivisionList_4x4.ToolTipString = "Video6_4x4";
            ctrlNPictureDivisionList_4x4.LoadWindowSet();

            ctrlNPictureDivisionList_5x5.windowSet.Name = "Video6_5x5";
            ctrlNPictureDivisionList_5x5.ToolTipString = "Video6_5x5";
            ctrlNPictureDivisionList_5x5.LoadWindowSet();

            ctrlNPictureDivisionList_6x6.windowSet.Name = "Video6_6x6";
            ctrlNPictureDivisionList_6x6.ToolTipString = "Video6_6x6";
            ctrlNPictureDivisionList_6x6.LoadWindowSet();

            ctrlNPictureDivisionList_user1.windowSet.Name = "Video6_user1";
            ctrlNPictureDivisionList_user1.ToolTipString = "Video6_user1";
            ctrlNPictureDivisionList_user1.LoadWindowSet();

            ctrlNPictureDivisionList_user2.windowSet.Name = "Video6_user2";
            ctrlNPictureDivisionList_user2.ToolTipString = "Video6_user2";
            ctrlNPictureDivisionList_user2.LoadWindowSet();

            ctrlNPictureDivisionList_user3.windowSet.Name = "Video6_user3";
            ctrlNPictureDivisionList_user3.ToolTipString = "Video6_user3";
            ctrlNPictureDivisionList_user3.LoadWindowSet();

            ctrlNPictureDivisionList_user4.windowSet.Name = "Video6_user4";
            ctrlNPictureDivisionList_user4.ToolTipString = "Video6_user4";
            ctrlNPictureDivisionList_user4.LoadWindowSet();

            TabText = VideoPtzControl10.VideoWindowName;
            Text = TabText;
        }

        /// <summary>
        /// Номер окна видео.
        /// </summary>
        public override int WindowId
        {
            // Fixed at 6, the same number used in the window name suffix and in the window set
            // names.
            get { return 6; }
        }

        /// <summary>
        /// volatile so the first, unlocked null check in CreateInstance reads the latest published
        /// reference.
        /// </summary>
        private static volatile FormVideoPtz_6 instance;
        /// <summary>
        /// Set by TrashInstance and never cleared, so after trashing, the Instance getter no longer
        /// creates a form on demand.
        /// </summary>
        private static bool trashedInstance = false;
        private static object syncRoot = new Object();

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "<Pending>")]
        public static void CreateInstance()
        {
            // Double-checked creation: the outer check skips the lock once the form exists, and
            // the inner check under the lock keeps two threads that both saw null from each
            // building a form.
            if (instance == null)
            {
                lock (syncRoot)
                {
                    if (instance == null)
                        instance = new FormVideoPtz_6();
                }
            }
        }

        /// <summary>
        /// Because CreateInstance ignores the trashed flag, this creates and shows a form even
        /// after TrashInstance, making Instance non-null again.
        /// </summary>
        public static void CreateInstance(WeifenLuo.WinFormsUI.Docking.DockPanel dockPanel)
        {
            CreateInstance();

            Instance.Show(dockPanel);
        }

        [System.Diagnostics.Contracts.Pure]
        public static FormVideoPtz_6 Instance
        {
            get
            {
                // Before any trash, reading Instance creates the form; after TrashInstance it
                // returns null until a CreateInstance call.
                if (instance == null && !trashedInstance)
                    CreateInstance();
                return instance;
            }
        }

        /// <summary>
        /// Only the static reference is dropped; the form is not disposed here, so whoever holds it
        /// remains responsible for closing it.
        /// </summary>
        public static void TrashInstance()
        {
            instance = null;
            trashedInstance = true;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Метод конструктор компонентов.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Text = "FormVideoPtz_6";
        }
    }
}
