using System.Drawing.Imaging;
using System.Drawing;

namespace Quasaren.Forms.Controls;
using Base;
using NBase_GUI.Controls;
using NBase_GUI.Controls.Menu;
using FenvaZa.Controls;
using System.Collections.Generic;
using Devices;
using DateTime = System.DateTime;

public partial class VideoPtzControl1 : System.Windows.Forms.UserControl, Quasaren.Video.IVideoScreen, Quasaren.Common.Interfaces.ISelectedElement, Quasaren.Controller.Interfaces.IControllerVideoWindow, Quasaren.Controller.Interfaces.IControllerDigitalZoom, Quasaren.Controller.Interfaces.IControllerOSD, Quasaren.Controller.Interfaces.IControllerPlayer
{
    /// <summary>
    /// Builds the tile's context menu and event wiring. The timer and context menu are created on
    /// the components container, so disposing the control disposes them too. The timer is not
    /// enabled here, so its 40 ms ticks start only when other code starts it. The AddRange order is
    /// the order the menu shows its items. SuspendLayout and ResumeLayout must stay paired around
    /// all setup.
    /// </summary>
    private void InitializeComponent()
    {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat8 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat9 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat10 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat11 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat12 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat13 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat14 = new System.Drawing.StringFormat();
            this.timerLogger = new System.Windows.Forms.Timer(this.components);
            this.nContextMenu1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NContextMenu(this.components);
            this.nToolStripMenuItem_Live = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_Playback = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_playbackChangeStream = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_playbackChangeStreamForAll = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator1 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.nToolStripMenuItem_GetCamera = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_Fullwindow = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_turnOffCamera = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItemRemoveAll = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_Fullscreen = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_BackToSplit = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_BackToWindow = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator2 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.nToolStripMenuItem_configureDevice = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItem_configureVideo = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItemZoom = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripSeparator3 = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripSeparator();
            this.nToolStripMenuItemVideoConfig = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nToolStripMenuItemHotspot = new Quasaren.Forms.NBase_GUI.Controls.Menu.NToolStripMenuItem();
            this.nContextMenu1.SuspendLayout();
            this.SuspendLayout();
            this.timerLogger.Interval = 40;
            this.timerLogger.Tick += new System.EventHandler(this.timerLogger_Tick);
            //
            // nContextMenu1
            //
            this.nContextMenu1.Items.AddRange([
                this.nToolStripMenuItem_Live,
                this.nToolStripMenuItem_Playback,
                this.nToolStripMenuItem_playbackChangeStream,
                this.nToolStripMenuItem_playbackChangeStreamForAll,
                this.nToolStripSeparator1,
                this.nToolStripMenuItem_GetCamera,
                this.nToolStripMenuItem_Fullwindow,
                this.nToolStripMenuItem_turnOffCamera,
                this.nToolStripMenuItemRemoveAll,
                this.nToolStripMenuItem_Fullscreen,
                this.nToolStripMenuItem_BackToSplit,
                this.nToolStripMenuItem_BackToWindow,
                this.nToolStripSeparator2,
                this.nToolStripMenuItem_configureDevice,
                this.nToolStripMenuItem_configureVideo,
                this.nToolStripMenuItemZoom,
                this.nToolStripMenuItemHotspot]);
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new System.Drawing.Size(227, 346);
            //
            // nToolStripMenuItem_Live
            //
            this.nToolStripMenuItem_Live.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Live.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Live.BorderAngle = 110F;
            this.nToolStripMenuItem_Live.Name = "nToolStripMenuItem_Live";
            this.nToolStripMenuItem_Live.OffAngle = 110F;
            this.nToolStripMenuItem_Live.OffAngleFont = 90F;
            this.nToolStripMenuItem_Live.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Live.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Live.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Live.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Live.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Live.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Live.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Live.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_Live.OnAngle = 110F;
            this.nToolStripMenuItem_Live.OnAngleFont = 90F;
            this.nToolStripMenuItem_Live.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Live.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Live.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Live.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Live.SF = stringFormat1;
            this.nToolStripMenuItem_Live.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_Live.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Live.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Live.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Live.TextOff = "";
            this.nToolStripMenuItem_Live.TextOn = "";
            this.nToolStripMenuItem_Live.Click += new System.EventHandler(this.nToolStripMenuItem_Live_Click);
            //
            // nToolStripMenuItem_Playback
            //
            this.nToolStripMenuItem_Playback.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Playback.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Playback.BorderAngle = 110F;
            this.nToolStripMenuItem_Playback.Name = "nToolStripMenuItem_Playback";
            this.nToolStripMenuItem_Playback.OffAngle = 110F;
            this.nToolStripMenuItem_Playback.OffAngleFont = 90F;
            this.nToolStripMenuItem_Playback.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Playback.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Playback.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Playback.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Playback.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Playback.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Playback.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Playback.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_Playback.OnAngle = 110F;
            this.nToolStripMenuItem_Playback.OnAngleFont = 90F;
            this.nToolStripMenuItem_Playback.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Playback.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Playback.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Playback.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Playback.SF = stringFormat2;
            this.nToolStripMenuItem_Playback.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_Playback.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Playback.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Playback.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Playback.TextOff = "Playback";
            this.nToolStripMenuItem_Playback.TextOn = "Playback";
            this.nToolStripMenuItem_Playback.Click += new System.EventHandler(this.nToolStripMenuItem_Playback_Click);
            //
            // nToolStripMenuItem_playbackChangeStream
            //
            this.nToolStripMenuItem_playbackChangeStream.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStream.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStream.BorderAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStream.Name = "nToolStripMenuItem_playbackChangeStream";
            this.nToolStripMenuItem_playbackChangeStream.OffAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStream.OffAngleFont = 90F;
            this.nToolStripMenuItem_playbackChangeStream.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStream.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStream.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_playbackChangeStream.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_playbackChangeStream.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStream.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_playbackChangeStream.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStream.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_playbackChangeStream.OnAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStream.OnAngleFont = 90F;
            this.nToolStripMenuItem_playbackChangeStream.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStream.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStream.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_playbackChangeStream.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_playbackChangeStream.SF = stringFormat3;
            this.nToolStripMenuItem_playbackChangeStream.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_playbackChangeStream.StaryImagePositionX = 5;
            this.nToolStripMenuItem_playbackChangeStream.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_playbackChangeStream.StaryTextPositionX = 25;
            this.nToolStripMenuItem_playbackChangeStream.TextOff = "Change stream";
            this.nToolStripMenuItem_playbackChangeStream.TextOn = "Change stream";
            this.nToolStripMenuItem_playbackChangeStream.Click += new System.EventHandler(this.nToolStripMenuItem_playbackChangeStream_Click);
            //
            // nToolStripMenuItem_playbackChangeStreamForAll
            //
            this.nToolStripMenuItem_playbackChangeStreamForAll.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStreamForAll.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStreamForAll.BorderAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStreamForAll.Name = "nToolStripMenuItem_playbackChangeStreamForAll";
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffAngleFont = 90F;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnAngle = 110F;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnAngleFont = 90F;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_playbackChangeStreamForAll.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_playbackChangeStreamForAll.SF = stringFormat3;
            this.nToolStripMenuItem_playbackChangeStreamForAll.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_playbackChangeStreamForAll.StaryImagePositionX = 5;
            this.nToolStripMenuItem_playbackChangeStreamForAll.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_playbackChangeStreamForAll.StaryTextPositionX = 25;
            this.nToolStripMenuItem_playbackChangeStreamForAll.TextOff = "Change stream";
            this.nToolStripMenuItem_playbackChangeStreamForAll.TextOn = "Change stream";
            this.nToolStripMenuItem_playbackChangeStreamForAll.Click += new System.EventHandler(this.NToolStripMenuItem_playbackChangeStreamForAll_Click);
            //
            // nToolStripSeparator1
            //
            this.nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new System.Drawing.Size(223, 6);
            //
            // nToolStripMenuItem_GetCamera
            //
            this.nToolStripMenuItem_GetCamera.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_GetCamera.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_GetCamera.BorderAngle = 110F;
            this.nToolStripMenuItem_GetCamera.Name = "nToolStripMenuItem_GetCamera";
            this.nToolStripMenuItem_GetCamera.OffAngle = 110F;
            this.nToolStripMenuItem_GetCamera.OffAngleFont = 90F;
            this.nToolStripMenuItem_GetCamera.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_GetCamera.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_GetCamera.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_GetCamera.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_GetCamera.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_GetCamera.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_GetCamera.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_GetCamera.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_GetCamera.OnAngle = 110F;
            this.nToolStripMenuItem_GetCamera.OnAngleFont = 90F;
            this.nToolStripMenuItem_GetCamera.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_GetCamera.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_GetCamera.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_GetCamera.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_GetCamera.SF = stringFormat4;
            this.nToolStripMenuItem_GetCamera.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_GetCamera.StaryImagePositionX = 5;
            this.nToolStripMenuItem_GetCamera.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_GetCamera.StaryTextPositionX = 25;
            this.nToolStripMenuItem_GetCamera.TextOff = "Get camera";
            this.nToolStripMenuItem_GetCamera.TextOn = "Get camera";
            this.nToolStripMenuItem_GetCamera.Click += new System.EventHandler(this.nToolStripMenuItem_GetCamera_Click);
            //
            // nToolStripMenuItem_Fullwindow
            //
            this.nToolStripMenuItem_Fullwindow.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullwindow.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullwindow.BorderAngle = 110F;
            this.nToolStripMenuItem_Fullwindow.Name = "nToolStripMenuItem_Fullwindow";
            this.nToolStripMenuItem_Fullwindow.OffAngle = 110F;
            this.nToolStripMenuItem_Fullwindow.OffAngleFont = 90F;
            this.nToolStripMenuItem_Fullwindow.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullwindow.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullwindow.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Fullwindow.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Fullwindow.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullwindow.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Fullwindow.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullwindow.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_Fullwindow.OnAngle = 110F;
            this.nToolStripMenuItem_Fullwindow.OnAngleFont = 90F;
            this.nToolStripMenuItem_Fullwindow.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullwindow.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullwindow.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Fullwindow.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Fullwindow.SF = stringFormat5;
            this.nToolStripMenuItem_Fullwindow.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_Fullwindow.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Fullwindow.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Fullwindow.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Fullwindow.TextOff = "Full window";
            this.nToolStripMenuItem_Fullwindow.TextOn = "Full window";
            this.nToolStripMenuItem_Fullwindow.Click += new System.EventHandler(this.nToolStripMenuItem_Fullwindow_Click);
            //
            // nToolStripMenuItem_turnOffCamera
            //
            this.nToolStripMenuItem_turnOffCamera.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_turnOffCamera.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_turnOffCamera.BorderAngle = 110F;
            this.nToolStripMenuItem_turnOffCamera.Name = "nToolStripMenuItem_turnOffCamera";
            this.nToolStripMenuItem_turnOffCamera.OffAngle = 110F;
            this.nToolStripMenuItem_turnOffCamera.OffAngleFont = 90F;
            this.nToolStripMenuItem_turnOffCamera.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_turnOffCamera.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_turnOffCamera.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_turnOffCamera.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_turnOffCamera.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_turnOffCamera.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_turnOffCamera.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_turnOffCamera.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_turnOffCamera.OnAngle = 110F;
            this.nToolStripMenuItem_turnOffCamera.OnAngleFont = 90F;
            this.nToolStripMenuItem_turnOffCamera.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_turnOffCamera.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_turnOffCamera.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_turnOffCamera.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_turnOffCamera.SF = stringFormat6;
            this.nToolStripMenuItem_turnOffCamera.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_turnOffCamera.StaryImagePositionX = 5;
            this.nToolStripMenuItem_turnOffCamera.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_turnOffCamera.StaryTextPositionX = 25;
            this.nToolStripMenuItem_turnOffCamera.TextOff = "Turn off camera";
            this.nToolStripMenuItem_turnOffCamera.TextOn = "Turn off camera";
            this.nToolStripMenuItem_turnOffCamera.Click += new System.EventHandler(this.nToolStripMenuItem_turnOffCamera_Click);
            //
            // nToolStripMenuItemRemoveAll
            //
            this.nToolStripMenuItemRemoveAll.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItemRemoveAll.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItemRemoveAll.BorderAngle = 110F;
            this.nToolStripMenuItemRemoveAll.Name = "nToolStripMenuItemRemoveAll";
            this.nToolStripMenuItemRemoveAll.OffAngle = 110F;
            this.nToolStripMenuItemRemoveAll.OffAngleFont = 90F;
            this.nToolStripMenuItemRemoveAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItemRemoveAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemRemoveAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItemRemoveAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItemRemoveAll.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemRemoveAll.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItemRemoveAll.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemRemoveAll.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItemRemoveAll.OnAngle = 110F;
            this.nToolStripMenuItemRemoveAll.OnAngleFont = 90F;
            this.nToolStripMenuItemRemoveAll.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemRemoveAll.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemRemoveAll.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItemRemoveAll.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat7.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItemRemoveAll.SF = stringFormat7;
            this.nToolStripMenuItemRemoveAll.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItemRemoveAll.StaryImagePositionX = 5;
            this.nToolStripMenuItemRemoveAll.StaryShutCatPositionX = 120;
            this.nToolStripMenuItemRemoveAll.StaryTextPositionX = 25;
            this.nToolStripMenuItemRemoveAll.TextOff = "Remove all cameras";
            this.nToolStripMenuItemRemoveAll.TextOn = "Remove all cameras";
            this.nToolStripMenuItemRemoveAll.Click += new System.EventHandler(this.nToolStripMenuItemRemoveAll_Click);
            //
            // nToolStripMenuItem_Fullscreen
            //
            this.nToolStripMenuItem_Fullscreen.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullscreen.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullscreen.BorderAngle = 110F;
            this.nToolStripMenuItem_Fullscreen.Name = "nToolStripMenuItem_Fullscreen";
            this.nToolStripMenuItem_Fullscreen.OffAngle = 110F;
            this.nToolStripMenuItem_Fullscreen.OffAngleFont = 90F;
            this.nToolStripMenuItem_Fullscreen.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullscreen.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullscreen.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_Fullscreen.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_Fullscreen.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullscreen.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_Fullscreen.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullscreen.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_Fullscreen.OnAngle = 110F;
            this.nToolStripMenuItem_Fullscreen.OnAngleFont = 90F;
            this.nToolStripMenuItem_Fullscreen.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_Fullscreen.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_Fullscreen.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_Fullscreen.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat8.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat8.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat8.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat8.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_Fullscreen.SF = stringFormat8;
            this.nToolStripMenuItem_Fullscreen.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_Fullscreen.StaryImagePositionX = 5;
            this.nToolStripMenuItem_Fullscreen.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_Fullscreen.StaryTextPositionX = 25;
            this.nToolStripMenuItem_Fullscreen.TextOff = "Fullscreen";
            this.nToolStripMenuItem_Fullscreen.TextOn = "Fullscreen";
            this.nToolStripMenuItem_Fullscreen.Click += new System.EventHandler(this.nToolStripMenuItem_Fullscreen_Click);
            //
            // nToolStripMenuItem_BackToSplit
            //
            this.nToolStripMenuItem_BackToSplit.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToSplit.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToSplit.BorderAngle = 110F;
            this.nToolStripMenuItem_BackToSplit.Name = "nToolStripMenuItem_BackToSplit";
            this.nToolStripMenuItem_BackToSplit.OffAngle = 110F;
            this.nToolStripMenuItem_BackToSplit.OffAngleFont = 90F;
            this.nToolStripMenuItem_BackToSplit.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToSplit.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToSplit.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_BackToSplit.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_BackToSplit.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToSplit.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_BackToSplit.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToSplit.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_BackToSplit.OnAngle = 110F;
            this.nToolStripMenuItem_BackToSplit.OnAngleFont = 90F;
            this.nToolStripMenuItem_BackToSplit.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToSplit.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToSplit.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_BackToSplit.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat9.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat9.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat9.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat9.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_BackToSplit.SF = stringFormat9;
            this.nToolStripMenuItem_BackToSplit.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_BackToSplit.StaryImagePositionX = 5;
            this.nToolStripMenuItem_BackToSplit.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_BackToSplit.StaryTextPositionX = 25;
            this.nToolStripMenuItem_BackToSplit.TextOff = "Back to split";
            this.nToolStripMenuItem_BackToSplit.TextOn = "Back to split";
            this.nToolStripMenuItem_BackToSplit.Click += new System.EventHandler(this.nToolStripMenuItem_BackToSplit_Click);
            //
            // nToolStripMenuItem_BackToWindow
            //
            this.nToolStripMenuItem_BackToWindow.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToWindow.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToWindow.BorderAngle = 110F;
            this.nToolStripMenuItem_BackToWindow.Name = "nToolStripMenuItem_BackToWindow";
            this.nToolStripMenuItem_BackToWindow.OffAngle = 110F;
            this.nToolStripMenuItem_BackToWindow.OffAngleFont = 90F;
            this.nToolStripMenuItem_BackToWindow.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToWindow.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToWindow.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_BackToWindow.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_BackToWindow.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToWindow.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_BackToWindow.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToWindow.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_BackToWindow.OnAngle = 110F;
            this.nToolStripMenuItem_BackToWindow.OnAngleFont = 90F;
            this.nToolStripMenuItem_BackToWindow.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_BackToWindow.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_BackToWindow.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_BackToWindow.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat10.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat10.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat10.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat10.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_BackToWindow.SF = stringFormat10;
            this.nToolStripMenuItem_BackToWindow.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_BackToWindow.StaryImagePositionX = 5;
            this.nToolStripMenuItem_BackToWindow.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_BackToWindow.StaryTextPositionX = 25;
            this.nToolStripMenuItem_BackToWindow.TextOff = "Back to window";
            this.nToolStripMenuItem_BackToWindow.TextOn = "Back to window";
            this.nToolStripMenuItem_BackToWindow.Click += new System.EventHandler(this.nToolStripMenuItem_BackToWindow_Click);
            //
            // nToolStripSeparator2
            //
            this.nToolStripSeparator2.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator2.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator2.Name = "nToolStripSeparator2";
            this.nToolStripSeparator2.Size = new System.Drawing.Size(223, 6);
            //
            // nToolStripMenuItem_configureDevice
            //
            this.nToolStripMenuItem_configureDevice.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureDevice.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureDevice.BorderAngle = 110F;
            this.nToolStripMenuItem_configureDevice.Name = "nToolStripMenuItem_configureDevice";
            this.nToolStripMenuItem_configureDevice.OffAngle = 110F;
            this.nToolStripMenuItem_configureDevice.OffAngleFont = 90F;
            this.nToolStripMenuItem_configureDevice.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureDevice.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureDevice.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_configureDevice.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_configureDevice.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureDevice.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_configureDevice.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureDevice.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_configureDevice.OnAngle = 110F;
            this.nToolStripMenuItem_configureDevice.OnAngleFont = 90F;
            this.nToolStripMenuItem_configureDevice.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureDevice.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureDevice.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_configureDevice.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat11.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat11.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat11.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat11.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_configureDevice.SF = stringFormat11;
            this.nToolStripMenuItem_configureDevice.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_configureDevice.StaryImagePositionX = 5;
            this.nToolStripMenuItem_configureDevice.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_configureDevice.StaryTextPositionX = 25;
            this.nToolStripMenuItem_configureDevice.TextOff = "Configure device";
            this.nToolStripMenuItem_configureDevice.TextOn = "Configure device";
            //
            // nToolStripMenuItem_configureVideo
            //
            this.nToolStripMenuItem_configureVideo.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureVideo.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureVideo.BorderAngle = 110F;
            this.nToolStripMenuItem_configureVideo.Name = "nToolStripMenuItem_configureVideo";
            this.nToolStripMenuItem_configureVideo.OffAngle = 110F;
            this.nToolStripMenuItem_configureVideo.OffAngleFont = 90F;
            this.nToolStripMenuItem_configureVideo.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureVideo.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureVideo.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItem_configureVideo.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItem_configureVideo.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureVideo.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItem_configureVideo.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureVideo.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItem_configureVideo.OnAngle = 110F;
            this.nToolStripMenuItem_configureVideo.OnAngleFont = 90F;
            this.nToolStripMenuItem_configureVideo.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItem_configureVideo.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItem_configureVideo.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItem_configureVideo.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat12.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat12.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat12.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat12.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItem_configureVideo.SF = stringFormat12;
            this.nToolStripMenuItem_configureVideo.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItem_configureVideo.StaryImagePositionX = 5;
            this.nToolStripMenuItem_configureVideo.StaryShutCatPositionX = 120;
            this.nToolStripMenuItem_configureVideo.StaryTextPositionX = 25;
            this.nToolStripMenuItem_configureVideo.TextOff = "Configure video";
            this.nToolStripMenuItem_configureVideo.TextOn = "Configure video";
            //
            // nToolStripMenuItemZoom
            //
            this.nToolStripMenuItemZoom.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItemZoom.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItemZoom.BorderAngle = 110F;
            this.nToolStripMenuItemZoom.Name = "nToolStripMenuItemZoom";
            this.nToolStripMenuItemZoom.OffAngle = 110F;
            this.nToolStripMenuItemZoom.OffAngleFont = 90F;
            this.nToolStripMenuItemZoom.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItemZoom.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemZoom.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItemZoom.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItemZoom.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemZoom.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItemZoom.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemZoom.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItemZoom.OnAngle = 110F;
            this.nToolStripMenuItemZoom.OnAngleFont = 90F;
            this.nToolStripMenuItemZoom.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemZoom.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemZoom.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItemZoom.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat13.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat13.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat13.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat13.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItemZoom.SF = stringFormat13;
            this.nToolStripMenuItemZoom.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItemZoom.StaryImagePositionX = 5;
            this.nToolStripMenuItemZoom.StaryShutCatPositionX = 120;
            this.nToolStripMenuItemZoom.StaryTextPositionX = 25;
            this.nToolStripMenuItemZoom.TextOff = "Zoom";
            this.nToolStripMenuItemZoom.TextOn = "Zoom";
            this.nToolStripMenuItemZoom.Click += new System.EventHandler(this.nToolStripMenuItemZoom_Click);
            //
            // nToolStripSeparator3
            //
            this.nToolStripSeparator3.BackColor = System.Drawing.Color.Black;
            this.nToolStripSeparator3.ForeColor = System.Drawing.Color.White;
            this.nToolStripSeparator3.Name = "nToolStripSeparator3";
            this.nToolStripSeparator3.Size = new System.Drawing.Size(6, 6);
            //
            // nToolStripMenuItemVideoConfig
            //
            this.nToolStripMenuItemVideoConfig.BackColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItemVideoConfig.BorderAngle = 110F;
            this.nToolStripMenuItemVideoConfig.ForeColor = System.Drawing.Color.White;
            this.nToolStripMenuItemVideoConfig.Name = "nToolStripMenuItemVideoConfig";
            this.nToolStripMenuItemVideoConfig.OffAngle = 110F;
            this.nToolStripMenuItemVideoConfig.OffAngleFont = 90F;
            this.nToolStripMenuItemVideoConfig.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemVideoConfig.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItemVideoConfig.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItemVideoConfig.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItemVideoConfig.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.nToolStripMenuItemVideoConfig.OnAngle = 110F;
            this.nToolStripMenuItemVideoConfig.OnAngleFont = 90F;
            this.nToolStripMenuItemVideoConfig.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemVideoConfig.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemVideoConfig.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItemVideoConfig.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            stringFormat14.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat14.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat14.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat14.Trimming = System.Drawing.StringTrimming.Character;
            this.nToolStripMenuItemVideoConfig.SF = stringFormat14;
            this.nToolStripMenuItemVideoConfig.Size = new System.Drawing.Size(32, 19);
            this.nToolStripMenuItemVideoConfig.StaryImagePositionX = 5;
            this.nToolStripMenuItemVideoConfig.StaryShutCatPositionX = 120;
            this.nToolStripMenuItemVideoConfig.StaryTextPositionX = 25;
            this.nToolStripMenuItemVideoConfig.TextOff = "";
            this.nToolStripMenuItemVideoConfig.TextOn = "";
            //
            // nToolStripMenuItemHotspot
            //
            this.nToolStripMenuItemHotspot.Border1 = System.Drawing.Color.Black;
            this.nToolStripMenuItemHotspot.Border2 = System.Drawing.Color.White;
            this.nToolStripMenuItemHotspot.BorderAngle = 110F;
            this.nToolStripMenuItemHotspot.Name = "nToolStripMenuItemHotspot";
            this.nToolStripMenuItemHotspot.OffAngle = 110F;
            this.nToolStripMenuItemHotspot.OffAngleFont = 90F;
            this.nToolStripMenuItemHotspot.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            this.nToolStripMenuItemHotspot.OffEnabledSecondColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemHotspot.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            this.nToolStripMenuItemHotspot.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            this.nToolStripMenuItemHotspot.OffFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemHotspot.OffFirstColorFont = System.Drawing.Color.Gray;
            this.nToolStripMenuItemHotspot.OffSecondColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemHotspot.OffSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(192))))); ;
            this.nToolStripMenuItemHotspot.OnAngle = 110F;
            this.nToolStripMenuItemHotspot.OnAngleFont = 90F;
            this.nToolStripMenuItemHotspot.OnFirstColor = System.Drawing.Color.Black;
            this.nToolStripMenuItemHotspot.OnFirstColorFont = System.Drawing.Color.White;
            this.nToolStripMenuItemHotspot.OnSecondColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(149)))), ((int)(((byte)(43)))));
            this.nToolStripMenuItemHotspot.OnSecondColorFont = System.Drawing.Color.FromArgb(((int)(((byte)(211)))), ((int)(((byte)(211)))), ((int)(((byte)(211)))));
            this.nToolStripMenuItemHotspot.SF = null;
            this.nToolStripMenuItemHotspot.Size = new System.Drawing.Size(226, 22);
            this.nToolStripMenuItemHotspot.StaryImagePositionX = 5;
            this.nToolStripMenuItemHotspot.StaryShutCatPositionX = 120;
            this.nToolStripMenuItemHotspot.StaryTextPositionX = 25;
            this.nToolStripMenuItemHotspot.Text = "nToolStripMenuItemHotspot";
            this.nToolStripMenuItemHotspot.TextOff = "nToolStripMenuItemHotspot";
            this.nToolStripMenuItemHotspot.TextOn = "nToolStripMenuItemHotspot";
            this.nToolStripMenuItemHotspot.Click += new System.EventHandler(this.nToolStripMenuItemHotspot_Click);
            //
            // VideoPtzControl1
            //
            this.AllowDrop = true;
            this.BackColor = System.Drawing.Color.Black;			
            this.ForeColor = System.Drawing.Color.White;
            this.Name = "VideoPtzControl1";
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.VideoPtzControl_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.VideoPtzControl_DragEnter);
            this.Paint += new System.Windows.Forms.PaintEventHandler(this.VideoPtzControl_Paint);
            this.DoubleClick += new System.EventHandler(this.VideoPtzControl_DoubleClick);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.VideoPtzControl_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.VideoPtzControl_KeyPress);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.VideoPtzControl_KeyUp);
            this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.VideoPtzControl_MouseDown);
            this.MouseLeave += new System.EventHandler(this.VideoPtzControl_MouseLeave);            
            this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.VideoPtzControl_MouseMove);
            this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.VideoPtzControl_MouseUp);
            this.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.VideoPtzControl_MouseWheel);
            this.Resize += new System.EventHandler(this.VideoPtzControl_Resize);
            this.nContextMenu1.ResumeLayout(false);
            this.ResumeLayout(false);
    }
}
