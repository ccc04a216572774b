// Stand-in for the maker's registration wizard assembly, which can't be had here.
// It registers nothing, stores and accepts no key, and always refuses.
using System;

namespace ITHit.WebDAV.Server.Wizard5_7_3628_11
{
    public static class WebDavWizard
    {
        public static void RegistrationRun()
        {
            Console.WriteLine("Registration refused: this wizard is a stand-in.");
        }
    }
}
