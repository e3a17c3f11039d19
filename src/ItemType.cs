/*
 * Item category values, implicitly numbered from None at zero through ItemShop at nine.
 */
namespace FFIV_The_Lunarian_Shuffle
{
    enum ItemType
    {
        None,
        Any,
        Basic,
        Consumable,
        Weapon,
        Armor,
        WeaponArmor,
        Ammo,
        FabulShop,
        ItemShop,
    }
}
