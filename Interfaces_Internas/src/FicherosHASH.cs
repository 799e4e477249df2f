/*
 * Sorted string-to-string dictionary with no members of its own, returned when listing resources
 * to synchronise.
 */
using System.Collections.Generic;

namespace Interfaces_Internas
{
    public class FicherosHASH :SortedDictionary<string,string>
    {

    }
}
