using System.ComponentModel;

namespace Quasaren.Map.Maps.Controls
{
    partial class ListElementForCity
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.Windows.Forms.ImageList imageList1;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
                        this.components = new System.ComponentModel.Container();
            
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            
            this.listView_city = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // imageList1
            // 

            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(25, 25);
            this.imageList1.TransparentColor = Quasaren.Forms.NBase_GUI.CalsavexPalette.BasePalette.Transparent;
            // 
            // listView_city
            // 
            this.listView_city.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.listView_city.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listView_city.LargeImageList = this.imageList1;
            this.listView_city.Location = new System.Drawing.Point(0, 0);
            this.listView_city.Name = "listView_city";
            this.listView_city.Size = new System.Drawing.Size(104, 146);
            this.listView_city.TabIndex = 0;
            this.listView_city.UseCompatibleStateImageBehavior = false;
            this.listView_city.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_city_DragEnter);
            this.listView_city.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_city_DragOver);

            this.listView_city.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_city_MouseDown);
            // 
            // ListElementForCity
            // 
            this.Controls.Add(this.listView_city);
            this.Name = "ListElementForCity";
            this.Size = new System.Drawing.Size(104, 146);
            this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ListView listView_city;
    }
}
