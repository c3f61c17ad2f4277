/*
 * Menu item that, when clicked, shows the DataLoad Form1 dialog modally with the logo icon and
 * then disposes it; it has no event-topic subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Entity;
using DataLoad;

namespace BRITEZA.DBY.AddIns
{
    ///<summary>
    ///指标数据管理菜单项
    ///</summary>
    [AddInToolStripItem("ddlToolStripMenuItem")]
    public class ddlToolStripMenuItem : ToolStripMenuItem
    {
        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Form1 frm = new Form1();
            frm.Icon = VersionUtility.GetObject<Icon>("logo");
            frm.ShowDialog();
            frm.Dispose();
        }
    }
}
