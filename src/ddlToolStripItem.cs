/*
 * Toolbar button that, when clicked, shows the DataLoad Form1 dialog modally with the shared logo
 * icon and disposes it after it closes. Unlike the Idx and strategy items, it runs no Logic.Init
 * first.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Entity;
using DataLoad;

namespace BRITEZA.DBY.AddIns
{
    ///<summary>
    ///指标数据管理工具栏项
    ///</summary>
    [AddInToolStripItem("ddlToolStripItem")]
    public class ddlToolStripItem : ToolStripButton
    {
        public ddlToolStripItem()
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hidden Text carries the add-in parameter attribute while storing its value in the base
        /// button's Text.
        /// </summary>
        [AddInParameter]
        [Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form1 frm=new Form1();
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            frm.ShowDialog();
            frm.Dispose();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Creates the components container, so Dispose finds it non-null and disposes it.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
