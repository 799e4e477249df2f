using Interfaces_Publicas;
using System.IO;

namespace Interfaces_Solsatix
{
    public interface IValidation
    {
        /// <summary>
        /// Writes the validation output for the year into streamValidation; the bool reports the
        /// outcome.
        /// </summary>
        bool getValidationData(Estructuras.ParametrosConexion connectionParameters, int idEjercicio, Stream streamValidation);
    }
}
