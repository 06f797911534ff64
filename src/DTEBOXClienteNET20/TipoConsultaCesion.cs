/*
 * Cession query role, with each member's value set to a digit character.
 */
namespace DTEBoxCliente
{
    public enum TipoConsultaCesion
    {
        Deudor='0', 
        Cedente='1', 
        Cesionario='2'
    }
}
