/*
 * Search group, with each member's value set to a character code.
 */
namespace DTEBoxCliente
{
    public enum GrupoBusqueda
    {
        Emitidos='E',
        Recibidos='R'
    }
}
