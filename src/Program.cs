/*
 * Opens the settings dialog on a new default session. Only when the dialog closes with OK does it
 * print the session's settings to the console as indented JSON.
 */
using System;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace Obsalin
{
    internal static class Program
    {
        [STAThread]
        private static void Main()
        {
            var session = new AppSession("default", "Default", new AppSettings());
            if (new FrmOlxBgSetting(session).ShowDialog() == DialogResult.OK)
                Console.WriteLine(JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
        }
    }
}
