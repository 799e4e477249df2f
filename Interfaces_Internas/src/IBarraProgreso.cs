/*
 * Contract for a progress display that shows a message, repaints and opens modally.
 */
namespace Interfaces_Internas
{
    public interface IBarraProgreso
    {
        void Refrescar();

        void setMensaje(string mensaje);

        void mostrarModal();
    }
}
