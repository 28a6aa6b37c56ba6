using System.Linq;
using Quasaren.Common.Base.DIO;
using Quasaren.Common.Interfaces.Devices;
using Quasaren.Devices;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.InputOutputModule.InputOutputEngine;
using Quasaren.InputOutputModule.InputOutputEngine.Enums;
using Quasaren.InputOutputModule.InputOutputEngine.Interfaces;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;

namespace Quasaren.InputOutputModule.InputOutput_GUI.Controls.Config
{
    /// <summary>
    /// Kontrolka konfiguracyjna dla aplikacji Device Out.
    /// </summary>
    public partial class CtrlCfgDevOut2 : System.Windows.Forms.UserControl, Quasaren.Common.Interfaces.IClose, Quasaren.Common.Interfaces.ISave, Quasaren.Common.Interfaces.ISetTexts
    {
        IOutputAction outputAction;

        /// <summary>
        /// This field is cleared in SetValues. IsChanged() computes its result from the controls
        /// and the configuration rather than from this field.
        /// </summary>
        bool isChanged;

        public Quasaren.InputOutputModule.InputOutputEngine.Interfaces.IOutputAction OutputAction
        {
            get
            {
                return outputAction;
            }
            set
            {
                outputAction = value;
            }
        }

        #region General functions

        public CtrlCfgDevOut2()
        {
            InitializeComponent();

            // Ustawienie koloru tła na jasnoszary / biały dla całej tabeli
            this.treeGridView_devices.BackgroundColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;

            if (this.treeGridView_devices.ColumnHeadersDefaultCellStyle != null)
            {
                // Nagłówki z czarnym tłem i świetlistym tekstem
                this.treeGridView_devices.ColumnHeadersDefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.BlackLight;
                this.treeGridView_devices.ColumnHeadersDefaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextLight;
            }

            if (this.treeGridView_devices.DefaultCellStyle != null)
            {
                // Ustawienie w standardowych klatkach koloru tła i koloru tekstu
                this.treeGridView_devices.DefaultCellStyle.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.GrayLight;
                this.treeGridView_devices.DefaultCellStyle.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
                // kolor zaznaczenia
                this.treeGridView_devices.DefaultCellStyle.SelectionBackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.extra29;
                this.treeGridView_devices.DefaultCellStyle.SelectionForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.TextDark;
            }

            // Ustaienie kolorów dla elementów menu
            this.expandAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.expandAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            //kolory
            this.collapseAllToolStripMenuItem.OffSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Silver;
            this.collapseAllToolStripMenuItem.OnSecondColorFont = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.LightGray;

            //Ustawienie tła na ciemnoszare / grafitowe
            this.BackColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Graphite;

            //Ustawienie tekstu kontrolki na kolor jasnoszary dla Forecolor
            this.ForeColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Gainsboro;

            SetTexts();
        }

        /// <summary>
        /// Funckaj inicjuje zawartość kontrolki konfiguracji Device Output
        /// </summary>
        /// <param name="action"> Obiekt akcji wyjścia </param>
        public void Init(IOutputAction action)
        {
            // Init must run before SetValues, IsChanged or Save, because all of them read
            // outputAction.Config.
            this.OutputAction = action;

            //Uzupełnienie kontrolek danymi
            this.SetValues();
        }

        /// <summary>
        /// Funkcja w celu zapewnienia wielojęzyczności aplikacji  QUASAREN
        /// </summary>
        public void SetTexts()
        {
            //kontrolki
            this.label_valueRange.Text = "(" + numericUpDown_ActivatePeriod.Minimum.ToString() + " - " + numericUpDown_ActivatePeriod.Maximum.ToString() + ")";
            this.label_deactivateRange.Text = "(" + numericUpDown_deactivatePeriod.Minimum.ToString() + " - " + numericUpDown_deactivatePeriod.Maximum.ToString() + ")";
            this.radioButton_outputOn.Text = Quasaren.Common.Static.StaticTexts.text_activateOutput;
            this.radioButton_outputOff.Text = Quasaren.Common.Static.StaticTexts.text_deactivateOutput;
            this.radioButton_outputTimeOn.Text = Quasaren.Common.Static.StaticTexts.text_activationDuration + " [s]";
            this.radioButton_outputTimeOff.Text = Quasaren.Common.Static.StaticTexts.text_deactivationDuration + " [s]";
        }

        /// <summary>
        /// Wstawienie danych do pól kontrolki
        /// </summary>
        private void SetValues()
        {
            //Wyczyszczenie i uzupełnienie listy urządzeń
            this.RebuildDevices(BaseQuasarenRoot.Devices.Devices);

            //Uzupełnienie pozostałych pól kontrolki
            switch (this.OutputAction.Config.DevOutputOnOff)
            {
                case EDevOutActionType.AlwaysActivate:
                    this.radioButton_outputOn.Checked = true;
                    break;

                case EDevOutActionType.TimeActivate:
                    this.radioButton_outputTimeOn.Checked = true;
                    break;

                case EDevOutActionType.AlwaysDeactivate:
                    this.radioButton_outputOff.Checked = true;
                    break;

                case EDevOutActionType.TimeDeactivate:
                    this.radioButton_outputTimeOff.Checked = true;
                    break;
            }

            //Uzupełnienie kontrolki
            if ((decimal)this.outputAction.Config.OutputActivePeriod >= this.numericUpDown_ActivatePeriod.Minimum && (decimal)this.outputAction.Config.OutputActivePeriod <= this.numericUpDown_ActivatePeriod.Maximum)
            {
                this.numericUpDown_ActivatePeriod.Value = (decimal)this.outputAction.Config.OutputActivePeriod;
            }
            else
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Minimum;
            }

            //Uzupełnienie kontrolki wartościami: minimum | wartość config | maximum
            if ((decimal)this.outputAction.Config.OutputDeactivatePeriod >= this.numericUpDown_deactivatePeriod.Minimum && (decimal)this.outputAction.Config.OutputDeactivatePeriod <= this.numericUpDown_deactivatePeriod.Maximum)
            {
                this.numericUpDown_deactivatePeriod.Value = (decimal)this.outputAction.Config.OutputDeactivatePeriod;
            }
            else
            {
                this.numericUpDown_deactivatePeriod.Value = this.numericUpDown_deactivatePeriod.Minimum;
            }

            //Wypełnienie listy urządzeń
            this.LoadOutputList();

            //Ustawienie isChanged na false
            this.isChanged = false;
        }

        /// <summary>
        /// Rozwinięcie wszystkich elementów listy
        /// </summary>
        /// <param name="sender"> Nadawca </param>
        /// <param name="e"> Zdarzenie </param>
        private void expandAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Dla wszystkich elementów
            foreach (TreeGridNode node in this.treeGridView_devices.Nodes)
            {
                node.Expand();
            }
        }

        /// <summary>
        /// Zwinięcie wszystkich elementów listy
        /// </summary>
        /// <param name="sender"> Nadawca </param>
        /// <param name="e"> Zdarzenie </param>
        private void collapseAllToolStripMenuItem_Click(object sender, System.EventArgs e)
        {
            //Dla wszystkich elementów
            foreach (TreeGridNode node in this.treeGridView_devices.Nodes)
            {
                node.Collapse();
            }
        }

        /// <summary>
        /// Obsługa zmiany w kontrolce numericUpDown czasu podtrzymania wyjścia
        /// </summary>
        /// <param name="sender"> Nadawca </param>
        /// <param name="e"> Zdarzenie </param>
        private void numericUpDownPeriod_ValueChanged(object sender, System.EventArgs e)
        {
            // Only the activation box is clamped, and this is done again on ValueChanged, KeyDown
            // and KeyUp. The deactivation box has no such handlers.
            if (this.numericUpDown_ActivatePeriod.Value >= this.numericUpDown_ActivatePeriod.Maximum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Maximum;
            }

            if (this.numericUpDown_ActivatePeriod.Value <= this.numericUpDown_ActivatePeriod.Minimum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Minimum;
            }
        }

        /// <summary>
        /// Ograniczenie wartości by nie wychodziły poza zakres przy wciśnięciu klawisza w numericUpDown czasu podtrzymania wyjścia
        /// </summary>
        /// <param name="sender"> Nadawca </param>
        /// <param name="e"> Zdarzenie </param>
        private void numericUpDownPeriod_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.numericUpDown_ActivatePeriod.Value >= this.numericUpDown_ActivatePeriod.Maximum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Maximum;
            }

            if (this.numericUpDown_ActivatePeriod.Value <= this.numericUpDown_ActivatePeriod.Minimum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Minimum;
            }
        }

        /// <summary>
        /// Ograniczenie wartości by nie wychodziły poza zakres przy puszczeniu klawisza w numericUpDown czasu podtrzymania wyjścia
        /// </summary>
        /// <param name="sender"> Nadawca </param>
        /// <param name="e"> Zdarzenie </param>
        private void numericUpDownPeriod_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            if (this.numericUpDown_ActivatePeriod.Value >= this.numericUpDown_ActivatePeriod.Maximum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Maximum;
            }

            if (this.numericUpDown_ActivatePeriod.Value <= this.numericUpDown_ActivatePeriod.Minimum)
            {
                this.numericUpDown_ActivatePeriod.Value = this.numericUpDown_ActivatePeriod.Minimum;
            }
        }

        private void treeGridView_devices_CellClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
        {
            //Gdy kliknie kolumny checkBox
            if (e.ColumnIndex == 0 && e.RowIndex >= 0)
            {
                //Róznica pomiędzy węzłem typu urządzenie a węzłem reprezentującym pojedyncze wybranie outputa
                DeviceNode node = (this.treeGridView_devices.Rows[e.RowIndex] as DeviceNode);

                //kliknięcie w węzeł typu device
                if (node != null)
                {
                    // Clicking a device row flips its tick and copies the new state to every
                    // output beneath it. Each child setter then recomputes the device tick from
                    // the children.
                    bool check = !node.Check;

                    node.Check = check;

                    int index = 0;

                    // Children are matched by position. This relies on AddDeviceNode adding one
                    // OutNode per output in the same order as DIO.Outputs, so child index i
                    // belongs to Outputs[i].
                    foreach (DO output in node.Device.DIO.Outputs)
                    {
                        OutNode outNode = (node.Nodes[index] as OutNode);

                        if (outNode != null)
                        {
                            // ustawienie check dla każdego dziecka urządzenia
                            outNode.Check = check;
                        }

                        index++;
                    }
                }
                else//kliknięcie w oddzielny element -> output w tabeli
                {
                    OutNode outputNode = (this.treeGridView_devices.Rows[e.RowIndex] as OutNode);

                    if (outputNode != null)
                    {
                        // Clicking an output row toggles only that output. Its setter then updates
                        // the parent device tick.
                        outputNode.Check = !outputNode.Check;
                    }
                }
            }
        }

        /// <summary>
        /// Ustawienie stanu każdego elementu tina w liscie tabeli
        /// </summary>
        /// <param name="_collection">Kolekcja</param>
        /// <param name="_check">Warunek</param>
        private void SetCentralOutputState(TreeGridNodeCollection _collection, bool _check)
        {
            // Only OutNode entries in the collection are set. Other node types are skipped.
            for (int index = 0; index < _collection.Count; index++)
            {
                OutNode outputNode = (_collection[index] as OutNode);

                if (outputNode != null)
                {
                    outputNode.Check = _check;
                }
            }
        }

        /// <summary>
        /// Rekonstrukcja wyświetlanej listy urządzeń
        /// </summary>
        private void RebuildDevices(System.Collections.Generic.List<Quasaren.Common.Interfaces.Devices.IDevice> devices)
        {
            // Grid rows are cleared before the tree nodes, and the tree is left empty when the
            // device list is null.
            this.treeGridView_devices.Rows.Clear();

            if (devices != null)
            {
                // The device list is locked during the iteration, so other code locking the same
                // list cannot change it while nodes are built.
                lock (devices)
                {
                    //Wyczyszczenie aktualnego widoku elementów na liście
                    lock (this.treeGridView_devices)
                    {
                        this.treeGridView_devices.Nodes.Clear();

                        //Add elements to showed in treeGridView_devices
                        foreach (Quasaren.Common.Interfaces.Devices.IDevice dev in devices)
                        {
                            //Utworzenie nowego węzła i dodanie to UI listy
                            this.AddDeviceNode(dev);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Dodanie urządzenia do listy i jego wszystkich wyjsć, jeżeli takowe sa
        /// </summary>
        /// <param name="dev"></param>
        private void AddDeviceNode(Quasaren.Common.Interfaces.Devices.IDevice dev)
        {
            //Zablokowanie metody do wyłącznego zastosowania
            lock (this.treeGridView_devices)
            {
                //Utworzenie węzła typu urządzenie
                DeviceNode devNode = new DeviceNode(dev, this.treeGridView_devices);

                if (devNode != null)
                {
                    // Devices whose DIO is null or have no outputs are never added to the tree.
                    // They cannot be ticked and never appear in saved output lists.
                    if (dev.DIO != null)
                    {
                        //Jeżeli posiada wyjścia
                        if (dev.DIO.Outputs.Count > 0)
                        {
                            foreach (Quasaren.Common.Base.DIO.DO output in dev.DIO.Outputs)
                            {
                                OutNode outNode = new OutNode(output, this.treeGridView_devices);

                                if (outNode != null)
                                {
                                    //Dodanie wyjścia do urzącenia w node
                                    devNode.Nodes.Add(outNode);

                                    //Ustawienie CheckItem
                                    outNode.Check = this.IsChecked(output.Id, dev.QuasarenId);
                                }
                            }

                            //Wpięcie do listy, iteratywnie lista uzupełniana
                            this.treeGridView_devices.Nodes.Add(devNode);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Funkcja zwracająca czy dane wyjście (ouput) jest wybrane w quasaren wyszukuje po outputId i quasarenId
        /// </summary>
        /// <param name="outputId"></param>
        /// <param name="quasaRenId"></param>
        /// <returns></returns>
        bool IsChecked(int outputId, int quasaRenId)
        {
            // True when the configuration holds at least one entry with this device QuasarenId and
            // output Id. Duplicate entries in the configuration still give a single tick.
            return outputAction.Config.Output.Where(output => output.QUASARENId == quasaRenId && output.OutId == outputId).Count() > 0;
        }

        /// <summary>
        /// Funkcja zwracająca wszystkie zaznaczone to w guI na drzewie items
        /// </summary>
        /// <returns></returns>
        private System.Collections.Generic.List<AllOutputId> GetCheckOutputsList()
        {
            System.Collections.Generic.List<Quasaren.InputOutputModule.InputOutputEngine.AllOutputId> list = new System.Collections.Generic.List<Quasaren.InputOutputModule.InputOutputEngine.AllOutputId>();

            foreach (DeviceNode node in this.treeGridView_devices.Nodes)
            {
                //Dla każdego dziecka węzła z wyjściami
                foreach (OutNode outNode in node.Nodes)
                {
                    //Warunek, czy check
                    if (outNode.Check)
                    {
                        // An entry is the pair of device QuasarenId and output Id. The list follows
                        // tree order: devices first, then outputs within each device.
                        AllOutputId outputId = new AllOutputId(node.Device.QuasarenId, outNode.Output.Id);

                        //Jeżeli istnieje juz taki element to go nie dodawaj
                        if (list.Exists((Quasaren.InputOutputModule.InputOutputEngine.AllOutputId AllOutputId) =>
                            {
                                return AllOutputId.QUASARENId == outputId.QUASARENId && AllOutputId.OutId == outputId.OutId;
                            }))
                        {
                            continue;
                        }
                        else//Wpp dodaj dostarczony id do listy
                        {
                            list.Add(outputId);
                        }
                    }
                }
            }

            return list;
        }

        /// <summary>
        /// Załadowanie stanu outputów do gui - lista check
        /// </summary>
        private void LoadOutputList()
        {
            //Dla wszystkich elementów w liście, które są typu węzeł urządzenie
            foreach (DeviceNode dn in this.treeGridView_devices.Nodes.Where(n=>n is DeviceNode))
            {
                // The device tick is cleared first and then set again by the child setters below,
                // depending on whether any output is in the configuration.
                dn.Check = false;

                //Ustaw wszystkie wyjścia na false
                foreach (OutNode on in dn.Nodes.Where(n=>n is OutNode))
                {
                    on.Check = false;

                    //Jezeli znajduje się w lsice
                    if(outputAction.Config.Output.FindIndex(o=>o.QUASARENId == dn.Device.QuasarenId && o.OutId == on.Output.Id) > -1)
                    {
                        on.Check = true;
                    }
                    else//Jeżeli nie ustaw na false
                    {
                        on.Check = false;
                    }

                }
            }
        }

        #endregion General functions

        #region IConfig_Changes

        /// <summary>
        /// Sprawdzenie czy nastąpiła zmiana w konfiguracji obiektu
        /// </summary>
        /// <returns> True - Jeżeli wystąpiła zmiana | False - Jeżeli nie nastąpiła zmiana </returns>
        public bool IsChanged()
        {
            // The stored activation period is compared only while the timed activation mode is
            // selected. In other modes, a changed number box does not mark the configuration as
            // changed.
            if (this.radioButton_outputTimeOn.Checked && this.outputAction.Config.OutputActivePeriod != (int)numericUpDown_ActivatePeriod.Value)
            {
                return true;
            }

            // The same rule applies to the deactivation period and the timed deactivation mode.
            if (this.radioButton_outputTimeOff.Checked && this.outputAction.Config.OutputDeactivatePeriod != (int)numericUpDown_deactivatePeriod.Value)
            {
                return true;
            }

            // These four checks report a change when the stored mode's radio button is no longer
            // selected.
            if ((this.outputAction.Config.DevOutputOnOff == EDevOutActionType.AlwaysDeactivate) && !this.radioButton_outputOff.Checked)
            {
                return true;
            }

            if ((this.outputAction.Config.DevOutputOnOff == EDevOutActionType.TimeDeactivate) && !this.radioButton_outputTimeOff.Checked)
            {
                return true;
            }

            if ((this.outputAction.Config.DevOutputOnOff == EDevOutActionType.AlwaysActivate) && !this.radioButton_outputOn.Checked)
            {
                return true;
            }

            if ((this.outputAction.Config.DevOutputOnOff == EDevOutActionType.TimeActivate) && !this.radioButton_outputTimeOn.Checked)
            {
                return true;
            }

            System.Collections.Generic.List<Quasaren.InputOutputModule.InputOutputEngine.AllOutputId> outs = this.GetCheckOutputsList();

            // A different number of ticked outputs than stored entries always counts as a change.
            if (this.outputAction.Config.Output.Count != outs.Count)
            {
                return true;
            }

            // Entries are compared by position. The same set of outputs stored in a different
            // order from the tree order therefore also counts as a change.
            for (int i = 0; i < outs.Count; i++)
            {
                if (this.outputAction.Config.Output[i].QUASARENId != outs[i].QUASARENId)
                {
                    return true;
                }
                if (this.outputAction.Config.Output[i].OutId != outs[i].OutId)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Funkcja zapisuje configurację przechowywaną w kontrolce do odpowiedniego obiektu
        /// </summary>
        /// <returns></returns>
        public bool Save()
        {
            // The mode is written before the outputs are checked, so it is stored even when Save
            // later returns false.
            if (this.radioButton_outputOff.Checked)
            {
                this.outputAction.Config.DevOutputOnOff = EDevOutActionType.AlwaysDeactivate;
            }

            if (this.radioButton_outputTimeOff.Checked)
            {
                this.outputAction.Config.DevOutputOnOff = EDevOutActionType.TimeDeactivate;
            }

            if (this.radioButton_outputOn.Checked)
            {
                this.outputAction.Config.DevOutputOnOff = EDevOutActionType.AlwaysActivate;
            }

            if (this.radioButton_outputTimeOn.Checked)
            {
                this.outputAction.Config.DevOutputOnOff = EDevOutActionType.TimeActivate;
            }

            System.Collections.Generic.List<Quasaren.InputOutputModule.InputOutputEngine.AllOutputId> outs = this.GetCheckOutputsList();

            // With no ticked outputs, the output list and period are left as they were, and Save
            // returns false.
            if (outs.Count > 0)
            {
                if (this.radioButton_outputTimeOn.Checked)
                {
                    // For timed activation, the period comes from the activation box and the flag
                    // passed is true. For example, a value of 30 gives SetOutput(outs, 30, true).
                    this.outputAction.Config.SetOutput(outs, (int)this.numericUpDown_ActivatePeriod.Value, true);
                }
                else if (this.radioButton_outputTimeOff.Checked)
                {
                    // For timed deactivation, the period comes from the deactivation box and the
                    // flag passed is false.
                    this.outputAction.Config.SetOutput(outs, (int)this.numericUpDown_deactivatePeriod.Value, false);
                }
                else
                {
                    // The permanent modes pass -1 as the period, with the flag false.
                    this.outputAction.Config.SetOutput(outs, -1, false);
                }

                return true;
            }

            return false;
        }

        public bool Reset()
        {
            // Reset always returns false and changes nothing.
            return false;
        }

        public System.Windows.Forms.TreeNode Node
        {
            get
            {
                // Each read returns a new empty TreeNode, and assigned values are discarded.
                return new System.Windows.Forms.TreeNode();
            }
            set
            {

            }
        }

        /// <summary>
        /// [PL] Pobranie informacji o zmianie, praktycznie nie stosowane
        /// </summary>
        /// <returns>Ciąg tekstowy zawierający informację o zmianie</returns>
        public string GetInfoChange()
        {
            // Always returns an empty string.
            return "";
        }
        #endregion IConfig_Changes

        #region TreeGridNode

        /// <summary>
        /// Klasa repesentująca węzeł typu DeviceNode, dziedziczy po klasie TreeGridNodeDev
        /// </summary>
        public class DeviceNode : TreeGridNodeDev
        {
            Quasaren.Common.Interfaces.Devices.IDevice device;

            bool check;

            public DeviceNode(Quasaren.Common.Interfaces.Devices.IDevice device_in, TreeGridView owner)
                : base(device_in, owner)
            {
                // The formatted address is appended to the name cell set by the base constructor.
                // The device is passed to it as IDeviceIP.
                this.device = device_in;

                this.CellName.Value += Quasaren.Devices.DeviceIP.GetFormattedAddress(device as Quasaren.Common.Interfaces.Devices.IP.IDeviceIP); ;
            }

            /// <summary>
            /// Pobranie i ustawienie check
            /// </summary>
            public bool Check
            {
                get
                {
                    return check;
                }
                set
                {
                    this.check = value;
                    // The tick is written to both the field and the checkbox cell, so that the
                    // grid display matches Check.
                    Cells[0].Value = value;
                }
            }

            /// <summary>
            /// Utworzenie nowego elementu
            /// </summary>
            /// <returns> Null </returns>
            protected override System.Collections.Generic.List<TreeGridNode> CreateSubnodes()
            {
                // Null is returned, so this node creates no subnodes of its own. Output children
                // are added by AddDeviceNode.
                return null;
            }

            /// <summary>
            /// Sprawdzenie czy jakiś element z kolekcji jest selected
            /// </summary>
            private bool CheckIfAnySelected(TreeGridNodeCollection treeGridNodeCollection)
            {
                int index = 0;
                bool anySelected = false;

                // The search stops at the first tick found. For a nested DeviceNode, it checks
                // that node's children instead.
                while (!anySelected && index < treeGridNodeCollection.Count)
                {
                    if (treeGridNodeCollection[index] is DeviceNode)
                    {
                        //Rekurencyjne sprawdzenie
                        anySelected = this.CheckIfAnySelected(treeGridNodeCollection[index].Nodes);
                    }
                    else
                    {
                        anySelected = (treeGridNodeCollection[index] as OutNode).Check;
                    }

                    index++;
                }

                return anySelected;
            }

        }

        /// <summary>
        /// Klasa repesentująca węzeł typu Item, dziedziczy po klasie TreeGridNode
        /// </summary>
        public class OutNode : TreeGridNode
        {
            Quasaren.Common.Base.DIO.DO output;

            bool check;

            TreeGridView ownerTreeGrid;
            /// <summary>
            /// Check element
            /// </summary>
            public bool Check
            {
                get
                {
                    return check;
                }
                set
                {
                    this.check = value;
                    Cells[0].Value = value;
                    ((DeviceNode)(this.Parent)).Check = CheckIfAnySelected(this.Parent.Nodes);
                }
            }

            /// <summary>
            /// Get Output from elem from list
            /// </summary>
            public Quasaren.Common.Base.DIO.DO Output
            {
                get
                {
                    return output;
                }
            }

            /// <summary>
            /// Konstruktor
            /// </summary>
            /// <param name="_output"> Wyjście</param>
            /// <param name="owner">TreeGrid</param>
            public OutNode(Quasaren.Common.Base.DIO.DO _output, TreeGridView owner)
                : base(owner)
            {
                this.output = _output;
                this.ownerTreeGrid = owner;

                // An output without a name is shown with its Id plus one, so an output with Id 0
                // is listed as output 1.
                this.Cells[1].Value = string.IsNullOrEmpty(this.output.Name) ? Quasaren.Common.Static.StaticTexts.text_output + " " + (output.Id + 1).ToString() : this.output.Name;
            }

            /// <summary>
            /// Funkcja sprawdzająca czy cokolwiek jest zaznaczone
            /// </summary>
            /// <param name="treeGridNodeCollection">Kolekcja sprawdzana</param>
            /// <returns>Zwraca logiczne sprawdzenie, czy coś jest elementem jest podświetlone lub zaznaczone</returns>
            private bool CheckIfAnySelected(TreeGridNodeCollection treeGridNodeCollection)
            {
                int index = 0;
                bool anySelected = false;

                while (!anySelected && index < treeGridNodeCollection.Count)
                {
                    // Every child of a device is cast to OutNode, so a device node may hold only
                    // OutNode children.
                    anySelected = ((OutNode)(treeGridNodeCollection[index])).Check;
                    index++;
                }

                return anySelected;
            }
        }
        #endregion TreeGridNode

        private void radioButton_outputOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_outputOn.Checked)
            {
                // In the permanent modes, both period boxes are disabled. The stored periods
                // remain in the configuration until a timed mode is saved.
                this.numericUpDown_ActivatePeriod.Enabled = false;
                this.numericUpDown_deactivatePeriod.Enabled = false;
            }
        }

        private void radioButton_outputOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_outputOff.Checked)
            {
                this.numericUpDown_ActivatePeriod.Enabled = false;
                this.numericUpDown_deactivatePeriod.Enabled = false;
            }
        }

        private void radioButton_outputTimeOn_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_outputTimeOn.Checked)
            {
                // Only the box for the selected timed mode is enabled. Save reads only that box.
                this.numericUpDown_ActivatePeriod.Enabled = true;
                this.numericUpDown_deactivatePeriod.Enabled = false;
            }
        }

        private void radioButton_outputTimeOff_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.radioButton_outputTimeOff.Checked)
            {
                this.numericUpDown_ActivatePeriod.Enabled = false;
                this.numericUpDown_deactivatePeriod.Enabled = true;
            }
        }
    }
}
