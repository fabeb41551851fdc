/*
 * Drives the program's windows as a user would under Xvfb: finds controls, clicks them and lets
 * the window process its messages.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace PrireTor.Tests
{
    public static class Ui
    {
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
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// 点击控件（按钮、图片按钮）
        /// </summary>
        public static void Click(Control control)
        {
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

        public static void Pump()
        {
            for (int i = 0; i < 5; i++)
            {
                Application.DoEvents();
            }
        }

        /// <summary>
        /// 当前显示的页
        /// </summary>
        public static Control CurrentPage(MainForm main)
        {
            Panel panel = Field<Panel>(main, "panel1");
            return panel.Controls[panel.Controls.Count - 1];
        }
    }
}
