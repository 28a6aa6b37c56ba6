/*
 * Sets up and drives the layout controls of a dockable video form whose grid is drawn by
 * videoPtzControl10. InitializeIconsAndColors and SetTexts skin the layout buttons and the toolbar
 * buttons, and InitializeVideoControl puts the video control into panel2. Layouts can be chosen by
 * enum, by camera count or by a numeric set id. The set id scheme is shared by SetDivisionSet,
 * GetCurrentDivisionSetId and SetNextDivisionSet: ids 1 to 6 are the square grids, 7 to 10 are the
 * four user layouts, and ids above 10 carry a sub-index in the units digit. When the form closes
 * it saves its configuration, closes audio and detaches its event handlers.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Windows.Forms;
using System.Xml.Serialization;

using WeifenLuo.WinFormsUI.Docking;

using Quasaren.Common;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using Quasaren.Config;
using Quasaren.Forms.NBase_GUI;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Video;
using Quasaren.Devices;
using Quasaren.Forms.Controls;
using Quasaren.Common.Static;



namespace Quasaren.Forms
{
	public abstract partial class FormVideoPtzController : DockContent, ISelectedElement, IVideoForm
	{
		#region Initialize Icons and Colors
		/// <summary>
		/// Loads four state images for each button (disabled, enabled, hover, selected) and sets
		/// panel and text colours from BasePalette. Each path is LayoutPath with a relative
		/// "video/..." name appended directly, so LayoutPath must already end with a path
		/// separator. Image.FromFile throws if any file is missing or is not a valid image, and
		/// that exception leaves this method part way through.
		/// </summary>
		void InitializeIconsAndColors()
		{
			// The user4 layout button gets only its images here. Unlike the other layout buttons,
			// its back colour and text colours are not set.
			ctrlNPictureDivisionList_user4.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user4_dis.png");
			ctrlNPictureDivisionList_user4.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user4_normal.png");
			ctrlNPictureDivisionList_user4.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user4_over.png");
			ctrlNPictureDivisionList_user4.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user4_on.png");
			ctrlNPictureExtended_PTZ.BackColor = BasePalette.Transparent;
			ctrlNPictureExtended_PTZ.ImageDisabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/ptz_dis.png");
			ctrlNPictureExtended_PTZ.ImageEnabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/ptz_normal.png");
			ctrlNPictureExtended_PTZ.ImageOver = Image.FromFile(PaletteSingleton.LayoutPath + "video/ptz_over.png");
			ctrlNPictureExtended_PTZ.ImageSelected = Image.FromFile(PaletteSingleton.LayoutPath + "video/ptz_on.png");
			ctrlNPictureDivisionList_user3.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_user3.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user3_dis.png");
			ctrlNPictureDivisionList_user3.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user3_normal.png");
			ctrlNPictureDivisionList_user3.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user3_over.png");
			ctrlNPictureDivisionList_user3.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user3_on.png");
			ctrlNPictureDivisionList_user3.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_user3.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_user2.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_user2.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user2_dis.png");
			ctrlNPictureDivisionList_user2.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user2_normal.png");
			ctrlNPictureDivisionList_user2.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user2_over.png");
			ctrlNPictureDivisionList_user2.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user2_on.png");
			ctrlNPictureDivisionList_user2.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_user2.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_user1.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_user1.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user1_dis.png");
			ctrlNPictureDivisionList_user1.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user1_normal.png");
			ctrlNPictureDivisionList_user1.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user1_over.png");
			ctrlNPictureDivisionList_user1.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/user1_on.png");
			ctrlNPictureDivisionList_user1.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_user1.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_6x6.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_6x6.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/6x6_dis.png");
			ctrlNPictureDivisionList_6x6.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/6x6_normal.png");
			ctrlNPictureDivisionList_6x6.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/6x6_over.png");
			ctrlNPictureDivisionList_6x6.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/6x6_on.png");
			ctrlNPictureDivisionList_6x6.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_6x6.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_5x5.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_5x5.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/5x5_dis.png");
			ctrlNPictureDivisionList_5x5.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/5x5_normal.png");
			ctrlNPictureDivisionList_5x5.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/5x5_over.png");
			ctrlNPictureDivisionList_5x5.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/5x5_on.png");
			ctrlNPictureDivisionList_5x5.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_5x5.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_4x4.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_4x4.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/4x4_dis.png");
			ctrlNPictureDivisionList_4x4.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/4x4_normal.png");
			ctrlNPictureDivisionList_4x4.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/4x4_over.png");
			ctrlNPictureDivisionList_4x4.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/4x4_on.png");
			ctrlNPictureDivisionList_4x4.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_4x4.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_3x3.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_3x3.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/3x3_dis.png");
			ctrlNPictureDivisionList_3x3.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/3x3_normal.png");
			ctrlNPictureDivisionList_3x3.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/3x3_over.png");
			ctrlNPictureDivisionList_3x3.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/3x3_on.png");
			ctrlNPictureDivisionList_3x3.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_3x3.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_2x2.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_2x2.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/2x2_dis.png");
			ctrlNPictureDivisionList_2x2.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/2x2_normal.png");
			ctrlNPictureDivisionList_2x2.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/2x2_over.png");
			ctrlNPictureDivisionList_2x2.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/2x2_on.png");
			ctrlNPictureDivisionList_2x2.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_2x2.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNPictureDivisionList_1x1.BackColor = BasePalette.DimGray;
			ctrlNPictureDivisionList_1x1.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/1x1_dis.png");
			ctrlNPictureDivisionList_1x1.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/1x1_normal.png");
			ctrlNPictureDivisionList_1x1.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/1x1_over.png");
			ctrlNPictureDivisionList_1x1.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/1x1_on.png");
			ctrlNPictureDivisionList_1x1.TextColorEnabledSet = BasePalette.GraySelect;
			ctrlNPictureDivisionList_1x1.TextColorSelectedSet = BasePalette.TextWhite;

			ctrlNSwitchFullscreen.ImageDisabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/fullscreen_dis.png");
			ctrlNSwitchFullscreen.ImageEnabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/fullscreen_normal.png");
			ctrlNSwitchFullscreen.ImageOver = Image.FromFile(PaletteSingleton.LayoutPath + "video/fullscreen_over.png");
			ctrlNSwitchFullscreen.ImageSelected = Image.FromFile(PaletteSingleton.LayoutPath + "video/fullscreen_on.png");

			// In the lines that follow, some BackColor assignments first cast the control to
			// PictureBox or Control. That makes the write go to the base class property rather
			// than to any member of the same name declared on the control's own type.
			ctrlVideoBuffer2.TextColor = BasePalette.LightGray;
			((PictureBox)btnScreenshot).BackColor = BasePalette.Transparent;
			btnScreenshot.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/snapshot_unactive.png");
			btnScreenshot.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/snapshot_normal.png");
			btnScreenshot.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/snapshot_over.png");
			btnScreenshot.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/snapshot_on.png");

			ctrlAudioVol1.TextColor = BasePalette.LightGray;
			((Control)ctrlNPicture_Sequence).BackColor = BasePalette.Transparent;
			ctrlNPicture_Sequence.ImageDisabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/sekwencja_unactive.png");
			ctrlNPicture_Sequence.ImageEnabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/sekwencja_normal.png");
			ctrlNPicture_Sequence.ImageOver = Image.FromFile(PaletteSingleton.LayoutPath + "video/sekwencja_over.png");
			ctrlNPicture_Sequence.ImageSelected = Image.FromFile(PaletteSingleton.LayoutPath + "video/sekwencja_on.png");
			((PictureBox)PictureBtn_PlayBack).BackColor = BasePalette.Transparent;
			PictureBtn_PlayBack.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/playMode_disabled.png");
			PictureBtn_PlayBack.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/playMode_enabled.png");
			PictureBtn_PlayBack.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/playMode_over.png");
			PictureBtn_PlayBack.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/playMode_selected.png");
			((PictureBox)PictureBtn_Live).BackColor = BasePalette.Transparent;
			PictureBtn_Live.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/liveMode_disabled.png");
			PictureBtn_Live.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/liveMode_enabled.png");
			PictureBtn_Live.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/liveMode_over.png");
			PictureBtn_Live.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/liveMode_selected.png");
			((Control)ctrlNPicture_next).BackColor = BasePalette.Transparent;
			ctrlNPicture_next.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/nextPodzial_unactive.png");
			ctrlNPicture_next.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/nextPodzial_normal.png");
			ctrlNPicture_next.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/nextPodzial_over.png");
			ctrlNPicture_next.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/nextPodzial_on.png");
			((Control)ctrlNPicture_prev).BackColor = BasePalette.Transparent;
			ctrlNPicture_prev.ImageDisabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/prevPodzial_unactive.png");
			ctrlNPicture_prev.ImageEnabledSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/prevPodzial_normal.png");
			ctrlNPicture_prev.ImageOverSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/prevPodzial_over.png");
			ctrlNPicture_prev.ImageSelectedSet = Image.FromFile(PaletteSingleton.LayoutPath + "video/prevPodzial_on.png");
			((Control)nButtonAudio).BackColor = BasePalette.Transparent;
			nButtonAudio.ImageDisabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/audio_unactive.png");
			nButtonAudio.ImageEnabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/audio_normal.png");
			nButtonAudio.ImageOver = Image.FromFile(PaletteSingleton.LayoutPath + "video/audio_over.png");
			nButtonAudio.ImageSelected = Image.FromFile(PaletteSingleton.LayoutPath + "video/audio_on.png");
			((Control)nButtonMic).BackColor = BasePalette.Transparent;
			nButtonMic.ImageDisabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/Microphone_dis.png");
			nButtonMic.ImageEnabled = Image.FromFile(PaletteSingleton.LayoutPath + "video/Microphone_normal.png");
			nButtonMic.ImageOver = Image.FromFile(PaletteSingleton.LayoutPath + "video/Microphone_over.png");
			nButtonMic.ImageSelected = Image.FromFile(PaletteSingleton.LayoutPath + "video/Microphone_on.png");
		}
		#endregion Initialize Icons and Colors

		#region SetLanguageTexts
		/// <summary>
		/// Sets tooltip text from StaticTexts on the 1x1 to 4x4 layout buttons and on the toolbar
		/// buttons. The 5x5, 6x6 and user layout buttons get no tooltip here. The casts to
		/// CtrlNPicture make the assignment go to the ToolTipString declared on that type.
		/// </summary>
		private void SetTexts()
		{
			((CtrlNPicture)ctrlNPictureDivisionList_1x1).ToolTipString = StaticTexts.text_division1x1;
			((CtrlNPicture)ctrlNPictureDivisionList_2x2).ToolTipString = StaticTexts.text_division2x2;
			((CtrlNPicture)ctrlNPictureDivisionList_3x3).ToolTipString = StaticTexts.text_division3x3;
			((CtrlNPicture)ctrlNPictureDivisionList_4x4).ToolTipString = StaticTexts.text_division4x4;
			nButtonAudio.ToolTipString = StaticTexts.text_audio;
			((CtrlNPicture)btnScreenshot).ToolTipString = StaticTexts.text_screenshot;
			ctrlNPicture_Sequence.ToolTipString = StaticTexts.text_sequence;
			((CtrlNPicture)PictureBtn_PlayBack).ToolTipString = StaticTexts.text_setAllAsPlayback;
			((CtrlNPicture)PictureBtn_Live).ToolTipString = StaticTexts.text_setAllAsLive;
			((CtrlNPicture)ctrlNPicture_next).ToolTipString = StaticTexts.text_nextPage;
			((CtrlNPicture)ctrlNPicture_prev).ToolTipString = StaticTexts.text_previousPage;
			ctrlNSwitchFullscreen.ToolTipString = StaticTexts.text_Fullscreen;
		}
		#endregion SetLanguageTexts

		/// <summary>
		/// The form keeps no initialization state of its own. It reports the DsPanelInitialized
		/// value exposed through VideoPtzControl10.
		/// </summary>
		public bool IsInitialized { get { return VideoPtzControl10.DsPanelInitialized; } }





		#region OnClosed

		/// <summary>
		/// SaveConfiguration runs first, while every control still holds the state to be saved.
		/// Audio is closed next. Then the handlers this form attached are removed, and only after
		/// that is the base close logic called.
		/// </summary>
		protected override void OnClosed(EventArgs e)
		{
			SaveConfiguration();
			CloseAudioConnection();


			// Removing a newly built delegate works because delegates compare equal when their
			// target and method match. This detaches the handler added earlier, so the video
			// control and the menu item no longer call into this closed form.
			videoPtzControl10.videoFullScreenChanged -= new VideoPtzControl1.VideoPtzEventHandler(videoPtzControl10_videoFullScreenChanged);
			videoPtzControl10.ContextMenuRebuild -= new EventHandler(videoPtzControl10_ContextMenuRebuild);
			nToolStripMenuItem_ShowToolBar.Click -= new EventHandler(nToolStripMenuItem_ShowToolBar_OnClick);
			nToolStripMenuItem_ShowToolBar.CheckedChanged -= new EventHandler(nToolStripMenuItem_ShowToolBar_CheckedChanged);

			base.OnClosed(e);
		}
		#endregion OnClosed



		#region InitializeVideoControl

		/// <summary>
		/// Sets up videoPtzControl10 in code and adds it to panel2. The active, last-active and
		/// focused camera numbers all start at -1, and DsPanel starts out null.
		/// </summary>
		private void InitializeVideoControl()
		{
			videoPtzControl10.AllowDrop = true;
			videoPtzControl10.BackColor = Color.Black;
			// With DockStyle.Fill the control is resized to panel2's client area once it is added.
			// The Location and Size below only matter before that first layout pass.
			videoPtzControl10.Dock = DockStyle.Fill;
			videoPtzControl10.DsPanel = null;
			videoPtzControl10.ForeColor = Color.White;
			videoPtzControl10.IsFullScreen = false;
			videoPtzControl10.LastNumCameraActive = -1;
			videoPtzControl10.Location = new Point(0, 0);
			videoPtzControl10.Name = "videoPtzControl10";
			videoPtzControl10.NumCameraActive = -1;
			videoPtzControl10.NumCameraFocused = -1;
			videoPtzControl10.PaintRectanglesEnable = true;
			videoPtzControl10.ShowCotextMenu = true;
			videoPtzControl10.Size = new Size(686, 447);
			videoPtzControl10.TabIndex = 0;
			panel2.Controls.Add(videoPtzControl10);
		}
		#endregion InitializeVideoControl

		#region SetDivision functions

		/// <summary>
		/// Each of divi1x1 to divi6x6 selects the layout button of the same grid. Any
		/// value not listed falls back to 1x1. Any exception from a control is swallowed and
		/// reported only as false.
		/// </summary>
		public virtual bool SetDivision(Division div)
		{
			try
			{
				switch (div)
				{
					case Division.divi1x1:
						ctrlNPictureDivisionList_1x1.DivisionSetFirst();
						break;
					case Division.divi2x2:
						ctrlNPictureDivisionList_2x2.DivisionSetFirst();
						break;
					case Division.divi3x3:
						ctrlNPictureDivisionList_3x3.DivisionSetFirst();
						break;
					case Division.divi4x4:
						ctrlNPictureDivisionList_4x4.DivisionSetFirst();
						break;
					case Division.divi5x5:
						ctrlNPictureDivisionList_5x5.DivisionSetFirst();
						break;
					case Division.divi6x6:
						ctrlNPictureDivisionList_6x6.DivisionSetFirst();
						break;
					default:
						ctrlNPictureDivisionList_1x1.DivisionSetFirst();
						break;
				}
				return (true);
			}
			catch
			{
				return (false);
			}
		}

		/// <summary>
		/// Picks the smallest square grid that holds num cameras. For example, 1 gives 1x1, 3 gives
		/// 2x2, 7 gives 3x3, 12 gives 4x4, 20 gives 5x5, and 26 or more gives 6x6. The user layouts
		/// are never chosen from here.
		/// </summary>
		public bool SetDivision(int num)
		{
			try
			{
				// When num is zero or negative, no branch matches, nothing is selected and the
				// method still returns true. The & operator evaluates both comparisons, but on
				// bool it gives the same result as &&.
				if (num == 1)
					ctrlNPictureDivisionList_1x1.DivisionSetFirst();
				else if (num > 1 & num <= 4)
					ctrlNPictureDivisionList_2x2.DivisionSetFirst();
				else if (num > 4 & num <= 9)
					ctrlNPictureDivisionList_3x3.DivisionSetFirst();
				else if (num > 9 & num <= 16)
					ctrlNPictureDivisionList_4x4.DivisionSetFirst();
				else if (num > 16 & num <= 25)
					ctrlNPictureDivisionList_5x5.DivisionSetFirst();
				else if (num > 25)
					ctrlNPictureDivisionList_6x6.DivisionSetFirst();

				return (true);
			}
			catch
			{
				return (false);
			}
		}

		/// <summary>
		/// Moves to the set id after the current one. With no button selected the current id is 0,
		/// so this selects 1x1. From user4 (id 10) it asks for 11, which SetDivisionSet reads as
		/// 1x1 with sub-index 1, so cycling wraps back to the first grid.
		/// </summary>
		public bool SetNextDivisionSet()
		{
			int currentDivisionSetId = GetCurrentDivisionSetId();

			// Returns the result of SetDivisionSet, which is false for an unknown id or when a
			// control throws.
			return SetDivisionSet(currentDivisionSetId + 1);
		}

		/// <summary>
		/// Selects a layout from a set id. Ids 0 to 10 pick a button with sub-index 0, and 0 and 1
		/// both mean 1x1. Above 10, the tens part picks the button and the units digit is the
		/// sub-index. For example, 23 gives the 2x2 button at index 3, and 105 gives user4 at index
		/// 5. Negative ids, and ids from 110 upward, return false.
		/// </summary>
		public bool SetDivisionSet(int num)
		{
			try
			{
				int div = num;
				int sub = 0;

				// Exactly 10 is not split, so it still means user4. 20 splits into 2x2 with index
				// 0. 11 to 19 all select 1x1 with indexes 1 to 9.
				if (num > 10)
				{
					div = num / 10;
					sub = num % 10;
				}

				CtrlNPictureDivisionList picDiv = null;

				switch (div)
				{
					case 0:
					case 1:
						picDiv = ctrlNPictureDivisionList_1x1;
						break;
					case 2:
						picDiv = ctrlNPictureDivisionList_2x2;
						break;
					case 3:
						picDiv = ctrlNPictureDivisionList_3x3;
						break;
					case 4:
						picDiv = ctrlNPictureDivisionList_4x4;
						break;
					case 5:
						picDiv = ctrlNPictureDivisionList_5x5;
						break;
					case 6:
						picDiv = ctrlNPictureDivisionList_6x6;
						break;
					case 7:
						picDiv = ctrlNPictureDivisionList_user1;
						break;
					case 8:
						picDiv = ctrlNPictureDivisionList_user2;
						break;
					case 9:
						picDiv = ctrlNPictureDivisionList_user3;
						break;
					case 10:
						picDiv = ctrlNPictureDivisionList_user4;
						break;
					default:
						return false;
				}

				// If the button does not accept the requested sub-index, it falls back to its
				// first set. The call still counts as success. An exception from either control
				// call is caught and reported as false.
				if (!picDiv.DivisionSetIndex(sub))
					picDiv.DivisionSetFirst();

				return (true);
			}
			catch
			{
				return (false);
			}
		}

		/// <summary>
		/// Returns the set id of the first selected layout button, checked from 1x1 through user4,
		/// or 0 when none is selected. These ids match SetDivisionSet's switch, so passing the
		/// result back reselects the same button. If more than one button reported selected, the
		/// earlier check in this order would win.
		/// </summary>
		private int GetCurrentDivisionSetId()
		{
			if (ctrlNPictureDivisionList_1x1.IsSelected)
				return 1;

			if (ctrlNPictureDivisionList_2x2.IsSelected)
				return 2;

			if (ctrlNPictureDivisionList_3x3.IsSelected)
				return 3;

			if (ctrlNPictureDivisionList_4x4.IsSelected)
				return 4;

			if (ctrlNPictureDivisionList_5x5.IsSelected)
				return 5;

			if (ctrlNPictureDivisionList_6x6.IsSelected)
				return 6;

			if (ctrlNPictureDivisionList_user1.IsSelected)
				return 7;

			if (ctrlNPictureDivisionList_user2.IsSelected)
				return 8;

			if (ctrlNPictureDivisionList_user3.IsSelected)
				return 9;

			if (ctrlNPictureDivisionList_user4.IsSelected)
				return 10;

			return 0;
		}
		#endregion SetDivision functions

		/// <summary>
		/// Runs when the video control rebuilds its context menu. Only in Playback mode does it
		/// append a separator and the show-toolbar item, so those entries are absent in other
		/// modes. Adding a ToolStripItem to a ToolStrip makes that strip its owner, so these shared
		/// items move into the video control's menu.
		/// </summary>
		void videoPtzControl10_ContextMenuRebuild(object sender, EventArgs e)
		{
			if (videoPtzControl10 != null)
			{

				if (VideoMode == DisplayMode.Playback)
				{
					videoPtzControl10.MenuContext.Items.Add(nToolStripSeparator2);
					videoPtzControl10.MenuContext.Items.Add(nToolStripMenuItem_ShowToolBar);
				}



			}
		}

		/// <summary>
		/// Toggles the menu item's check mark by hand on each click. Changing Checked raises
		/// CheckedChanged, so the separate CheckedChanged handler, detached in OnClosed, runs after
		/// this.
		/// </summary>
		void nToolStripMenuItem_ShowToolBar_OnClick(object sender, EventArgs e)
		{
			nToolStripMenuItem_ShowToolBar.Checked = !nToolStripMenuItem_ShowToolBar.Checked;
		}
	}
}
