/*
 * Equipment slot values, implicitly numbered from MainHand at zero, with Any last at five.
 */
namespace FFIV_The_Lunarian_Shuffle
{
    enum SlotType
    {
        MainHand,
        OffHand,
        Helmet,
        Armor,
        Arms,
        Any
    }
}
