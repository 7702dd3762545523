/*
 * Test helpers that start Main from a reset state and reach its controls through reflection.
 * Protected handlers such as OnMouseDown and OnPopup are invoked directly, Where finds coordinates
 * by the bar's own hit test, and Answering pumps a timer so modal boxes opened inside an action
 * are read and closed.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using SerialTool;
using UtilityLibrary.WinControls;
using WeifenLuo.WinFormsUI.Docking;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialTool.Tests
{
    /// <summary>
    /// Starts the program's window as Program does and drives its controls the way a user's
    /// mouse and keyboard reach them.
    /// </summary>
    internal static class Ui
    {
        public static Main Start()
        {
            // Pages from an earlier test are still held in the static dictionary, so they are
            // disposed and the dictionary emptied before the lists are reset.
            foreach (DockContent page in LeftBar.frms.Values)
                page.Dispose();
            LeftBar.frms.Clear();
            foreach (var list in new[] { Cps.CommonZoneList, Cps.RadioDigChInfoList, Cps.RadioAnalogChInfoList, Cps.RadioMiscChInfoList,
                Cps.CommonScanList, Cps.CommonRxGroupList, Cps.RadioMSGList, Cps.CommonPrivacyList })
                list.Clear();
            Cps.CommonBaseInfo.Clear();
            Cps.DebugDigInfo.Clear();
            Cps.DebugDigInfo_uvf.Clear();
            Cps.SU = false;
            Cps.Radio_Func = 0;
            Cps.Machine_num = "";
            // The language is reset before Main is built so every test starts from the Chinese
            // texts the asserts expect.
            MultiLanguage.LoadLanguage("中文");
            Main main = new Main();
            main.Show();
            Application.DoEvents();
            return main;
        }

        public static T Field<T>(object owner, string name)
        {
            // Type.GetField does not return private fields declared in a base class, so each type
            // up the chain is asked in turn and the most derived match wins.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null)
                    return (T)f.GetValue(owner);
            }
            throw new MissingFieldException(name);
        }

        public static void Call(object owner, string method, params object[] args)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                if (m != null)
                {
                    m.Invoke(owner, args);
                    return;
                }
            }
            throw new MissingMethodException(method);
        }

        public static OutlookBar2 Bar(Main main)
        {
            return main.leftBar.outlookBar1;
        }

        public static OutlookBarBand Band(Main main, string tag)
        {
            // A band is found by the tag of any of its items, not by its caption, so the lookup
            // works in either language.
            return Bar(main).Bands.First(b => b.Items.Any(i => (string)i.Tag == tag));
        }

        /// <summary>
        /// A point of the bar where its hit test gives this kind and index.
        /// </summary>
        public static Point Where(OutlookBar bar, HitTestType type, int index)
        {
            // Scans the column at x 10 from top to bottom in steps of 2 and returns the first
            // point the hit test matches.
            for (int y = 1; y < bar.Height; y += 2)
            {
                int i;
                if (bar.HitTest(new Point(10, y), out i, false) == type && i == index)
                    return new Point(10, y);
            }
            throw new InvalidOperationException("no " + type + " " + index);
        }

        public static void Press(Control control, MouseButtons button, Point at, int clicks = 1)
        {
            MouseEventArgs e = new MouseEventArgs(button, clicks, at.X, at.Y, 0);
            Call(control, "OnMouseDown", e);
            if (clicks == 2)
                Call(control, "OnMouseDoubleClick", e);
            Application.DoEvents();
        }

        public static void OpenBand(Main main, string tag)
        {
            OutlookBar2 bar = Bar(main);
            Press(bar, MouseButtons.Left, Where(bar, HitTestType.Header, bar.Bands.IndexOf(Band(main, tag))));
        }

        /// <summary>
        /// A right click on the open band at the given place: the menu's entries as its popup
        /// leaves them, by their text.
        /// </summary>
        public static Dictionary<string, MenuItem> RightClick(OutlookBar2 bar, Point at)
        {
            Press(bar, MouseButtons.Right, at);
            // The popup handler sets each entry's Visible and Enabled for the place pressed, so
            // the entries are read only after raising it; two entries with the same text would
            // make ToDictionary throw.
            Call(bar.ContextMenu, "OnPopup", EventArgs.Empty);
            return bar.ContextMenu.MenuItems.Cast<MenuItem>().ToDictionary(m => m.Text);
        }

        /// <summary>
        /// Runs the action; every message box it opens is closed at once and its text returned.
        /// </summary>
        public static List<string> Answering(Action action, Action<Form> onOtherDialog = null)
        {
            List<string> shown = new List<string>();
            // A Forms timer ticks only while messages are pumped, which a modal dialog's loop does
            // while the action is blocked in it.
            Timer timer = new Timer { Interval = 20 };
            timer.Tick += (sender, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                {
                    // A modal form with a msgbox_text field is taken as the program's message box;
                    // any other modal form goes to the callback on every tick it stays open.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);
                    if (text != null)
                    {
                        shown.Add((string)text.GetValue(form));
                        form.Close();
                    }
                    else if (onOtherDialog != null)
                    {
                        onOtherDialog(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        public static DockContent OpenItem(Main main, string tag, int index)
        {
            OpenBand(main, tag);
            OutlookBar2 bar = Bar(main);
            Press(bar, MouseButtons.Left, Where(bar, HitTestType.Item, index));
            Application.DoEvents();
            // The opened page is looked up by the item's Name in the static page dictionary.
            return LeftBar.frms[Band(main, tag).Items[index].Name];
        }
    }
}
