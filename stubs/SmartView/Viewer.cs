// Stand-in of the SmartView runtime: the viewer that opens a screen document for its logic and drives it.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Graphics;
using Kernel.Tag;

namespace Kernel.Logic
{
    /// <summary>The window of an open screen: holds its objects, calls its logic's handlers and shows its bound values.</summary>
    public class Viewer : Form, IGWindow, IGDocumentWrapper, ILogicalUnit
    {
        public readonly IDocumentLogic Logic;
        readonly Dictionary<Control, string> bound = new Dictionary<Control, string>();

        /// <summary>Sets the tags given as NAME=VALUE, then opens the document (a path below the program's folder) for the logic.</summary>
        public static Viewer Open(IDocumentLogic logic, string document, string[] tags)
        {
            foreach (var tag in tags)
            {
                int equals = tag.IndexOf('=');
                ViewerTagManager.GetTagProperty(tag.Substring(0, equals), true).ValueScript = tag.Substring(equals + 1);
            }
            var viewer = new Viewer(logic, XElement.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, document)));
            logic.Document = viewer;
            logic.Startup(viewer);
            logic.OnOpen(viewer);
            viewer.ShowValues();
            return viewer;
        }

        Viewer(IDocumentLogic logic, XElement screen)
        {
            Logic = logic;
            Text = (string)screen.Attribute("Title");
            Width = 800;
            Height = 600;
            var panel = new FlowLayoutPanel { Dock = DockStyle.Fill, AutoScroll = true };
            Controls.Add(panel);
            AddObjects(screen, panel.Controls);
            var timer = new Timer { Interval = 1000, Enabled = true };
            timer.Tick += (sender, e) => ShowValues();
            Disposed += (sender, e) => timer.Dispose();
        }

        void AddObjects(XElement parent, Control.ControlCollection into)
        {
            foreach (var element in parent.Elements())
            {
                var control = (Control)Activator.CreateInstance(Type.GetType("Graphics.Objects.ScriptObjects." + element.Name + "Object", true));
                control.Name = (string)element.Attribute("Name");
                control.Text = (string)element.Attribute("Text") ?? "";
                into.Add(control);
                var func = (string)element.Attribute("Func");
                if (func != null)
                    bound[control] = func;
                var mouseUp = (string)element.Attribute("MouseUp");
                if (mouseUp != null)
                    control.MouseUp += (sender, e) => RunHandler(mouseUp, control);
                AddObjects(element, control.Controls);
            }
        }

        /// <summary>Calls a handler: its failure is written to the log (standard error), and the screen goes on.</summary>
        void RunHandler(string handler, Control sender)
        {
            try
            {
                Call(handler, sender);
            }
            catch (TargetInvocationException failure)
            {
                Console.Error.WriteLine(handler + ": " + failure.InnerException);
            }
        }

        object Call(string method, params object[] arguments)
        {
            return Logic.GetType().GetMethod(method).Invoke(Logic, arguments);
        }

        /// <summary>Shows each bound object's value: its function's result on the tags that the logic names for it.</summary>
        void ShowValues()
        {
            foreach (var pair in bound)
            {
                var value = Call("Func____" + pair.Value, Call("GetTags" + pair.Value));
                var checkBox = pair.Key as CheckBox;
                if (checkBox != null)
                    checkBox.Checked = Convert.ToBoolean(value);
                else
                    pair.Key.Text = Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        public IGWindow getWindow() { return this; }
        public object getScriptGraphicObjectByName(string name) { return Controls.Find(name, true)[0]; }

        double IGWindow.Width { get { return Width; } set { Width = (int)value; } }
        double IGWindow.Height { get { return Height; } set { Height = (int)value; } }
        double IGWindow.Left { get { return Left; } set { Left = (int)value; } }
        double IGWindow.Top { get { return Top; } set { Top = (int)value; } }
        string IGWindow.Title { get { return Text; } set { Text = value; } }
        public void Maximize() { WindowState = FormWindowState.Maximized; }
        public void Minimize() { WindowState = FormWindowState.Minimized; }
        public void Restore() { WindowState = FormWindowState.Normal; }
        /// <summary>There is no printer here: printing the window does nothing.</summary>
        public void Print(string title) { }
    }
}
