/*
 * Describes one candidate starting item: its slot, the inclusive level range it applies to,
 * whether it takes both hands, and its byte item ID. CheckEquipment tests a requested slot and
 * level against these values.
 */
using System.Linq;

namespace FFIV_The_Lunarian_Shuffle
{
    class InitialEquip
    {
        private SlotType mySlot;
        private int minLevel;
        private int maxLevel;
        private bool twoHanded;
        private byte itemID;

        public bool TwoHanded
        {
            get { return twoHanded; }
        }

        public byte ItemID
        {
            get { return itemID; }
        }

        public InitialEquip(SlotType SetSlot, int SetMinLevel, int SetMaxLevel, bool SetTwoHanded, byte SetItemID)
        {
            mySlot = SetSlot;
            minLevel = SetMinLevel;
            maxLevel = SetMaxLevel;
            twoHanded = SetTwoHanded;
            itemID = SetItemID;
        }

        /// <summary>
        /// Level bounds are inclusive: with a range of 5 to 10, level 10 passes and 11 fails.
        /// SlotType.Any on either side matches any slot.
        /// </summary>
        public bool CheckEquipment(SlotType RequiredSlot, int RequestedLevel)
        {
            if (RequestedLevel < minLevel || RequestedLevel > maxLevel)
                return false;

            if (mySlot == RequiredSlot || mySlot == SlotType.Any || RequiredSlot == SlotType.Any)
                return true;
            else
                return false;
        }
    }
}
