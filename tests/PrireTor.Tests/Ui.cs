/*
 * Drives the program's windows as a user would under Xvfb: finds controls, clicks them and lets
 * the window process its messages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PrireTor.Tests
{
    public static class Ui
    {
        /// <summary>
        /// Walks depth first, yielding a control before its children. The root itself is never
        /// yielded.
        /// </summary>
        public static IEnumerable<T> Find<T>(Control root) where T : Control
        {
            foreach (Control control in root.Controls)
            {
                if (control is T)
                    yield return (T)control;
                foreach (T child in Find<T>(control))
                    yield return child;
            }
        }

        public static T Field<T>(object owner, string name)
        {
            // Type.GetField with NonPublic does not return private fields declared on base
            // classes, so the field must be declared on the owner's own type.
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// 点击控件（按钮、图片按钮）
        /// </summary>
        public static void Click(Control control)
        {
            // Calling the protected OnClick raises Click as a real click would, without any mouse
            // input. Pump then lets the posted work run.
            typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
            Pump();
        }

        /// <summary>
        /// 点击窗体或页上名为 name 的控件
        /// </summary>
        public static void Click(object owner, string name)
        {
            object control = Field<object>(owner, name);
            if (control is ToolStripItem)
            {
                ((ToolStripItem)control).PerformClick();
                Pump();
            }
            else
            {
                Click((Control)control);
            }
        }

        public static void Pump(int ms = 50)
        {
            // Calls DoEvents every 10 ms until the time runs out; the default 50 ms gives about
            // five rounds.
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
        }

        /// <summary>
        /// 处理消息，直到条件成立（最多十秒）
        /// </summary>
        public static void WaitFor(Func<bool> done)
        {
            // The condition is checked before each round. After ten seconds the final Assert fails
            // the test.
            for (DateTime end = DateTime.Now.AddSeconds(10); !done() && DateTime.Now < end; Thread.Sleep(10))
                Application.DoEvents();
            Assert.True(done());
        }

        /// <summary>
        /// 做 act，关上它弹出的消息框（最多等十秒），返回消息框的文字
        /// </summary>
        public static string Message(Action act)
        {
            string text = null;
            // The WinForms timer ticks on the UI thread, and a modal box keeps pumping messages,
            // so the timer can close the box while act is still blocked inside it. The timer is
            // started before act for that reason. If no box appears, WaitFor fails after ten
            // seconds.
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                    if (box != null)
                    {
                        text = Field<string>(box, "msgbox_text");
                        box.Close();
                    }
                };
                timer.Start();
                act();
                WaitFor(() => text != null);
            }
            return text;
        }

        /// <summary>
        /// 单击列表的一个单元格，像列表收到的那样
        /// </summary>
        public static void Click(ListView list, ListViewItem.ListViewSubItem cell)
        {
            Rectangle r = cell.Bounds;
            // Uses the cell's centre point, handed to OnMouseUp as a left single click.
            var e = new MouseEventArgs(MouseButtons.Left, 1, r.X + r.Width / 2, r.Y + r.Height / 2, 0);
            typeof(Control).GetMethod("OnMouseUp", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(list, new object[] { e });
            Pump();
        }

        /// <summary>
        /// 从首页进入测试科目
        /// </summary>
        public static MainForm Start()
        {
            TestSubject.Make();
            HomeForm home = new HomeForm();
            home.Show();
            Click(Find<PrireTor.Controls.BgButton>(home).Single());
            // Windows from earlier tests can stay in OpenForms, so the last visible MainForm is
            // taken.
            return Application.OpenForms.OfType<MainForm>().Last(f => f.Visible);
        }

        /// <summary>
        /// 当前显示的页
        /// </summary>
        public static Control CurrentPage(MainForm main)
        {
            Panel panel = Field<Panel>(main, "panel1");
            // The last control in panel1 is taken as the page on show.
            return panel.Controls[panel.Controls.Count - 1];
        }
    }
}
