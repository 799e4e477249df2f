/*
 * Shows an update window for a calling program. The target executable comes from the first
 * argument, with a running process matched by name. With no arguments, it comes from the parent
 * process, found through WMI. The window opens only when that file exists and its version info's
 * company name contains "elredor", ignoring case. The process and version info go to an Updater,
 * which the form receives through Use before the message loop starts.
 */
using System;
using System.Windows.Forms;
using System.Diagnostics;
using System.IO;
using System.Management;

namespace Elredor.UpdateManager
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Process parentProcess=null;
            string ejecutable = string.Empty;

            if (args.Length > 0)
            {
                ejecutable = args[0];
                // This can be null when no process matches, and that null is still passed to
                // Updater below.
                parentProcess = GetProcessByName(ejecutable);
            }
            else
            {
                parentProcess = GetParentProcess();
                // Without a parent process there is no executable path to check, so the program
                // exits without showing anything.
                if (parentProcess == null) return;
                ejecutable = parentProcess.MainModule.FileName;
            }

            if (File.Exists(ejecutable))
            {
                FileVersionInfo elredorControllerVersionInfo = FileVersionInfo.GetVersionInfo(ejecutable);
                // A null company name becomes empty, so the check fails instead of throwing.
                if ((elredorControllerVersionInfo.CompanyName ?? string.Empty).ToLower().IndexOf("elredor") >= 0)
                {
                    FrmUpdateViewer frmUpdateViewer = new FrmUpdateViewer();
                    Updater updater = new Updater(parentProcess, elredorControllerVersionInfo);
                    frmUpdateViewer.Use(updater);
                    Application.Run(frmUpdateViewer);
                }
            }
        }

        public static Process GetProcessByName(string name)
        {
            Process[] localByName = Process.GetProcesses();
            Process processFound = null;
            foreach (Process process in localByName)
            {
                // The match is a substring test against the file name without its extension, and
                // the loop keeps the last match. For example, "Elredor.exe" matches both "Elredor"
                // and "ElredorHost", and whichever is enumerated later wins.
                if (process.ProcessName.Contains(Path.GetFileNameWithoutExtension(name))) processFound = process;
            }
            return processFound;
        }

        public static bool ExecProcess(string ejecutable, string parametros, bool ocultarVentana, bool esperarPorFinProceso, ref string result)
        {
            bool execOK = true;
            Process myProcess = new Process();
            ProcessStartInfo myProcessStartInfo = new ProcessStartInfo(ejecutable);
            myProcessStartInfo.CreateNoWindow = ocultarVentana;

            myProcessStartInfo.FileName = ejecutable;
            myProcessStartInfo.WorkingDirectory = Path.GetDirectoryName(ejecutable);
            myProcessStartInfo.Arguments = parametros;

            myProcessStartInfo.WindowStyle = (ocultarVentana ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal);
            myProcessStartInfo.UseShellExecute = false;
            if (esperarPorFinProceso)
            {
                myProcessStartInfo.RedirectStandardOutput = true;
            }
            myProcess.StartInfo = myProcessStartInfo;

            try
            {
                execOK = myProcess.Start();

                StreamReader myStreamReader = null;
                if (esperarPorFinProceso)
                {
                    myStreamReader = myProcess.StandardOutput;
                    // Only the first line of standard output is read into result.
                    result = myStreamReader.ReadLine();
                }
            }
            catch (Exception)
            {
                return false;
            }

            if (esperarPorFinProceso)
            {
                // This waits up to 50 seconds. The return value then tells whether the process
                // ended within that time, not its exit code.
                myProcess.WaitForExit(50000);
                execOK = myProcess.HasExited;
            }

            return execOK;
        }

        public static Process GetParentProcess()
        {
            Process parentProcess = null;

            try
            {
                // The WMI object is keyed by the current process id. Any failure here leaves the
                // result null.
                ManagementObject myManagementObject = new ManagementObject("win32_process.handle='" + Process.GetCurrentProcess().Id + "'");
                myManagementObject.Get();
                Int32 parentProcessId = Convert.ToInt32(myManagementObject["ParentProcessId"]);
                parentProcess = Process.GetProcessById(parentProcessId);
            }
            catch
            {
                
            }
            return parentProcess;
        }
    }
}
