using Quasaren.Forms.NBase_GUI.Controls.DataGrid;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Quasaren.Forms.FenvaZa.Controls.TreeGrid;
using Quasaren.Forms.NBase_GUI.Controls.Menu;
using System.ComponentModel;

namespace Quasaren.Net.ApplicationServers.Controls
{
    partial class CtrlTreeServerDevices
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Drawing.StringFormat stringFormat1 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat2 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat3 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat4 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat5 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat6 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat7 = new System.Drawing.StringFormat();
            System.Drawing.StringFormat stringFormat8 = new System.Drawing.StringFormat();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            nContextMenu1 = new NContextMenu(components);
            nToolStripMenuItem_select_all = new NToolStripMenuItem();
            nToolStripMenuItem_deselect_all = new NToolStripMenuItem();
            nToolStripSeparator1 = new NToolStripSeparator();
            nToolStripMenuItem_selectGroup = new NToolStripMenuItem();
            nToolStripMenuItem_deselectGroup = new NToolStripMenuItem();
            nToolStripSeparator2 = new NToolStripSeparator();
            nToolStripMenuItem_CollapseAll = new NToolStripMenuItem();
            nToolStripMenuItem_ExpandAll = new NToolStripMenuItem();
            nToolStripSeparator3 = new NToolStripSeparator();
            nToolStripMenuItem_UseCameraName = new NToolStripMenuItem();
            nToolStripMenuItem_UseCameraPath = new NToolStripMenuItem();
            timer1 = new System.Windows.Forms.Timer(components);
            treeGridView1 = new TreeGridView();
            Column_Camera = new TreeGridColumn();
            Column_Path = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            Column_On = new NDataGridViewCheckBoxColumn();
            Column_Audio = new NDataGridViewCheckBoxColumn();
            colAuthorizationReq = new NDataGridViewCheckBoxColumn();
            nContextMenu1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)treeGridView1).BeginInit();
            SuspendLayout();
            // 
            // nContextMenu1
            // 
            nContextMenu1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8F);
            nContextMenu1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            nToolStripMenuItem_select_all,
            nToolStripMenuItem_deselect_all,
            nToolStripSeparator1,
            nToolStripMenuItem_selectGroup,
            nToolStripMenuItem_deselectGroup,
            nToolStripSeparator2,
            nToolStripMenuItem_CollapseAll,
            nToolStripMenuItem_ExpandAll,
            nToolStripSeparator3,
            nToolStripMenuItem_UseCameraName,
            nToolStripMenuItem_UseCameraPath});
            nContextMenu1.Name = "nContextMenu1";
            nContextMenu1.Size = new System.Drawing.Size(161, 198);
            // 
            // nToolStripMenuItem_select_all
            // 
            nToolStripMenuItem_select_all.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_select_all.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_select_all.BorderAngle = 110F;
            nToolStripMenuItem_select_all.Name = "nToolStripMenuItem_select_all";
            nToolStripMenuItem_select_all.OffAngle = 110F;
            nToolStripMenuItem_select_all.OffAngleFont = 90F;
            nToolStripMenuItem_select_all.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_select_all.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_select_all.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_select_all.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_select_all.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_select_all.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_select_all.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_select_all.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_select_all.OnAngle = 110F;
            nToolStripMenuItem_select_all.OnAngleFont = 90F;
            nToolStripMenuItem_select_all.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_select_all.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_select_all.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_select_all.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat1.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat1.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat1.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat1.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_select_all.SF = stringFormat1;
            nToolStripMenuItem_select_all.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_select_all.StaryImagePositionX = 5;
            nToolStripMenuItem_select_all.StaryShutCatPositionX = 120;
            nToolStripMenuItem_select_all.StaryTextPositionX = 25;
            nToolStripMenuItem_select_all.Text = "Select all";
            nToolStripMenuItem_select_all.TextOff = "Select all";
            nToolStripMenuItem_select_all.TextOn = "Select all";
            nToolStripMenuItem_select_all.Click += nToolStripMenuItem_select_all_Click;
            // 
            // nToolStripMenuItem_deselect_all
            // 
            nToolStripMenuItem_deselect_all.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_deselect_all.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_deselect_all.BorderAngle = 110F;
            nToolStripMenuItem_deselect_all.Name = "nToolStripMenuItem_deselect_all";
            nToolStripMenuItem_deselect_all.OffAngle = 110F;
            nToolStripMenuItem_deselect_all.OffAngleFont = 90F;
            nToolStripMenuItem_deselect_all.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_deselect_all.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_deselect_all.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_deselect_all.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_deselect_all.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselect_all.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_deselect_all.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselect_all.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_deselect_all.OnAngle = 110F;
            nToolStripMenuItem_deselect_all.OnAngleFont = 90F;
            nToolStripMenuItem_deselect_all.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselect_all.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_deselect_all.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_deselect_all.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat2.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat2.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat2.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat2.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_deselect_all.SF = stringFormat2;
            nToolStripMenuItem_deselect_all.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_deselect_all.StaryImagePositionX = 5;
            nToolStripMenuItem_deselect_all.StaryShutCatPositionX = 120;
            nToolStripMenuItem_deselect_all.StaryTextPositionX = 25;
            nToolStripMenuItem_deselect_all.Text = "Deselect all";
            nToolStripMenuItem_deselect_all.TextOff = "Deselect all";
            nToolStripMenuItem_deselect_all.TextOn = "Deselect all";
            nToolStripMenuItem_deselect_all.Click += nToolStripMenuItem_deselect_all_Click;
            // 
            // nToolStripSeparator1
            // 
            nToolStripSeparator1.BackColor = System.Drawing.Color.Black;
            nToolStripSeparator1.ForeColor = System.Drawing.Color.White;
            nToolStripSeparator1.Name = "nToolStripSeparator1";
            nToolStripSeparator1.Size = new System.Drawing.Size(157, 6);
            // 
            // nToolStripMenuItem_selectGroup
            // 
            nToolStripMenuItem_selectGroup.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_selectGroup.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_selectGroup.BorderAngle = 110F;
            nToolStripMenuItem_selectGroup.Name = "nToolStripMenuItem_selectGroup";
            nToolStripMenuItem_selectGroup.OffAngle = 110F;
            nToolStripMenuItem_selectGroup.OffAngleFont = 90F;
            nToolStripMenuItem_selectGroup.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_selectGroup.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_selectGroup.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_selectGroup.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_selectGroup.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_selectGroup.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_selectGroup.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_selectGroup.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_selectGroup.OnAngle = 110F;
            nToolStripMenuItem_selectGroup.OnAngleFont = 90F;
            nToolStripMenuItem_selectGroup.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_selectGroup.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_selectGroup.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_selectGroup.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat3.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat3.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat3.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat3.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_selectGroup.SF = stringFormat3;
            nToolStripMenuItem_selectGroup.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_selectGroup.StaryImagePositionX = 5;
            nToolStripMenuItem_selectGroup.StaryShutCatPositionX = 120;
            nToolStripMenuItem_selectGroup.StaryTextPositionX = 25;
            nToolStripMenuItem_selectGroup.Text = "Select group";
            nToolStripMenuItem_selectGroup.TextOff = "Select group";
            nToolStripMenuItem_selectGroup.TextOn = "Select group";
            nToolStripMenuItem_selectGroup.Click += nToolStripMenuItem_selectGroup_Click;
            // 
            // nToolStripMenuItem_deselectGroup
            // 
            nToolStripMenuItem_deselectGroup.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_deselectGroup.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_deselectGroup.BorderAngle = 110F;
            nToolStripMenuItem_deselectGroup.Name = "nToolStripMenuItem_deselectGroup";
            nToolStripMenuItem_deselectGroup.OffAngle = 110F;
            nToolStripMenuItem_deselectGroup.OffAngleFont = 90F;
            nToolStripMenuItem_deselectGroup.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_deselectGroup.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_deselectGroup.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_deselectGroup.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_deselectGroup.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselectGroup.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_deselectGroup.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselectGroup.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_deselectGroup.OnAngle = 110F;
            nToolStripMenuItem_deselectGroup.OnAngleFont = 90F;
            nToolStripMenuItem_deselectGroup.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_deselectGroup.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_deselectGroup.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_deselectGroup.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat4.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat4.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat4.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat4.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_deselectGroup.SF = stringFormat4;
            nToolStripMenuItem_deselectGroup.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_deselectGroup.StaryImagePositionX = 5;
            nToolStripMenuItem_deselectGroup.StaryShutCatPositionX = 120;
            nToolStripMenuItem_deselectGroup.StaryTextPositionX = 25;
            nToolStripMenuItem_deselectGroup.Text = "Deselect group";
            nToolStripMenuItem_deselectGroup.TextOff = "Deselect group";
            nToolStripMenuItem_deselectGroup.TextOn = "Deselect group";
            nToolStripMenuItem_deselectGroup.Click += nToolStripMenuItem_deselectGroup_Click;
            // 
            // nToolStripSeparator2
            // 
            nToolStripSeparator2.BackColor = System.Drawing.Color.Black;
            nToolStripSeparator2.ForeColor = System.Drawing.Color.White;
            nToolStripSeparator2.Name = "nToolStripSeparator2";
            nToolStripSeparator2.Size = new System.Drawing.Size(157, 6);
            // 
            // nToolStripMenuItem_CollapseAll
            // 
            nToolStripMenuItem_CollapseAll.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_CollapseAll.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_CollapseAll.BorderAngle = 110F;
            nToolStripMenuItem_CollapseAll.Name = "nToolStripMenuItem_CollapseAll";
            nToolStripMenuItem_CollapseAll.OffAngle = 110F;
            nToolStripMenuItem_CollapseAll.OffAngleFont = 90F;
            nToolStripMenuItem_CollapseAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_CollapseAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_CollapseAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_CollapseAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_CollapseAll.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_CollapseAll.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_CollapseAll.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_CollapseAll.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_CollapseAll.OnAngle = 110F;
            nToolStripMenuItem_CollapseAll.OnAngleFont = 90F;
            nToolStripMenuItem_CollapseAll.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_CollapseAll.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_CollapseAll.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_CollapseAll.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat5.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat5.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat5.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat5.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_CollapseAll.SF = stringFormat5;
            nToolStripMenuItem_CollapseAll.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_CollapseAll.StaryImagePositionX = 5;
            nToolStripMenuItem_CollapseAll.StaryShutCatPositionX = 120;
            nToolStripMenuItem_CollapseAll.StaryTextPositionX = 25;
            nToolStripMenuItem_CollapseAll.Text = "Collapse all";
            nToolStripMenuItem_CollapseAll.TextOff = "Collapse all";
            nToolStripMenuItem_CollapseAll.TextOn = "Collapse all";
            nToolStripMenuItem_CollapseAll.Click += nToolStripMenuItem_CollapseAll_Click;
            // 
            // nToolStripMenuItem_ExpandAll
            // 
            nToolStripMenuItem_ExpandAll.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_ExpandAll.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_ExpandAll.BorderAngle = 110F;
            nToolStripMenuItem_ExpandAll.Name = "nToolStripMenuItem_ExpandAll";
            nToolStripMenuItem_ExpandAll.OffAngle = 110F;
            nToolStripMenuItem_ExpandAll.OffAngleFont = 90F;
            nToolStripMenuItem_ExpandAll.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_ExpandAll.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_ExpandAll.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_ExpandAll.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_ExpandAll.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_ExpandAll.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_ExpandAll.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_ExpandAll.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_ExpandAll.OnAngle = 110F;
            nToolStripMenuItem_ExpandAll.OnAngleFont = 90F;
            nToolStripMenuItem_ExpandAll.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_ExpandAll.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_ExpandAll.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_ExpandAll.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat6.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat6.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat6.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat6.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_ExpandAll.SF = stringFormat6;
            nToolStripMenuItem_ExpandAll.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_ExpandAll.StaryImagePositionX = 5;
            nToolStripMenuItem_ExpandAll.StaryShutCatPositionX = 120;
            nToolStripMenuItem_ExpandAll.StaryTextPositionX = 25;
            nToolStripMenuItem_ExpandAll.Text = "Expand all";
            nToolStripMenuItem_ExpandAll.TextOff = "Expand all";
            nToolStripMenuItem_ExpandAll.TextOn = "Expand all";
            nToolStripMenuItem_ExpandAll.Click += nToolStripMenuItem_ExpandAll_Click;
            // 
            // nToolStripSeparator3
            // 
            nToolStripSeparator3.BackColor = System.Drawing.Color.Black;
            nToolStripSeparator3.ForeColor = System.Drawing.Color.White;
            nToolStripSeparator3.Name = "nToolStripSeparator3";
            nToolStripSeparator3.Size = new System.Drawing.Size(157, 6);
            // 
            // nToolStripMenuItem_UseCameraName
            // 
            nToolStripMenuItem_UseCameraName.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraName.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraName.BorderAngle = 110F;
            nToolStripMenuItem_UseCameraName.Name = "nToolStripMenuItem_UseCameraName";
            nToolStripMenuItem_UseCameraName.OffAngle = 110F;
            nToolStripMenuItem_UseCameraName.OffAngleFont = 90F;
            nToolStripMenuItem_UseCameraName.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraName.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraName.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_UseCameraName.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_UseCameraName.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraName.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_UseCameraName.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraName.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_UseCameraName.OnAngle = 110F;
            nToolStripMenuItem_UseCameraName.OnAngleFont = 90F;
            nToolStripMenuItem_UseCameraName.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraName.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraName.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_UseCameraName.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat7.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat7.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat7.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat7.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_UseCameraName.SF = stringFormat7;
            nToolStripMenuItem_UseCameraName.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_UseCameraName.StaryImagePositionX = 5;
            nToolStripMenuItem_UseCameraName.StaryShutCatPositionX = 120;
            nToolStripMenuItem_UseCameraName.StaryTextPositionX = 25;
            nToolStripMenuItem_UseCameraName.Text = "Use camera name";
            nToolStripMenuItem_UseCameraName.TextOff = "Use camera name";
            nToolStripMenuItem_UseCameraName.TextOn = "Use camera name";
            nToolStripMenuItem_UseCameraName.Click += nToolStripMenuItem_UseCameraName_Click;
            // 
            // nToolStripMenuItem_UseCameraPath
            // 
            nToolStripMenuItem_UseCameraPath.Border1 = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraPath.Border2 = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraPath.BorderAngle = 110F;
            nToolStripMenuItem_UseCameraPath.Name = "nToolStripMenuItem_UseCameraPath";
            nToolStripMenuItem_UseCameraPath.OffAngle = 110F;
            nToolStripMenuItem_UseCameraPath.OffAngleFont = 90F;
            nToolStripMenuItem_UseCameraPath.OffEnabledFirstColorFont = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraPath.OffEnabledSecondColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraPath.OffEnableFirstColor = System.Drawing.Color.DarkGray;
            nToolStripMenuItem_UseCameraPath.OffEnableSecondColor = System.Drawing.Color.WhiteSmoke;
            nToolStripMenuItem_UseCameraPath.OffFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraPath.OffFirstColorFont = System.Drawing.Color.Gray;
            nToolStripMenuItem_UseCameraPath.OffSecondColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraPath.OffSecondColorFont = System.Drawing.Color.FromArgb(192, 192, 192);
            nToolStripMenuItem_UseCameraPath.OnAngle = 110F;
            nToolStripMenuItem_UseCameraPath.OnAngleFont = 90F;
            nToolStripMenuItem_UseCameraPath.OnFirstColor = System.Drawing.Color.Black;
            nToolStripMenuItem_UseCameraPath.OnFirstColorFont = System.Drawing.Color.White;
            nToolStripMenuItem_UseCameraPath.OnSecondColor = System.Drawing.Color.FromArgb(244, 149, 43);
            nToolStripMenuItem_UseCameraPath.OnSecondColorFont = System.Drawing.Color.FromArgb(211, 211, 211);
            stringFormat8.Alignment = System.Drawing.StringAlignment.Far;
            stringFormat8.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.None;
            stringFormat8.LineAlignment = System.Drawing.StringAlignment.Center;
            stringFormat8.Trimming = System.Drawing.StringTrimming.Character;
            nToolStripMenuItem_UseCameraPath.SF = stringFormat8;
            nToolStripMenuItem_UseCameraPath.Size = new System.Drawing.Size(160, 22);
            nToolStripMenuItem_UseCameraPath.StaryImagePositionX = 5;
            nToolStripMenuItem_UseCameraPath.StaryShutCatPositionX = 120;
            nToolStripMenuItem_UseCameraPath.StaryTextPositionX = 25;
            nToolStripMenuItem_UseCameraPath.Text = "Use camera path";
            nToolStripMenuItem_UseCameraPath.TextOff = "Use camera path";
            nToolStripMenuItem_UseCameraPath.TextOn = "Use camera path";
            nToolStripMenuItem_UseCameraPath.Click += nToolStripMenuItem_UseCameraPath_Click;
            // 
            // timer1
            // 
            timer1.Interval = 1000;
            timer1.Tick += timer1_Tick;
            // 
            // treeGridView1
            // 
            treeGridView1.AllowAllNodesSelection = false;
            treeGridView1.AllowSelectObjectInApp = true;
            treeGridView1.AllowUserToAddRows = false;
            treeGridView1.AllowUserToDeleteRows = false;
            treeGridView1.AllowUserToResizeRows = false;
            treeGridView1.BackgroundColor = System.Drawing.Color.FromArgb(230, 230, 230);
            treeGridView1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            treeGridView1.BorderStyleChild = null;
            treeGridView1.BorderStyleRoot = null;
            treeGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(40, 40, 40);
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.FromArgb(215, 215, 215);
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            treeGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            treeGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            treeGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] { Column_Camera, Column_Path, Column_Description, Column_On, Column_Audio, colAuthorizationReq });
            treeGridView1.ContextMenuStrip = nContextMenu1;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(230, 230, 230);
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.FromArgb(190, 190, 190);
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.Color.FromArgb(50, 50, 50);
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            treeGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            treeGridView1.Dock = System.Windows.Forms.DockStyle.Fill;
            treeGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnKeystroke;
            treeGridView1.EnableHeadersVisualStyles = false;
            treeGridView1.GridColor = System.Drawing.Color.Black;
            treeGridView1.Location = new System.Drawing.Point(0, 0);
            treeGridView1.Name = "treeGridView1";
            treeGridView1.OnDrag = true;
            treeGridView1.RowHeadersVisible = false;
            treeGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            treeGridView1.ShowFormHint = true;
            treeGridView1.Size = new System.Drawing.Size(742, 447);
            treeGridView1.TabIndex = 4;
            treeGridView1.CellContentClick += treeGridView1_CellContentClick;
            treeGridView1.CellMouseDown += treeGridView1_CellMouseDown;
            treeGridView1.ColumnWidthChanged += treeGridView1_ColumnWidthChanged;
            // 
            // Column_Camera
            // 
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            Column_Camera.DefaultCellStyle = dataGridViewCellStyle3;
            Column_Camera.DefaultNodeImage = null;
            Column_Camera.FillWeight = 12.69035F;
            Column_Camera.HeaderText = "Camera";
            Column_Camera.Name = "Column_Camera";
            Column_Camera.ReadOnly = true;
            Column_Camera.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_Camera.Width = 137;
            // 
            // Column_Path
            // 
            dataGridViewCellStyle4.ForeColor = System.Drawing.Color.DarkGray;
            Column_Path.DefaultCellStyle = dataGridViewCellStyle4;
            Column_Path.FillWeight = 12.69035F;
            Column_Path.HeaderText = "Path";
            Column_Path.Name = "Column_Path";
            Column_Path.ReadOnly = true;
            Column_Path.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_Path.Width = 138;
            // 
            // Column_Description
            // 
            Column_Description.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            Column_Description.FillWeight = 12.69035F;
            Column_Description.HeaderText = "Description";
            Column_Description.Name = "Column_Description";
            Column_Description.ReadOnly = true;
            Column_Description.SortMode = DataGridViewColumnSortMode.NotSortable;
            Column_Description.Width = 200;
            // 
            // Column_On
            // 
            Column_On.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column_On.FillWeight = 253.8071F;
            Column_On.HeaderText = "On / Off";
            Column_On.Name = "Column_On";
            Column_On.Resizable = DataGridViewTriState.False;
            // 
            // Column_Audio
            // 
            Column_Audio.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            Column_Audio.HeaderText = "Audio";
            Column_Audio.Name = "Column_Audio";
            Column_Audio.Resizable = DataGridViewTriState.True;
            // 
            // colAuthorizationReq
            // 
            colAuthorizationReq.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
            colAuthorizationReq.FillWeight = 208.1218F;
            colAuthorizationReq.HeaderText = "Authorization required";
            colAuthorizationReq.Name = "colAuthorizationReq";
            colAuthorizationReq.Resizable = DataGridViewTriState.False;
            // 
            // CtrlTreeServerDevices
            // 
            Controls.Add(treeGridView1);
            Name = "CtrlTreeServerDevices";
            Size = new System.Drawing.Size(742, 447);
            Load += CtrlTreeServerDevices_Load;
            nContextMenu1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)treeGridView1).EndInit();
            ResumeLayout(false);
        }

        #endregion

        private TreeGridView treeGridView1;
        private TreeGridColumn Column_Camera;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Path;
        private System.Windows.Forms.DataGridViewTextBoxColumn Column_Description;
        private NDataGridViewCheckBoxColumn Column_On;
        private NDataGridViewCheckBoxColumn Column_Audio;
        private NDataGridViewCheckBoxColumn colAuthorizationReq;
        private NContextMenu nContextMenu1;
        private NToolStripMenuItem nToolStripMenuItem_select_all;
        private NToolStripMenuItem nToolStripMenuItem_deselect_all;
        private NToolStripSeparator nToolStripSeparator1;
        private NToolStripMenuItem nToolStripMenuItem_CollapseAll;
        private NToolStripMenuItem nToolStripMenuItem_ExpandAll;
        private System.Windows.Forms.Timer timer1;
        private NToolStripMenuItem nToolStripMenuItem_selectGroup;
        private NToolStripMenuItem nToolStripMenuItem_deselectGroup;
        private NToolStripSeparator nToolStripSeparator2;
        private NToolStripSeparator nToolStripSeparator3;
        private NToolStripMenuItem nToolStripMenuItem_UseCameraName;
        private NToolStripMenuItem nToolStripMenuItem_UseCameraPath;
    }
}
