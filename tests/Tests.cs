// 测试：像启动程序那样建起宿主，点击它放上的项，由定时器应答模态对话框
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using BRITEZA.DBY.Entity;
using ToolCenter.IdxManageCenter;
using ToolCenter.StgyManageCenter;

namespace BRITEZA.DBY.AddIns.Tests
{
    public static class Tests
    {
        /// <summary>
        /// Main returns failed, so the exit code is 0 only when all three tests pass.
        /// </summary>
        private static int passed, failed;

        [STAThread]
        public static int Main()
        {
            Run("中证指数", IndexCentre);
            Run("统计公式管理", FormulaCentre);
            Run("指标数据管理", DataManager);
            Console.WriteLine("{0} passed, {1} failed", passed, failed);
            return failed;
        }

        /// <summary>
        /// Any exception, Check's included, counts as one failure and prints its message, and the
        /// later tests still run.
        /// </summary>
        private static void Run(string name, MethodInvoker test)
        {
            try
            {
                test();
                passed++;
            }
            catch (Exception e)
            {
                failed++;
                Console.WriteLine("FAIL {0}: {1}", name, e.Message);
            }
        }

        private static void Check(bool condition, string what)
        {
            if (!condition)
            {
                throw new Exception(what);
            }
        }

        ///<summary>
        ///click 打开的模态对话框由定时器交给 answer 再关掉；查过 logo 图标后返回它
        ///</summary>
        private static Form Answer(MethodInvoker click, Action<Form> answer)
        {
            Form dialog = null;
            Exception error = null;
            // A Windows Forms timer ticks only through a message loop, so while click blocks in a
            // modal dialog, that dialog's loop drives the polling.
            Timer timer = new Timer();
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // With several modal forms the last one in OpenForms wins; with none, dialog
                    // stays null and polling continues.
                    if (form.Modal)
                    {
                        dialog = form;
                    }
                }
                if (dialog != null)
                {
                    timer.Stop();
                    try
                    {
                        answer(dialog);
                    }
                    catch (Exception e)
                    {
                        // Thrown here, the exception would surface in the dialog's message loop
                        // rather than in Answer, so it is kept for Check.
                        error = e;
                    }
                    // Closing ends the modal loop so click can return, and this happens even when
                    // answer failed.
                    dialog.Close();
                }
            };
            timer.Start();
            click();
            timer.Stop();
            // If click opened no modal dialog, it returned at once and dialog stayed null, which
            // gives the message "没有对话框".
            Check(error == null && dialog != null, error == null ? "没有对话框" : error.Message);
            // Icons are compared as Base64 strings of their saved bytes, since string == compares
            // contents.
            Check(Bytes(dialog.Icon) == Bytes(VersionUtility.GetObject<Icon>("logo")), "没有 logo 图标");
            return dialog;
        }

        private static string Bytes(Icon icon)
        {
            MemoryStream stream = new MemoryStream();
            icon.Save(stream);
            return Convert.ToBase64String(stream.ToArray());
        }

        private static void Nothing(Form dialog)
        {
        }

        private static void TypeCodes(Form dialog)
        {
            // This relies on the form's ActiveControl being the text box and its AcceptButton the
            // button; the click turns this text into two StockInfo entries, SH 600000 and SZ
            // 000001.
            dialog.ActiveControl.Text = "SH600000 SZ000001";
            dialog.AcceptButton.PerformClick();
        }

        private static void IndexCentre()
        {
            Host host = new Host(new string[0]);
            Check(Answer(host.ToolBar.Items["IdxToolStripItem"].PerformClick, Nothing) is IdxToolCenterForm, "工具栏");
            // 像启动程序那样带着事件主题运行宿主，主题发布后关掉它
            host = new Host(new string[] { "topic://IdxToolStripItem" });
            // Shown handlers run in the order they were added, so this Close follows any handler
            // the constructor attached for the topic.
            host.Shown += delegate { host.Close(); };
            Check(Answer(delegate { Application.Run(host); }, Nothing) is IdxToolCenterForm, "事件主题");
        }

        private static void FormulaCentre()
        {
            Host host = new Host(new string[0]);
            Check(Answer(host.ToolBar.Items["StgyToolStripItem"].PerformClick, TypeCodes) is StgyToolCenterForm, "工具栏");
            Check(host.Document.Text == "StockBoard Stocks=SHSE,600000,SZSE,000001", "载入了 " + host.Document.Text);

            ToolStripItem item = host.ToolMenu.DropDownItems["StgyToolStripMenuItem"];
            // This replaces the host's FunctionId, which has a {0} slot, with a two-part value;
            // clearing the document first means the check sees only what this click loads, and it
            // expects nothing.
            item.GetType().GetProperty("FunctionId").SetValue(item, "StockBoard,Stocks", null);
            host.Document.Text = "";
            Check(Answer(item.PerformClick, TypeCodes) is StgyToolCenterForm && host.Document.Text == "", "两段的 FunctionId");
        }

        private static void DataManager()
        {
            Host host = new Host(new string[0]);
            Check(Answer(host.ToolBar.Items["ddlToolStripItem"].PerformClick, Nothing) is DataLoad.Form1, "工具栏");
        }
    }
}
