/*
 * Same shape as ResultadoEnvioDte, adding no members of its own.
 */
namespace DTEBoxCliente
{
    public class ResultadoEnvioTxt : ResultadoEnvioDte
    {
    }
}
