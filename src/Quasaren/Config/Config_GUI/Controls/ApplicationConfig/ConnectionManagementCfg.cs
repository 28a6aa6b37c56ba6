using Newtonsoft.Json;
using Quasaren.Common;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.FenvaZa.Controls.IO;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutput_GUI.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace Quasaren.Config.Config_GUI.Controls.ApplicationConfig
{
    public partial class ConnectionManagementCfg : UserControl, IClose, ISave
    {
        System.Windows.Forms.ToolTip toolTip;

        // cópia local das configurações. Dessa forma, só atualiza a configuração local
        // existem dois eventos, Save() que salva as alterações em arquivos e na mesma instância root. IsChanged
        // SetProps, quando há mudança entre a edição local e o file+root
        private ConnectionManagementSetup settingsLocalCopy;

        #region "Timer and Exit Events"

        public ConnectionManagementCfg()
        {
            InitializeComponent();
            // subscrever a evento de adição de device para análise de mudanças
            BaseQuasarenRoot.Devices.DeviceAdded += Devices_DeviceAdded;
            InitializeAll();
        }

        private void Devices_DeviceAdded(object sender, Common.Base.Events.Device.DeviceEventArgs e)
        {
            try
            {
                // dar refresh no controle se houver uma adição de um device. Mudança no tipo do device pode mudar a aparência (por exemplo, Camera não suporta áudio)
                BeginInvoke(
                    (MethodInvoker)delegate ()
                    {
                        InitializeAll();
                    });
            }
            catch (Exception) // se ocorrer algum problema no refresh do controle
            {
                // If the refresh cannot be queued, the handler unsubscribes itself, so later
                // device additions no longer rebuild this panel.
                BaseQuasarenRoot.Devices.DeviceAdded -= Devices_DeviceAdded;
            }
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            // The whole panel is rebuilt each time visibility changes, whether it is shown or
            // hidden, so any unsaved edits are replaced by the root values.
            InitializeAll();
        }

        #endregion "Timer and Exit Events"

        #region "Constructors and Init"

        private void InitializeAll()
        {
            // The tree is rebuilt before the values are set, so that SelectDevicesOnTree finds the
            // device rows it needs to check.
            RebuildDevice();
            SetPropsValues();
            setTranslations();
            // Enabled states are applied last, after the checkboxes hold their loaded values.
            SetEnabledCtrls();
        }

        private void setTranslations()
        {
            labelMin.Text = "min";
            AutoDisconnect.Text = StaticTexts.text_automaticallyDisconnect;
            labelAutomaticallyDisconnectAfter.Text = StaticTexts.text_automaticallyDisconnectAfter;
            labelDontDisconnectThisDevices.Text = StaticTexts.text_dontDisconnectThisDevices;
            ConnectionLimitActive.Text = StaticTexts.text_userConnectionsLimit;
            labelManualLimit.Text = StaticTexts.text_connectedDevicesLimitForUser;
            colName.HeaderText = StaticTexts.text_name;

            // A new ToolTip is created on every rebuild.
            toolTip = new ToolTip();
            toolTip.SetToolTip(AutoDisconnect, StaticTexts.text_ThisFeatureAutomaticallyDisconnectAllNotUsingDevicesToReleaseResources);
        }

        private void RebuildDevice()
        {
            try
            {
                //constroi a partir do tipo da lista
                DeviceNodeBuilder.SetParameters(TreeDeviceMode.DevicesOnly, true);
                DeviceNodeBuilder.RebuildDevicesFromRoot(deviceTreeGridView1);
                deviceTreeGridView1.PerformLayout();
            }
            catch (Exception) { }
        }

        private List<int> GetSelectedDevices()
        {
            var res = new List<int>();

            foreach (TreeGridNode row in deviceTreeGridView1.Rows)
            {
                var rowinterface = row as INodeCheck;
                // This cast runs before the row is checked for INodeCheck, so every row must hold
                // a CheckState in its first cell, or the cast throws.
                var cell = (CheckState)row.Cells[0].Value;
                // Only rows that implement INodeCheck and are fully checked add their QuasarenId.
                // Indeterminate rows are left out. An empty tree gives an empty list.
                if (rowinterface != null && cell == CheckState.Checked)
                    res.Add(rowinterface.QuasarenId);
            }

            return res;
        }

        private void SelectDevicesOnTree(List<int> devIds)
        {
            foreach (TreeGridNode row in deviceTreeGridView1.Rows)
            {
                var rowinterface = row as INodeCheck;
                // Rows that do not implement INodeCheck keep their current check state. Every
                // other row is checked only if its id is in the list.
                if (rowinterface != null)
                    if (devIds.Contains(rowinterface.QuasarenId))
                        rowinterface.Check = true;
                    else
                        rowinterface.Check = false;
            }
        }

        #endregion "Constructors and Init"

        #region IE

        /// Salvar Mudanças


        public virtual bool IsChanged()
        {
            // This writes the current control values into the local copy before comparing, so
            // calling IsChanged also alters the local copy.
            getPropsValues();
            // Unsaved changes are found by comparing the JSON of the local copy with the JSON of
            // the root setup, so member order and every serialized member count. A device list
            // with the same ids in a different order reads as a change.
            return !areEqual(settingsLocalCopy, Quasaren.Common.Root.ConnectionManagementSetup);
        }


        public virtual bool Save()
        {
            getPropsValues();
            // The file is written from the local copy, and its result is returned. Even when that
            // write fails, the root is still reloaded from the file and the controls are reset to
            // it.
            bool ret = settingsLocalCopy.SaveToFile();
            
            // atualiza o root
            Quasaren.Common.Root.LoadConnectionManagerSetup();
            // The controls are reloaded from the root that was just read back, so after a save the
            // local copy matches the root and IsChanged returns false.
            SetPropsValues();
            return ret;
        }

        /// set and get

        private void SetPropsValues()
        {
            // The root setup is cloned through JSON rather than referenced, so edits made in the
            // panel stay local until Save writes them.
            settingsLocalCopy = copyObject<ConnectionManagementSetup>(Quasaren.Common.Root.ConnectionManagementSetup);
            colCheckBox.AddHeaderCheckBox();
            colCheckBox.HeaderText = "";
            // The spin boxes accept values from 1 to 10000. Setting a stored value outside that
            // range throws.
            ConnectedDeviceLimit.Value = settingsLocalCopy.UserConnectionLimit;
            ConnectionLimitActive.Checked = settingsLocalCopy.UserConnectionLimitActive;
            IdleTime.Value = settingsLocalCopy.IdleTime;
            AutoDisconnect.Checked = settingsLocalCopy.AutoDisconnectingActive;
            SelectDevicesOnTree(settingsLocalCopy.PermanentlyConnectedDevices);
        }

        /// get

        private void getPropsValues()
        {
            // devices
            settingsLocalCopy.PermanentlyConnectedDevices = GetSelectedDevices();


            // limites de conexão
            settingsLocalCopy.UserConnectionLimit = (int)ConnectedDeviceLimit.Value;
            settingsLocalCopy.UserConnectionLimitActive = ConnectionLimitActive.Checked;
            // tempo de auto disconnect
            settingsLocalCopy.IdleTime = (int)IdleTime.Value;
            settingsLocalCopy.AutoDisconnectingActive = AutoDisconnect.Checked;
        }


        /// <summary>
        /// Compara dois objetos em relação ao conteúdo
        /// </summary>
        private static bool areEqual(object obj, object another)
        {
            // Two nulls count as equal. A single null, or two objects of different types, count as
            // different.
            if (ReferenceEquals(obj, another)) return true;
            if ((obj == null) || (another == null)) return false;
            //Comparar os tipos
            if (obj.GetType() != another.GetType()) return false;

            //permite serializar o deviceSetup como string e comparar os valores no atributo _CfgLast
            string jsonThis = JsonConvert.SerializeObject(obj);
            string jsonAnother = JsonConvert.SerializeObject(another);
            return jsonThis == jsonAnother;
        }


        /// <summary>
        /// Clona um objeto que possa ser
        /// convertido em JsonString
        /// </summary>
        /// <typeparam name="T">Tipo da nova cópia</typeparam>
        /// <param name="obj">objeto que será clonado</param>
        /// <returns>cópia do objeto</returns>
        private static T copyObject<T>(object obj)
        {
            string jsonString = JsonConvert.SerializeObject(obj);
            // The result can be null if the serialized value is null.
            return JsonConvert.DeserializeObject<T>(jsonString);
        }

        public bool Reset()
        {
            // Reset is not supported here and always reports false.
            return false;
        }

        public System.Windows.Forms.TreeNode Node { get => new System.Windows.Forms.TreeNode(); set { } } // não possui área interativa na tree view de serviços

        public string GetInfoChange() { return ""; }

        #endregion IE

        #region "Changed Events"

        void AutoDisconnect_CheckedChanged(object sender, System.EventArgs e) => SetEnabledCtrls();

        void ConnectionLimitActive_CheckedChanged(object sender, System.EventArgs e) => SetEnabledCtrls();

        #endregion "Changed Events"

        #region "Enable Controls"

        private void SetEnabledCtrls()
        {
            //controles em automaticallyDisconnect
            if (AutoDisconnect.Checked)
                enableAutoDisconnect();
            else
                disableAutoDisconnect();

            //controles em connectedDeviceLimit
            if (ConnectionLimitActive.Checked)
                enableConnectionLimit();
            else
                disableConnectionLimit();
        }

        private void disableAutoDisconnect()
        {
            // The device tree and idle time are only editable while automatic disconnection is on.
            // Their values are kept and still saved when it is off.
            deviceTreeGridView1.Enabled = false;
            labelAutomaticallyDisconnectAfter.Enabled = false;
            IdleTime.Enabled = false;
            labelDontDisconnectThisDevices.Enabled = false;
        }

        private void enableAutoDisconnect()
        {
            deviceTreeGridView1.Enabled = true;
            labelAutomaticallyDisconnectAfter.Enabled = true;
            IdleTime.Enabled = true;
            labelDontDisconnectThisDevices.Enabled = true;
        }

        private void disableConnectionLimit()
        {
            labelManualLimit.Enabled = false;
            ConnectedDeviceLimit.Enabled = false;
        }

        private void enableConnectionLimit()
        {
            labelManualLimit.Enabled = true;
            ConnectedDeviceLimit.Enabled = true;
        }

        #endregion "Enable Controls"
    }
}
