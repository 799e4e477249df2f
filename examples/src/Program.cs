/*
 * Entry point that picks an example by the first argument and passes it the remaining arguments.
 * It returns 0 after a known example runs. A missing or unknown name prints the usage line and
 * returns 1.
 */
using System;
using System.Linq;

namespace Examples
{
    static class Program
    {
        /// <summary>
        /// Windows Forms, used by the controles example, expects its UI thread to be
        /// single-threaded apartment.
        /// </summary>
        [STAThread]
        static int Main(string[] args)
        {
            // Skip(1) on an empty array gives an empty array, so resto is never null.
            string[] resto = args.Skip(1).ToArray();
            switch (args.Length > 0 ? args[0] : string.Empty)
            {
                case "resizer": ImageResizerExample.Run(resto); return 0;
                case "utilidades": UtilidadesExample.Run(resto); return 0;
                case "contabilidad": SolsatixBBDDExample.Run(resto); return 0;
                case "cuenta": JalveZoExample.Run(resto); return 0;
                case "controles": ControlsExample.Run(resto); return 0;
                case "plugin": MelroLinExample.Run(resto); return 0;
                case "textos": MultilenguajeExample.Run(resto); return 0;
                default:
                    Console.WriteLine("Examples.exe resizer|utilidades|textos|contabilidad|plugin|cuenta|controles <arguments>");
                    return 1;
            }
        }
    }
}
