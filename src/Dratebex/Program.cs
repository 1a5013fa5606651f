using System.Windows.Forms;
using Kernel.Logic;
using SmartView.CustomLogic;

namespace Dratebex
{
    public static class Program
    {
        /// <summary>Opens ScrDatabase in the viewer; the arguments are tag values, NAME=VALUE.</summary>
        public static Viewer Open(string[] tags)
        {
            return Viewer.Open(new ScrDatabase(), @"Runtime/Demo_2/Screens/ScrDatabase.xml", tags);
        }

        static void Main(string[] args)
        {
            // Application.Run shows the viewer window and returns only when that window is closed.
            Application.Run(Open(args));
        }
    }
}
