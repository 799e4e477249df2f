/*
 * Contract for counting active users and for locking the accounting program through a FileStream,
 * which desbloquearProgramaContable later receives to unlock it.
 */
using System.IO;

namespace Interfaces_Publicas
{
    public interface IUsuarios
    {
        int numeroUsuariosActivos(Estructuras.ParametrosConexion parametrosConexion); // devuelve 0 si no hay ninguno
        bool bloquearProgramaContable(Estructuras.ParametrosConexion parametrosConexion, out FileStream ficheroUsuariosConta);
        void desbloquearProgramaContable(FileStream file);
    }
}
