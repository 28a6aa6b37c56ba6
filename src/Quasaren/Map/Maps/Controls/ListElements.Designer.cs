using System.ComponentModel;

namespace Quasaren.Map.Maps.Controls
{
    partial class ListElements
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListElements));
         this.imageList1 = new System.Windows.Forms.ImageList(this.components);
         this.listView_elements = new System.Windows.Forms.ListView();
         this.SuspendLayout();
         // 
         // imageList1
         // 
         this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
         this.imageList1.TransparentColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
         this.imageList1.Images.SetKeyName(0, "_1l.png");
         this.imageList1.Images.SetKeyName(1, "link2.png");
         this.imageList1.Images.SetKeyName(2, "InputOn.png");
         this.imageList1.Images.SetKeyName(3, "OutPutOn.png");
         this.imageList1.Images.SetKeyName(4, "pir.png");
         this.imageList1.Images.SetKeyName(5, "normal.png");
         this.imageList1.Images.SetKeyName(6, "disarmed.png");
         this.imageList1.Images.SetKeyName(7, "server_normal.png");
         // 
         // listView_elements
         // 
         this.listView_elements.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.listView_elements.Dock = System.Windows.Forms.DockStyle.Fill;
         this.listView_elements.LargeImageList = this.imageList1;
         this.listView_elements.Location = new System.Drawing.Point(0, 0);
         this.listView_elements.Margin = new System.Windows.Forms.Padding(0);
         this.listView_elements.Name = "listView_elements";
         this.listView_elements.Size = new System.Drawing.Size(150, 284);
         this.listView_elements.SmallImageList = this.imageList1;
         this.listView_elements.TabIndex = 0;
         this.listView_elements.UseCompatibleStateImageBehavior = false;
         this.listView_elements.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView_elements_DragDrop);
         this.listView_elements.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView_elements_DragEnter);
         this.listView_elements.DragOver += new System.Windows.Forms.DragEventHandler(this.listView_elements_DragOver);
         this.listView_elements.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listView_elements_MouseDown);
         // 
         // ListElements
         // 
         this.Controls.Add(this.listView_elements);
         this.Name = "ListElements";
         this.Size = new System.Drawing.Size(150, 284);
         this.ResumeLayout(false);

        }
        #endregion
        private System.Windows.Forms.ListView listView_elements;
    }
}
