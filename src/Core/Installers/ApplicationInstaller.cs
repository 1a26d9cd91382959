/*
 * Combines several installers into one and runs them in the order they were added. TrueForAll
 * stops at the first false, so a failing Install skips every later installer. An empty list counts
 * as installed and installs successfully.
 */
using Android.Runtime;
using Android.Content;
using System.Collections.Generic;

namespace Syrodor.Core.Installers
{
    public class ApplicationInstaller : IInstaller
    {
        public bool IsInstalled {
            get {
                return installers.TrueForAll(i => i.IsInstalled);
            }
        }

        public ApplicationInstaller ()
        {
        }

        public void Add (IInstaller installer)
        {
            installers.Add(installer);
        }

        public bool Install ()
        {
            return installers.TrueForAll(i => i.Install());
        }

        private readonly List<IInstaller> installers = new List<IInstaller>();
    }
}
