// 启动程序：代替交易终端，只做宿主的那一部分：载入插件，放上工具栏和菜单，发布事件主题。
using System;
using System.Reflection;
using System.Windows.Forms;

using BRITEZA.DBY.AddIn;
using BRITEZA.DBY.IoC;
using BRITEZA.DBY.MVC.EventBroker;

namespace BRITEZA.DBY
{
    ///<summary>
    ///宿主窗口：订阅了命令行上事件主题的方法在窗口显示后调用
    ///</summary>
    public class Host : Form, IAddInContainer
    {
        ///<summary>
        ///插件项名称的开头与标题；统计公式的 FunctionId（文档,键,{0}）
        ///</summary>
        private static string[,] captions = { { "Idx", "中证指数" }, { "Stgy", "统计公式管理" }, { "ddl", "指标数据管理" } };
        private const string functionId = "StockBoard,Stocks,{0}";

        public ToolStrip ToolBar = new ToolStrip();
        public ToolStripMenuItem ToolMenu = new ToolStripMenuItem("工具");
        public Label Document = new Label();

        [STAThread]
        public static void Main(string[] topics)
        {
            Application.Run(new Host(topics));
        }

        public Host(string[] topics)
        {
            Text = "交易终端";
            MainMenuStrip = new MenuStrip();
            MainMenuStrip.Items.Add(ToolMenu);
            Document.Dock = DockStyle.Fill;
            Controls.Add(Document);
            Controls.Add(ToolBar);
            Controls.Add(MainMenuStrip);

            Assembly addIns = Assembly.Load("BRITEZA.DBY.AddIns");
            foreach (Type type in addIns.GetTypes())
            {
                object[] names = type.GetCustomAttributes(typeof(AddInToolStripItemAttribute), false);
                if (names.Length == 0)
                {
                    continue;
                }
                ToolStripItem item = (ToolStripItem)Activator.CreateInstance(type);
                item.Name = ((AddInToolStripItemAttribute)names[0]).Name;
                for (int i = 0; i < captions.GetLength(0); i++)
                {
                    if (item.Name.StartsWith(captions[i, 0]))
                    {
                        item.Text = captions[i, 1];
                    }
                }
                foreach (PropertyInfo property in type.GetProperties())
                {
                    if (property.IsDefined(typeof(AddInParameterAttribute), false))
                    {
                        property.SetValue(item, property.Name == "Text" ? item.Text : functionId, null);
                    }
                    if (property.IsDefined(typeof(DependencyAttribute), false))
                    {
                        property.SetValue(item, this, null);
                    }
                }
                foreach (MethodInfo method in type.GetMethods())
                {
                    foreach (EventSubscriptionAttribute subscription in method.GetCustomAttributes(typeof(EventSubscriptionAttribute), false))
                    {
                        if (Array.IndexOf(topics, subscription.Topic) >= 0)
                        {
                            Shown += (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), item, method);
                        }
                    }
                }
                if (item is ToolStripMenuItem)
                {
                    ToolMenu.DropDownItems.Add(item);
                }
                else
                {
                    ToolBar.Items.Add(item);
                }
            }
        }

        public void LoadDocument(string document)
        {
            Document.Text = document;
            Console.WriteLine(document);
        }
    }
}
