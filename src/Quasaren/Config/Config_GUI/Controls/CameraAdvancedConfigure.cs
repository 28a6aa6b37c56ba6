/*
 * Edits one selected camera's settings: stream profile (resolution, FPS, compression, bitrate,
 * JPEG quality), dynamic frame rate, PTZ options, aspect ratio, buffer size, fisheye geometry and
 * paired PTZ camera. A selection arrives through SelectObject and SetCamera, which set the PTZ
 * controls and call SetValues to fill the form. The stream profile is read on a long-running
 * background task and bound to the controls inside a BeginInvoke callback on the UI thread. The
 * Cam* fields hold the profile last shown or sent, and IsChanged compares the controls against
 * them and against the camera object. The profile is sent only while IsCameraParamChanged is true,
 * and only IsChanged sets it true, so IsChanged must run before Save for profile edits to reach
 * the camera.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Forms;



using Quasaren.Common;
using Quasaren.Common.Base;
using Quasaren.Common.Base.Fisheye;
using Quasaren.Common.Base.Translates;
using Quasaren.Common.Enums;
using Quasaren.Common.Enums.Devices;
using Quasaren.Common.Enums.LogSystem;
using Quasaren.Common.Enums.PTZ;
using Quasaren.Common.Extensions;
using Quasaren.Common.Interfaces;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Common.Interfaces.PTZ;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Devices;
using Quasaren.Devices.Gleam;
using Quasaren.Devices.Zenvolin.Rtsp;
using Quasaren.Devices.OnvifDevice;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Vss.DataStream;
using Quasaren.Vss.Enums;

using CtrlState = Quasaren.Forms.NBase_GUI.Controls.CtrlNPicture.ctrlState;

namespace Quasaren.Config.Config_GUI.Controls
{
	public partial class CameraAdvancedConfigure : UserControl, IClose, ISave, ISelectedElement, IControlRefresh
	{
		/// <summary>
		/// The selected camera, null until SetCamera runs. Every handler and the load task read it,
		/// and the load callback compares it with a snapshot to detect a change of selection.
		/// </summary>
		private ICamera camera;
		private CtrlNPicture ctrlNPicture_save;
		private Panel panel_buttons;

		/// <summary>
		/// Holds the compression type list and the possible FPS list. FunctionCameraLoad fills it
		/// on the worker thread, and the UI callback binds it to the combo boxes.
		/// </summary>
		private StreamConfiguration Configuration = new StreamConfiguration();
		private List<string> getResolutionAndCodecList = new List<string>();
		/// <summary>
		/// For the compression value, bitrate and JPEG quality lists, item 0 is read as the minimum
		/// and item 1 as the maximum of the matching numeric control.
		/// </summary>
		private List<string> getCompressionValueList = new List<string>();
		private List<string> getBitrateList = new List<string>();
		private List<string> getJPEGQualityValueList = new List<string>();
		/// <summary>
		/// Current profile values as strings, read from the camera on the load thread and applied
		/// to the controls in the UI callback.
		/// </summary>
		private string getCurrentResolution = "";
		private string getCurrentFps = ""; 
		private string getCurrentCompressionType = "";
		private string getCurrentCompressionValue = "";
		private string getCurrentBitrate = "";
		private string getCurrentJPEGQualityValue = "";
		private Label labelLoadingSettings;
		private ComboBox comboBoxCompressionType;
		private Label labelBitrateValue;
		private Label labelCompressionType;
		private ComboBox comboBoxFPS;
		private Label labelFPS;
		private Label labelResolution;
		private ComboBox cbResolution;
		private NumericUpDown numericUpDownBitrate;
		private CtrlNPicture ctrlNPicture1;
		private Label labelJPEGQuality;
		private NumericUpDown numericUpDownJPGQuality;
		private Label labelCompressionValue;
		private NumericUpDown numericUpDownCompressionValue;
		/// <summary>
		/// Set by IsChanged when the stream profile differs, read by Save, and cleared by Save,
		/// SetAllModel and the Update button.
		/// </summary>
		private bool IsCameraParamChanged = false;
		/// <summary>
		/// True while the deferred send in Save or SetAllModel runs. While it is set, a new send is
		/// not queued.
		/// </summary>
		private bool IsSaveThreadBusy = false;
		/// <summary>
		/// True from the start of a stream load until its UI callback runs. While it is set,
		/// ReloadCameraSetup does not start a second load task.
		/// </summary>
		private bool IsReloadConfiguratorBusy = false;
		private CtrlNPicture ctrlNPictureSetAllCam;

		// Для запоминания настроек, которые показывается в панели после запроса с камеры
		private string CamResolution = "";
		private string CamFps = "";
		private string CamCompType = "";
		private string CamCompVal = "";
		private string CamBitrateVal = "";
		private string CamJPEGQuality = "";

		public bool IsCameraUsedNow = false;

		private Panel pCameraSettings;
		private NumericUpDown numFishWidth;
		private Label label3;
		private NumericUpDown numFishHeight;
		private Label label1;
		private NumericUpDown numFishCenterX;
		private Label label2;
		private NumericUpDown numFishCenterY;
		private Label label4;
		private NumericUpDown numFishDiameter;
		private Label label5;
		private NumericUpDown numFishFocal;
		private Label label6;
		private CtrlNPicture btnResetFisheye;
		private Label label7;
		private Label label8;
		private ComboBox cbFisheyeGeometry;
		private Panel panelFisheye;
		private NumericUpDown numBuffSize;
		private Label labelBuffSize;
		private Label labelEstimateTime;
		private Label labelBuffMinMax;
		private Panel panel4;
		private Label label_streamConfiguration;
		private Panel panel2;
		private Label label_PTZ;
		private Label label_ptz_On;
		private Label label_ptz_id;
		private NComboBox comboBox_ptzOn;
		private Label label_protocol;
		private NumericUpDown numericUpDown_ptz_id;
		private NComboBox comboBox_protocol;
		private Label label_keySpeed;
		private NumericUpDown numericUpDown_ptzKeyboardSpeed;
		private Panel panel1;
		private Label labelAspectRatio;
		private NComboBox nComboBoxAspectRatio;

		private Panel pChangeFreq;

		private Label lbFPSNormal;
		private NumericUpDown nFPSNormal;
		private Label lbFPSInAlarm;
		private NumericUpDown nFPSInAlarm;
		private NCheckBox cbChangeFrequencyOn;
		/// <summary>
		/// Bound to cbFisheyeMount. FishParams maps between the displayed item and a FisheyeMount
		/// with GetItem and GetTranslateItem.
		/// </summary>
		private ElementCollection<FisheyeMount> mountTypes = new ElementCollection<FisheyeMount>();
		private NCheckBox CheckboxFishEye;
		private ComboBox cbFisheyeMount;
		private Label labelMount;
		private Label labelPairedCamera;
		private NComboBox cbPairedCamera;

		public CameraAdvancedConfigure()
		{
			InitializeComponent();

			this.ctrlNPicture_save.BackColor = BasePalette.DimGray;
			// Runs after InitializeComponent, so every designer control exists and can be
			// translated. SetTexts later overwrites several of these texts again.
			Globalizator.Globalizator.TranslateControls(this);

			// These limits replace the designer maximum of 255. Raising Minimum above the designer
			// value of 12 makes NumericUpDown raise Value to 50.
			numBuffSize.Minimum = 50;
			numBuffSize.Maximum = 500;
			// With these limits the label reads "[max=500, min=50]".
			labelBuffMinMax.Text = $"[max={numBuffSize.Maximum}, min={numBuffSize.Minimum}]";

			// No camera is set yet, so this only clears the estimate label.
			UpdateBufferInfo();
			// Outside test mode the buffer controls are only hidden. SetValues still loads
			// numBuffSize from the camera, and IsChanged and Save still compare it with the
			// buffer.
			if (!Quasaren.Common.Static.Version.TestMode)
			{
				labelBuffMinMax.Visible = false;
				labelBuffSize.Visible = false;
				numBuffSize.Visible = false;
				this.labelEstimateTime.Visible = false;
			}

			// Bound to every FisheyeProjection value, so the FishParams getter can cast
			// SelectedItem back to the enum.
			cbFisheyeGeometry.DataSource = Enum.GetValues(typeof(FisheyeProjection));
			cbFisheyeMount.DataSource = (mountTypes);

			labelMount.Text = StaticTexts.text_FisheyeMount;

			SetPTZControlsOn();
		}

		/// <summary>
		/// Скрытие блока настроек камеры.
		/// </summary>
		private void HideCameraSettings()
		{
			this.pCameraSettings.Visible = false;
		}

		/// <summary>
		/// Показывает блок настроек камеры.
		/// </summary>
		private void ShowCameraSettings()
		{
			this.pCameraSettings.Visible = true;
		}
		/// <summary>
		/// Отображение панели с добавочными настройками камеры.
		/// </summary>
		public void ShowCameraSetupFields()
		{
			// Each label and its input follow the same Show* flag of ICameraSetup. The cast is not
			// guarded; here it is only called from the load callback, where the camera is an
			// ICameraSetup.
			labelResolution.Visible = ((ICameraSetup)camera).ShowResolutionField;
			labelFPS.Visible = ((ICameraSetup)camera).ShowFpsField;
			labelCompressionType.Visible = ((ICameraSetup)camera).ShowCompressionTypeField;
			labelCompressionValue.Visible = ((ICameraSetup)camera).ShowCompressionValueField;
			labelBitrateValue.Visible = ((ICameraSetup)camera).ShowBitrateField;
			labelJPEGQuality.Visible = ((ICameraSetup)camera).ShowJPEGQualityValueField;
			cbResolution.Visible = ((ICameraSetup)camera).ShowResolutionField;
			comboBoxFPS.Visible = ((ICameraSetup)camera).ShowFpsField;
			comboBoxCompressionType.Visible = ((ICameraSetup)camera).ShowCompressionTypeField;
			numericUpDownCompressionValue.Visible = ((ICameraSetup)camera).ShowCompressionValueField;
			numericUpDownBitrate.Visible = ((ICameraSetup)camera).ShowBitrateField;
			numericUpDownJPGQuality.Visible = ((ICameraSetup)camera).ShowJPEGQualityValueField;
			// The Update button is shown whatever the Show* flags say.
			ctrlNPicture1.Visible = true;
		}
		/// <summary>
		/// Заполнение текстовых полей.
		/// </summary>
		public void SetTexts()
		{
			// Takes texts from StaticTexts, replacing both the designer texts and the results of
			// TranslateControls.
			this.ctrlNPicture1.Text = StaticTexts.text_UpdateSetupCamera;
			this.labelResolution.Text = StaticTexts.text_Resolution;
			this.labelFPS.Text = StaticTexts.text_FPS;
			this.labelCompressionType.Text = StaticTexts.text_CompressionType;
			this.labelCompressionValue.Text = StaticTexts.text_CompressionValue;
			this.labelBitrateValue.Text = StaticTexts.text_bitrate_limit;
			this.labelJPEGQuality.Text = StaticTexts.text_JPEGQuality;
			this.ctrlNPictureSetAllCam.Text = StaticTexts.text_SetForAllCameras;
			this.cbChangeFrequencyOn.Text = StaticTexts.text_DynamicFrameChange;
			this.lbFPSNormal.Text = StaticTexts.text_FPSNormal;
			this.lbFPSInAlarm.Text = StaticTexts.text_FPSInAlarm;
			this.label_protocol.Text = StaticTexts.text_Protocol;
			this.labelPairedCamera.Text = StaticTexts.text_PairedStream;
		}

		/// <summary>
		/// Fills every control from the camera. Called by SetCamera and Reset. With no camera, the
		/// whole control is disabled.
		/// </summary>
		void SetValues()
		{
			// Заполняем текстовые поля.
			SetTexts();

			if (camera != null)
			{
				// Если камера имеет настройки потока, то пытаемся их прочитать.
				if (camera is ICameraSetup)
				{
					// Only starts the asynchronous load. The stream panel stays hidden, with the
					// loading message shown, until the load callback runs.
					ReloadCameraSetup();
				}
				else // Не потоковое устройство.
				{
					// Скрываем настройки.
					this.HideCameraSettings();
					// Если устройство не потоковое, тогда скрываем сообщение о том, что настройки загружаются.
					if (!(camera is ICameraSetup))
						labelLoadingSettings.Visible = false;
				}

				// Обработка ptz параметров.
				comboBox_ptzOn.Items.Clear();
				// The items are rebuilt on each call, and selection is by these exact instances.
				// False sits at index 0 and True at index 1.
				var tTrue = new True();
				var tFalse = new False();
				comboBox_ptzOn.Items.Add(tFalse);
				comboBox_ptzOn.Items.Add(tTrue);
				if (camera is ICameraPTZ cameraPTZ)
				{
					comboBox_ptzOn.SelectedItem = cameraPTZ.EnabledPtz ? tTrue : tFalse;
					numericUpDown_ptz_id.Value = cameraPTZ.PtzId;
					// The data source is rebound on each call, then the protocol is selected from
					// the fresh enum list. The cast assumes a PTZ camera is a CameraChannel.
					comboBox_protocol.DataSource = Enum.GetValues(typeof(PTZprotocolType));
					comboBox_protocol.SelectedItem = ((CameraChannel)cameraPTZ).PtzProtocol;
					numericUpDown_ptzKeyboardSpeed.Value = cameraPTZ.PtzKeyboardSpeed;
				}
				else
				{
					// For a camera without PTZ only the On combo is reset. The ID, protocol and
					// speed controls keep their earlier values.
					comboBox_ptzOn.SelectedItem = tFalse;
				}

				UpdateFisheyeSettings();
				// The collection is built from the enum type. GetTranslateItem maps the camera's
				// value to the shown item, and IsChanged and Save map it back with GetItem.
				var aspectRatio = new ElementCollection<AspectRatio>(typeof(AspectRatio));
				this.nComboBoxAspectRatio.DataSource = aspectRatio;
				nComboBoxAspectRatio.SelectedItem = aspectRatio.GetTranslateItem(camera.VideoAspectRatio);


				// A camera without a buffer leaves numBuffSize at its earlier value. IsChanged and
				// Save skip the buffer size for such cameras.
				if (camera.DataBuffer != null)
					numBuffSize.Value = camera.DataBuffer.BufforSize;

				// Fills the fisheye fields only for IFisheye cameras. Other cameras keep the
				// earlier numbers, which are not compared while fisheye configuration is off.
				ShowFisheyeParamiters();

				// The as-cast gives null for a camera that is not an OnvifCamera, which clears and
				// disables the paired-camera combo.
				SetupPairOtherCamera(camera as OnvifCamera);

				Enabled = true;

			}
			// Элемент не выбран. Отключаем все.
			else
			{
				Enabled = false;
			}
		}

		/// <summary>
		/// A camera that is not a CameraChannel gives false for all three flags: the checkbox is
		/// hidden and unchecked, and the panel is hidden and disabled. With configuration enabled,
		/// not fixed and not fisheye, the checkbox is shown, enabled and unchecked, and the panel
		/// is hidden. A fixed fisheye shows a checked but disabled box with the panel visible.
		/// </summary>
		private void UpdateFisheyeSettings()
		{
			var isFisheye = (camera as CameraChannel)?.IsFisheye ?? false;
			bool isFisheyeConfigurationEnabled = (camera as CameraChannel)?.IsFisheyeConfigurationEnabled ?? false;
			bool isFisheyeFixed = (camera as CameraChannel)?.IsFisheyeFixed ?? false;

			CheckboxFishEye.Enabled = isFisheyeConfigurationEnabled && !isFisheyeFixed;
			CheckboxFishEye.Visible = isFisheyeConfigurationEnabled || isFisheye;
			// When this changes the value, CheckboxFishEye_CheckedChanged also runs and disables
			// panel1, the PTZ block, while the box is checked.
			CheckboxFishEye.Checked = isFisheye;
			panelFisheye.Enabled = isFisheyeConfigurationEnabled;
			panelFisheye.Visible = isFisheye;
		}

		void ShowFisheyeParamiters()
		{
			if (camera is IFisheye fish)
			{
				FishParams = fish.FisheyeParams;
			}
		}

		private enum FisheyParamitersMode { isNotFisheye, OnvifFisheye, FisheyeOther }

		/// <summary>
		/// Checks the GleamFisheyeCamera type before OnvifCameraFisheye. Any other IFisheye camera
		/// counts as FisheyeOther.
		/// </summary>
		private FisheyParamitersMode GetFisheyParamiterMod {
			get {
				if (camera is IFisheye)
				{
					if (camera is GleamFisheyeCamera)
						return FisheyParamitersMode.FisheyeOther;
					else if(camera is OnvifCameraFisheye)
						return FisheyParamitersMode.OnvifFisheye;
					else
						return FisheyParamitersMode.FisheyeOther;
				}
				else
					return FisheyParamitersMode.isNotFisheye;
			}
		}

		/// <summary>
		/// Order matters. Visibility of the ID and protocol fields is set first, then all PTZ
		/// controls are enabled, then SetPTZForDivisionStream may disable them again and may
		/// rewrite a substream's EnabledPtz before SetValues reads it.
		/// </summary>
		private void SetCamera(ICamera cam)
		{
			Enabled = true;

			camera = cam;

			// Dereferences camera.Device, so the camera must not be null. SelectObject only calls
			// this with a non-null camera.
			ShowHidePtzControls();



			// A previous substream may have disabled the PTZ controls; cameras it does not handle get them back.
			SetPTZControlsOn();
			SetPTZForDivisionStream();
			SetValues();
			// Runs after the camera is set, so the estimate reflects the new camera's buffer.
			UpdateBufferInfo();
		}

		/// <summary>
		/// Загружает настройки с камеры. 
		/// </summary>
		public void ReloadCameraSetup()
		{
			// Starts a load only when no other load is running and the camera has stream settings.
			if (!this.IsReloadConfiguratorBusy && camera is ICameraSetup)
			{
				labelLoadingSettings.Visible = true;
				labelLoadingSettings.Text = StaticTexts.text_MSGLoading_camera_settings;
				HideCameraSettings();
				// The camera is queried on a dedicated long-running thread so the UI is not
				// blocked. IsReloadConfiguratorBusy is set before that thread starts and is
				// cleared on the UI thread when the load ends.
				IsReloadConfiguratorBusy = true;
				Task.Factory.StartNew(() => FunctionCameraLoad(), TaskCreationOptions.LongRunning);
			}
			else
			{
				// Reached when a load is already running or the camera has no stream settings. If
				// a load is running, its callback sees that the camera changed and starts a new
				// load for it.
				HideCameraSettings();
				// Если устройство не потоковое, тогда скрываем сообщение о том, что настройки загружаются.
				if (!(camera is ICameraSetup))
					labelLoadingSettings.Visible = false;
			}
			// Fps Settings
			if (camera is CameraChannel cam)
			{
				// The dynamic frame rate is read at once, not by the load task. Setting Checked
				// shows or hides pChangeFreq through its handler. A rate outside a control's range
				// (0–100 for nFPSNormal by default, 10–60 for nFPSInAlarm) makes NumericUpDown
				// throw ArgumentOutOfRangeException.
				this.cbChangeFrequencyOn.Checked = cam.DynamicFPS.On;
				this.nFPSNormal.Value = cam.DynamicFPS.NormalFPS;
				this.nFPSInAlarm.Value = cam.DynamicFPS.AlarmFPS;
			}
		}
		/// <summary>
		/// Загрузка активной камеры.
		/// </summary>
		private void FunctionCameraLoad()
		{
			// Runs on the worker thread. Every camera query happens here, so a slow device does
			// not freeze the form.
			IsReloadConfiguratorBusy = true;
			// Snapshot of the selection, so the UI callback can tell whether the user picked
			// another camera while the load ran.
			ICamera loadCamera = camera;
			try
			{
				((ICameraSetup)camera).UpdateCurrentProfile();
				getResolutionAndCodecList = ((ICameraSetup)camera).GetResolutionAndCodecList;
				getCurrentResolution = ((ICameraSetup)camera).GetCurrentResolution;
				// Cameras with advanced setup return the compression types and the FPS list in one
				// StreamConfiguration. Other cameras give them through separate ICameraSetup
				// properties.
				if (camera is ICameraAdvancedSetup cameraAdvancedSetup)
				{
					StreamConfiguration streamConfiguration = cameraAdvancedSetup.GetStreamConfiguration();
					Configuration.CompressionTypeList = streamConfiguration.CompressionTypeList;
					Configuration.PossibleFpsList = streamConfiguration.PossibleFpsList;
				}
				else //  Для совместимости с другими камерами. 
				{
					Configuration.CompressionTypeList = ((ICameraSetup)camera).GetCompressionTypeList;
					Configuration.PossibleFpsList = ((ICameraSetup)camera).GetFPSList;
				}
				getCurrentFps = ((ICameraSetup)this.camera).GetCurrentFPS;
				getCurrentCompressionType = ((ICameraSetup)this.camera).GetCurrentCompressionType;
				getBitrateList = ((ICameraSetup)camera).GetBitrateValueList;
				getCurrentBitrate = ((ICameraSetup)camera).GetCurrentBitrateValue;
				getCompressionValueList = ((ICameraSetup)this.camera).GetCompressionValueList;
				getCurrentCompressionValue = ((ICameraSetup)camera).GetCurrentCompressionValue;
				getJPEGQualityValueList = ((ICameraSetup)camera).GetJPEGQualityValueList;
				getCurrentJPEGQualityValue = ((ICameraSetup)camera).GetCurrentJPEGQualityValue;

				// Control updates must happen on the UI thread, so the results are applied there,
				// and the busy flag is cleared there.
				this.BeginInvoke(new Action(() =>
				{
					IsReloadConfiguratorBusy = false;
					// If the selection changed during the load, these results are dropped and a
					// fresh load starts for the new camera.
					if (camera != loadCamera)
					{
						ReloadCameraSetup();
						return;
					}
					try
					{
						//Скрытие панели для внесения изменений.
						this.pCameraSettings.Visible = false;
						ShowCameraSetupFields();

						// Отображение измененной панели.
						comboBoxCompressionType.Visible = ((ICameraSetup)camera).ShowCompressionTypeField;
						numericUpDownCompressionValue.Visible = ((ICameraSetup)camera).ShowCompressionValueField;
						numericUpDownBitrate.Visible = ((ICameraSetup)camera).ShowBitrateField;
						numericUpDownJPGQuality.Visible = ((ICameraSetup)camera).ShowJPEGQualityValueField;

						// Selecting a resolution runs comboBoxResolution_SelectedIndexChanged,
						// which binds comboBoxFPS to a per-resolution list. The next binding
						// replaces that list with PossibleFpsList.
						cbResolution.DataSource = getResolutionAndCodecList;
						cbResolution.SelectedItem = getCurrentResolution;
						cbResolution.Visible = ((ICameraSetup)camera).ShowResolutionField;

						comboBoxFPS.DataSource = Configuration.PossibleFpsList;
						comboBoxFPS.SelectedItem = getCurrentFps;
						comboBoxFPS.Visible = ((ICameraSetup)camera).ShowFpsField;

						comboBoxCompressionType.DataSource = Configuration.CompressionTypeList;
						comboBoxCompressionType.SelectedItem = getCurrentCompressionType;
						comboBoxCompressionType.Visible = ((ICameraSetup)camera).ShowCompressionTypeField;

						// Parsed with Convert.ToDecimal in the current culture. For example
						// ["1","100"] with "50" gives a range of 1–100 and a value of 50. An empty
						// list, unparsable text or a value outside the range jumps to the outer
						// catch.
						numericUpDownCompressionValue.Minimum = Convert.ToDecimal(getCompressionValueList[0]);
						numericUpDownCompressionValue.Maximum = Convert.ToDecimal(getCompressionValueList[1]);
						numericUpDownCompressionValue.Value = Convert.ToDecimal(getCurrentCompressionValue);

						try
						{
							// If the bitrate does not fit, the catch widens the range. With
							// ["32","4096"] and "6000", setting 6000 throws, so Maximum becomes
							// 8192 and Value 6000. With "16", Minimum becomes 16. A current value
							// above 8192 throws again, into the outer catch.
							numericUpDownBitrate.Minimum = Convert.ToDecimal(getBitrateList[0]);
							numericUpDownBitrate.Maximum = Convert.ToDecimal(getBitrateList[1]);
							numericUpDownBitrate.Value = Convert.ToDecimal(getCurrentBitrate);
						}
						catch (Exception)
						{
							decimal currentBitrate = Convert.ToDecimal(getCurrentBitrate);
							if (currentBitrate < Convert.ToDecimal(getBitrateList[0]))
								numericUpDownBitrate.Minimum = currentBitrate;
							if (currentBitrate > Convert.ToDecimal(getBitrateList[1]))
								numericUpDownBitrate.Maximum = Convert.ToDecimal(8192);// После обновления на новую прошивку диапазон увеличился. 
							numericUpDownBitrate.Value = currentBitrate;
						}
						try
						{
							// Here the catch widens the range to exactly the current value. With
							// ["10","90"] and "95", Maximum becomes 95 and Value 95.
							numericUpDownJPGQuality.Minimum = Convert.ToDecimal(getJPEGQualityValueList[0]);
							numericUpDownJPGQuality.Maximum = Convert.ToDecimal(getJPEGQualityValueList[1]);
							numericUpDownJPGQuality.Value = Convert.ToDecimal(getCurrentJPEGQualityValue);
						}
						catch (Exception)
						{
							decimal currJPEGQualityValue = Convert.ToDecimal(getCurrentJPEGQualityValue);
							if (currJPEGQualityValue < Convert.ToDecimal(getJPEGQualityValueList[0]))
								numericUpDownJPGQuality.Minimum = currJPEGQualityValue;
							if (currJPEGQualityValue > Convert.ToDecimal(getJPEGQualityValueList[1]))
								numericUpDownJPGQuality.Maximum = Convert.ToDecimal(currJPEGQualityValue);
							numericUpDownJPGQuality.Value = currJPEGQualityValue;
						}

						// Запоминаем выбранный аппаратом профиль, для сравнения с тем, что внесли сами.
						CamResolution = cbResolution.SelectedItem.ToString();
						CamFps = comboBoxFPS.SelectedItem.ToString();
						CamCompType = comboBoxCompressionType.SelectedItem.ToString();
						CamCompVal = numericUpDownCompressionValue.Value.ToString();
						CamBitrateVal = numericUpDownBitrate.Value.ToString();
						// This baseline keeps the camera string as read, while IsChanged compares
						// it with the control's Value.ToString(). The two strings must format
						// alike for no change to be reported.
						CamJPEGQuality = getCurrentJPEGQualityValue;

						ShowCameraSetupFields();

						//  Показываем панель измеений
						ShowCameraSettings();
						//Скрываем сообщение о том, что идет загрузка настроек.
						labelLoadingSettings.Visible = false;
						labelLoadingSettings.Text = StaticTexts.text_MSGLoading_camera_settings;
						ShowCameraSettings();
					}
					catch
					{
						//Скрытие панели для внесения изменений.
						cbResolution.DataSource = null;
						// Unbinds the lists and resets the numeric values to their minimums, so
						// the hidden panel holds no half-applied profile.
						comboBoxFPS.DataSource = null;
						comboBoxCompressionType.DataSource = null;
						numericUpDownCompressionValue.Value = numericUpDownCompressionValue.Minimum;
						numericUpDownBitrate.Value = numericUpDownBitrate.Minimum;
						this.HideCameraSettings();
						labelLoadingSettings.Text = StaticTexts.text_MSGLoadingProblem_camera_settings;
					}
				}));
			}
			catch (Exception e)
			{
				var a = e.ToString();
				try
				{
					// BeginInvoke can throw when the control has no handle. The catch then clears
					// the busy flag directly from the worker thread, so later reloads are not
					// blocked.
					this.BeginInvoke(new Action(() =>
					{
						IsReloadConfiguratorBusy = false;
						if (camera != loadCamera)
						{
							ReloadCameraSetup();
							return;
						}
						//Скрытие панели для внесения изменений.
						this.HideCameraSettings();
						//Скрываем сообщение о том, что идет загрузка настроек.
						labelLoadingSettings.Text = StaticTexts.text_MSGLoadingProblem_camera_settings;
					}));
				}
				catch { IsReloadConfiguratorBusy = false; }
			}
		}

		/// <summary>
		/// Возможно для этого типа устройства нужно отображать настройки PTZ. Если должны - отображаем.
		/// </summary>
		private void ShowHidePtzControls()
		{
			// Устройства, для которых необходимо отображать настройки: ZENVOLIN, DVR
			var NeedShowPtzControls = camera is ZenvolinCamera;
			// The device type name is matched in upper case, so any type whose name contains DVR
			// or NVR shows the ID and protocol fields, as ZENVOLIN cameras do.
			var deviceType = ((IDevice)camera.Device).Type.ToString().ToUpper();
			if (deviceType.Contains("DVR") || deviceType.Contains("NVR")) NeedShowPtzControls = true;
			// These lines change only Visible. Enabled is handled separately by SetPTZControls.
			label_ptz_id.Visible = NeedShowPtzControls;
			numericUpDown_ptz_id.Visible = NeedShowPtzControls;
			label_protocol.Visible = NeedShowPtzControls;
			comboBox_protocol.Visible = NeedShowPtzControls;
		}

		/// <summary>
		/// Acts only for a DeviceIP in GroupStreams mode. A substream takes EnabledPtz from the
		/// first mainstream on the device that supports PTZ, and its PTZ controls are disabled. A
		/// mainstream or single stream gets them enabled only when it supports PTZ. Devices of
		/// other types keep the state SetCamera gave them.
		/// </summary>
		private void SetPTZForDivisionStream()
		{
			if (camera.Device is DeviceIP device)
			{
				if (device.StreamMode == DeviceStreamMode.GroupStreams)
				{
					if (camera.CameraStreamMode == CameraStreamMode.Substream) // Для вторичного потока убираем настройки PTZ.
					{

						if (camera is ICameraPTZ)
						{
							ICameraPTZ cameraPTZ = camera as ICameraPTZ;
							// Stays false when the device has no mainstream that supports PTZ.
							bool _ptzEnable = false;
							foreach (ICamera ch in camera.Device.Streams)
							{
								if (ch.CameraStreamMode == CameraStreamMode.Mainstream)
								{
									if (ch is ICameraPTZ)
									{
										_ptzEnable = ((ICameraPTZ)ch).EnabledPtz;
										break;
									}
								}
							}
							// Written straight to the camera object, without going through Save.
							cameraPTZ.EnabledPtz = _ptzEnable;
						}

						SetPTZControlsOff();

					}
					else if (camera.CameraStreamMode == CameraStreamMode.Mainstream || // Активация настроек PTZ для игровых видеокамер.
							 camera.CameraStreamMode == CameraStreamMode.SingleStream)
					{
						if (camera is ICameraPTZ)
							SetPTZControlsOn();
						else
							SetPTZControlsOff();
					}
				}
				else
				{
					SetPTZControlsOn();
				}
			}
		}

		private void SetPTZControlsOn()
		{
			SetPTZControls(true);
		}

		private void SetPTZControlsOff()
		{
			SetPTZControls(false);
		}

		/// <summary>
		/// Changes Enabled only. ShowHidePtzControls decides which of these controls are visible.
		/// </summary>
		private void SetPTZControls(bool visible)
		{
			label_ptz_On.Enabled = visible;
			comboBox_ptzOn.Enabled = visible;
			label_ptz_id.Enabled = visible;
			numericUpDown_ptz_id.Enabled = visible;
			label_protocol.Enabled = visible;
			comboBox_protocol.Enabled = visible;
			label_keySpeed.Enabled = visible;
			numericUpDown_ptzKeyboardSpeed.Enabled = visible;
		}


		/// <summary>
		/// Процедура выявляет факт внесения изменений в настройки.
		/// </summary>
		public bool IsChanged()
		{
			//обработка изменений, внесённых в объект
			if (camera != null)
			{
				// Checks run in a fixed order, and the first difference returns true. The dynamic
				// frame rate comes first because it applies to every CameraChannel, with or
				// without stream settings.
				CameraChannel cameraAsCam = camera as CameraChannel;
				if (cameraAsCam != null)
				{
					// A dynamic frame rate difference counts when the checkbox differs from the
					// stored flag or one of the rates differs.
					if (this.cbChangeFrequencyOn.Checked != cameraAsCam.DynamicFPS.On)
						return true;
					if (this.nFPSNormal.Value != cameraAsCam.DynamicFPS.NormalFPS || this.nFPSInAlarm.Value != cameraAsCam.DynamicFPS.AlarmFPS)
						return true;
				}

				// A null SelectedItem throws here, for example for a camera without stream
				// settings or after a failed load unbound the combos. The catch then leaves
				// IsCameraParamChanged at its earlier value.
				try
				{
					if (CamResolution == cbResolution.SelectedItem.ToString() &&
						CamFps == comboBoxFPS.SelectedItem.ToString() &&
						CamCompType == comboBoxCompressionType.SelectedItem.ToString() &&
						CamCompVal == numericUpDownCompressionValue.Value.ToString() &&
						CamBitrateVal == numericUpDownBitrate.Value.ToString() &&
						CamJPEGQuality == numericUpDownJPGQuality.Value.ToString()
						)
					{ }
					else
					{
						// Remembered so that Save knows to send the stream profile.
						IsCameraParamChanged = true;
						return true;
					}
					IsCameraParamChanged = false;
				}
				catch (Exception)
				{
				}
				// With no PTZ On item selected, the method returns false before the later checks.
				TrueFalse ptzOn = comboBox_ptzOn.SelectedItem as TrueFalse;
				if (ptzOn == null)
					return false;
				// After a swallowed exception, a profile change flagged by an earlier call still
				// counts.
				if (IsCameraParamChanged)
					return true;
				if (camera is ICameraPTZ)
				{
					var cameraPTZ = (ICameraPTZ)camera;
					// The ID and speed controls have a maximum of 255, so their values fit a byte.
					if (!(ptzOn.Value.Equals(cameraPTZ.EnabledPtz) && (byte)numericUpDown_ptz_id.Value == cameraPTZ.PtzId) ||
						!((byte)numericUpDown_ptzKeyboardSpeed.Value == cameraPTZ.PtzKeyboardSpeed)
						)
						return true;
				}

				// The protocol is compared only when its combo holds a PTZprotocolType. It is
				// bound only for PTZ cameras in SetValues.
				if (camera is ICameraPTZ && comboBox_protocol.SelectedItem is PTZprotocolType)
				{
					PTZprotocolType type = (PTZprotocolType)comboBox_protocol.SelectedItem;
					if (type != ((CameraChannel)camera).PtzProtocol)
						return true;
				}

				var aspectRatio = (ElementCollection<AspectRatio>)nComboBoxAspectRatio.DataSource;
				if (!aspectRatio.GetItem(nComboBoxAspectRatio.SelectedItem).Equals(camera.VideoAspectRatio))
				{
					return true;
				}
				// A camera without a buffer has no buffer size to compare.
				if (camera.DataBuffer != null && numBuffSize.Value != camera.DataBuffer.BufforSize)
					return true;

				// The fisheye flag is compared only when not fixed. The parameters are compared
				// only when configuration is enabled, using a FisheyeParameters built fresh from
				// the controls.
				var nativeCamera = camera as CameraChannel;
				if (nativeCamera != null)
				{
					if (!nativeCamera.IsFisheyeFixed)
						if (this.CheckboxFishEye.Checked != nativeCamera.IsFisheye)
							return true;
					if (nativeCamera.IsFisheyeConfigurationEnabled)
					{
						if (!this.FishParams.IsEqual(nativeCamera.FisheyeParams))
							return true;
					}
				}

				// The "none" entry is a string, so the as-cast gives null. This matches a camera
				// with no paired camera set.
				var cam = (camera as OnvifCamera);
				if (cam != null)
					if (cam.SecondPtzCam != (ICamera)(this.cbPairedCamera.SelectedItem as OnvifCamera)) return true;
			}
			return false;
		}

		/// <summary>
		/// Applies the shown profile to every camera on every device of the same device type, in
		/// the same stream mode, the selected camera included. Log entries are written only for the
		/// selected camera. For example, with three devices of that type of 4 channels each and a
		/// mainstream selected, SetCamera runs for each channel whose mode is mainstream.
		/// </summary>
		public void SetAllModel()
		{
			try
			{
				if (this.camera is ICameraSetup && !this.IsSaveThreadBusy)
				{
					IsCameraParamChanged = false;
					this.labelLoadingSettings.Visible = true;
					this.labelLoadingSettings.Text = StaticTexts.text_MSGChanging_camera_settings;
					// BeginInvoke defers the sending until the current event handler returns. The
					// work still runs on the UI thread.
					this.BeginInvoke(new Action(() =>
					{
						try
						{
							IsSaveThreadBusy = true;
							this.labelLoadingSettings.Visible = true;
							this.labelLoadingSettings.Text = StaticTexts.text_MSGChanging_camera_settings;
							var comment = "";
							var thisType = ((IDevice)this.camera.Device).Type;
							var thisStreamMode = this.camera.CameraStreamMode;
							foreach (IDevice dev in BaseQuasarenRoot.Devices.Devices)
							{
								if (dev.Type == thisType)
								{
									for (int i = 0; i < dev.ChannelsCount; i++)
									{
										var cam = dev.GetCamera(i);
										// The cast to ICameraSetup is not guarded. Any exception
										// ends the loop and shows the failure text, and cameras
										// already set keep their new profile.
										if (cam.CameraStreamMode == thisStreamMode)
											((ICameraSetup)cam).SetCamera(cbResolution.SelectedItem.ToString(), comboBoxFPS.SelectedItem.ToString(), comboBoxCompressionType.SelectedItem.ToString(), numericUpDownCompressionValue.Value.ToString(), numericUpDownBitrate.Value.ToString(), numericUpDownJPGQuality.Value.ToString());
									}
								}
							}

							// Each field that differs from the baseline gives its own log entry
							// with the new value.
							if (CamCompVal != numericUpDownCompressionValue.Value.ToString())
							{
								comment = StaticTexts.text_CompressionChange + numericUpDownCompressionValue.Value;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}
							if (CamResolution != cbResolution.SelectedItem.ToString())
							{
								comment = StaticTexts.text_ResolutionChange + cbResolution.SelectedItem;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}
							if (CamFps != comboBoxFPS.SelectedItem.ToString())
							{
								comment = StaticTexts.text_FpsChange + comboBoxFPS.SelectedItem;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}
							if (CamCompType != comboBoxCompressionType.SelectedItem.ToString())
							{
								comment = StaticTexts.text_CompressionTypeChange + comboBoxCompressionType.SelectedItem;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}
							if (CamBitrateVal != numericUpDownBitrate.Value.ToString())
							{
								comment = StaticTexts.text_BitrateChange + numericUpDownBitrate.Value;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}
							if (CamJPEGQuality != numericUpDownJPGQuality.Value.ToString())
							{
								comment = StaticTexts.text_JPEGQualityChange + numericUpDownJPGQuality.Value;
								LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, camera.Device, camera, comment);
							}

							this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsSendSucces1 + "\n" + StaticTexts.text_CameraSettingsSendSucces2;

							ShowCameraSettings();
						}
						catch
						{
							this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsFail;
						}
						finally
						{
							// Records the control values as the new baseline whether the sending
							// succeeded or not, so IsChanged then reports no stream change.
							this.IsSaveThreadBusy = false;
							try
							{
								CamResolution = this.cbResolution.SelectedItem.ToString();
								CamFps = this.comboBoxFPS.SelectedItem.ToString();
								CamCompType = this.comboBoxCompressionType.SelectedItem.ToString();
								CamCompVal = this.numericUpDownCompressionValue.Value.ToString();
								CamBitrateVal = this.numericUpDownBitrate.Value.ToString();
								CamJPEGQuality = this.numericUpDownJPGQuality.Value.ToString();
							}
							catch { }
						}
					}));
				}
				else
				{
					this.HideCameraSettings();
					// Если устройство не потоковое, тогда скрываем сообщение о том, что настройки загружаются.
					if (!(this.camera is ICameraSetup))
						this.labelLoadingSettings.Visible = false;
				}
			}
			catch
			{
				this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsFail;
			}
		}

        /// <summary>
        /// Returns false only when no camera is selected. The other settings are written straight
        /// to the camera object, and the stream profile send is deferred. The deferred block runs
        /// after Save returns, so its SetCamera and SaveFpsParams calls come after SaveDevicesAsync
        /// has been started.
        /// </summary>
        public bool Save()
        {
            if (camera != null)
            {
                try
                {
                    // Сохранения настроек потока.
                    if (IsCameraParamChanged)
                    {
                        // If a send is already running, the panel is hidden and
                        // IsCameraParamChanged stays set, so a later Save tries again.
                        if (this.camera is ICameraSetup && !this.IsSaveThreadBusy)
                        {
                            // Cleared before the deferred send, so repeated Save calls do not
                            // queue the same profile twice.
                            this.IsCameraParamChanged = false;
                            this.labelLoadingSettings.Visible = true;
                            this.labelLoadingSettings.Text = StaticTexts.text_MSGChanging_camera_settings;
                            this.BeginInvoke(new Action(() =>
                                {
                                    try
                                    {
                                        this.IsSaveThreadBusy = true;
                                        this.labelLoadingSettings.Visible = true;
                                        this.labelLoadingSettings.Text = StaticTexts.text_MSGChanging_camera_settings;
                                        
                                        string comment = "";
                                        ((ICameraSetup)this.camera).SetCamera(this.cbResolution.SelectedItem.ToString(), this.comboBoxFPS.SelectedItem.ToString(), this.comboBoxCompressionType.SelectedItem.ToString(), this.numericUpDownCompressionValue.Value.ToString(), this.numericUpDownBitrate.Value.ToString(), this.numericUpDownJPGQuality.Value.ToString());
                                        if (CamCompVal != this.numericUpDownCompressionValue.Value.ToString())
                                        {
                                            comment = StaticTexts.text_CompressionChange + numericUpDownCompressionValue.Value.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }
                                        if (CamResolution != this.cbResolution.SelectedItem.ToString())
                                        {
                                            comment = StaticTexts.text_ResolutionChange + cbResolution.SelectedItem.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }
                                        if (CamFps != this.comboBoxFPS.SelectedItem.ToString())
                                        {
                                            comment = StaticTexts.text_FpsChange + comboBoxFPS.SelectedItem.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }
                                        if (CamCompType != this.comboBoxCompressionType.SelectedItem.ToString())
                                        {
                                            comment = StaticTexts.text_CompressionTypeChange + comboBoxCompressionType.SelectedItem.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }
                                        if (CamBitrateVal != this.numericUpDownBitrate.Value.ToString())
                                        {
                                            comment = StaticTexts.text_BitrateChange + numericUpDownBitrate.Value.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }
                                        if (CamJPEGQuality != this.numericUpDownJPGQuality.Value.ToString())
                                        {
                                            comment = StaticTexts.text_JPEGQualityChange + numericUpDownJPGQuality.Value.ToString();
                                            LogSystemObject.AddLogDevice(LogType.AdministratorEvents, Priority.LowestPriority, DevTypes.CAMERA, Confirm.ADMINISTRATOR, BaseQuasarenRoot.CurrentLogin, this.camera.Device, this.camera, comment);
                                        }

                                        this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsSendSucces1 + "\n" + StaticTexts.text_CameraSettingsSendSucces2;

                                        // On this path the dynamic frame rate is saved after the
                                        // profile is sent. When the profile is unchanged, it is
                                        // saved at once instead.
                                        SaveFpsParams();
                                        
                                        ShowCameraSettings();
                                    }
                                    catch
                                    {
                                        this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsFail;
                                    }
                                    finally
                                    {
                                        this.IsSaveThreadBusy = false;
                                        try
                                        {
                                            CamResolution = this.cbResolution.SelectedItem.ToString();
                                            CamFps = this.comboBoxFPS.SelectedItem.ToString();
                                            CamCompType = this.comboBoxCompressionType.SelectedItem.ToString();
                                            CamCompVal = this.numericUpDownCompressionValue.Value.ToString();
                                            CamBitrateVal = this.numericUpDownBitrate.Value.ToString();
                                            CamJPEGQuality = this.numericUpDownJPGQuality.Value.ToString();
                                        }
                                        catch { }
                                    }
                                }));
                        }
                        else
                        {
                            this.HideCameraSettings();
                            // Если устройство не потоковое, тогда скрываем сообщение о том, что настройки загружаются.
                            if (!(this.camera is ICameraSetup))
                                this.labelLoadingSettings.Visible = false;
                        }
                    }
                    else
                    {
                        SaveFpsParams();
                    }
                }
                catch
                {
                    this.labelLoadingSettings.Text = StaticTexts.text_CameraSettingsFail;
                }

                // SetValues always selects one of the two items, so a camera that has gone through
                // SetValues has ptzOn set.
                TrueFalse ptzOn = comboBox_ptzOn.SelectedItem as TrueFalse;
                if (camera is ICameraPTZ)
                {
                    var cameraPTZ = (ICameraPTZ)camera;
                    cameraPTZ.EnabledPtz = ptzOn.Value;
                    cameraPTZ.PtzId = (byte)numericUpDown_ptz_id.Value;
                    ((CameraChannel)cameraPTZ).PtzProtocol = (PTZprotocolType)comboBox_protocol.SelectedItem;
                    cameraPTZ.PtzKeyboardSpeed = (byte)numericUpDown_ptzKeyboardSpeed.Value;
                }

                var aspectRatio = (ElementCollection<AspectRatio>)nComboBoxAspectRatio.DataSource;
                camera.VideoAspectRatio = aspectRatio.GetItem(nComboBoxAspectRatio.SelectedItem);

                // The buffer is resized only when it exists and the size differs.
                if (camera.DataBuffer != null && numBuffSize.Value != camera.DataBuffer.BufforSize)
                    this.camera.SetBufforSize((int)numBuffSize.Value);
                // For a camera that is not fixed, the checkbox decides the fisheye flag, and
                // parameters are written only when it is checked. For a fixed camera, parameters
                // are written only if it is a fisheye.
                var nativeCamera = camera as CameraChannel;
                if (nativeCamera != null)
                {
                    if (!nativeCamera.IsFisheyeFixed)
                    {
                        if (this.CheckboxFishEye.Checked)
                        {
                            nativeCamera.IsFisheye = true;
                            nativeCamera.FisheyeParams = this.FishParams;
                        }
                        else
                            nativeCamera.IsFisheye = false;
                    }
                    else
                    {
                        if (nativeCamera.IsFisheye)
                        {
                            nativeCamera.FisheyeParams = this.FishParams;
                        }
                    }
                }
                // Selecting "none" gives null and clears the pairing.
                var cam = (camera as OnvifCamera);
                if (cam != null)
                    cam.SecondPtzCam = this.cbPairedCamera.SelectedItem as OnvifCamera;

                // Persists the device configuration after all direct writes to the camera object.
                Quasaren.Save.Configuration.SaveDevicesAsync();

                return true; // All Complete;
            }
            else
                return false;
        }

        /// <summary>
        /// Writes each dynamic frame rate field only when it differs. The decimal control values
        /// are cast to int.
        /// </summary>
        private void SaveFpsParams()
        {
            var cameraAsCam = camera as CameraChannel;
            if (cameraAsCam != null)
            {
                if (this.cbChangeFrequencyOn.Checked != cameraAsCam.DynamicFPS.On)
                    cameraAsCam.DynamicFPS.On = this.cbChangeFrequencyOn.Checked; 
                if (this.nFPSNormal.Value != cameraAsCam.DynamicFPS.NormalFPS)
                    cameraAsCam.DynamicFPS.NormalFPS = (int)this.nFPSNormal.Value;
                if (this.nFPSInAlarm.Value != cameraAsCam.DynamicFPS.AlarmFPS)
                    cameraAsCam.DynamicFPS.AlarmFPS = (int)this.nFPSInAlarm.Value;
            }

        }

		/// <summary>
		/// Each read builds a new FisheyeParameters from the controls. The projection unboxing
		/// needs a selected item, which the enum binding in the constructor provides.
		/// </summary>
		FisheyeParameters FishParams {
			get {
				FisheyeParameters p = new FisheyeParameters();
				p.Width = (int)numFishWidth.Value;
				p.Height = (int)numFishHeight.Value;
				p.CenterX = (int)numFishCenterX.Value;
				p.CenterY = (int)numFishCenterY.Value;
				p.Diameter = (int)numFishDiameter.Value;
				p.FocalLength = (int)numFishFocal.Value;
				p.Projection = (FisheyeProjection)this.cbFisheyeGeometry.SelectedItem;
				p.Mount = mountTypes.GetItem(cbFisheyeMount.SelectedItem);
				return p;
			}
			// A null value leaves the controls as they are. Numeric fields allow 0–10000, and a
			// value outside that range throws.
			set {
				if (value != null)
				{
					numFishWidth.Value = value.Width;
					numFishHeight.Value = value.Height;
					numFishCenterX.Value = value.CenterX;
					numFishCenterY.Value = value.CenterY;
					numFishDiameter.Value = value.Diameter;
					numFishFocal.Value = value.FocalLength;
					this.cbFisheyeGeometry.SelectedItem = value.Projection;
					cbFisheyeMount.SelectedItem = mountTypes.GetTranslateItem(value.Mount);
				}
			}
		}

		#region ISelectedElement Members

		/// <summary>
		/// The getter returns a new empty node on each read, and the setter ignores its value.
		/// </summary>
		public TreeNode Node
		{
			get
			{
				return new TreeNode();
			}
			set
			{
			}
		}

		/// <summary>
		/// Reloads every control from the camera through SetValues, which also starts a new stream
		/// load.
		/// </summary>
		public bool Reset()
		{
			SetValues();
			return true;
		}

		public string GetInfoChange()
		{
			return " ";
		}

		/// <summary>
		/// The combo is enabled only for an ONVIF camera with PTZ on whose device has more than 2
		/// channels. The list holds the "none" text, then the other visible, PTZ-enabled,
		/// non-division-stream cameras of that device. Cast&lt;OnvifCamera&gt; throws if the device
		/// holds another camera type. With A and B both PTZ and visible, C without PTZ and D a
		/// division stream, selecting A gives [none, B].
		/// </summary>
		private void SetupPairOtherCamera(OnvifCamera oCam)
        {
            var isUseSecondCam = false;
            if (oCam != null)
            {
                if (oCam.EnabledPtz && oCam.Device.ChannelsCount > 2)
                    isUseSecondCam = true;

                if (isUseSecondCam)
                {
                    var ptzCamerascList = oCam.Device.Cameras.Cast<OnvifCamera>().Where(c => !c.IsDivisionStream && c != oCam && c.Visible && c.EnabledPtz).ToList();
                    var list = new List<object>() { StaticTexts.text_none };
                    list.AddRange(ptzCamerascList);
                    this.cbPairedCamera.DataSource = list;
                    // If the stored pair is null or not in the list, nothing gets selected, so the
                    // "none" item at index 0 is chosen.
                    cbPairedCamera.SelectedItem = oCam.SecondPtzCam;
                    if (this.cbPairedCamera.SelectedItem == null)
                        this.cbPairedCamera.SelectedIndex = 0;
                }
            }
            if (!isUseSecondCam)
                cbPairedCamera.DataSource = null;
            cbPairedCamera.Enabled = isUseSecondCam;
            // A division stream never gets the combo enabled, even when its list was filled.
            if ((oCam as CameraChannel)?.IsDivisionStream ?? false)
                cbPairedCamera.Enabled = false;
        }
        #endregion


        /// <summary>
        /// With a TimeRange of 3.4 s and a TotalBuffSize of 4,194,304 bytes the label reads "~3.4
        /// [s]; 4 [MB]". The "0.#" format rounds to one decimal, so 3.45 shows as 3.5. Without a
        /// buffer or a positive range, the text is cleared.
        /// </summary>
        private void UpdateBufferInfo()
		{
			if (camera != null && camera.DataBuffer != null)
			{
				var timeRange = camera.DataBuffer.TimeRange;
				if (timeRange.TotalSeconds > 0)
				{
					labelEstimateTime.Text = $"~{timeRange.TotalSeconds:0.#} [s]; {camera.DataBuffer.TotalBuffSize / 1024.0 / 1024.0:0.#} [MB]";
					return;
				}
			}
			labelEstimateTime.Text = "";
		}


		/// <summary>
		/// A null selection disables the control. Objects that are not cameras are ignored, and the
		/// earlier camera stays loaded.
		/// </summary>
		public void SelectObject(object sender, object obj)
		{
			if (obj == null)
			{
				this.Enabled = false;
			}
			else
			{
				if (obj is ICamera) SetCamera((ICamera)obj);
			}
		}

		public bool IsDisposedObject
		{
			get { return this.IsDisposed; }
		}

		/// <summary>
		/// Only refreshes the buffer estimate. The other fields keep their values.
		/// </summary>
		public void RefreshControl()
		{
			UpdateBufferInfo();
		}

		#region controls events
		/// <summary>
		/// Drops any pending profile change and reloads the profile from the camera.
		/// </summary>
		private void ctrlNPicture1_Click(object sender, EventArgs e)
		{
			this.IsCameraParamChanged = false;
			this.ReloadCameraSetup();
		}

		/// <summary>
		/// Rebinds the FPS list to one filtered by the chosen resolution. On GLEAM devices, a
		/// resolution string containing MJPEG enables the compression value and disables the
		/// bitrate; any other string does the reverse.
		/// </summary>
		private void comboBoxResolution_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (cbResolution.SelectedItem != null)
				comboBoxFPS.DataSource = ((ICameraSetup)camera).GetFpsListByResolution(cbResolution.SelectedItem.ToString());
			if (((IDevice)camera.Device).Type == DeviceType.GLEAM)
			{
				if (cbResolution.SelectedItem != null)
					if (cbResolution.SelectedItem.ToString().Contains("MJPEG"))
					{
						numericUpDownBitrate.Enabled = false;
						numericUpDownCompressionValue.Enabled = true;
					}
					else
					{
						numericUpDownBitrate.Enabled = true;
						numericUpDownCompressionValue.Enabled = false;
					}
			}
		}

		/// <summary>
		/// On devices other than GLEAM, a compression type containing "cbr" or "CBR" enables the
		/// bitrate and disables the compression value. Any other type does the reverse. GLEAM
		/// devices decide this by resolution instead.
		/// </summary>
		private void comboBoxCompressionType_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!(((IDevice)camera.Device).Type == DeviceType.GLEAM))
			{
				if (comboBoxCompressionType.SelectedItem != null)
					if (comboBoxCompressionType.SelectedItem.ToString().Contains("cbr") || comboBoxCompressionType.SelectedItem.ToString().Contains("CBR"))
					{
						numericUpDownBitrate.Enabled = true;
						numericUpDownCompressionValue.Enabled = false;
					}
					else
					{
						numericUpDownBitrate.Enabled = false;
						numericUpDownCompressionValue.Enabled = true;
					}
			}
		}

		/// <summary>
		/// Only a Yes answer applies the profile to all compatible cameras. No and Cancel do
		/// nothing.
		/// </summary>
		private void ctrlNPicture2_Click(object sender, EventArgs e)
		{
			NMessageBox box = new NMessageBox();
			var res = box.Show(StaticTexts.text_messageBoxChangeAllCompatibleDevice, StaticTexts.text_CaptionInformation, NMessageBoxButtons.YesNo);
			switch (res)
			{
				case DialogResult.Yes:
					{
						this.SetAllModel();
						break;
					}
				case DialogResult.Cancel:
					{
						break;
					}
				case DialogResult.No:
					{
						break;
					}
			}
		}

		#endregion

		/// <summary>
		/// Restores the camera's default fisheye parameters on the camera object at once, then
		/// shows them in the fields. Cameras that are not IFisheyeSource are left alone.
		/// </summary>
		private void btnResetFisheye_Click(object sender, EventArgs e)
		{
			if (camera is IFisheyeSource fish)
			{
				fish.SetDefaultFisheyeParams();
				FishParams = fish.FisheyeParams;
			}
		}

		/// <summary>
		/// The normal and post-alarm rate fields are shown only while dynamic frame change is on.
		/// </summary>
		private void cbChangeFrequencyOn_CheckedChanged(object sender, EventArgs e)
		{
			if (cbChangeFrequencyOn.Checked)
				pChangeFreq.Visible = true;
			else
				pChangeFreq.Visible = false;
		}

		/// <summary>
		/// While fisheye is checked, the PTZ panel is disabled and the fisheye panel is shown.
		/// </summary>
		private void CheckboxFishEye_CheckedChanged(object sender, EventArgs e)
		{
			panel1.Enabled = !CheckboxFishEye.Checked;
			panelFisheye.Visible = CheckboxFishEye.Checked;
		}

		private void panel1_Paint(object sender, PaintEventArgs e)
		{

		}

		private void cbPairedCamera_SelectedIndexChanged(object sender, EventArgs e)
		{

		}
	}



}
