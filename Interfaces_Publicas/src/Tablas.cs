/*
 * Four empty DataTable subclasses; none adds members, so each acts as a plain DataTable.
 */
using System.Data;

namespace Interfaces_Publicas
{
    public class Tabla_Apunte : DataTable { }

    public class Tabla_Banco : DataTable { }

    public class Tabla_Analiticas_Master : DataTable { }

    public class Tabla_Analiticas_Detail : DataTable { }
}
