/*
 * Handler signature carrying the sender and the Exception raised while updating.
 */
using System;
namespace Interfaces_Publicas
{
    public delegate void ErrorActualizar(object sender, Exception error);
}
