/*
 * Lets only one instance run at a time and loads dependent DLLs from the program's own embedded
 * resources. Main tries to take a named mutex without waiting and returns at once if another
 * instance holds it. It then hooks AssemblyResolve and runs the main form until that form closes.
 */
using System;
using System.Linq;
using System.Reflection;
using System.IO;

namespace VELRORA.DEVICE_FRAMEWORK.UDFU.FLASH_BUNDLE_GUI
{
    class Program
    {
        static System.Threading.Mutex mutex = new System.Threading.Mutex(true, "{8aafd836-81e8-435a-8d0d-1809f4f1c90b}");
        static Assembly ExecutingAssembly = Assembly.GetExecutingAssembly();

        /// <summary>
        /// Collected once at startup: every manifest resource name ending in ".dll".
        /// </summary>
        static string[] EmbeddedLibraries = ExecutingAssembly.GetManifestResourceNames().Where(x => x.EndsWith(".dll")).ToArray();

        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        public static void Main()
        {
            // A zero timeout makes the check return at once instead of waiting for the other
            // instance to exit.
            if (!mutex.WaitOne(TimeSpan.Zero, true))
                return;

            // Hooked before the main form is created, so types from embedded DLLs can be resolved
            // when the form first needs them.
            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
            System.Windows.Forms.Application.Run(new CMainForm());
            mutex.ReleaseMutex();
        }

        static Assembly CurrentDomain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            string assemblyName = new AssemblyName(args.Name).Name + ".dll";

            var resource = EmbeddedLibraries.FirstOrDefault(x => x.EndsWith(assemblyName));

            // Returning null leaves the runtime to report that the assembly could not be found.
            if (resource == null)
                return null;

            using (Stream stream = ExecutingAssembly.GetManifestResourceStream(resource))
            {
                byte[] data = new byte[stream.Length];
                stream.Read(data, 0, data.Length);

                // The assembly is loaded from a byte array read from the resource stream, not from
                // a file on disk.
                return Assembly.Load(data);
            }
        }
    }
}
