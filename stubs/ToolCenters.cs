// 代用品：代替厂商的工具中心程序，只是能打开的普通窗口。
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using BRITEZA.IndexCenterCore.Common;

namespace BRITEZA.IndexCenterCore.Common
{
    public enum MarketType { SH, SZ }

    public class StockInfo
    {
        public MarketType MarketType;
        public string StockCode;
    }
}

namespace ToolCenter.IdxManageCenter
{
    public static class Logic
    {
        // 代用品无需初始化
        public static void Init()
        {
        }
    }

    public class IdxToolCenterForm : Form
    {
        public IdxToolCenterForm()
        {
            Text = "中证指数";
        }
    }
}

namespace ToolCenter.StgyManageCenter
{
    public class BoardShowEventArgs : EventArgs
    {
        public List<StockInfo> StockList = new List<StockInfo>();
    }

    ///<summary>
    ///输入如 "SH600000 SZ000001" 的代码，按钮把这些股票显示到股票板块
    ///</summary>
    public class StgyToolCenterForm : Form
    {
        public event EventHandler<BoardShowEventArgs> ShowInStockBoard;

        public StgyToolCenterForm()
        {
            Text = "统计公式管理";
            TextBox codes = new TextBox();
            Button button = new Button();
            button.Text = "显示到股票板块";
            button.Dock = codes.Dock = DockStyle.Top;
            button.Click += delegate
            {
                BoardShowEventArgs e = new BoardShowEventArgs();
                foreach (string code in codes.Text.Split(new char[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
                {
                    StockInfo si = new StockInfo();
                    si.MarketType = (MarketType)Enum.Parse(typeof(MarketType), code.Substring(0, 2), true);
                    si.StockCode = code.Substring(2);
                    e.StockList.Add(si);
                }
                if (ShowInStockBoard != null)
                {
                    ShowInStockBoard(this, e);
                }
            };
            Controls.Add(button);
            Controls.Add(codes);
            ActiveControl = codes;
            AcceptButton = button;
        }
    }
}

namespace DataLoad
{
    public class Form1 : Form
    {
        public Form1()
        {
            Text = "指标数据管理";
        }
    }
}
