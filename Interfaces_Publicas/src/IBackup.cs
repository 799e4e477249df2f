/*
 * Contract for backing up an external database to a destination path.
 */
namespace Interfaces_Publicas
{
    public interface IBackup
    {
        bool backup(Estructuras.ParametrosConexion baseDatos_Externa, string pathDestinoBackup, Estructuras.ParametrosConexion _paramContaescan); 
    }
}
