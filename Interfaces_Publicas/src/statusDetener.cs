/*
 * Parameterless callback returning bool, used by IRestore's eventStatusDetener event.
 */
namespace Interfaces_Publicas
{
    public delegate bool statusDetener();
}
