using System;
using Melvoto.Multilenguaje;

namespace Examples
{
    /// <summary>textos &lt;code&gt;...: prints the text of each code in the current culture.</summary>
    static class MultilenguajeExample
    {
        public static void Run(string[] codes)
        {
            multilenguaje.SetCultura(multilenguaje.TipoCultura.Castellano);
            foreach (string code in codes)
            {
                Console.WriteLine(code + " = " + multilenguaje.textoMultilenguaje(code));
            }
        }
    }
}
