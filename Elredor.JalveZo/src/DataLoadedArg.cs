/*
 * Event argument that carries a DataSet, stored as given in a public field.
 */
using System;

namespace Elredor.JalveZo
{
    public class DataLoadedArg : EventArgs
    {
        public System.Data.DataSet data;
        public DataLoadedArg(System.Data.DataSet data)
        {
            this.data = data;
        }
    }
}
