/*
 * A picture button control that owns a WindowSet, which is a named list of WindowParams layouts.
 * It loads and saves that set as XML through the configuration Storage, under Users\<QuasarenId>
 * in the configuration directory. A left click selects the first layout. A right click rebuilds
 * and shows a context menu to pick, add, rename, delete, load or save layouts, or to rename the
 * button. Picking a layout raises ChangedDivision with the layout and the set. OnDivisionChanged
 * takes a selection reported for any set and marks this button and its layouts selected only when
 * the set names match.
 */
using Quasaren.Common.Base.Accounts;
using Quasaren.Common.Enums;
using Quasaren.Common.Interfaces;
using static Quasaren.Common.Root;
using Quasaren.Common.Static;
using Quasaren.Forms.FileDialog;
using Quasaren.Forms.NBase_GUI.Controls;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.Forms;
using Quasaren.Video;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Quasaren.Forms.Controls
{
    public class CtrlNPictureDivisionList : CtrlNPictureExtended
    {
        #region Событие ChangedDivision

        /// <summary>
        /// Carries the chosen layout and the set it belongs to; the parameterless constructor
        /// leaves both null.
        /// </summary>
        public class ChangedDivisionEventArgs : EventArgs
        {
            public Quasaren.Video.WindowParams selectedWindowParams = null;
            public Quasaren.Video.WindowSet selectedWindowSet = null;

            public ChangedDivisionEventArgs()
                : base()
            {
            }

            public ChangedDivisionEventArgs(WindowParams selectedWindowParams)
                : this()
            {
                this.selectedWindowParams = selectedWindowParams;
            }

            /// <summary>
            /// Chains to the one-argument constructor, so the layout is stored first and then the
            /// set.
            /// </summary>
            public ChangedDivisionEventArgs(WindowParams selectedWindowPa, WindowSet selectedWindowSet)
                : this(selectedWindowPa)
            {
                this.selectedWindowSet = selectedWindowSet;
            }
        }

        public delegate void ChangedDivisionEventHandler(object sender, ChangedDivisionEventArgs e);

        /// <summary>
        /// Handlers live in the component's Events list under the eventChangedDivision key object.
        /// That key is created by a field initializer, so it already exists when the constructor or
        /// any subscriber runs.
        /// </summary>
        public event ChangedDivisionEventHandler ChangedDivision
        {
            add
            {
                lock (this.eventChangedDivision)
                    this.Events.AddHandler(this.eventChangedDivision, value);
            }
            remove
            {
                lock (this.eventChangedDivision)
                    this.Events.RemoveHandler(this.eventChangedDivision, value);
            }
        }

        /// <summary>
        /// Raises nothing when there are no subscribers.
        /// </summary>
        protected virtual void OnChangedDivision(ChangedDivisionEventArgs e)
        {
            var handler = this.Events[this.eventChangedDivision] as ChangedDivisionEventHandler;
            if (handler != null) handler(this, e);
        }

        #endregion
        
        /// <summary>
        /// Loading a file replaces this instance entirely rather than filling the existing one.
        /// </summary>
        public Quasaren.Video.WindowSet windowSet;

        private NContextMenu nContextMenu_menu;

        /// <summary>
        /// Выбрана ли
        /// </summary>
        private bool isSelected = false;
        /// <summary>
        /// The setter invalidates the control so OnPaint adds or removes the selection overlay.
        /// </summary>
        public bool IsSelected
        {
            get { return this.isSelected; }
            set { this.isSelected = value; this.Invalidate(); }
        }

        private object eventChangedDivision = new object();

        /// <summary>
        /// When true, the AddDivision command adds AddDivisionOneOption directly instead of opening
        /// FormSelectDivision.
        /// </summary>
        private bool addDivisioneOneOptionBool = false;

        private Quasaren.Common.Enums.Division addDivisionOneOption = default(Quasaren.Common.Enums.Division);

        private IContainer components = null;

        /// <summary>
        /// The set name is copied from the control name as it stands after InitializeComponent;
        /// later changes to the control's Name are not carried over to windowSet.Name.
        /// </summary>
        public CtrlNPictureDivisionList()
            : base()
        {
            this.InitializeComponent();
            if (this.windowSet == null) this.windowSet = new WindowSet();
            this.windowSet.Name = base.Name;
        }

        protected FormVideoPtzController VideoForm
        {
            get { return this.FindForm() as FormVideoPtzController; }
        }

        public bool AddDivisioneOneOptionBool
        {
            get { return this.addDivisioneOneOptionBool; }
            set { this.addDivisioneOneOptionBool = value; }
        }

        public Quasaren.Common.Enums.Division AddDivisionOneOption
        {
            get { return this.addDivisionOneOption; }
            set { this.addDivisionOneOption = value; }
        }

        /// <summary>
        /// Загрузка конфигурации нажатия (по стандартному пути)
        /// </summary>
        public void LoadWindowSet()
        {
            // The default location is
            // ConfigurationDirectory\Users\<QuasarenId>\<windowSet.Name>.xml. It expects
            // CurrentLogin and its User to be set.
            this.LoadWindowSet(this.windowSet.Name + ".xml", @"Users\" + BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.QuasarenId.ToString());
        }

        /// <summary>
        /// Загрузка конфигурации нажатия (по указанному пути)
        /// </summary>
        public void LoadWindowSet(string fullPath)
        {
            string name = Path.GetFileName(fullPath);
            string path = Path.GetDirectoryName(fullPath);
            var sv = Quasaren.Vss.Configuration.Storage.Load<SettingsVideo>(fullPath);
            if (sv != null && sv.WindowSet != null)
            {
                this.windowSet = sv.WindowSet;
                this.ToolTipString = sv.ButtonName;
                this.IsSelected = sv.IsSelected;

                sv.ConfigureAllCameras(BaseQuasarenRoot.Devices.Devices);
            }
        }

        /// <summary>
        /// Загрузка конфигурации соединений (по определенному пути)
        /// </summary>
        /// <param name="name">Имя файла</param>
        /// <param name="path">Путь</param>
        private void LoadWindowSet(string name, string path)
        {
            string dynamicPath = Path.Combine(Paths.ConfigurationDirectory, path);  //Динамический путь
            string fileNamePath = Path.Combine(dynamicPath, name);

            if (!File.Exists(Path.Combine(dynamicPath, fileNamePath)))
            {
                try
                {
                    //Если целевой папки не существует, создать
                    if (!Directory.Exists(dynamicPath)) Directory.CreateDirectory(dynamicPath);

                    //Копирование файла из папки с программой в конфигурации
                    File.Copy(Path.Combine(Paths.AppDirectory, "Source\\Video_View\\", name), Path.Combine(dynamicPath, fileNamePath));
                }
                catch { }
            }

            this.LoadWindowSet(fileNamePath);
        }

        /// <summary>
        /// Сохраняет конфигурацию WindowSet
        /// </summary>
        /// <returns>Если произошла ошибка, при сохранении, возвращает false</returns>
        private bool SaveWindowSet(string name, string path)
        {
            IConfigurationSave conf = new SettingsVideo(name, path) { WindowSet = this.windowSet, ButtonName = this.ToolTipString, IsSelected = this.IsSelected };
            return Quasaren.Vss.Configuration.Storage.Save(Path.Combine(path, name), conf, Seldelor.Utilities.Serializers.SerializationMethod.Xml, true, false);
        }
        private bool SaveAsWindowSet(string name, string path)
        {
            IConfigurationSave conf = new SettingsVideo(name, path) { WindowSet = this.windowSet, ButtonName = this.ToolTipString, IsSelected = this.IsSelected };
            return Quasaren.Vss.Configuration.Storage.Save(Path.Combine(path, name), conf, Seldelor.Utilities.Serializers.SerializationMethod.Xml, true, false);
        }

        /// <summary>
        /// Сохраняет конфигурацию WindowSet (В динамическом пути)
        /// </summary>
        public void SaveWindowSetAsync()
        {
            Task.Run(() => SaveWindowSet((User)null));
        }

        /// <summary>
        /// Сохраняет конфигурацию WindowSet (В динамическом пути)
        /// </summary>
        /// <returns>Если произошла ошибка, при сохранении, возвращает false</returns>
        public bool SaveWindowSet(User user = null)
        {
            if (user is null) user = BaseQuasarenRoot.CurrentLogin?.User;
            if (user != null)
                return this.SaveWindowSet(this.windowSet.Name + ".xml", @"Users\" + user.OwnerGroup.QuasarenId.ToString());
            else
                return false;
        }

        /// <summary>
        /// Выбор первой раскладки
        /// </summary>
        public void DivisionSetFirst()
        {
            if (this.windowSet.WindowParamsList.Count > 0)
            {
                WindowParams windowParams = windowSet.WindowParamsList[0];
                this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, this.windowSet));
            }
        }

        /// <summary>
        /// Выбор раскладки по порядку
        /// </summary>
        public bool DivisionSetIndex(int num)
        {
            if (num > 0 && num <= windowSet.WindowParamsList.Count)
            {
                WindowParams windowParams = windowSet.WindowParamsList[num - 1];
                this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, windowSet));
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Возвращает True если файл начинается с Video1_user1 и тд.
        /// </summary>
        private bool IsUserButton
        {
            get
            {
                if (this.windowSet.Name == "Video1_user1" || this.windowSet.Name == "Video1_user2" || this.windowSet.Name == "Video1_user3" || this.windowSet.Name == "Video1_user4" ||
                    this.windowSet.Name == "Video2_user1" || this.windowSet.Name == "Video2_user2" || this.windowSet.Name == "Video2_user3" || this.windowSet.Name == "Video2_user4")
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Построение контекстного меню в зависимости от спика WindowParams 
        /// </summary>
        private void BuildMenu()
        {
            this.nContextMenu_menu.Items.Clear();
            foreach (var wp in windowSet.WindowParamsList)
            {
                NToolStripMenuItem menuItemDivision = new NToolStripMenuItem();
                menuItemDivision.Name = wp.Name;
                menuItemDivision.Text = wp.Name;
                // Sub-item clicks arrive at the same handler with the layout item as sender. The
                // items are recreated on every rebuild after Clear.
                menuItemDivision.DropDownItemClicked += nContextMenu_menu_ItemClicked;

                if (wp.IsSelected) menuItemDivision.Checked = true;
                else menuItemDivision.Checked = false;

                if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.VideoLayoutEdit)
                {
                    NToolStripMenuItem menuItemRename = new NToolStripMenuItem(StaticTexts.text_rename, null);
                    menuItemRename.Name = "Rename";
                    menuItemDivision.DropDownItems.Add(menuItemRename);

                    if (!menuItemDivision.Checked)
                    {
                        NToolStripMenuItem menuItemDelete = new NToolStripMenuItem(StaticTexts.text_delete, null);
                        menuItemDelete.Name = "Delete";
                        menuItemDivision.DropDownItems.Add(menuItemDelete);
                    }
                }
                this.nContextMenu_menu.Items.Add(menuItemDivision);
            }

            // The edit commands appear only with VideoLayoutEdit. AddDivision also forwards its
            // drop-down clicks, which the handler recognises by the sender's name.
            if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.VideoLayoutEdit)
            {
                this.nContextMenu_menu.Items.Add(new NToolStripSeparator());

                NToolStripMenuItem menuItemAddDivision = new NToolStripMenuItem(StaticTexts.text_addDivision, null);
                menuItemAddDivision.Name = "AddDivision";
                menuItemAddDivision.DropDownItemClicked += nContextMenu_menu_ItemClicked;
                this.nContextMenu_menu.Items.Add(menuItemAddDivision);

                NToolStripMenuItem menuItemLoadDivision = new NToolStripMenuItem(StaticTexts.text_loadDivision, null);
                menuItemLoadDivision.Name = "LoadDivision";
                this.nContextMenu_menu.Items.Add(menuItemLoadDivision);

                NToolStripMenuItem menuItemSaveDivision = new NToolStripMenuItem(StaticTexts.text_divisionSaveAs, null);
                menuItemSaveDivision.Name = "SaveDivision";
                this.nContextMenu_menu.Items.Add(menuItemSaveDivision);
            }


        if (BaseQuasarenRoot.CurrentLogin.User.OwnerGroup.VideoLayoutEdit)
            {
                this.nContextMenu_menu.Items.Add(new ToolStripSeparator());
                NToolStripMenuItem menuItemRenameButton = new NToolStripMenuItem(StaticTexts.text_renameButton, null);
                menuItemRenameButton.Name = "RenameButton";
                this.nContextMenu_menu.Items.Add(menuItemRenameButton);
            }
        }

        /// <summary>
        /// Renames the first layout whose Name equals the menu item's Name.
        /// </summary>
        public void RenemeItem(NToolStripMenuItem item, string newName)
        {
            if (item == null) return;
            var windowHandle = windowSet.WindowParamsList.Where(n => n.Name == item.Name).FirstOrDefault();
            windowHandle.Name = newName;
        }

        /// <summary>
        /// Removes the first layout whose Name equals the menu item's Name; it does nothing when
        /// none matches.
        /// </summary>
        public void DeleteItem(NToolStripMenuItem item)
        {
            if (item == null) return;
            var windowHandle = windowSet.WindowParamsList.Where(n => n.Name == item.Name).FirstOrDefault();
            if (windowHandle != null) windowSet.WindowParamsList.Remove(windowHandle);
        }

        /// <summary>
        /// Strips one leading underscore and turns the remaining underscores into '+'; a value
        /// named "_A_B" becomes "A+B".
        /// </summary>
        private string DivisionToString(Division div)
        {
            string nameString = div.ToString();
            if (nameString.Substring(0, 1) == "_") nameString = nameString.Substring(1, nameString.Length - 1);
            if (nameString.Contains('_')) nameString = nameString.Replace("_", "+");

            return nameString;
        }

        /// <summary>
        /// Нажатие на одну из кнопок контексного меню
        /// </summary>
        private void nContextMenu_menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            if (e.ClickedItem.Name == "LoadDivision")
            {
                // The menu is hidden before the modal dialog opens.
                this.nContextMenu_menu.Hide();

                NOpenFileDialog dlg = new NOpenFileDialog();
                dlg.Filter = "XView file|*.xview";
                if (dlg.ShowDialog())
                {
                    // The button's own set name is restored after loading, so later SaveWindowSet
                    // calls still target this button's default file. Every loaded layout then
                    // starts unselected.
                    string buttonNameTmp = this.windowSet.Name;
                    this.LoadWindowSet(dlg.FileName);
                    this.windowSet.Name = buttonNameTmp;

                    foreach (WindowParams wp in this.windowSet.WindowParamsList)
                    {
                        wp.IsSelected = false;
                    }
                }
            }
            else if (e.ClickedItem.Name == "RenameButton")
            {
                // Only the tooltip changes; it is persisted as ButtonName on the next save.
                FormInputText.InputTextResult str = FormInputText.Instance.ShowForm(this.ToolTipString, StaticTexts.text_renameButton);

                if (str.Result == DialogResult.OK)
                    this.ToolTipString = str.Text;
            }
            else if (e.ClickedItem.Name == "Rename")
            {
                // The click comes from a sub-item, and its OwnerItem is the layout item whose Name
                // is the layout's current name.
                NToolStripMenuItem menuItem = (NToolStripMenuItem)e.ClickedItem;
                ToolStripItem ownerMenuItem = menuItem.OwnerItem;

                // The prompt repeats until a name no other layout uses is entered, or the dialog
                // is cancelled. Re-entering the current name also counts as taken, because the
                // lookup finds the layout itself.
                while (true)
                {
                    FormInputText.InputTextResult str = FormInputText.Instance.ShowForm(ownerMenuItem.Name, StaticTexts.text_rename);
                    if (str.Result == DialogResult.OK)
                    {
                        var wpp = windowSet.WindowParamsList.Where(n => n.Name == str.Text).FirstOrDefault();
                        if (wpp == null)
                        {
                            RenemeItem((NToolStripMenuItem)ownerMenuItem, str.Text);
                            break;
                        }
                        else
                        {
                            NMessageBox.ShowF(StaticTexts.text_videoDivisionRenameError);
                        }

                    }
                    else break;
                }

                // The form is refreshed so it reflects the new name.
                if (this.VideoForm != null)
                    this.VideoForm.Refresh();
            }
            else if (e.ClickedItem.Name == "SaveDivision")
            {
                // Скрытие меню нажатия
                this.nContextMenu_menu.Hide();

                //Диалог сохранения
                using (NSaveFileDialog dlg = new NSaveFileDialog())
                {
                    dlg.Filter = "XView file|*.xview";
                    if (dlg.ShowDialog())
                    {
                        // The chosen path is split into file name and folder for SaveAsWindowSet;
                        // the save result is ignored.
                        FileInfo fi = new FileInfo(dlg.FileName);
                        this.SaveAsWindowSet(fi.Name, fi.DirectoryName);
                    }
                }
            }
            else if (e.ClickedItem.Name == "Delete")
            {
                // Delete is a sub-item, so the layout to remove is its owner item.
                NToolStripMenuItem menuItem = (NToolStripMenuItem)e.ClickedItem;
                ToolStripItem ownerMenuItem = menuItem.OwnerItem;
                DeleteItem((NToolStripMenuItem)ownerMenuItem);
                if (this.VideoForm != null)
                    this.VideoForm.Refresh();
            }
            else if (e.ClickedItem.Name == "AddDivision")
            {
                // The new layout is named from the count after the add plus the readable division.
                // With two layouts and a division named "_A_B", it is named "3. A+B". It is
                // appended and announced through ChangedDivision so it becomes the selected
                // layout.
                if (this.AddDivisioneOneOptionBool)
                {
                    Division divForNew = this.addDivisionOneOption;
                    WindowParams wps = new WindowParams(divForNew);
                    wps.Name = String.Format("{0}. {1}", windowSet.WindowParamsList.Count + 1, DivisionToString(divForNew));
                    windowSet.WindowParamsList.Add(wps);

                    //только что созданное окно
                    WindowParams windowParams = wps;

                    if (windowParams != null)
                        this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, windowSet));
                }
                else
                {
                    // Same as above, but the division comes from FormSelectDivision and nothing
                    // changes unless the user confirms with OK.
                    using (FormSelectDivision form = new FormSelectDivision())
                    {
                        form.StartPosition = FormStartPosition.CenterScreen;
                        var dr = form.ShowDialog();

                        if (dr == System.Windows.Forms.DialogResult.OK)
                        {
                            Division divForNew = form.DivisionSelected;
                            WindowParams wps = new WindowParams(divForNew);
                            wps.Name = String.Format("{0}. {1}", windowSet.WindowParamsList.Count + 1, DivisionToString(divForNew));
                            windowSet.WindowParamsList.Add(wps);

                            //только что созданное окно
                            WindowParams windowParams = wps;

                            if (windowParams != null)
                                this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, windowSet));
                        }
                    }
                }

            }
            else if (sender is NToolStripMenuItem && ((NToolStripMenuItem)sender).Name == "AddDivision") //если нажато на мени делении, то добавляет его сразу
            {
                // The item name is parsed case-insensitively as a Division, which throws if it
                // names no enum member. The layout is added without raising ChangedDivision.
                Division divForNew = (Division)Enum.Parse(typeof(Division), e.ClickedItem.Name, true);
                WindowParams wps = new WindowParams(divForNew);
                wps.Name = String.Format("{0}. {1}", windowSet.WindowParamsList.Count + 1, DivisionToString(divForNew));
                windowSet.WindowParamsList.Add(wps);
            }
            else
            {
                //то есть: нажатое окно
                WindowParams windowParams = windowSet.WindowParamsList.Where(n => n.Name == e.ClickedItem.Name).FirstOrDefault();
                // The layout is found by name; when none matches, the event carries a null layout,
                // which OnDivisionChanged ignores.
                this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, windowSet));
                this.nContextMenu_menu.Hide();
            }

        }

        /// <summary>
        /// Null arguments leave all flags unchanged.
        /// </summary>
        public void OnDivisionChanged(WindowParams selectedWindowPa, WindowSet selectedWindowSet)
        {
            if (selectedWindowPa == null || selectedWindowSet == null)
                return;

            // Sets match by name only. On a match, the button and the layout with the selected
            // name are marked selected, and every other layout is cleared. If no layout name
            // matches, all layouts are cleared but the button stays selected. For any other set,
            // the button and all its layouts are cleared.
            if (this.windowSet.Name == selectedWindowSet.Name)
            {
                this.IsSelected = true;

                var i = windowSet.WindowParamsList.Where(n => n.Name == selectedWindowPa.Name).FirstOrDefault();
                var j = windowSet.WindowParamsList.Where(n => n.Name != selectedWindowPa.Name);
                if (i != null)
                    i.IsSelected = true;
                foreach (var q in j)
                {
                    q.IsSelected = false;
                }
            }
            else
            {
                this.IsSelected = false;

                foreach (var i in this.windowSet.WindowParamsList)
                {
                    i.IsSelected = false;
                }
            }
        }

        /// <summary>
        /// Nothing is drawn while the control is hidden. When selected, ImageSelected is stretched
        /// over the whole control on top of the base image.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (this.Visible)
            {
                base.OnPaint(e);
                if (this.IsSelected)
                    e.Graphics.DrawImage(this.ImageSelected, 0, 0, Width, Height);
            }
        }

        private void CtrlNPictureDivisionList_MouseClick(object sender, MouseEventArgs e)
        {

        }

        /// <summary>
        /// A left press announces the first layout, or nothing when the list is empty, and hides
        /// the menu. A right press rebuilds the menu from the current list and shows it 25 pixels
        /// below the control's top-left corner.
        /// </summary>
        private void CtrlNPictureDivisionList_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                WindowParams windowParams = null;

                if (this.windowSet.WindowParamsList.Count > 0)
                    windowParams = windowSet.WindowParamsList[0];

                if (windowParams != null)
                    this.OnChangedDivision(new ChangedDivisionEventArgs(windowParams, windowSet));

                this.nContextMenu_menu.Hide();

            }
            else if (e.Button == MouseButtons.Right)
            {
                this.BuildMenu();
                this.nContextMenu_menu.Show(this, new System.Drawing.Point(0, 25));
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The context menu belongs to the components container, so disposing the container
            // releases it.
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The menu is created in the components container, and its top-level clicks go to the
        /// shared handler.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.nContextMenu_menu = new NContextMenu(this.components);
            this.SuspendLayout();
            // 
            // nContextMenu_menu
            // 
            this.nContextMenu_menu.Name = "menu";
            this.nContextMenu_menu.Size = new System.Drawing.Size(61, 4);
            this.nContextMenu_menu.ItemClicked += new ToolStripItemClickedEventHandler(this.nContextMenu_menu_ItemClicked);
            // 
            // CtrlNPictureDivisionList
            // 
            this.Name = "CtrlNPictureDivisionList";
            this.MouseClick += new MouseEventHandler(this.CtrlNPictureDivisionList_MouseClick);
            this.MouseDown += new MouseEventHandler(this.CtrlNPictureDivisionList_MouseDown);
            this.ResumeLayout(false);
        }
    }
}
