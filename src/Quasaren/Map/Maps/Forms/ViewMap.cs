/*
 * Hosts a dockable map viewer window that styles and captions its menu, passes the shared root
 * object to the embedded map control, and loads map files into that control. Choosing a file in
 * the dialog calls LoadPath. LoadPath first tries XML deserialization of a MapConfig, then falls
 * back to binary deserialization limited by MapTypesBinder. Only a successful load records the
 * path in a text file in the config directory. On Load, ReadPath fetches that path so the last map
 * reopens. The View items toggle tree visibility and proportion locking on the control, and
 * selection requests are forwarded to it.
 */
using System;
using System.IO;
using System.ComponentModel;
using System.Windows.Forms;
using Seldelor.Utilities.Serializers;
using WeifenLuo.WinFormsUI.Docking;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using Quasaren.Forms.NBase_GUI.CalsavexPalette;
using Quasaren.Globalizator;
using Quasaren.Map;
using Quasaren.Map.Maps;
using Quasaren.Map.Maps.Elements;
namespace Quasaren.Map.Maps.Forms
{
    using Common = global::Quasaren.Common;
    public partial class ViewMap : DockContent,Common.Interfaces.ISelectedElement
    {
        /// <summary>
        /// Backing field for MyRoot; ViewMap_Load restores the last file only when it is non-null.
        /// </summary>
        Common.Interfaces.IQuasarenRoot myRoot;
        
        /// <summary>
        /// nazwa pliku konfiguracji
        /// </summary>
        const string configFileName = "ViewMapLastFileUsing.txt";

        /// <summary>
        /// Caption strings for the menu items; the constructor copies them onto the items after
        /// TranslateControls, so these values replace the designer's captions.
        /// </summary>
        string text_File = "File";
        string text_Open = "Open";
        string text_Close = "Close";
        string text_Exit = "Exit";
        string text_View = "View";
        string text_LockProportion = "Lock proportio";
        string text_ShowTree = "Show tree";

        public ViewMap()
        {
            // Runs before InitializeComponent, so only fields exist at this point, not the
            // controls.
            Globalizator.Globalizator.TranslateStrings(this, "");
            InitializeComponent();

            nMenuStrip1.BackColor = BasePalette.BlackLight;
            toolStripMenuItem_File.OffSecondColorFont = BasePalette.Silver;
            toolStripMenuItem_File.OnSecondColorFont = BasePalette.LightGray;
            toolStripMenuItem_Open.OffSecondColorFont = BasePalette.Silver;
            toolStripMenuItem_Open.OnSecondColorFont = BasePalette.LightGray;
            nToolStripMenuItem_Close.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_Close.OnSecondColorFont = BasePalette.LightGray;
            nToolStripMenuItem_Exit.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_Exit.OnSecondColorFont = BasePalette.LightGray;
            nToolStripMenuItem_view.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_view.OnSecondColorFont = BasePalette.LightGray;
            nToolStripMenuItem_LockProportion.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_LockProportion.OnSecondColorFont = BasePalette.LightGray;
            nToolStripMenuItem_ShowTree.OffSecondColorFont = BasePalette.Silver;
            nToolStripMenuItem_ShowTree.OnSecondColorFont = BasePalette.LightGray;

            viewMapControl.BackColor =BasePalette.Graphite;
            viewMapControl.ForeColor =BasePalette.Gainsboro;

            // Controls are translated first and the text_ fields are assigned afterwards, so the
            // fields decide the final menu captions.
            Globalizator.Globalizator.TranslateControls(this);
            toolStripMenuItem_File.Text = text_File;
            toolStripMenuItem_Open.Text = text_Open;
            nToolStripMenuItem_Close.Text = text_Close;
            nToolStripMenuItem_Exit.Text = text_Exit;
            nToolStripMenuItem_view.Text = text_View;
            nToolStripMenuItem_ShowTree.Text = text_ShowTree;
            nToolStripMenuItem_LockProportion.Text = text_LockProportion;

            // Copies the possibly translated window caption to the dock tab.
            this.TabText = this.Text;


            // Assigns through the property so the map control receives the same root.
            this.MyRoot = Common.Root.BaseQuasarenRoot;
        }

        public Common.Interfaces.IQuasarenRoot MyRoot
        {
            get { return myRoot; }
            set 
            {
                myRoot = value;
                this.viewMapControl.MyRoot = value;
            }
        }

        private void nToolStripMenuItem_Exit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Writes the path as the whole file content; File.Create truncates an existing file, so
        /// only the latest path is kept. Does nothing when the config directory is missing.
        /// </summary>
        private void SavePath(string pathLastFile)
        {
            if (!Directory.Exists(Common.Root.ConfigDirectory))
                return;

            string fileName = Common.Root.ConfigDirectory + "//" + configFileName;
            var file = File.Create(fileName);
            StreamWriter sw = new StreamWriter(file);
            sw.Write(pathLastFile);
            sw.Close();
            sw.Dispose();
            file.Close();
            file.Dispose();
        }

        /// <summary>
        /// Returns null when the config directory or the file is missing, otherwise the full text
        /// that SavePath wrote.
        /// </summary>
        private string ReadPath()
        {
            if (!Directory.Exists(Common.Root.ConfigDirectory))
                return null;

            string fileName = Common.Root.ConfigDirectory + "//" + configFileName;
            
            if (!File.Exists(fileName))
                return null;

            return File.ReadAllText(fileName);
        }

        private void openFileDialog1_FileOk(object sender, CancelEventArgs e)
        {
            // The path is stored only after a successful load, so a file that fails both formats
            // never becomes the one reopened at startup.
            if (LoadPath(openFileDialog1.FileName))
        	{
                SavePath(openFileDialog1.FileName);
            }
        }

        private void toolStripMenuItem_Open_Click(object sender, EventArgs e)
        {
            openFileDialog1.ShowDialog();
        }

        /// <summary>
        /// Returns true when either format produced a tree for the control, and false only when
        /// both failed. Any exception in the XML attempt, a missing file included, leads to the
        /// binary attempt.
        /// </summary>
        private bool LoadPath(String path)
        {
            try
            {
                using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    Serializer xs = new Serializer(Seldelor.Utilities.Serializers.SerializationMethod.Xml);
                    MapConfig mapC = xs.Deserialize<MapConfig>(fs, false);
                    // The using block closes this stream before the fallback opens the file again.
                    viewMapControl.CurrentRoot = mapC.Levels;
                }

            }
            catch (Exception)
            {

                try
                {
                    FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read);


                    System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bFormatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
                    // Every type named in the stream goes through MapTypesBinder; a rejected type
                    // throws, and the inner catch turns that into a false result.
                    bFormatter.Binder = new MapTypesBinder();
                    viewMapControl.CurrentRoot = (Quasaren.Map.Maps.Elements.BaseElements)bFormatter.Deserialize(fileStream);

                    fileStream.Close();
                    fileStream.Dispose();
                }
                catch
                {
                    return false;
                }

            }
            return true;
        }

        private void nToolStripMenuItem_ShowTree_Click(object sender, EventArgs e)
        {
            // Toggles the check mark first and then pushes it to the control; the designer starts
            // both as true, which keeps them in step.
            nToolStripMenuItem_ShowTree.Checked = !nToolStripMenuItem_ShowTree.Checked;
            viewMapControl.IsTreeVisable = nToolStripMenuItem_ShowTree.Checked;
        }

        private void ViewMap_Load(object sender, EventArgs e)
        {
            if (myRoot != null)
            {
                string lastFileName = ReadPath();
                // File.Exists returns false for null, so loading is skipped when no path was
                // recorded or the recorded file is gone; a failed load is ignored here.
                if (File.Exists(lastFileName))
                {
                    LoadPath(lastFileName);
                }
            }
        }

        private void nToolStripMenuItem_LockProportion_Click(object sender, EventArgs e)
        {
            // The control's flag is the source of truth; the check mark follows it, and Invalidate
            // repaints with the new setting.
            viewMapControl.LockProportion = !viewMapControl.LockProportion;
            nToolStripMenuItem_LockProportion.Checked = viewMapControl.LockProportion;
            this.viewMapControl.Invalidate();
        }

        private void nToolStripMenuItem_Close_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void ViewMap_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing and leaving the window both call KillFormHint on the control.
            viewMapControl.KillFormHint();
        }

        private void ViewMap_Leave(object sender, EventArgs e)
        {
            viewMapControl.KillFormHint();
        }

        private void ViewMap_MouseLeave(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Forwards the ISelectedElement call to the map control unchanged.
        /// </summary>
        public void SelectObject(System.Object? sender, System.Object? obj)
        {
            this.viewMapControl.SelectObject(sender, obj);
        }

        public bool IsDisposedObject => base.IsDisposed;

        /// <summary>
        /// Resolves each type named in a binary stream and throws SerializationException for any
        /// type outside the allowed set.
        /// </summary>
        internal sealed class MapTypesBinder : System.Runtime.Serialization.SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Resolution uses the assembly-qualified name; a name that does not resolve is
                // rejected rather than returned as null.
                Type? type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                    throw new System.Runtime.Serialization.SerializationException("Type not allowed: " + typeName);
                return type;
            }

            /// <summary>
            /// Arrays are judged by their element type, and generics by every argument and then
            /// their open definition. Example: Nullable&lt;int&gt; checks int (primitive), then
            /// Nullable&lt;&gt; matches directly. List&lt;string[]&gt; checks string through the
            /// array, then List&lt;&gt; passes because its namespace is System.Collections.Generic.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                    return IsAllowed(type.GetElementType()!);
                if (type.IsGenericType)
                {
                    foreach (Type arg in type.GetGenericArguments())
                        if (!IsAllowed(arg))
                            return false;
                    type = type.GetGenericTypeDefinition();
                }
                // A type with no namespace gets an empty string, so it can pass only through the
                // explicit type checks.
                string ns = type.Namespace ?? "";
                return type.IsPrimitive || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                    || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Guid) || type == typeof(Nullable<>)
                    || ns == "System.Collections.Generic" || ns == "System.Drawing" || ns.StartsWith("Quasaren.");
            }
        }

    }
}
