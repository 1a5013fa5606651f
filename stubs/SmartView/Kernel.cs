// Stand-in of the SmartView runtime: the logic's contract with the host, the tag table, the event list,
// the service client and the database access that the screens call.
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Globalization;
using Graphics;

namespace Kernel
{
    /// <summary>The sender of a handler: a graphic object or the screen.</summary>
    public interface ILogicalUnit { }

    public delegate void ScreenTagChangingHandler(string screenTag);
    public delegate void ScreenTagChangedHandler(string screenTag);

    public class ScriptTagWrapper
    {
        public string _Name;
    }

    public static class ScreenTagItem
    {
        public static object NormalizeRuntimeCall(string name) { return name; }
    }
}

namespace Kernel.Logic
{
    /// <summary>What the host calls on a screen's logic.</summary>
    public interface IDocumentLogic
    {
        IGDocumentWrapper Document { set; }
        void Startup(ILogicalUnit sender);
        void OnOpen(ILogicalUnit sender);
        void setScreenTag(string varName, ScriptTagWrapper tag);
        ScriptTagWrapper getScreenTag(string varName);
        object getScreenTagValue(string screenTagExpr);
        void RegisterOnScreenTagChanging(ScreenTagChangingHandler handler);
        void UnregisterOnScreenTagChanging(ScreenTagChangingHandler handler);
        void RegisterOnScreenTagChanged(ScreenTagChangedHandler handler);
        void UnregisterOnScreenTagChanged(ScreenTagChangedHandler handler);
    }
}

namespace Kernel.Tag
{
    public interface ITagProperty
    {
        object ValueScript { get; set; }
    }

    /// <summary>The tag table, in memory: one property a tag name.</summary>
    public static class ViewerTagManager
    {
        class TagProperty : ITagProperty
        {
            public object ValueScript { get; set; }
        }

        static readonly Dictionary<string, ITagProperty> tags = new Dictionary<string, ITagProperty>();

        public static ITagProperty GetTagProperty(string name, bool create)
        {
            ITagProperty tag;
            if (!tags.TryGetValue(name, out tag) && create)
                tags[name] = tag = new TagProperty();
            return tag;
        }
    }
}

namespace Kernel.AppClient
{
    public static class RunServiceClientHelper
    {
        /// <summary>The runtime's service clients cannot run here: the start is recorded as an event.</summary>
        public static void RunServiceClient(string name)
        {
            PHIFunctionLibrary.Libs.SVEvent.Send("Service client", name + " started");
        }
    }
}

namespace PHIFunctionLibrary.Libs
{
    /// <summary>The event list: each event, with its time, goes to every open event viewer.</summary>
    public static class SVEvent
    {
        public static event Action<DateTime, string, string> Sent;

        public static void Send(string message) { Send("", message); }

        public static void Send(string title, string message)
        {
            var sent = Sent;
            if (sent != null)
                sent(DateTime.Now, title, message);
        }
    }

    public static class SVDBConnection
    {
        /// <summary>Runs the SQL on the ODBC connection and returns every row as its fields' strings.</summary>
        public static List<List<string>> Select(string connection, string sql)
        {
            var rows = new List<List<string>>();
            using (var odbc = new OdbcConnection(connection))
            {
                odbc.Open();
                using (var reader = new OdbcCommand(sql, odbc).ExecuteReader())
                    while (reader.Read())
                    {
                        var row = new List<string>();
                        for (int i = 0; i < reader.FieldCount; i++)
                            row.Add(Convert.ToString(reader.GetValue(i), CultureInfo.InvariantCulture));
                        rows.Add(row);
                    }
            }
            return rows;
        }
    }
}
