/*
 * A shop with up to eight item slots at consecutive addresses. Each accepted item is wrapped in
 * its own ItemSource that points at the next slot, so the base checks apply per slot. WriteMe
 * writes all eight slots and fills the unused ones with 255.
 */
using System.Collections.Generic;

namespace FFIV_The_Lunarian_Shuffle
{
    class Shop : ItemSource
    {
        private int ItemsSoFar; //Can have up to eight items
        private ItemSource[] Inventory;
        private int originalQuantity;

        public int OriginalQuantity
        {
            get { return originalQuantity; }
        }

        public override bool ConsiderItem(Item ConsiderMe, List<CharacterID> AvailableCharacters)
        {
            if(ItemsSoFar >= 8)
                return false;
            // An ID already stocked here is refused before the base checks, so a shop never lists
            // one item twice.
            for(int i=0; i < ItemsSoFar; i++)
                if (ConsiderMe.ItemID == Inventory[i].ItemID)
                    return false;
            ItemSource attempt = new ItemSource(level, minGoodness, maxGoodness,
                myType, ROMPointer + ItemsSoFar);
            // Only an accepted attempt takes a slot. A refused attempt leaves ItemsSoFar and the
            // item unchanged.
            if (attempt.ConsiderItem(ConsiderMe, AvailableCharacters))
            {
                this.Inventory[ItemsSoFar] = attempt;
                ItemsSoFar++;
                return true;
            }
            return false;
        }

        public Shop(int SetLevel, int SetMinGoodness, int SetMaxGoodness, ItemType SetType, int SetOriginalQuantity, int SetROMPointer) : base(SetLevel, SetMinGoodness, SetMaxGoodness, SetType, SetROMPointer)
        {
            this.ItemsSoFar = 0;
            this.Inventory = new ItemSource[8];
            this.originalQuantity = SetOriginalQuantity;
        }

        public override bool WriteMe(byte[] ROM)
        {
            for (int i = 0; i < 8; i++)
            {
                if (i < ItemsSoFar)
                    Inventory[i].WriteMe(ROM);
                else
                    ROM[ROMPointer + i] = 255;
            }
            return true;
        }
    }
}
