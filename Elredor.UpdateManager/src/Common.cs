using System;
using System.Diagnostics;
using System.IO;

namespace Elredor.UpdateManager
{
    static class Common
    {
        /// <summary>
        /// Gets the process object used the name of the corresponding executable
        /// </summary>
        /// <param name="sname">Name of the executable</param>
        /// <returns>Process object</returns>
        public static Process GetProcessByName(String sname)
        {
            Process p = null;

            foreach(var process in Process.GetProcesses())
            {
                if (process.ProcessName.Contains(Path.GetFileNameWithoutExtension(sname)))
                {
                    p = process;
                }
            }

            return p;
        }
		
		/// <summary>
		/// Executes a process with the given name and parameters
		/// </summary>
		/// <param name="ejecutable">Name of the executable to run</param>
		/// <param name="parametros">Parameters of the execution</param>
		/// <param name="ocultarVentana">Hide the window of the executable?</param>
		/// <param name="esperarPorFinProceso">Wait till process ends?</param>
		/// <returns>Bool, true -> Ok and with exitcode 0, false -> Other situation</returns>
        public static bool ExecProcess(String ejecutable, String parametros, Boolean ocultarVentana, Boolean esperarPorFinProceso)
        {
            bool ret_exec_process = true;
            Process process = new Process();
            ProcessStartInfo psi = new ProcessStartInfo(ejecutable);
            psi.CreateNoWindow = ocultarVentana;
            psi.FileName = ejecutable;
            psi.WorkingDirectory = Path.GetDirectoryName(ejecutable);
            psi.Arguments = parametros;
            psi.WindowStyle = ocultarVentana ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal;
            psi.UseShellExecute = false;

            process.StartInfo = psi;

            try
            {
                ret_exec_process = process.Start();
            }
            catch (Exception)
            {
                return false;
            }

            if (esperarPorFinProceso)
            {
                process.WaitForExit();
                ret_exec_process = process.HasExited && process.ExitCode == 0;
            }
            
            return ret_exec_process;
        }
		
		/// <summary>
		/// Gets parent process of the current one
		/// </summary>
		/// <returns>Process object found, null if not found</returns>
        public static Process GetParentProcess()
        {
            Process ret_process = null;

            PerformanceCounter pc = new PerformanceCounter("Process", "Creating Process ID", Process.GetCurrentProcess().ProcessName);
            float pId = pc.NextValue();
            pc.Dispose();
            try
            {
                ret_process = Process.GetProcessById((int)pId);
            }
            catch
            { }

            return ret_process;
        }
    }
}
