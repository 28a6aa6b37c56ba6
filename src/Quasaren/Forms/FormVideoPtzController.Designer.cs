using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Quasaren.Forms.Controls;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;

namespace Quasaren.Forms
{
    // Designer half of FormVideoPtzController: the video control (panel2, placed by
    // InitializeVideoControl) above the tool bar (panel1) with the layout buttons (panel4), and the
    // menus. The colours and images are set afterwards by InitializeIconsAndColors and
    // InitializeControlsColor.
    public abstract partial class FormVideoPtzController
    {
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.panel3 = new System.Windows.Forms.Panel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.videoPtzControl10 = new VideoPtzControl1();
            this.ctrlNPictureDivisionList_1x1 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_2x2 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_3x3 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_4x4 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_5x5 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_6x6 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_user1 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_user2 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_user3 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList_user4 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList2 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList4 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList6 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList7 = new CtrlNPictureDivisionList();
            this.ctrlNPictureDivisionList9 = new CtrlNPictureDivisionList();
            this.ctrlNPicture_prev = new CtrlNPictureExtended();
            this.ctrlNPicture_next = new CtrlNPictureExtended();
            this.PictureBtn_Live = new CtrlNPictureExtended();
            this.PictureBtn_PlayBack = new CtrlNPictureExtended();
            this.btnScreenshot = new CtrlNPictureExtended();
            this.ctrlNPicture_Sequence = new CtrlNSwitch();
            this.ctrlNPictureExtended_PTZ = new CtrlNSwitch();
            this.nButtonAudio = new CtrlNSwitch();
            this.nButtonMic = new CtrlNSwitch();
            this.ctrlNSwitchFullscreen = new CtrlNSwitch();
            this.ctrlAudioVol1 = new CtrlAudioVol();
            this.ctrlVideoBuffer2 = new CtrlVideoBuffer();
            this.timer_Sequence = new System.Windows.Forms.Timer(this.components);
            this.nContextMenu1 = new NContextMenu(this.components);
            this.nToolStripMenuItemVideoConfig = new NToolStripMenuItem();
            this.nToolStripSeparator1 = new NToolStripSeparator();
            this.nToolStripSeparator2 = new NToolStripSeparator();
            this.menuDivisionSelect = new NContextMenu(this.components);
            this.nToolStripMenuItem_div2x1 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div3x2 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div4x3 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div5x3 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div5x4 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div6x4 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div7x4 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div5x5 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div6x6 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div7x7 = new NToolStripMenuItem();
            this.nToolStripMenuItem_div8x8 = new NToolStripMenuItem();
            this.menuItem_DivFromFile = new NToolStripMenuItem();
            this.nContextMenu2 = new NContextMenu(this.components);
            this.nToolStripMenuItem1 = new NToolStripMenuItem();
            this.nToolStripMenuItem2 = new NToolStripMenuItem();
            this.nToolStripMenuItem3 = new NToolStripMenuItem();
            this.nToolStripMenuItem4 = new NToolStripMenuItem();
            this.nToolStripMenuItem5 = new NToolStripMenuItem();
            this.nToolStripMenuItem6 = new NToolStripMenuItem();
            this.nToolStripMenuItem7 = new NToolStripMenuItem();
            this.nToolStripMenuItem8 = new NToolStripMenuItem();
            this.nToolStripMenuItem9 = new NToolStripMenuItem();
            this.nToolStripMenuItem10 = new NToolStripMenuItem();
            this.nToolStripMenuItem11 = new NToolStripMenuItem();
            this.nToolStripMenuItem12 = new NToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.panel4.SuspendLayout();
            this.nContextMenu1.SuspendLayout();
            this.menuDivisionSelect.SuspendLayout();
            this.nContextMenu2.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.panel2);
            this.panel3.Controls.Add(this.panel1);
            this.panel3.Dock = DockStyle.Fill;
            this.panel3.Location = new Point(0, 0);
            this.panel3.MinimumSize = new Size(640, 200);
            this.panel3.Name = "panel3";
            this.panel3.Size = new Size(1107, 470);
            this.panel3.TabIndex = 0;
            // 
            // panel2
            // 
            this.panel2.BackColor = Color.Black;
            this.panel2.Dock = DockStyle.Fill;
            this.panel2.Location = new Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(1107, 430);
            this.panel2.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ctrlNPicture_prev);
            this.panel1.Controls.Add(this.panel4);
            this.panel1.Controls.Add(this.ctrlNPicture_next);
            this.panel1.Controls.Add(this.PictureBtn_Live);
            this.panel1.Controls.Add(this.PictureBtn_PlayBack);
            this.panel1.Controls.Add(this.ctrlNPicture_Sequence);
            this.panel1.Controls.Add(this.ctrlNPictureExtended_PTZ);
            this.panel1.Controls.Add(this.nButtonAudio);
            this.panel1.Controls.Add(this.ctrlAudioVol1);
            this.panel1.Controls.Add(this.nButtonMic);
            this.panel1.Controls.Add(this.btnScreenshot);
            this.panel1.Controls.Add(this.ctrlVideoBuffer2);
            this.panel1.Controls.Add(this.ctrlNSwitchFullscreen);
            this.panel1.ContextMenuStrip = this.nContextMenu1;
            this.panel1.Dock = DockStyle.Bottom;
            this.panel1.Location = new Point(0, 430);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(1107, 40);
            this.panel1.TabIndex = 1;
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_1x1);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_2x2);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_3x3);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_4x4);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_5x5);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_6x6);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_user1);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_user2);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_user3);
            this.panel4.Controls.Add(this.ctrlNPictureDivisionList_user4);
            this.panel4.ContextMenuStrip = this.menuDivisionSelect;
            this.panel4.Location = new Point(40, 2);
            this.panel4.Name = "panel4";
            this.panel4.Size = new Size(400, 36);
            this.panel4.TabIndex = 1;
            // 
            // ctrlNPictureDivisionList_1x1
            // 
            this.ctrlNPictureDivisionList_1x1.Location = new Point(0, 0);
            this.ctrlNPictureDivisionList_1x1.Name = "ctrlNPictureDivisionList_1x1";
            this.ctrlNPictureDivisionList_1x1.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_1x1.TabIndex = 0;
            this.ctrlNPictureDivisionList_1x1.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList1_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_2x2
            // 
            this.ctrlNPictureDivisionList_2x2.Location = new Point(40, 0);
            this.ctrlNPictureDivisionList_2x2.Name = "ctrlNPictureDivisionList_2x2";
            this.ctrlNPictureDivisionList_2x2.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_2x2.TabIndex = 1;
            this.ctrlNPictureDivisionList_2x2.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_2x2_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_3x3
            // 
            this.ctrlNPictureDivisionList_3x3.Location = new Point(80, 0);
            this.ctrlNPictureDivisionList_3x3.Name = "ctrlNPictureDivisionList_3x3";
            this.ctrlNPictureDivisionList_3x3.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_3x3.TabIndex = 2;
            this.ctrlNPictureDivisionList_3x3.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_3x3_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_4x4
            // 
            this.ctrlNPictureDivisionList_4x4.Location = new Point(120, 0);
            this.ctrlNPictureDivisionList_4x4.Name = "ctrlNPictureDivisionList_4x4";
            this.ctrlNPictureDivisionList_4x4.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_4x4.TabIndex = 3;
            this.ctrlNPictureDivisionList_4x4.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_4x4_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_5x5
            // 
            this.ctrlNPictureDivisionList_5x5.Location = new Point(160, 0);
            this.ctrlNPictureDivisionList_5x5.Name = "ctrlNPictureDivisionList_5x5";
            this.ctrlNPictureDivisionList_5x5.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_5x5.TabIndex = 4;
            this.ctrlNPictureDivisionList_5x5.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_5x5_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_6x6
            // 
            this.ctrlNPictureDivisionList_6x6.Location = new Point(200, 0);
            this.ctrlNPictureDivisionList_6x6.Name = "ctrlNPictureDivisionList_6x6";
            this.ctrlNPictureDivisionList_6x6.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_6x6.TabIndex = 5;
            this.ctrlNPictureDivisionList_6x6.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_6x6_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_user1
            // 
            this.ctrlNPictureDivisionList_user1.Location = new Point(240, 0);
            this.ctrlNPictureDivisionList_user1.Name = "ctrlNPictureDivisionList_user1";
            this.ctrlNPictureDivisionList_user1.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_user1.TabIndex = 6;
            this.ctrlNPictureDivisionList_user1.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_user1_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_user2
            // 
            this.ctrlNPictureDivisionList_user2.Location = new Point(280, 0);
            this.ctrlNPictureDivisionList_user2.Name = "ctrlNPictureDivisionList_user2";
            this.ctrlNPictureDivisionList_user2.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_user2.TabIndex = 7;
            this.ctrlNPictureDivisionList_user2.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_user2_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_user3
            // 
            this.ctrlNPictureDivisionList_user3.Location = new Point(320, 0);
            this.ctrlNPictureDivisionList_user3.Name = "ctrlNPictureDivisionList_user3";
            this.ctrlNPictureDivisionList_user3.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_user3.TabIndex = 8;
            this.ctrlNPictureDivisionList_user3.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_user3_ChangedDivision);
            // 
            // ctrlNPictureDivisionList_user4
            // 
            this.ctrlNPictureDivisionList_user4.Location = new Point(360, 0);
            this.ctrlNPictureDivisionList_user4.Name = "ctrlNPictureDivisionList_user4";
            this.ctrlNPictureDivisionList_user4.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList_user4.TabIndex = 9;
            this.ctrlNPictureDivisionList_user4.ChangedDivision += new CtrlNPictureDivisionList.ChangedDivisionEventHandler(this.ctrlNPictureDivisionList_user4_ChangedDivision);
            // 
            // ctrlNPictureDivisionList2
            // 
            this.ctrlNPictureDivisionList2.Name = "ctrlNPictureDivisionList2";
            this.ctrlNPictureDivisionList2.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList2.Visible = false;
            // 
            // ctrlNPictureDivisionList4
            // 
            this.ctrlNPictureDivisionList4.Name = "ctrlNPictureDivisionList4";
            this.ctrlNPictureDivisionList4.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList4.Visible = false;
            // 
            // ctrlNPictureDivisionList6
            // 
            this.ctrlNPictureDivisionList6.Name = "ctrlNPictureDivisionList6";
            this.ctrlNPictureDivisionList6.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList6.Visible = false;
            // 
            // ctrlNPictureDivisionList7
            // 
            this.ctrlNPictureDivisionList7.Name = "ctrlNPictureDivisionList7";
            this.ctrlNPictureDivisionList7.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList7.Visible = false;
            // 
            // ctrlNPictureDivisionList9
            // 
            this.ctrlNPictureDivisionList9.Name = "ctrlNPictureDivisionList9";
            this.ctrlNPictureDivisionList9.Size = new Size(36, 36);
            this.ctrlNPictureDivisionList9.Visible = false;
            // 
            // ctrlNPicture_prev
            // 
            this.ctrlNPicture_prev.Location = new Point(0, 2);
            this.ctrlNPicture_prev.Name = "ctrlNPicture_prev";
            this.ctrlNPicture_prev.Size = new Size(36, 36);
            this.ctrlNPicture_prev.TabIndex = 0;
            this.ctrlNPicture_prev.Click += new System.EventHandler(this.ctrlNPicture_prev_Click);
            // 
            // ctrlNPicture_next
            // 
            this.ctrlNPicture_next.Location = new Point(440, 2);
            this.ctrlNPicture_next.Name = "ctrlNPicture_next";
            this.ctrlNPicture_next.Size = new Size(36, 36);
            this.ctrlNPicture_next.TabIndex = 2;
            this.ctrlNPicture_next.Click += new System.EventHandler(this.ctrlNPicture_next_Click);
            // 
            // PictureBtn_Live
            // 
            this.PictureBtn_Live.Location = new Point(480, 2);
            this.PictureBtn_Live.Name = "PictureBtn_Live";
            this.PictureBtn_Live.Size = new Size(36, 36);
            this.PictureBtn_Live.TabIndex = 3;
            this.PictureBtn_Live.Click += new System.EventHandler(this.PictureBtn_Live_Click);
            // 
            // PictureBtn_PlayBack
            // 
            this.PictureBtn_PlayBack.Location = new Point(520, 2);
            this.PictureBtn_PlayBack.Name = "PictureBtn_PlayBack";
            this.PictureBtn_PlayBack.Size = new Size(36, 36);
            this.PictureBtn_PlayBack.TabIndex = 4;
            this.PictureBtn_PlayBack.Click += new System.EventHandler(this.PictureBtn_PlayBack_Click);
            // 
            // btnScreenshot
            // 
            this.btnScreenshot.Location = new Point(824, 2);
            this.btnScreenshot.Name = "btnScreenshot";
            this.btnScreenshot.Size = new Size(36, 36);
            this.btnScreenshot.TabIndex = 10;
            this.btnScreenshot.Click += new System.EventHandler(this.btnScreenshot_Click);
            // 
            // ctrlNPicture_Sequence
            // 
            this.ctrlNPicture_Sequence.Location = new Point(560, 2);
            this.ctrlNPicture_Sequence.Name = "ctrlNPicture_Sequence";
            this.ctrlNPicture_Sequence.Size = new Size(36, 36);
            this.ctrlNPicture_Sequence.TabIndex = 5;
            this.ctrlNPicture_Sequence.StateChanged += new CtrlNSwitch.CtrlNSwitchEventHandler(this.ctrlNPicture_Sequence_StateChanged);
            // 
            // ctrlNPictureExtended_PTZ
            // 
            this.ctrlNPictureExtended_PTZ.Location = new Point(600, 2);
            this.ctrlNPictureExtended_PTZ.Name = "ctrlNPictureExtended_PTZ";
            this.ctrlNPictureExtended_PTZ.Size = new Size(36, 36);
            this.ctrlNPictureExtended_PTZ.TabIndex = 6;
            this.ctrlNPictureExtended_PTZ.StateChanged += new CtrlNSwitch.CtrlNSwitchEventHandler(this.ctrlNPictureExtended_PTZ_StateChanged);
            // 
            // nButtonAudio
            // 
            this.nButtonAudio.Location = new Point(640, 2);
            this.nButtonAudio.Name = "nButtonAudio";
            this.nButtonAudio.Size = new Size(36, 36);
            this.nButtonAudio.TabIndex = 7;
            this.nButtonAudio.StateChanged += new CtrlNSwitch.CtrlNSwitchEventHandler(this.nButtonAudio_StateChanged);
            // 
            // nButtonMic
            // 
            this.nButtonMic.Location = new Point(784, 2);
            this.nButtonMic.Name = "nButtonMic";
            this.nButtonMic.Size = new Size(36, 36);
            this.nButtonMic.TabIndex = 9;
            this.nButtonMic.StateChanged += new CtrlNSwitch.CtrlNSwitchEventHandler(this.nButtonMic_StateChanged);
            // 
            // ctrlNSwitchFullscreen
            // 
            this.ctrlNSwitchFullscreen.Location = new Point(968, 2);
            this.ctrlNSwitchFullscreen.Name = "ctrlNSwitchFullscreen";
            this.ctrlNSwitchFullscreen.Size = new Size(36, 36);
            this.ctrlNSwitchFullscreen.TabIndex = 12;
            this.ctrlNSwitchFullscreen.StateChanged += new CtrlNSwitch.CtrlNSwitchEventHandler(this.ctrlNSwitchFullscreen_StateChanged);
            // 
            // ctrlAudioVol1
            // 
            this.ctrlAudioVol1.Location = new Point(680, 8);
            this.ctrlAudioVol1.Name = "ctrlAudioVol1";
            this.ctrlAudioVol1.Size = new Size(100, 24);
            this.ctrlAudioVol1.TabIndex = 8;
            this.ctrlAudioVol1.VolumeChanged += new System.EventHandler(this.ctrlAudioVol1_VolumeChanged);
            // 
            // ctrlVideoBuffer2
            // 
            this.ctrlVideoBuffer2.Location = new Point(864, 8);
            this.ctrlVideoBuffer2.Name = "ctrlVideoBuffer2";
            this.ctrlVideoBuffer2.Size = new Size(100, 24);
            this.ctrlVideoBuffer2.TabIndex = 11;
            // 
            // timer_Sequence
            // 
            this.timer_Sequence.Interval = 3000;
            this.timer_Sequence.Tick += new System.EventHandler(this.timer_Sequence_Tick);
            // 
            // nContextMenu1
            // 
            this.nContextMenu1.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItemVideoConfig});
            this.nContextMenu1.Name = "nContextMenu1";
            this.nContextMenu1.Size = new Size(181, 26);
            // 
            // nToolStripMenuItemVideoConfig
            // 
            this.nToolStripMenuItemVideoConfig.Name = "nToolStripMenuItemVideoConfig";
            this.nToolStripMenuItemVideoConfig.Size = new Size(180, 22);
            this.nToolStripMenuItemVideoConfig.Text = "Video configuration";
            this.nToolStripMenuItemVideoConfig.Click += new System.EventHandler(this.nToolStripMenuItemVideoConfig_Click);
            // 
            // nToolStripSeparator1
            // 
            this.nToolStripSeparator1.Name = "nToolStripSeparator1";
            this.nToolStripSeparator1.Size = new Size(177, 6);
            // 
            // nToolStripSeparator2
            // 
            this.nToolStripSeparator2.Name = "nToolStripSeparator2";
            this.nToolStripSeparator2.Size = new Size(177, 6);
            // 
            // menuDivisionSelect
            // 
            this.menuDivisionSelect.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItem_div2x1,
            this.nToolStripMenuItem_div3x2,
            this.nToolStripMenuItem_div4x3,
            this.nToolStripMenuItem_div5x3,
            this.nToolStripMenuItem_div5x4,
            this.nToolStripMenuItem_div6x4,
            this.nToolStripMenuItem_div7x4,
            this.nToolStripMenuItem_div5x5,
            this.nToolStripMenuItem_div6x6,
            this.nToolStripMenuItem_div7x7,
            this.nToolStripMenuItem_div8x8,
            this.menuItem_DivFromFile});
            this.menuDivisionSelect.Name = "menuDivisionSelect";
            this.menuDivisionSelect.Size = new Size(181, 268);
            // 
            // nToolStripMenuItem_div2x1
            // 
            this.nToolStripMenuItem_div2x1.Name = "nToolStripMenuItem_div2x1";
            this.nToolStripMenuItem_div2x1.Size = new Size(180, 22);
            this.nToolStripMenuItem_div2x1.Text = "2x1";
            // 
            // nToolStripMenuItem_div3x2
            // 
            this.nToolStripMenuItem_div3x2.Name = "nToolStripMenuItem_div3x2";
            this.nToolStripMenuItem_div3x2.Size = new Size(180, 22);
            this.nToolStripMenuItem_div3x2.Text = "3x2";
            // 
            // nToolStripMenuItem_div4x3
            // 
            this.nToolStripMenuItem_div4x3.Name = "nToolStripMenuItem_div4x3";
            this.nToolStripMenuItem_div4x3.Size = new Size(180, 22);
            this.nToolStripMenuItem_div4x3.Text = "4x3";
            // 
            // nToolStripMenuItem_div5x3
            // 
            this.nToolStripMenuItem_div5x3.Name = "nToolStripMenuItem_div5x3";
            this.nToolStripMenuItem_div5x3.Size = new Size(180, 22);
            this.nToolStripMenuItem_div5x3.Text = "5x3";
            // 
            // nToolStripMenuItem_div5x4
            // 
            this.nToolStripMenuItem_div5x4.Name = "nToolStripMenuItem_div5x4";
            this.nToolStripMenuItem_div5x4.Size = new Size(180, 22);
            this.nToolStripMenuItem_div5x4.Text = "5x4";
            // 
            // nToolStripMenuItem_div6x4
            // 
            this.nToolStripMenuItem_div6x4.Name = "nToolStripMenuItem_div6x4";
            this.nToolStripMenuItem_div6x4.Size = new Size(180, 22);
            this.nToolStripMenuItem_div6x4.Text = "6x4";
            // 
            // nToolStripMenuItem_div7x4
            // 
            this.nToolStripMenuItem_div7x4.Name = "nToolStripMenuItem_div7x4";
            this.nToolStripMenuItem_div7x4.Size = new Size(180, 22);
            this.nToolStripMenuItem_div7x4.Text = "7x4";
            // 
            // nToolStripMenuItem_div5x5
            // 
            this.nToolStripMenuItem_div5x5.Name = "nToolStripMenuItem_div5x5";
            this.nToolStripMenuItem_div5x5.Size = new Size(180, 22);
            this.nToolStripMenuItem_div5x5.Text = "5x5";
            // 
            // nToolStripMenuItem_div6x6
            // 
            this.nToolStripMenuItem_div6x6.Name = "nToolStripMenuItem_div6x6";
            this.nToolStripMenuItem_div6x6.Size = new Size(180, 22);
            this.nToolStripMenuItem_div6x6.Text = "6x6";
            // 
            // nToolStripMenuItem_div7x7
            // 
            this.nToolStripMenuItem_div7x7.Name = "nToolStripMenuItem_div7x7";
            this.nToolStripMenuItem_div7x7.Size = new Size(180, 22);
            this.nToolStripMenuItem_div7x7.Text = "7x7";
            // 
            // nToolStripMenuItem_div8x8
            // 
            this.nToolStripMenuItem_div8x8.Name = "nToolStripMenuItem_div8x8";
            this.nToolStripMenuItem_div8x8.Size = new Size(180, 22);
            this.nToolStripMenuItem_div8x8.Text = "8x8";
            // 
            // menuItem_DivFromFile
            // 
            this.menuItem_DivFromFile.Name = "menuItem_DivFromFile";
            this.menuItem_DivFromFile.Size = new Size(180, 22);
            this.menuItem_DivFromFile.Text = "From file";
            // 
            // nContextMenu2
            // 
            this.nContextMenu2.Items.AddRange(new ToolStripItem[] {
            this.nToolStripMenuItem1,
            this.nToolStripMenuItem2,
            this.nToolStripMenuItem3,
            this.nToolStripMenuItem4,
            this.nToolStripMenuItem5,
            this.nToolStripMenuItem6,
            this.nToolStripMenuItem7,
            this.nToolStripMenuItem8,
            this.nToolStripMenuItem9,
            this.nToolStripMenuItem10,
            this.nToolStripMenuItem11,
            this.nToolStripMenuItem12});
            this.nContextMenu2.Name = "nContextMenu2";
            this.nContextMenu2.Size = new Size(181, 268);
            // 
            // nToolStripMenuItem1
            // 
            this.nToolStripMenuItem1.Name = "nToolStripMenuItem1";
            this.nToolStripMenuItem1.Size = new Size(180, 22);
            this.nToolStripMenuItem1.Text = "Division from file";
            this.nToolStripMenuItem1.Click += new System.EventHandler(this.nToolStripMenuItem1_Click);
            // 
            // nToolStripMenuItem2
            // 
            this.nToolStripMenuItem2.Name = "nToolStripMenuItem2";
            this.nToolStripMenuItem2.Size = new Size(180, 22);
            this.nToolStripMenuItem2.Text = "nToolStripMenuItem2";
            // 
            // nToolStripMenuItem3
            // 
            this.nToolStripMenuItem3.Name = "nToolStripMenuItem3";
            this.nToolStripMenuItem3.Size = new Size(180, 22);
            this.nToolStripMenuItem3.Text = "nToolStripMenuItem3";
            // 
            // nToolStripMenuItem4
            // 
            this.nToolStripMenuItem4.Name = "nToolStripMenuItem4";
            this.nToolStripMenuItem4.Size = new Size(180, 22);
            this.nToolStripMenuItem4.Text = "nToolStripMenuItem4";
            // 
            // nToolStripMenuItem5
            // 
            this.nToolStripMenuItem5.Name = "nToolStripMenuItem5";
            this.nToolStripMenuItem5.Size = new Size(180, 22);
            this.nToolStripMenuItem5.Text = "nToolStripMenuItem5";
            // 
            // nToolStripMenuItem6
            // 
            this.nToolStripMenuItem6.Name = "nToolStripMenuItem6";
            this.nToolStripMenuItem6.Size = new Size(180, 22);
            this.nToolStripMenuItem6.Text = "nToolStripMenuItem6";
            // 
            // nToolStripMenuItem7
            // 
            this.nToolStripMenuItem7.Name = "nToolStripMenuItem7";
            this.nToolStripMenuItem7.Size = new Size(180, 22);
            this.nToolStripMenuItem7.Text = "nToolStripMenuItem7";
            // 
            // nToolStripMenuItem8
            // 
            this.nToolStripMenuItem8.Name = "nToolStripMenuItem8";
            this.nToolStripMenuItem8.Size = new Size(180, 22);
            this.nToolStripMenuItem8.Text = "nToolStripMenuItem8";
            // 
            // nToolStripMenuItem9
            // 
            this.nToolStripMenuItem9.Name = "nToolStripMenuItem9";
            this.nToolStripMenuItem9.Size = new Size(180, 22);
            this.nToolStripMenuItem9.Text = "nToolStripMenuItem9";
            // 
            // nToolStripMenuItem10
            // 
            this.nToolStripMenuItem10.Name = "nToolStripMenuItem10";
            this.nToolStripMenuItem10.Size = new Size(180, 22);
            this.nToolStripMenuItem10.Text = "nToolStripMenuItem10";
            // 
            // nToolStripMenuItem11
            // 
            this.nToolStripMenuItem11.Name = "nToolStripMenuItem11";
            this.nToolStripMenuItem11.Size = new Size(180, 22);
            this.nToolStripMenuItem11.Text = "nToolStripMenuItem11";
            // 
            // nToolStripMenuItem12
            // 
            this.nToolStripMenuItem12.Name = "nToolStripMenuItem12";
            this.nToolStripMenuItem12.Size = new Size(180, 22);
            this.nToolStripMenuItem12.Text = "nToolStripMenuItem12";
            // 
            // videoPtzControl10
            // 
            this.InitializeVideoControl();
            this.videoPtzControl10.VideoInitialized += new System.EventHandler(this.videoPtzControl10_VideoInitialized);
            // 
            // FormVideoPtzController
            // 
            this.ClientSize = new Size(1107, 470);
            this.Controls.Add(this.panel3);
            this.Name = "FormVideoPtzController";
            this.Text = "Video controller";
            this.Load += new System.EventHandler(this.FormVideoPtz_Load);
            this.Closed += new System.EventHandler(this.FormVideoPtz_Closed);
            this.panel4.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.nContextMenu1.ResumeLayout(false);
            this.menuDivisionSelect.ResumeLayout(false);
            this.nContextMenu2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
