/*
 * Writes a file-hash table with two path and hash pairs into the folder given as the first
 * argument. It writes a backup index there too, with a type, version, user and one entity. New
 * instances then open both from the same folder, so every value printed afterwards comes from what
 * was read back, not from the objects that wrote it.
 */
using System;
using Interfaces_Publicas;

namespace Examples
{
    /// <summary>utilidades &lt;folder&gt;: writes a file-hash table and a backup index there, reads them back and prints them.</summary>
    static class UtilidadesExample
    {
        public static void Run(string[] args)
        {
            UtilidadesPublicas.TablaIntegridadFicheros hashes = new UtilidadesPublicas.TablaIntegridadFicheros();
            hashes.addFichero(new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero { Ruta = "datos/empresa.fdb", Codigo = "9E107D9D372BB6826BD81D3542A419D6" });
            hashes.addFichero(new UtilidadesPublicas.TablaIntegridadFicheros.HashFichero { Ruta = "datos/ejercicio.fdb", Codigo = "E4D909C290D0FB1CA068FFADDF22CBD0" });
            // args[0] is the folder for both writes and both reads; without an argument this line
            // throws IndexOutOfRangeException.
            Console.WriteLine("hash table written: " + hashes.guardar(args[0], null));

            UtilidadesPublicas.TablaIndiceBackup indice = new UtilidadesPublicas.TablaIndiceBackup();
            indice.tipoBackup = UtilidadesPublicas.TablaIndiceBackup.TipoBackup.automatico;
            indice.version = "1.0.0";
            indice.usuario = "admin";
            indice.addEntidad(new UtilidadesPublicas.TablaIndiceBackup.informacionEntidad { Ruta = "datos/empresa.fdb", Servidor = "localhost", Codigo = "001", Nombre = "Empresa de ejemplo", AnoEjer = 2026, Aplicacion = "Contabilidad", idEjercicio = 7 });
            Console.WriteLine("backup index written: " + indice.guardar(args[0], null));

            UtilidadesPublicas.TablaIntegridadFicheros hashesLeidos = new UtilidadesPublicas.TablaIntegridadFicheros();
            Console.WriteLine("hash table read: " + hashesLeidos.abrir(args[0], null));
            // Each pair RellenarDiccionario gives is printed as key -> value.
            foreach (var par in hashesLeidos.RellenarDiccionario()) Console.WriteLine("  " + par.Key + " -> " + par.Value);

            UtilidadesPublicas.TablaIndiceBackup indiceLeido = new UtilidadesPublicas.TablaIndiceBackup();
            Console.WriteLine("backup index read: " + indiceLeido.abrir(args[0], null) + ", " + indiceLeido.tipoBackup + ", version " + indiceLeido.version + ", user " + indiceLeido.usuario);
            // numeroEntidades() bounds the loop, and the indexer gives the entity at each position
            // from 0 up to that count minus one.
            for (int i = 0; i < indiceLeido.numeroEntidades(); i++)
            {
                UtilidadesPublicas.TablaIndiceBackup.informacionEntidad entidad = indiceLeido[i];
                Console.WriteLine("  " + entidad.Codigo + " " + entidad.Nombre + " " + entidad.AnoEjer + " (" + entidad.Aplicacion + ", " + entidad.Servidor + ":" + entidad.Ruta + ", ejercicio " + entidad.idEjercicio + ")");
            }
        }
    }
}
