/*
 * Checks that, under the Castellano culture, a lowercase code gives its text, and that a null code
 * gives an empty string through both lookups.
 */
using Melvoto.Multilenguaje;
using Xunit;

namespace Tests
{
    public class MultilenguajeTests
    {
        [Fact]
        public void GivesTheTextOfACodeWhateverItsCase()
        {
            multilenguaje.SetCultura(multilenguaje.TipoCultura.Castellano);

            Assert.Equal("Usuario o password incorrectos", multilenguaje.textoMultilenguaje("usuario_password_incorrectos"));
            Assert.Equal(string.Empty, multilenguaje.GetString(null));
            Assert.Equal(string.Empty, multilenguaje.textoMultilenguaje(null));
        }
    }
}
