/*
 * Edits one map element through a WinForms panel: assigning Element calls SetValues, which copies
 * the element's name, position, icon size, angle, images, drawing flags, map size and font into
 * the controls while isSetting is raised. Each control's handler then writes a user edit straight
 * back to the element and raises EventRefreshPicture so the owner can redraw. The isSetting flag
 * is shared by the handlers and must be raised around any write the code makes to a control, or
 * that write feeds back into the element. Derived panels add their own controls through
 * SetPrivateValues and can replace the icon picker through the virtual click and FileOk methods.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;
using Quasaren.Map.Maps.Elements;
using Quasaren.Map.Maps.Node;
using Quasaren.Forms.NBase_GUI;
using CalsavexPalette = Quasaren.Forms.NBase_GUI.CalsavexPalette;

namespace Quasaren.Map.Maps.Controls
{
	/// <summary>
	/// Derived panels hook in through SetPrivateValues, SetIconBackGroundClick and
	/// openFileDialog_iconBackground_FileOk, and can reach the protected controls directly.
	/// </summary>
	public class SelectedElementProperties : Quasaren.Forms.FenvaZa.ControlBase 
	{		
		/// <summary>
		/// editowany element
		/// </summary>
		protected BaseElements element;
		/// <summary>
		/// Optional: only the name handler uses it, to rebuild child names after a rename.
		/// </summary>
		private BaseNode node;
		/// <summary>
		/// label_X
		/// </summary>
		private System.Windows.Forms.Label label_X;
		/// <summary>
		/// numericUpDown_icon_X
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_icon_X;
		/// <summary>
		/// label_Y
		/// </summary>
		private System.Windows.Forms.Label label_Y;
		/// <summary>
		/// numericUpDown_Icon_Y
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Icon_Y;
		/// <summary>
		/// label_height
		/// </summary>
		private System.Windows.Forms.Label label_height;
		/// <summary>
		/// numericUpDown_Icon_height
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Icon_height;
		/// <summary>
		/// label_width
		/// </summary>
		private System.Windows.Forms.Label label_width;
		/// <summary>
		/// numericUpDown_Icon_width
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_Icon_width;
		/// <summary>
		/// A chosen file reaches the element only through the FileOk handler, so cancelling the
		/// dialog leaves the icon unchanged.
		/// </summary>
		protected Quasaren.Forms.FileDialog.NOpenFileDialog openFileDialog_iconBackground;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;		
		/// <summary>
		/// label_rotate
		/// </summary>
		private System.Windows.Forms.Label label_rotate;
		/// <summary>
		/// numericUpDown_IconRotate
		/// </summary>
		private System.Windows.Forms.NumericUpDown numericUpDown_IconRotate;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_icon_background_clean;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_setIconBackground;
		/// <summary>
		/// IconBackGroud
		/// </summary>
		protected System.Windows.Forms.PictureBox pictureBox_Icon;
		protected Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_Map;
		protected Quasaren.Forms.NBase_GUI.Controls.NTextBox textBox_name;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_mapCleanbackground;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_setBackground;
		/// <summary>
		/// BackGroundImage
		/// </summary>
		protected System.Windows.Forms.PictureBox pictureBox_mapBackground;
		/// <summary>
		/// Wired to the same handler for both CheckedChanged and Click, so one click writes
		/// LockProportion twice with the same value.
		/// </summary>
		protected System.Windows.Forms.CheckBox checkBox_mapLockProportion;
		/// <summary>
		/// numericUpDown_mapHeight
		/// </summary>
		protected System.Windows.Forms.NumericUpDown numericUpDown_mapHeight;
		protected System.Windows.Forms.NumericUpDown numericUpDown_map_width;
		private System.Windows.Forms.CheckBox checkBox_drawDescription;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_setFont;
		/// <summary>
		/// Preview of the element's font and colour; it shows the panel's own font and colour when
		/// the element has no override.
		/// </summary>
		private System.Windows.Forms.Label label_example;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_fontReset;
		private System.Windows.Forms.FontDialog fontDialog1;
		protected Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture ctrlNPicture_setColor;
		private System.Windows.Forms.ColorDialog colorDialog_colorFont;
		private System.Windows.Forms.CheckBox checkBox_drawBorder;
		public System.Windows.Forms.Panel panel_Label;
		protected System.Windows.Forms.Label label_Label;
		protected Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_Icon;
		protected Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_fontEdit;
		protected Quasaren.Forms.NBase_GUI.Controls.NGroupBox groupBox_name;
		private System.Windows.Forms.Label label_IconSize;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label label_Position;
		private System.Windows.Forms.Label label_image;
		private System.Windows.Forms.Label label_Angle;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label3;
		/// <summary>
		/// Public, so code outside the panel can toggle it; doing so runs the same handler and
		/// writes to the element unless isSetting is raised.
		/// </summary>
		public System.Windows.Forms.CheckBox checkBox_lockProportion;
		public System.Windows.Forms.CheckBox checkBox_drawBackGroundAsAIcon;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Panel panel4;

		/// <summary>
		/// True while the panel is writing element values into its own controls; handlers check it
		/// to tell a user edit apart from that load.
		/// </summary>
		protected bool isSetting = false;

        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// konstruktor 
		/// </summary>
		public SelectedElementProperties() 
		{		
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();						
			// Runs after InitializeComponent so every control it is given already exists.
			Quasaren.Globalizator.Globalizator.TranslateControls(this);
			// The icon picker opens in the Res folder beside the executable.
			openFileDialog_iconBackground.InitialDirectory = Application.StartupPath + @"\Res\";
		}
		
		#region Events

		/// <summary>
		/// Delegate refreshing picture
		/// </summary>
		public delegate void DelegateRefreshPicture();

		/// <summary>
		/// Event refreshing picture
		/// </summary>
		public event DelegateRefreshPicture EventRefreshPicture;

		/// <summary>
		/// On event refreshing picture
		/// </summary>
		protected void OnEventRefreshPicture()
		{
			// An event with no subscribers is null, so the check keeps a panel with no listener
			// from throwing.
			if(EventRefreshPicture != null)
				EventRefreshPicture();
		}

		#endregion

		#region Properties

		/// <summary>
		/// edytowany element
		/// </summary>
		public BaseElements Element
		{
			get
			{
				return element;
			}
			set
			{
				// Assigning an element reloads every control at once; assigning null leaves the
				// controls showing the previous element.
				element = value;
				SetValues();
			}
		}
		/// <summary>
		/// Node
		/// </summary>
		public BaseNode Node
		{
			get
			{
				return node;
			}			
			set
			{
				// Only stores the node; unlike the Element setter it does not call SetValues.
				node = value;
			}
		}

		#endregion

		#region Methods
		/// <summary>
		/// Hook for derived panels to load their own controls from the element.
		/// </summary>
		protected virtual void SetPrivateValues()
		{
		}

		/// <summary>
		/// ustaw wartosc na kontrolkach
		/// </summary>
		public void SetValues()
		{
			if(element != null)
			{
				// Raised while the controls are loaded from the element so the ValueChanged and
				// CheckedChanged handlers neither write back to the element nor trigger a redraw;
				// it must be cleared again below or every later edit is ignored.
				isSetting = true;

				// Raises TextChanged, which sees isSetting and neither renames nor rebuilds child
				// names.
				textBox_name.Text = element.BaseName;
								
				// NumericUpDown.Value throws ArgumentOutOfRangeException when the value lies
				// outside Minimum and Maximum, so positions and sizes must stay between 0 and
				// 10000 and the angle between -360 and 360.
				numericUpDown_icon_X.Value = element.X;
				numericUpDown_Icon_Y.Value = element.Y;
				// Loading the width raises its ValueChanged, but with isSetting set the handler
				// skips RefreshIconWidhtHeight, so the element is not asked about its height
				// halfway through the load.
				numericUpDown_Icon_width.Value = element.IconWidth;
				numericUpDown_Icon_height.Value = element.IconHeight;

				checkBox_lockProportion.Checked = element.LockIconProportion;
				pictureBox_Icon.BackgroundImage = element.IconBackGround;
								
				// Angle is a double but the spinner holds a decimal, so it is converted here and
				// converted back in the rotate handler.
				numericUpDown_IconRotate.Value = Convert.ToDecimal(element.Angle);

				checkBox_drawBackGroundAsAIcon.Checked = element.DrawBackGroundAsIcon;
				checkBox_drawDescription.Checked = element.DrawDescription;

				numericUpDown_map_width.Value = element.Width;
				numericUpDown_mapHeight.Value = element.Height;
				checkBox_mapLockProportion.Checked = element.LockProportion;				
				// Null leaves the preview empty.
				pictureBox_mapBackground.BackgroundImage = element.BackGroundImage;

				checkBox_drawBorder.Checked = element.DrawBorder;
								
				// Color.Empty and a null font mean no override, and the sample label falls back to
				// the panel's own colour and font; the reset handler writes these same values.
				if(element.MyFontColor != Color.Empty)
					label_example.ForeColor = element.MyFontColor;
				else
					label_example.ForeColor = ForeColor;
				
				if(element.MyFont != null)
					label_example.Font = element.MyFont;
				else
					label_example.Font = Font;

				// Runs while isSetting is still true, so controls loaded by a derived panel do not
				// write back either.
				SetPrivateValues();

				isSetting = false;
			}
		}

		/// <summary>
		/// A rename is forwarded even when element is null: the node still rebuilds child names and
		/// the map is still asked to redraw.
		/// </summary>
		private void textBox_name_TextChanged(object sender, System.EventArgs e)
		{
			if(!isSetting)
			{
				if(element != null)
					element.BaseName = textBox_name.Text;

				// Renaming goes through the node so that the names of its children are rebuilt to
				// match.
				if(node != null)
					node.RebiuldNameChilds();

				if(!isSetting)
                    OnEventRefreshPicture();
			}
		}
		/// <summary>
		/// Asks the map to redraw unless the panel is only loading values.
		/// </summary>
		protected void RefreshParent()
		{
			if(!isSetting)
                OnEventRefreshPicture();
		}

		/// <summary>
		/// Example: stepping the spinner to 41 stores 41 in element.X and then asks the map to
		/// redraw; when no element is set, only the redraw request remains.
		/// </summary>
		private void numericUpDown_icon_X_ValueChanged(object sender, EventArgs e)
		{
			// Non-short-circuit & is used, but both operands are plain bool checks, so the result
			// is the same as with &&.
			if(!isSetting & element != null)
				element.X = Convert.ToInt32(numericUpDown_icon_X.Value);

			RefreshParent();
		}

		private void numericUpDown_Icon_Y_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
				element.Y = Convert.ToInt32(numericUpDown_Icon_Y.Value);

			RefreshParent();
		}
		
		/// <summary>
		/// The element may adjust the other dimension when proportions are locked, so both spinners
		/// are reloaded from the element with isSetting raised, which stops the reload from feeding
		/// back into the element a second time.
		/// </summary>
		private void RefreshIconWidhtHeight()
		{
			// Each assignment raises ValueChanged only when the value differs; those handlers see
			// isSetting and skip both the write-back and the redraw, and the caller's
			// RefreshParent then redraws once after isSetting is cleared. element must not be
			// null; both callers check it first.
			isSetting = true;
			numericUpDown_Icon_width.Value = element.IconWidth;
			numericUpDown_Icon_height.Value = element.IconHeight;
			isSetting = false;
		}

		/// <summary>
		/// Example: with proportions locked, typing 200 stores IconWidth 200, then both spinners
		/// are reloaded from whatever width and height the element now reports, and a single redraw
		/// follows.
		/// </summary>
		private void numericUpDown_Icon_width_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
			{
				element.IconWidth = Convert.ToInt32(numericUpDown_Icon_width.Value);
				RefreshIconWidhtHeight();
			}
			RefreshParent();
		}

		private void numericUpDown_Icon_height_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
			{
				element.IconHeight = Convert.ToInt32(numericUpDown_Icon_height.Value);
				RefreshIconWidhtHeight();
			}
			RefreshParent();
		}

		/// <summary>
		/// Only the flag is stored and no redraw is requested; the lock matters to the width and
		/// height handlers, which reload both spinners after each edit.
		/// </summary>
		private void checkBox_lockProportion_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!isSetting & element != null)
				element.LockIconProportion = checkBox_lockProportion.Checked;			
		}	
		/// <summary>
		/// Image.FromFile throws when the file is not a readable image; the message box is the only
		/// response and the element keeps its previous image.
		/// </summary>
		protected virtual void openFileDialog_iconBackground_FileOk(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if(element != null)
				{
					// Image.FromFile keeps the file open for as long as the returned image lives.
					element.IconBackGround = Image.FromFile(openFileDialog_iconBackground.FileName);
					pictureBox_Icon.BackgroundImage = element.IconBackGround;

					// A newly chosen icon image turns off drawing the background as the icon; both
					// the check box and the element are set because a load flag is not raised
					// here.
					checkBox_drawBackGroundAsAIcon.Checked = false;
					element.DrawBackGroundAsIcon = false;
				}
			}
			catch
			{
				// The bare catch also takes failures from the element's setters, not only
				// unreadable files, and shows the same format message for all of them.
				Quasaren.Forms.NBase_GUI.Forms.NMessageBox.ShowF(Quasaren.Common.Static.StaticTexts.text_formatNotSupported, Quasaren.Common.Static.StaticTexts.text_CaptionInformation);
			}

			// The redraw request runs whether or not loading succeeded.
			if(!isSetting)
                OnEventRefreshPicture();
		}

		private void ctrlNPicture_icon_background_clean_Click(object sender, System.EventArgs e)
		{
			if(element != null)
			{
				// Only the icon image is cleared; the draw-background-as-icon flag is left as it
				// was.
				element.IconBackGround = null;
				pictureBox_Icon.BackgroundImage = element.IconBackGround;

				if(!isSetting)
                    OnEventRefreshPicture();
			}
		}	

		/// <summary>
		/// Same reload as for the icon size, for the element's map width and height.
		/// </summary>
		private void RefreshWidhtHeight()
		{
			isSetting = true;
			numericUpDown_map_width.Value = element.Width;
			numericUpDown_mapHeight.Value = element.Height;
			isSetting = false;
		}

		/// <summary>
		/// Same flow as the icon width: with the map lock on, the element may change the height,
		/// both spinners are reloaded from it, and one redraw follows.
		/// </summary>
		private void numericUpDown_map_width_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
			{
				element.Width = Convert.ToInt32(numericUpDown_map_width.Value);
				RefreshWidhtHeight();
			}
			RefreshParent();
		}

		private void numericUpDown_mapHeight_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
			{
				element.Height = Convert.ToInt32(numericUpDown_mapHeight.Value);
				RefreshWidhtHeight();
			}
			RefreshParent();
		}

		/// <summary>
		/// Stores the flag without a redraw; the map size handlers read both sizes back from the
		/// element after each edit.
		/// </summary>
		private void checkBox_mapLockProportion_CheckedChanged(object sender, System.EventArgs e)
		{
			if(!isSetting & element != null)
				element.LockProportion = checkBox_mapLockProportion.Checked;			
		}

		/// <summary>
		/// Example: the spinner steps by 5, so moving from 40 to 45 stores 45.0 as the element's
		/// angle.
		/// </summary>
		private void numericUpDown_IconRotate_ValueChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
				element.Angle = Convert.ToDouble(numericUpDown_IconRotate.Value);
			
			RefreshParent();
		}

		private void ctrlNPicture_setIconBackground_Click(object sender, System.EventArgs e)
		{
			SetIconBackGroundClick();
		}
		/// <summary>
		/// Public so callers outside the panel can open the picker; the result arrives only through
		/// FileOk, which fires when the user confirms a file.
		/// </summary>
		public virtual void SetIconBackGroundClick()
		{
			// The filter is set again on every open because derived panels may override this
			// method and change it.
			openFileDialog_iconBackground.Filter = "Image files|*.png;*.bmp;*.jpeg;*.jpg";
			openFileDialog_iconBackground.ShowDialog();
		}

		/// <summary>
		/// The icon FileOk handler also clears this flag when a new image is chosen; here the
		/// user's choice is written and the map redrawn.
		/// </summary>
		private void checkBox_drawBackGroundAsAIcon_CheckedChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
				element.DrawBackGroundAsIcon = checkBox_drawBackGroundAsAIcon.Checked;			

			RefreshParent();
		}

		private void checkBox_drawDescription_CheckedChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
				element.DrawDescription = checkBox_drawDescription.Checked;			

			RefreshParent();
		}

		private void ctrlNPicture_setFont_Click(object sender, System.EventArgs e)
		{
			// Unlike the check box handlers, the font, colour and reset buttons do not test
			// element for null, so they need an element to be assigned first.
			fontDialog1.Font = element.MyFont;

			// Cancelling the dialog leaves the element's font and the sample untouched and
			// requests no redraw.
			if(fontDialog1.ShowDialog() == DialogResult.OK)
			{
				element.MyFont = fontDialog1.Font;

				// A null font from the dialog leaves the sample label unchanged.
				if(element.MyFont != null)
					label_example.Font = element.MyFont;

				RefreshParent();
			}
		}

		/// <summary>
		/// Reset clears both the font and the colour override and updates the sample, but does not
		/// ask the map to redraw.
		/// </summary>
		private void ctrlNPicture_fontReset_Click(object sender, System.EventArgs e)
		{
			element.MyFont = null;
			element.MyFontColor = Color.Empty;
			
			label_example.Font = Font;
			label_example.ForeColor = ForeColor;
		}

		private void ctrlNPicture_setColor_Click(object sender, System.EventArgs e)
		{
			// Color.Empty is passed to the dialog when no colour override is set.
			colorDialog_colorFont.Color = element.MyFontColor;
			// A cancelled colour dialog changes nothing; on OK the chosen colour replaces the
			// override and the map is asked to redraw.
			if(colorDialog_colorFont.ShowDialog() == DialogResult.OK)
			{
				element.MyFontColor = colorDialog_colorFont.Color;

				if(element.MyFontColor != Color.Empty)
					label_example.ForeColor = element.MyFontColor;

				RefreshParent();
			}
		}

		private void checkBox_drawBorder_CheckedChanged(object sender, EventArgs e)
		{
			if(!isSetting & element != null)
				element.DrawBorder = checkBox_drawBorder.Checked;			

			RefreshParent();
		}

		/// <summary>
		/// Clears the element's map background image, not the icon image, and empties its preview.
		/// </summary>
		private void ctrlNPicture_mapCleanbackground_Click(object sender, System.EventArgs e)
		{
			if(element != null)
			{
				element.BackGroundImage = null;
				pictureBox_mapBackground.BackgroundImage = element.BackGroundImage;

				if(!isSetting)
                    OnEventRefreshPicture();
			}		
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true when called from Dispose(), so the designer container and what it
			// holds are released; on the finalizer path only the base runs.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Sections docked Top are stacked in reverse order of Controls.Add, so panel_Label, added
		/// last, sits at Y 0, then name at 36, icon at 77, font at 424 and map at 515. Each
		/// spinner's Value is set before its ValueChanged handler is attached, so these design-time
		/// values raise no handler, and SetValues replaces them. BeginInit and EndInit defer
		/// NumericUpDown range checks, and the rotate minimum is -360 because the fourth decimal
		/// word carries the sign bit.
		/// </summary>
		private void InitializeComponent()
		{
			groupBox_Icon = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			panel3 = new System.Windows.Forms.Panel();
			panel2 = new System.Windows.Forms.Panel();
			label_image = new System.Windows.Forms.Label();
			label_Angle = new System.Windows.Forms.Label();
			checkBox_drawBackGroundAsAIcon = new System.Windows.Forms.CheckBox();
			label_IconSize = new System.Windows.Forms.Label();
			panel1 = new System.Windows.Forms.Panel();
			label_Position = new System.Windows.Forms.Label();
			checkBox_drawBorder = new System.Windows.Forms.CheckBox();
			checkBox_drawDescription = new System.Windows.Forms.CheckBox();
			label_rotate = new System.Windows.Forms.Label();
			numericUpDown_IconRotate = new System.Windows.Forms.NumericUpDown();
			ctrlNPicture_icon_background_clean = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			ctrlNPicture_setIconBackground = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			pictureBox_Icon = new System.Windows.Forms.PictureBox();
			checkBox_lockProportion = new System.Windows.Forms.CheckBox();
			label_height = new System.Windows.Forms.Label();
			numericUpDown_Icon_height = new System.Windows.Forms.NumericUpDown();
			label_width = new System.Windows.Forms.Label();
			numericUpDown_Icon_width = new System.Windows.Forms.NumericUpDown();
			label_Y = new System.Windows.Forms.Label();
			numericUpDown_Icon_Y = new System.Windows.Forms.NumericUpDown();
			label_X = new System.Windows.Forms.Label();
			numericUpDown_icon_X = new System.Windows.Forms.NumericUpDown();
			groupBox_name = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			textBox_name = new Quasaren.Forms.NBase_GUI.Controls.NTextBox();
			openFileDialog_iconBackground = new Quasaren.Forms.FileDialog.NOpenFileDialog();
			groupBox_Map = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			panel4 = new System.Windows.Forms.Panel();
			label4 = new System.Windows.Forms.Label();
			label3 = new System.Windows.Forms.Label();
			ctrlNPicture_mapCleanbackground = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			ctrlNPicture_setBackground = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			pictureBox_mapBackground = new System.Windows.Forms.PictureBox();
			checkBox_mapLockProportion = new System.Windows.Forms.CheckBox();
			label1 = new System.Windows.Forms.Label();
			numericUpDown_mapHeight = new System.Windows.Forms.NumericUpDown();
			label2 = new System.Windows.Forms.Label();
			numericUpDown_map_width = new System.Windows.Forms.NumericUpDown();
			groupBox_fontEdit = new Quasaren.Forms.NBase_GUI.Controls.NGroupBox();
			ctrlNPicture_setColor = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			label_example = new System.Windows.Forms.Label();
			ctrlNPicture_fontReset = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			ctrlNPicture_setFont = new Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture();
			fontDialog1 = new System.Windows.Forms.FontDialog();
			colorDialog_colorFont = new System.Windows.Forms.ColorDialog();
			panel_Label = new System.Windows.Forms.Panel();
			label_Label = new System.Windows.Forms.Label();
			groupBox_Icon.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_IconRotate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox_Icon)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_height)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_width)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_Y)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_icon_X)).BeginInit();
			groupBox_name.SuspendLayout();
			groupBox_Map.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox_mapBackground)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_mapHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_map_width)).BeginInit();
			groupBox_fontEdit.SuspendLayout();
			panel_Label.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox_Icon
			// 
			groupBox_Icon.Controls.Add(panel3);
			groupBox_Icon.Controls.Add(panel2);
			groupBox_Icon.Controls.Add(label_image);
			groupBox_Icon.Controls.Add(label_Angle);
			groupBox_Icon.Controls.Add(checkBox_drawBackGroundAsAIcon);
			groupBox_Icon.Controls.Add(label_IconSize);
			groupBox_Icon.Controls.Add(panel1);
			groupBox_Icon.Controls.Add(label_Position);
			groupBox_Icon.Controls.Add(checkBox_drawBorder);
			groupBox_Icon.Controls.Add(checkBox_drawDescription);
			groupBox_Icon.Controls.Add(label_rotate);
			groupBox_Icon.Controls.Add(numericUpDown_IconRotate);
			groupBox_Icon.Controls.Add(ctrlNPicture_icon_background_clean);
			groupBox_Icon.Controls.Add(ctrlNPicture_setIconBackground);
			groupBox_Icon.Controls.Add(pictureBox_Icon);
			groupBox_Icon.Controls.Add(checkBox_lockProportion);
			groupBox_Icon.Controls.Add(label_height);
			groupBox_Icon.Controls.Add(numericUpDown_Icon_height);
			groupBox_Icon.Controls.Add(label_width);
			groupBox_Icon.Controls.Add(numericUpDown_Icon_width);
			groupBox_Icon.Controls.Add(label_Y);
			groupBox_Icon.Controls.Add(numericUpDown_Icon_Y);
			groupBox_Icon.Controls.Add(label_X);
			groupBox_Icon.Controls.Add(numericUpDown_icon_X);
			groupBox_Icon.Dock = DockStyle.Top;
			groupBox_Icon.ForeColor = Color.FromArgb(200, 200, 201);
			groupBox_Icon.Location = new Point(0, 77);
			groupBox_Icon.MinimumSize = new Size(0, 347);
			groupBox_Icon.Name = "groupBox_Icon";
			groupBox_Icon.Size = new Size(247, 347);
			groupBox_Icon.TabIndex = 0;
			groupBox_Icon.TabStop = false;
			groupBox_Icon.Text = "Icon";
			groupBox_Icon.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// panel3
			// 
			panel3.BackColor = CalsavexPalette.BasePalette.GraphiteLight;
			panel3.Location = new Point(14, 185);
			panel3.Name = "panel3";
			panel3.Size = new Size(200, 1);
			panel3.TabIndex = 24;
			// 
			// panel2
			// 
			panel2.BackColor = CalsavexPalette.BasePalette.GraphiteLight;
			panel2.Location = new Point(14, 139);
			panel2.Name = "panel2";
			panel2.Size = new Size(200, 1);
			panel2.TabIndex = 23;
			// 
			// label_image
			// 
			label_image.AutoSize = true;
			label_image.Location = new Point(10, 189);
			label_image.Name = "label_image";
			label_image.Size = new Size(37, 13);
			label_image.TabIndex = 22;
			label_image.Text = "Image";
			label_image.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label_Angle
			// 
			label_Angle.AutoSize = true;
			label_Angle.Location = new Point(10, 145);
			label_Angle.Name = "label_Angle";
			label_Angle.Size = new Size(34, 13);
			label_Angle.TabIndex = 20;
			label_Angle.Text = "Angle";
			label_Angle.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// checkBox_drawBackGroundAsAIcon
			// 
			checkBox_drawBackGroundAsAIcon.AutoSize = true;
			checkBox_drawBackGroundAsAIcon.Location = new Point(25, 320);
			checkBox_drawBackGroundAsAIcon.Name = "checkBox_drawBackGroundAsAIcon";
			checkBox_drawBackGroundAsAIcon.Size = new Size(148, 17);
			checkBox_drawBackGroundAsAIcon.TabIndex = 12;
			checkBox_drawBackGroundAsAIcon.Text = "Draw background as icon";
			checkBox_drawBackGroundAsAIcon.UseVisualStyleBackColor = true;
			checkBox_drawBackGroundAsAIcon.CheckedChanged += new EventHandler(checkBox_drawBackGroundAsAIcon_CheckedChanged);
			checkBox_drawBackGroundAsAIcon.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label_IconSize
			// 
			label_IconSize.AutoSize = true;
			label_IconSize.Location = new Point(11, 71);
			label_IconSize.Name = "label_IconSize";
			label_IconSize.Size = new Size(26, 13);
			label_IconSize.TabIndex = 18;
			label_IconSize.Text = "Size";
			label_IconSize.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// panel1
			// 
			panel1.BackColor = CalsavexPalette.BasePalette.GraphiteLight;
			panel1.Location = new Point(14, 65);
			panel1.Name = "panel1";
			panel1.Size = new Size(200, 1);
			panel1.TabIndex = 17;
			// 
			// label_Position
			// 
			label_Position.AutoSize = true;
			label_Position.Location = new Point(11, 19);
			label_Position.Name = "label_Position";
			label_Position.Size = new Size(44, 13);
			label_Position.TabIndex = 16;
			label_Position.Text = "Position";
			label_Position.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// checkBox_drawBorder
			// 
			checkBox_drawBorder.AutoSize = true;
			checkBox_drawBorder.Location = new Point(25, 297);
			checkBox_drawBorder.Name = "checkBox_drawBorder";
			checkBox_drawBorder.Size = new Size(84, 17);
			checkBox_drawBorder.TabIndex = 15;
			checkBox_drawBorder.Text = "Draw border";
			checkBox_drawBorder.UseVisualStyleBackColor = true;
			checkBox_drawBorder.CheckedChanged += new EventHandler(checkBox_drawBorder_CheckedChanged);
			checkBox_drawBorder.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// checkBox_drawDescription
			// 
			checkBox_drawDescription.AutoSize = true;
			checkBox_drawDescription.Location = new Point(25, 274);
			checkBox_drawDescription.Name = "checkBox_drawDescription";
			checkBox_drawDescription.Size = new Size(105, 17);
			checkBox_drawDescription.TabIndex = 14;
			checkBox_drawDescription.Text = "Draw description";
			checkBox_drawDescription.UseVisualStyleBackColor = true;
			checkBox_drawDescription.CheckedChanged += new EventHandler(checkBox_drawDescription_CheckedChanged);
			checkBox_drawDescription.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label_rotate
			// 
			label_rotate.AutoSize = true;
			label_rotate.Location = new Point(59, 159);
			label_rotate.Name = "label_rotate";
			label_rotate.Size = new Size(51, 13);
			label_rotate.TabIndex = 13;
			label_rotate.Text = "Degrees:";
			label_rotate.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_IconRotate
			// 
			numericUpDown_IconRotate.Increment = new decimal(new int[] { 5, 0, 0, 0 });
			numericUpDown_IconRotate.Location = new Point(156, 157);
			numericUpDown_IconRotate.Maximum = new decimal(new int[] { 360, 0, 0, 0 });
			numericUpDown_IconRotate.Minimum = new decimal(new int[] { 360, 0, 0, int.MinValue });
			numericUpDown_IconRotate.Name = "numericUpDown_IconRotate";
			numericUpDown_IconRotate.Size = new Size(49, 21);
			numericUpDown_IconRotate.TabIndex = 12;
			numericUpDown_IconRotate.ValueChanged += new EventHandler(numericUpDown_IconRotate_ValueChanged);
			// 
			// ctrlNPicture_icon_background_clean
			// 
			ctrlNPicture_icon_background_clean.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_icon_background_clean.Location = new Point(24, 218);
			ctrlNPicture_icon_background_clean.Name = "ctrlNPicture_icon_background_clean";
			ctrlNPicture_icon_background_clean.Size = new Size(98, 22);
			ctrlNPicture_icon_background_clean.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_icon_background_clean.TabIndex = 11;
			ctrlNPicture_icon_background_clean.Text = "Clean";
			ctrlNPicture_icon_background_clean.ToolTipString = "";
			ctrlNPicture_icon_background_clean.Click += new EventHandler(ctrlNPicture_icon_background_clean_Click);
			// 
			// ctrlNPicture_setIconBackground
			// 
			ctrlNPicture_setIconBackground.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_setIconBackground.Location = new Point(24, 246);
			ctrlNPicture_setIconBackground.Name = "ctrlNPicture_setIconBackground";
			ctrlNPicture_setIconBackground.Size = new Size(98, 22);
			ctrlNPicture_setIconBackground.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_setIconBackground.TabIndex = 10;
			ctrlNPicture_setIconBackground.Text = "Set background";
			ctrlNPicture_setIconBackground.ToolTipString = "";
			ctrlNPicture_setIconBackground.Click += new EventHandler(ctrlNPicture_setIconBackground_Click);
			// 
			// pictureBox_Icon
			// 
			pictureBox_Icon.BackColor = CalsavexPalette.BasePalette.DimGray;
			pictureBox_Icon.BackgroundImageLayout = ImageLayout.Zoom;
			pictureBox_Icon.BorderStyle = BorderStyle.FixedSingle;
			pictureBox_Icon.Location = new Point(128, 196);
			pictureBox_Icon.Name = "pictureBox_Icon";
			pictureBox_Icon.Size = new Size(91, 72);
			pictureBox_Icon.TabIndex = 9;
			pictureBox_Icon.TabStop = false;
			// 
			// checkBox_lockProportion
			// 
			checkBox_lockProportion.AutoSize = true;
			checkBox_lockProportion.Location = new Point(25, 116);
			checkBox_lockProportion.Name = "checkBox_lockProportion";
			checkBox_lockProportion.Size = new Size(100, 17);
			checkBox_lockProportion.TabIndex = 8;
			checkBox_lockProportion.Text = "Lock proportion";
			checkBox_lockProportion.UseVisualStyleBackColor = true;
			checkBox_lockProportion.CheckedChanged += new EventHandler(checkBox_lockProportion_CheckedChanged);
			checkBox_lockProportion.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label_height
			// 
			label_height.AutoSize = true;
			label_height.Location = new Point(125, 94);
			label_height.Name = "label_height";
			label_height.Size = new Size(18, 13);
			label_height.TabIndex = 7;
			label_height.Text = "H:";
			label_height.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_Icon_height
			// 
			numericUpDown_Icon_height.Location = new Point(156, 90);
			numericUpDown_Icon_height.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_Icon_height.Name = "numericUpDown_Icon_height";
			numericUpDown_Icon_height.Size = new Size(48, 21);
			numericUpDown_Icon_height.TabIndex = 6;
			numericUpDown_Icon_height.Value = new decimal(new int[] { 5678, 0, 0, 0 });
			numericUpDown_Icon_height.ValueChanged += new EventHandler(numericUpDown_Icon_height_ValueChanged);
			// 
			// label_width
			// 
			label_width.AutoSize = true;
			label_width.Location = new Point(22, 94);
			label_width.Name = "label_width";
			label_width.Size = new Size(21, 13);
			label_width.TabIndex = 5;
			label_width.Text = "W:";
			label_width.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_Icon_width
			// 
			numericUpDown_Icon_width.Location = new Point(62, 90);
			numericUpDown_Icon_width.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_Icon_width.Name = "numericUpDown_Icon_width";
			numericUpDown_Icon_width.Size = new Size(54, 21);
			numericUpDown_Icon_width.TabIndex = 4;
			numericUpDown_Icon_width.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			numericUpDown_Icon_width.ValueChanged += new EventHandler(numericUpDown_Icon_width_ValueChanged);
			// 
			// label_Y
			// 
			label_Y.AutoSize = true;
			label_Y.Location = new Point(125, 41);
			label_Y.Name = "label_Y";
			label_Y.Size = new Size(17, 13);
			label_Y.TabIndex = 3;
			label_Y.Text = "Y:";
			label_Y.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_Icon_Y
			// 
			numericUpDown_Icon_Y.Location = new Point(157, 39);
			numericUpDown_Icon_Y.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_Icon_Y.Name = "numericUpDown_Icon_Y";
			numericUpDown_Icon_Y.Size = new Size(48, 21);
			numericUpDown_Icon_Y.TabIndex = 2;
			numericUpDown_Icon_Y.Value = new decimal(new int[] { 5678, 0, 0, 0 });
			numericUpDown_Icon_Y.ValueChanged += new EventHandler(numericUpDown_Icon_Y_ValueChanged);
			// 
			// label_X
			// 
			label_X.AutoSize = true;
			label_X.Location = new Point(22, 41);
			label_X.Name = "label_X";
			label_X.Size = new Size(17, 13);
			label_X.TabIndex = 1;
			label_X.Text = "X:";
			label_X.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_icon_X
			// 
			numericUpDown_icon_X.Location = new Point(61, 39);
			numericUpDown_icon_X.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_icon_X.Name = "numericUpDown_icon_X";
			numericUpDown_icon_X.Size = new Size(54, 21);
			numericUpDown_icon_X.TabIndex = 0;
			numericUpDown_icon_X.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			numericUpDown_icon_X.ValueChanged += new EventHandler(numericUpDown_icon_X_ValueChanged);
			// 
			// groupBox_name
			// 
			groupBox_name.Controls.Add(textBox_name);
			groupBox_name.Dock = DockStyle.Top;
			groupBox_name.ForeColor = Color.FromArgb(200, 200, 201);
			groupBox_name.Location = new Point(0, 36);
			groupBox_name.Name = "groupBox_name";
			groupBox_name.Size = new Size(247, 41);
			groupBox_name.TabIndex = 1;
			groupBox_name.TabStop = false;
			groupBox_name.Text = "Name";
			groupBox_name.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// textBox_name
			// 
			textBox_name.Dock = DockStyle.Fill;
			textBox_name.Location = new Point(3, 16);
			textBox_name.Name = "textBox_name";
			textBox_name.Size = new Size(241, 21);
			textBox_name.TabIndex = 0;
			textBox_name.TextChanged += new EventHandler(textBox_name_TextChanged);
			textBox_name.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// openFileDialog_iconBackground
			// 
			openFileDialog_iconBackground.Filter = "Image files|*.png;*.bmp;*.jpeg;*.jpg";
			openFileDialog_iconBackground.FileOk += new System.ComponentModel.CancelEventHandler(openFileDialog_iconBackground_FileOk);
			// 
			// groupBox_Map
			// 
			groupBox_Map.Controls.Add(panel4);
			groupBox_Map.Controls.Add(label4);
			groupBox_Map.Controls.Add(label3);
			groupBox_Map.Controls.Add(ctrlNPicture_mapCleanbackground);
			groupBox_Map.Controls.Add(ctrlNPicture_setBackground);
			groupBox_Map.Controls.Add(pictureBox_mapBackground);
			groupBox_Map.Controls.Add(checkBox_mapLockProportion);
			groupBox_Map.Controls.Add(label1);
			groupBox_Map.Controls.Add(numericUpDown_mapHeight);
			groupBox_Map.Controls.Add(label2);
			groupBox_Map.Controls.Add(numericUpDown_map_width);
			groupBox_Map.Dock = DockStyle.Top;
			groupBox_Map.ForeColor = Color.FromArgb(200, 200, 201);
			groupBox_Map.Location = new Point(0, 515);
			groupBox_Map.MinimumSize = new Size(0, 206);
			groupBox_Map.Name = "groupBox_Map";
			groupBox_Map.Size = new Size(247, 206);
			groupBox_Map.TabIndex = 2;
			groupBox_Map.TabStop = false;
			groupBox_Map.Text = "Map";
			groupBox_Map.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// panel4
			// 
			panel4.BackColor = CalsavexPalette.BasePalette.GraphiteLight;
			panel4.Location = new Point(14, 85);
			panel4.Name = "panel4";
			panel4.Size = new Size(200, 1);
			panel4.TabIndex = 24;
			// 
			// label4
			// 
			label4.AutoSize = true;
			label4.Location = new Point(22, 91);
			label4.Name = "label4";
			label4.Size = new Size(37, 13);
			label4.TabIndex = 23;
			label4.Text = "Image";
			label4.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label3
			// 
			label3.AutoSize = true;
			label3.Location = new Point(11, 16);
			label3.Name = "label3";
			label3.Size = new Size(26, 13);
			label3.TabIndex = 20;
			label3.Text = "Size";
			label3.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// ctrlNPicture_mapCleanbackground
			// 
			ctrlNPicture_mapCleanbackground.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_mapCleanbackground.Location = new Point(24, 126);
			ctrlNPicture_mapCleanbackground.Name = "ctrlNPicture_mapCleanbackground";
			ctrlNPicture_mapCleanbackground.Size = new Size(98, 22);
			ctrlNPicture_mapCleanbackground.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_mapCleanbackground.TabIndex = 11;
			ctrlNPicture_mapCleanbackground.Text = "Clean";
			ctrlNPicture_mapCleanbackground.ToolTipString = "";
			ctrlNPicture_mapCleanbackground.Click += new EventHandler(ctrlNPicture_mapCleanbackground_Click);
			// 
			// ctrlNPicture_setBackground
			// 
			ctrlNPicture_setBackground.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_setBackground.Location = new Point(25, 154);
			ctrlNPicture_setBackground.Name = "ctrlNPicture_setBackground";
			ctrlNPicture_setBackground.Size = new Size(98, 22);
			ctrlNPicture_setBackground.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_setBackground.TabIndex = 10;
			ctrlNPicture_setBackground.Text = "Set background";
			ctrlNPicture_setBackground.ToolTipString = "";
			// 
			// pictureBox_mapBackground
			// 
			pictureBox_mapBackground.BackColor = CalsavexPalette.BasePalette.DimGray;
			pictureBox_mapBackground.BackgroundImageLayout = ImageLayout.Zoom;
			pictureBox_mapBackground.BorderStyle = BorderStyle.FixedSingle;
			pictureBox_mapBackground.Location = new Point(128, 104);
			pictureBox_mapBackground.Name = "pictureBox_mapBackground";
			pictureBox_mapBackground.Size = new Size(91, 72);
			pictureBox_mapBackground.TabIndex = 9;
			pictureBox_mapBackground.TabStop = false;
			// 
			// checkBox_mapLockProportion
			// 
			checkBox_mapLockProportion.AutoSize = true;
			checkBox_mapLockProportion.Location = new Point(25, 62);
			checkBox_mapLockProportion.Name = "checkBox_mapLockProportion";
			checkBox_mapLockProportion.Size = new Size(100, 17);
			checkBox_mapLockProportion.TabIndex = 8;
			checkBox_mapLockProportion.Text = "Lock proportion";
			checkBox_mapLockProportion.UseVisualStyleBackColor = true;
			checkBox_mapLockProportion.CheckedChanged += new EventHandler(checkBox_mapLockProportion_CheckedChanged);
			checkBox_mapLockProportion.Click += new EventHandler(checkBox_mapLockProportion_CheckedChanged);
			checkBox_mapLockProportion.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// label1
			// 
			label1.AutoSize = true;
			label1.Location = new Point(125, 38);
			label1.Name = "label1";
			label1.Size = new Size(18, 13);
			label1.TabIndex = 7;
			label1.Text = "H:";
			label1.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_mapHeight
			// 
			numericUpDown_mapHeight.Location = new Point(157, 36);
			numericUpDown_mapHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_mapHeight.Name = "numericUpDown_mapHeight";
			numericUpDown_mapHeight.Size = new Size(48, 21);
			numericUpDown_mapHeight.TabIndex = 6;
			numericUpDown_mapHeight.Value = new decimal(new int[] { 5678, 0, 0, 0 });
			numericUpDown_mapHeight.ValueChanged += new EventHandler(numericUpDown_mapHeight_ValueChanged);
			// 
			// label2
			// 
			label2.AutoSize = true;
			label2.Location = new Point(22, 38);
			label2.Name = "label2";
			label2.Size = new Size(21, 13);
			label2.TabIndex = 5;
			label2.Text = "W:";
			label2.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// numericUpDown_map_width
			// 
			numericUpDown_map_width.Location = new Point(62, 36);
			numericUpDown_map_width.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			numericUpDown_map_width.Name = "numericUpDown_map_width";
			numericUpDown_map_width.Size = new Size(54, 21);
			numericUpDown_map_width.TabIndex = 4;
			numericUpDown_map_width.Value = new decimal(new int[] { 1234, 0, 0, 0 });
			numericUpDown_map_width.ValueChanged += new EventHandler(numericUpDown_map_width_ValueChanged);
			// 
			// groupBox_fontEdit
			// 
			groupBox_fontEdit.Controls.Add(ctrlNPicture_setColor);
			groupBox_fontEdit.Controls.Add(label_example);
			groupBox_fontEdit.Controls.Add(ctrlNPicture_fontReset);
			groupBox_fontEdit.Controls.Add(ctrlNPicture_setFont);
			groupBox_fontEdit.Dock = DockStyle.Top;
			groupBox_fontEdit.ForeColor = Color.FromArgb(200, 200, 201);
			groupBox_fontEdit.Location = new Point(0, 424);
			groupBox_fontEdit.Name = "groupBox_fontEdit";
			groupBox_fontEdit.Size = new Size(247, 91);
			groupBox_fontEdit.TabIndex = 3;
			groupBox_fontEdit.TabStop = false;
			groupBox_fontEdit.Text = "Font";
			groupBox_fontEdit.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// ctrlNPicture_setColor
			// 
			ctrlNPicture_setColor.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_setColor.Location = new Point(89, 19);
			ctrlNPicture_setColor.Name = "ctrlNPicture_setColor";
			ctrlNPicture_setColor.Size = new Size(62, 22);
			ctrlNPicture_setColor.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_setColor.TabIndex = 14;
			ctrlNPicture_setColor.Text = "Set color";
			ctrlNPicture_setColor.ToolTipString = "";
			ctrlNPicture_setColor.Click += new EventHandler(ctrlNPicture_setColor_Click);
			// 
			// label_example
			// 
			label_example.BackColor = Color.Gray;
			label_example.BorderStyle = BorderStyle.FixedSingle;
			label_example.Location = new Point(22, 55);
			label_example.Name = "label_example";
			label_example.Size = new Size(197, 22);
			label_example.TabIndex = 13;
			label_example.Text = "Example";
			label_example.TextAlign = ContentAlignment.MiddleCenter;
			label_example.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// ctrlNPicture_fontReset
			// 
			ctrlNPicture_fontReset.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_fontReset.Location = new Point(157, 19);
			ctrlNPicture_fontReset.Name = "ctrlNPicture_fontReset";
			ctrlNPicture_fontReset.Size = new Size(65, 22);
			ctrlNPicture_fontReset.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_fontReset.TabIndex = 12;
			ctrlNPicture_fontReset.Text = "Reset";
			ctrlNPicture_fontReset.ToolTipString = "";
			ctrlNPicture_fontReset.Click += new EventHandler(ctrlNPicture_fontReset_Click);
			// 
			// ctrlNPicture_setFont
			// 
			ctrlNPicture_setFont.BackColor = CalsavexPalette.BasePalette.DimGray;
			ctrlNPicture_setFont.Location = new Point(24, 19);
			ctrlNPicture_setFont.Name = "ctrlNPicture_setFont";
			ctrlNPicture_setFont.Size = new Size(59, 22);
			ctrlNPicture_setFont.Status = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState.Normal;
			ctrlNPicture_setFont.TabIndex = 11;
			ctrlNPicture_setFont.Text = "Set font";
			ctrlNPicture_setFont.ToolTipString = "";
			ctrlNPicture_setFont.Click += new EventHandler(ctrlNPicture_setFont_Click);
			// 
			// panel_Label
			// 
			panel_Label.Controls.Add(label_Label);
			panel_Label.Dock = DockStyle.Top;
			panel_Label.Location = new Point(0, 0);
			panel_Label.Name = "panel_Label";
			panel_Label.Size = new Size(247, 36);
			panel_Label.TabIndex = 4;
			// 
			// label_Label
			// 
			label_Label.Dock = DockStyle.Top;
			label_Label.Font = new Font("Tahoma", 15.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			label_Label.ForeColor = Color.FromArgb(224, 224, 224);
			label_Label.Location = new Point(0, 0);
			label_Label.Name = "label_Label";
			label_Label.Size = new Size(247, 22);
			label_Label.TabIndex = 0;
			label_Label.Text = "Label";
			label_Label.TextAlign = ContentAlignment.MiddleCenter;
			label_Label.ForeColor = CalsavexPalette.BasePalette.Gainsboro;
			// 
			// SelectedElementProperties
			// 
			Controls.Add(groupBox_Map);
			Controls.Add(groupBox_fontEdit);
			Controls.Add(groupBox_Icon);
			Controls.Add(groupBox_name);
			Controls.Add(panel_Label);
			MinimumSize = new Size(0, 779);
			Name = "SelectedElementProperties";
			Size = new Size(247, 779);
			groupBox_Icon.ResumeLayout(false);
			groupBox_Icon.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_IconRotate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox_Icon)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_height)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_width)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_Icon_Y)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_icon_X)).EndInit();
			groupBox_name.ResumeLayout(false);
			groupBox_name.PerformLayout();
			groupBox_Map.ResumeLayout(false);
			groupBox_Map.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox_mapBackground)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_mapHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(numericUpDown_map_width)).EndInit();
			groupBox_fontEdit.ResumeLayout(false);
			panel_Label.ResumeLayout(false);
			this.ResumeLayout(false);

		}
        #endregion
	}
}
