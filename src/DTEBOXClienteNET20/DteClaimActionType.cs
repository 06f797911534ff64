/*
 * Five claim action codes; their values are their declaration positions, zero to four.
 */
namespace DTEBoxCliente
{
    public enum DteClaimActionType
    {
        ERM,
        RCD,
        RFP,
        RFT,
        ACD
    }

}
