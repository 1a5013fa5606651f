// Stand-in of the SmartView runtime: the graphic objects of a screen, backed by WinForms controls.
using System;
using System.Collections;
using System.Windows.Forms;
using Kernel;
using PHIFunctionLibrary.Libs;

namespace Graphics
{
    public interface IGDocumentWrapper
    {
        IGWindow getWindow();
        object getScriptGraphicObjectByName(string name);
    }

    public interface IGWindow
    {
        double Width { get; set; }
        double Height { get; set; }
        double Left { get; set; }
        double Top { get; set; }
        string Title { get; set; }
        void Maximize();
        void Minimize();
        void Restore();
        void Close();
        void Print(string title);
    }
}

namespace Graphics.Objects
{
    public interface IGroupbox { }
    public interface ILabel { }
    public interface ITextBox { string Text { get; set; } }
    public interface IGAlarmViewer { void ClearEvents(); }
    public interface IBitmap { }
    public interface IGrouping { IList Children { get; } }
    public interface IButton { }
    public interface ICheckBox { }
}

// One class a kind of object; the screen document names the kind (its element name less "Object").
namespace Graphics.Objects.ScriptObjects
{
    public class GroupBoxObject : GroupBox, IGroupbox, ILogicalUnit { }
    public class LabelObject : Label, ILabel, ILogicalUnit { public LabelObject() { AutoSize = true; } }
    public class TextBoxObject : TextBox, ITextBox, ILogicalUnit { }
    public class ButtonObject : Button, IButton, ILogicalUnit { public ButtonObject() { AutoSize = true; } }
    public class CheckBoxObject : CheckBox, ICheckBox, ILogicalUnit { }
    public class BitmapObject : PictureBox, IBitmap, ILogicalUnit { public BitmapObject() { BorderStyle = BorderStyle.FixedSingle; } }

    public class GroupingObject : FlowLayoutPanel, IGrouping, ILogicalUnit
    {
        public GroupingObject() { AutoSize = true; }
        public IList Children { get { return Controls; } }
    }

    /// <summary>The event viewer: shows every event sent while it is open, in order, with its time, title and message.</summary>
    public class AlarmViewerObject : ListView, IGAlarmViewer, ILogicalUnit
    {
        public AlarmViewerObject()
        {
            Width = 740;
            Height = 260;
            View = View.Details;
            Columns.Add("Time", 100);
            Columns.Add("Title", 200);
            Columns.Add("Message", 420);
            SVEvent.Sent += Show;
            Disposed += (sender, e) => SVEvent.Sent -= Show;
        }

        void Show(DateTime time, string title, string message)
        {
            Items.Add(new ListViewItem(new[] { time.ToString("HH:mm:ss.fff"), title, message }));
        }

        public void ClearEvents() { Items.Clear(); }
    }
}
