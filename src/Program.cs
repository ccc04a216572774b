/*
 * Runs a registration wizard with Windows Forms when the first argument is exactly "license", and
 * exits with code 1 only when no argument is given. The resolve handler is attached before
 * RunRegWizard runs, so the wizard assembly can be loaded from the folder next to the calling
 * assembly.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace SetITHitWebDAVServerLicense
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            if (args.Length < 1)
            {
                return 1;
            }

            // First param - registration or license
            if (String.CompareOrdinal(args[0], "license") == 0)
            { //Registration a new license.

                try
                {
                    AppDomain.CurrentDomain.AssemblyResolve += currentDomain_AssemblyResolve;
                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    RunRegWizard();
                }
                catch (Exception ex)
                {
                    // Any failure, including a failed load, is shown as full exception text, and
                    // the process still exits with 0.
                    MessageBox.Show(ex.ToString());
                }

                return 0;
            }

            return 0;


        }

        static Assembly currentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (args.Name.StartsWith("ITHit.WebDAV.Server.Wizard", StringComparison.InvariantCultureIgnoreCase))
            {
                // The escaped code base is turned into a local file path, and only its directory
                // is kept.
                string dllPath = new Uri(Assembly.GetCallingAssembly().EscapedCodeBase).LocalPath;
                dllPath = Path.GetDirectoryName(dllPath);

                return Assembly.LoadFrom(Path.Combine(dllPath, "ITHit.WebDAV.Server.Wizard.dll"));
            }
            // Returning null leaves every other assembly name to normal resolution.
            return null;
        }

        private static void RunRegWizard()
        {
            ITHit.WebDAV.Server.Wizard5_7_3628_11.WebDavWizard.RegistrationRun();
        }
    }
}
