/*
 * Toolbar button that, when clicked, runs Logic.Init and then shows IdxToolCenterForm modally with
 * the shared logo icon, disposing the form after it closes. The constructor loads the button image
 * from the class's resources and makes the background transparent.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.Client.Common;
using ToolCenter.IdxManageCenter;

namespace BRITEZA.DBY.AddIns
{
    ///<summary>
    ///中证指数工具栏项
    ///</summary>
    [AddInToolStripItem("IdxToolStripItem")]
    public class IdxToolStripItem : ToolStripButton
    {
        public IdxToolStripItem()
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Hides the inherited Text only to attach the add-in parameter and designer-hiding
        /// attributes; the value is still stored in the base button.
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
            Logic.Init();
            IdxToolCenterForm frm =new IdxToolCenterForm();
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            // ShowDialog blocks until the form closes, and a modally shown form is not disposed on
            // close, so it is disposed here.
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
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IdxToolStripItem));
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
        }
    }
}
