/*
 * Two roles a player can hold: the landlord or a farmer.
 */
namespace FightLandloard.Modal
{
    public enum EnumPlayerType
    {
        //地主，农民
        Landlord, PoorFarmer
    }
}
