/*
 * Contract for restoring a database from a source path and returning a string, with events for log
 * messages, unzip status and a stop query.
 */
using System.IO;

namespace Interfaces_Publicas
{
    public interface IRestore
    {
        string Restore(string pathOrigenRestore, Estructuras.ParametrosConexion baseDatos, 
            Estructuras.ParametrosConexion baseDatosContaescan);
        bool EstadoInicial(int Paso, string path, FileStream FicheroLOG);
        event ActualizarLOG eventActualizandoLOG;
        event StatusUNZIPAuto eventStatusUNZIPAuto;
        event statusDetener eventStatusDetener; 
    }
}
