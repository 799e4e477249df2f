/*
 * Two public classes declared here hold nothing beyond parameterless constructors.
 */
using Interfaces_Publicas;

namespace Interfaces_Solsatix
{
    public class Estructures
    {
        public Estructures() { }
    }

    public class Enumerados
    {
        public Enumerados() { }
    }
}
