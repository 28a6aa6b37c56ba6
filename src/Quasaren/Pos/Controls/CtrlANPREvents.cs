/*
 * Wraps the highlight-event settings for number plates in a user control with a plate, a country,
 * an allowed flag, an enable flag, and access, direction and frame-type choices. Each input's
 * change handler raises ContentChanged unless LockEvents is set. Initialize and the property
 * setters raise LockEvents around their writes, so only user edits are reported. The enable
 * checkbox also turns the plate, country, allowed, access and direction inputs on or off, whether
 * it was changed by the user or by code.
 */
using Quasaren.Common.Enums;
using Quasaren.Common.Static;
using System;
using Quasaren.Pos.PosDevice;

namespace Quasaren.Pos.Controls
{
    public partial class CtrlANPREvents : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Every setter puts this back to false when it finishes rather than restoring the earlier
        /// value, so calling a setter inside a locked section ends the lock early.
        /// </summary>
        public bool LockEvents = false;

        public event EventHandler ContentChanged;

        /// <summary>
        /// Write-only; it shows or hides the panel that holds the enable checkbox.
        /// </summary>
        public bool IsEnabledVisible { set => flowLayoutPanel4.Visible = value; }

        /// <summary>
        /// Writes the text boxes and checkboxes directly while locked, and calls the Access and
        /// Direction setters only after unlocking, because those setters clear LockEvents
        /// themselves. FrameType is not read from the settings.
        /// </summary>
        public void Initialize(ANPR_OSDHighlightSettings AnprOSDSettings)
        {
            LockEvents = true;

            txtPlate.Text = AnprOSDSettings.NumberOkColorsPlateValue;
            txtCountry.Text = AnprOSDSettings.NumberOkColorsCountryValue;
            txtIsAllowed.Checked = AnprOSDSettings.NumberOkColorsAllowedValue;
            cbEnableEvent.Checked = AnprOSDSettings.NumberOkColorsEnabledValue;

            LockEvents = false;

            Access = AnprOSDSettings.NumberOkColorsAccessValue;
            Direction = AnprOSDSettings.NumberOkColorsDirectionValue;

        }

        public CtrlANPREvents()
        {
            // InitializeComponent attaches the change handlers before InitializeControls sets the
            // default indices, so those handlers already run here. No ContentChanged subscriber
            // can exist yet, so ?.Invoke does nothing.
            InitializeComponent();

            InitializeControls();
            SetTexts();
            // The designer never checks the enable box, so the inputs start disabled until
            // Initialize or Enabled sets it.
            SetEnabledForControls(cbEnableEvent.Checked);
        }

        private void SetEnabledForControls(bool Checked)
        {
            txtPlate.Enabled = Checked;
            txtCountry.Enabled = Checked;
            txtIsAllowed.Enabled = Checked;
            cbAccess.Enabled = Checked;
            cbDirection.Enabled = Checked;
        }

        private void InitializeControls()
        {
            cbAccess.Items.Add(StaticTexts.text_only_allowed);
            cbAccess.Items.Add(StaticTexts.text_only_denied);
            cbAccess.Items.Add(StaticTexts.text_wathever);
            // Index 2 is the 'whatever' entry, which the Access getter maps to Undefined.
            cbAccess.SelectedIndex = 2;

            cbDirection.Items.Add(StaticTexts.text_directionIn);
            cbDirection.Items.Add(StaticTexts.text_directionOut);
            cbDirection.Items.Add(StaticTexts.text_directionUndefined);
            cbDirection.Items.Add(StaticTexts.text_wathever);
            // Index 3 is the 'whatever' entry, which the Direction getter maps to Whatever.
            cbDirection.SelectedIndex = 3;
            // The Access and Direction lists are filled before the constructor calls SetTexts, and
            // the FrameType getter parses these strings back with GetEnum.
            cbFrameType.Items.AddRange(NumberOkFrameType_ExtensionClass.GetEnumsAsTranslateStrings());
        }

        private void SetTexts()
        {
            labelAccess.Text = StaticTexts.text_access;
            labelDirection.Text = StaticTexts.text_direction;
            labelPlate.Text = StaticTexts.text_plate;
            labelCountry.Text = StaticTexts.text_country;
            cbEnableEvent.Text = StaticTexts.text_eventEnable;
            cbEnableEvent.Text = StaticTexts.text_enabled;
            lbFrameType.Text = StaticTexts.text_frameType;
        }


        private void textBoxPlate_TextChanged(object sender, EventArgs e)
        {
            if(!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        public string Plate
        {
            get { return txtPlate.Text; }
            set
            {
                LockEvents = true;
                txtPlate.Text = value;
                LockEvents = false;
            }
        }

        public string Country
        {
            get { return txtCountry.Text; }
            set
            {
                LockEvents = true;
                txtCountry.Text = value; 
                LockEvents = false;
            }
        }

        public bool IsAllowed
        {
            get { return txtIsAllowed.Checked; }
            set { 
                LockEvents = true;
                txtIsAllowed.Checked = value; 
                LockEvents = false; 
            }
        }

        /// <summary>
        /// Reads and writes the enable checkbox, not the control's own enabled state, which this
        /// property hides.
        /// </summary>
        public bool Enabled
        {
            get { return cbEnableEvent.Checked; }
            set
            {
                LockEvents = true;
                cbEnableEvent.Checked = value; 
                LockEvents = false;
            }
        }

        public NumberOkAccessor Access
        {
            get
            {
                // Any index other than 0 or 1 gives Undefined, including index 2 and -1 when
                // nothing is selected.
                if (cbAccess.SelectedIndex == 0)
                    return NumberOkAccessor.Entering;
                if (cbAccess.SelectedIndex == 1)
                    return NumberOkAccessor.Exiting;
                if (cbAccess.SelectedIndex == 2)
                    return NumberOkAccessor.Undefined;
                else
                    return NumberOkAccessor.Undefined;
            }
            set
            {
                LockEvents = true;
                // Every value other than Entering or Exiting selects index 2, so reading it back
                // gives Undefined.
                if (value == NumberOkAccessor.Entering)
                    cbAccess.SelectedIndex = 0;
                else if (value == NumberOkAccessor.Exiting)
                    cbAccess.SelectedIndex = 1;
                else if (value == NumberOkAccessor.Undefined)
                    cbAccess.SelectedIndex = 2;
                else
                    cbAccess.SelectedIndex = 2;

                LockEvents = false;
            }
        }

        public NumberOkDirection Direction
        {
            get
            {
                // Index 3 and -1 both fall through to Whatever; for example, setting Whatever
                // selects index 3 and reading it back gives Whatever.
                if (cbDirection.SelectedIndex == 0)
                    return NumberOkDirection.In;
                if (cbDirection.SelectedIndex == 1)
                    return NumberOkDirection.Out;
                if (cbDirection.SelectedIndex == 2)
                    return NumberOkDirection.Undefined;
                else
                    return NumberOkDirection.Whatever;
            }
            set
            {
                LockEvents = true;
                if (value == NumberOkDirection.In)
                    cbDirection.SelectedIndex = 0;
                else if (value == NumberOkDirection.Out)
                    cbDirection.SelectedIndex = 1;
                else if (value == NumberOkDirection.Undefined)
                    cbDirection.SelectedIndex = 2;
                else
                    cbDirection.SelectedIndex = 3;
                LockEvents = false;
            }
        }

        /// <summary>
        /// The getter reads SelectedItem, which is null until an item is chosen, so the enum's
        /// default value is returned if no frame type has been selected.
        /// </summary>
        public NumberOkFrameType FrameType
        {
            get => cbFrameType.SelectedItem == null
                ? default(NumberOkFrameType)
                : NumberOkFrameType_ExtensionClass.GetEnum(cbFrameType.SelectedItem.ToString());
            set
            {
                LockEvents = true;
                // This selects by the translated string, so it matches a list entry only if
                // Translate gives the same text that GetEnumsAsTranslateStrings added.
                cbFrameType.SelectedItem = value.Translate();
                LockEvents = false;
            }
        }

        private void textBoxCountry_TextChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        private void checkBox1_CheckedChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        private void nComboBoxAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        private void nComboBoxDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        private void cbFrameType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);
        }

        /// <summary>
        /// The enablement update runs outside the LockEvents check, so a locked write from
        /// Initialize or from the Enabled setter still enables or disables the inputs. WinForms
        /// raises CheckedChanged only when the value actually changes.
        /// </summary>
        private void checkBoxEnableEvent_CheckedChanged(object sender, EventArgs e)
        {
            if (!LockEvents)
                ContentChanged?.Invoke(this, e);

            SetEnabledForControls(cbEnableEvent.Checked);
        }
    }
}
