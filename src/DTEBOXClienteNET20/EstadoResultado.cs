/*
 * Outcome of a service call; Ok is zero and so is the default.
 */
namespace DTEBoxCliente
{
    public enum EstadoResultado
    {
        Ok,
        Error
    }
}
