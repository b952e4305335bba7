/*
 * Runs the settings dialog against a fresh yalwa session. When the user confirms with OK, it
 * prints the resulting settings to standard output as indented JSON.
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
            Application.EnableVisualStyles();
            var session = new AppSession("yalwa", "yalwa.com", new AppSettings());
            using (var form = new FrmYalwaComPySetting(session))
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    Console.WriteLine(JsonConvert.SerializeObject(session.Cfg, Formatting.Indented));
                }
            }
        }
    }
}
