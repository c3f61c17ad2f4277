/*
 * Menu-item counterpart of the Idx toolbar button: a click, from the menu or from the
 * IdxToolStripItem event topic, runs Logic.Init and shows IdxToolCenterForm modally with the logo
 * icon.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.MVC.EventBroker;
using BRITEZA.DBY.Entity;
using BRITEZA.DBY.Client.Common;
using ToolCenter.IdxManageCenter;

namespace BRITEZA.DBY.AddIns
{
    ///<summary>
    ///中证指数菜单项
    ///</summary>
    [AddInToolStripItem("IdxToolStripMenuItem")]
    public class IdxToolStripMenuItem : ToolStripMenuItem
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Logic.Init();
            IdxToolCenterForm frm = new IdxToolCenterForm();
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Topic handler; with one argument the call resolves to the protected OnClick, which
        /// raises Click and opens the form.
        /// </summary>
        [EventSubscription("topic://IdxToolStripItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e); 
        }
    }
}
