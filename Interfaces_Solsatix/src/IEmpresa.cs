/*
 * Contract with one parameterless call returning empresas as a DataTable.
 */
using System.Data;
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public interface IEmpresa
    {
        DataTable getEmpresas();
    }
}
