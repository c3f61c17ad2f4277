/*
 * Opens the strategy tool center from either a toolbar button or a menu item, both passing their
 * FunctionId and injected add-in container to StrategyManager.Setup. Setup runs Logic.Init and
 * shows StgyToolCenterForm modally. While the form is open, each ShowInStockBoard event becomes a
 * document request built from FunctionId and the event's stock list. The menu item also answers
 * the StgyToolStripItem event topic by running its own click path.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.Client.Common;
using BRITEZA.DBY.IoC;
using ToolCenter.StgyManageCenter;
using ToolCenter.IdxManageCenter;

namespace BRITEZA.DBY.AddIns
{
    internal class StrategyManager
    {
        public static void Setup(string functionId, IAddInContainer addInContainer)
        {
            Logic.Init();
            StgyToolCenterForm frm = new StgyToolCenterForm();
            frm.Icon = Entity.VersionUtility.GetObject<System.Drawing.Icon>("logo");

            // The handler captures functionId and addInContainer, so each board request uses the
            // values passed to this Setup call.
            frm.ShowInStockBoard += delegate(object sender, BoardShowEventArgs eArgs)
            {
                string[] arr = functionId.Split(',');
                // FunctionId must split into exactly three comma-separated parts, or the event is
                // ignored and nothing loads. The parts become "part0 part1=part2", and the result
                // is then used as a format string that receives the stock list; for example,
                // "A,B,{0}" gives "A B={0}".
                if (arr.Length == 3)
                {
                    string formatStr = string.Format("{0} {1}={2}", arr[0], arr[1], arr[2]);

                    string keyStocks = string.Empty;
                    // Joins the converted stocks with commas, and each entry itself contains a
                    // comma. For example, SH 600000 and SZ 000001 give "SHSE,600000,SZSE,000001".
                    // An empty list leaves an empty string.
                    for (int i = 0; i < eArgs.StockList.Count; i++)
                    {
                        if (i > 0)
                        {
                            keyStocks += ",";
                        }

                        keyStocks += TransStockCode(eArgs.StockList[i]);
                    }

                    addInContainer.LoadDocument(string.Format(formatStr, keyStocks));
                }
            };

            frm.ShowDialog();
            frm.Dispose();
        }

        /// <summary>
        /// Maps a stock to a market prefix plus its code; markets other than SH and SZ fall back to
        /// the stock's own ToString text.
        /// </summary>
        private static string TransStockCode(BRITEZA.IndexCenterCore.Common.StockInfo si)
        {
            switch (si.MarketType)
            { 
                case BRITEZA.IndexCenterCore.Common.MarketType.SH:
                    return string.Format("SHSE,{0}", si.StockCode);
                case BRITEZA.IndexCenterCore.Common.MarketType.SZ:
                    return string.Format("SZSE,{0}", si.StockCode);
                default:
                    return si.ToString();
            }
        }
    }

    ///<summary>
    ///统计公式管理工具栏项
    ///</summary>
    [AddInToolStripItem("StgyToolStripItem")]
    public class StgyToolStripItem : ToolStripButton
    {
        public StgyToolStripItem()
        {
            InitializeComponent();
            this.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Write-only; the stored container is only read when a click calls Setup.
        /// </summary>
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        [AddInParameter]
        [Browsable(false)]
        public new string Text
        {
            get { return base.Text; }
            set { base.Text = value; }
        }

        /// <summary>
        /// Comma-separated setting read by Setup; if it stays empty, no board request ever loads a
        /// document.
        /// </summary>
        private string functionId = string.Empty;
        [AddInParameter]
        [Browsable(false)]
        public string FunctionId
        {
            get { return functionId; }
            set { functionId = value; }
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            StrategyManager.Setup(functionId, addInContainer);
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StgyToolStripItem));
            this.Image = ((System.Drawing.Image)(resources.GetObject("$this.Image")));
        }

        private IAddInContainer addInContainer;
    }

    ///<summary>
    ///统计公式管理菜单项
    ///</summary>
    [AddInToolStripItem("StgyToolStripMenuItem")]
    public class StgyToolStripMenuItem : ToolStripMenuItem
    {
        [Dependency]
        public IAddInContainer AddInContainer
        {
            set { addInContainer = value; }
        }

        private string functionId = string.Empty;
        [AddInParameter]
        [Browsable(false)]
        public string FunctionId
        {
            get { return functionId; }
            set { functionId = value; }
        }

        /// <summary>
        /// Topic handler; the one-argument call resolves to the protected OnClick below.
        /// </summary>
        [MVC.EventBroker.EventSubscription("topic://StgyToolStripItem")]
        public void OnClick(object sender, EventArgs e)
        {
            OnClick(e); 
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            StrategyManager.Setup(functionId, addInContainer);
        }
       
        private IAddInContainer addInContainer;
    }
}
