/*
 * A slot that receives one randomized item and writes its ID into a byte image at a fixed address.
 * ConsiderItem first filters by category and skips unique items already placed. It then checks the
 * party's characters, and requires the item's level window to include this source's level and the
 * item's goodness to fall within this source's bounds. Accepting an item stores it and marks it
 * used, and WriteMe later copies its ID into the image.
 */
using System.Collections.Generic;

namespace FFIV_The_Lunarian_Shuffle
{
    class ItemSource
    {
        protected Item myItem;
        protected ItemType myType;
        protected int level;
        protected int minGoodness;
        protected int maxGoodness;
        protected int ROMPointer;

        public int ItemID
        {
            // This needs an accepted item, because myItem stays null until ConsiderItem succeeds.
            get { return myItem.ItemID; }
        }

        public ItemType MyType
        {
            get { return myType; }
        }

        /// <summary>
        /// Where in the image the source writes.
        /// </summary>
        public int Address
        {
            get { return ROMPointer; }
        }

        public int Level
        {
            get { return this.level; }
        }

        /// <summary>
        /// Both bounds are inclusive: with bounds 3 to 7, goodness 3 and 7 pass and 8 fails.
        /// </summary>
        public bool GoodnessInRange(Item CheckMe)
        {
            if (minGoodness <= CheckMe.Goodness &&
                maxGoodness >= CheckMe.Goodness)
                return true;
            return false;
        }

        public virtual bool ConsiderItem(Item ConsiderMe, List<CharacterID> AvailableCharacters)
        {
            // The source's category picks which item categories it takes. The named cases accept
            // the sets they list, Any accepts everything, and every other category needs an exact
            // match.
            switch (myType)
            {
                case ItemType.WeaponArmor:
                    if (!(ConsiderMe.MyType == ItemType.Weapon ||
                        ConsiderMe.MyType == ItemType.Armor))
                        return false;
                    break;
                case ItemType.FabulShop:
                    if (!(ConsiderMe.MyType == ItemType.Weapon ||
                        ConsiderMe.MyType == ItemType.Armor ||
                        ConsiderMe.MyType == ItemType.Ammo))
                        return false;
                    break;
                case ItemType.Weapon:
                    if (!(ConsiderMe.MyType == ItemType.Weapon ||
                        ConsiderMe.MyType == ItemType.Ammo))
                        return false;
                    break;
                case ItemType.ItemShop:
                    if (ConsiderMe.MyType != ItemType.Consumable)
                        return false;
                    break;
                case ItemType.Consumable:
                    if (!(ConsiderMe.MyType == ItemType.Consumable ||
                        ConsiderMe.MyType == ItemType.Ammo))
                        return false;
                    break;
                case ItemType.Any:
                    break;
                default:
                    if (myType != ConsiderMe.MyType)
                        return false;
                    break;
            }
            // Used is set on every accepted item, but only unique items are barred from being
            // placed again.
            if (ConsiderMe.Unique && ConsiderMe.Used)
                return false;
            if (!(ConsiderMe.CharactersPermit(AvailableCharacters)))
                return false;
            if (ConsiderMe.LevelInRange(this) && GoodnessInRange(ConsiderMe))
            {
                this.myItem = ConsiderMe;
                ConsiderMe.Used = true;
                return true;
            }
            else
            {
                return false;
            }
        }

        public virtual bool WriteMe(byte[] ROM)
        {
            // Call this only after ConsiderItem has accepted an item.
            ROM[ROMPointer] = myItem.ItemID;
            return true;
        }

        public ItemSource(int SetLevel, int SetMinGoodness, int SetMaxGoodness, ItemType SetType, int SetROMPointer)
        {
            level = SetLevel;
            minGoodness = SetMinGoodness;
            maxGoodness = SetMaxGoodness;
            ROMPointer = SetROMPointer;
            myType = SetType;
        }
    }
}
