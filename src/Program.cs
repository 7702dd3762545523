using System;
using System.Windows.Forms;

namespace SerialTool
{
    static class Program
    {
        /// <summary>
        /// -su opens the super-user pages (DigDebugSet).
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            // Matches "-su" exactly and in any position.
            if (Array.IndexOf(args, "-su") >= 0)
            {
                Cps.SU = true;
            }
            // Must run before Main is built, because its InitializeComponent reads multiStrings.
            MultiLanguage.LoadLanguage("中文");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Main());
        }
    }
}
