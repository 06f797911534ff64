/*
 * Target environment codes, each member's value set to a character: T or P.
 */
namespace DTEBoxCliente
{
    public enum Ambiente
    {
        Homologacion='T',
        Produccion='P'
    }
}
