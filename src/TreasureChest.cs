/*
 * A chest holding either gold or an item, written as two bytes. The top bit of the first byte is
 * clear for gold and set for an item, and the second byte holds the encoded amount or the item ID.
 */
using System;
using System.Linq;

namespace FFIV_The_Lunarian_Shuffle
{
    class TreasureChest : ItemSource
    {
        private int gp;
        public bool Trapped;
        public bool IsGold //Just sees if there's gold, whether it's set or not
        {
            get
            {
                if (GP == 0)
                    return false;
                return true;
            }
        }

        public byte GP //Converts from internally-used gp to field styles
        {
            // Multiples of 10 up to 1270 store gp/10, and multiples of 1000 up to 127000 store 128
            // plus gp/1000. So 500 gives 50 and 5000 gives 133, while 1500 or any negative amount
            // gives 0.
            get
            {
                if (this.gp < 0)
                    return 0;
                else if (this.gp <= 1270 && (this.gp % 10) == 0)
                    return (byte)(this.gp / 10);
                else if (this.gp <= 127000 && (this.gp % 1000) == 0)
                    return (byte)(128 + this.gp / 1000);
                return 0;
            }
        }

        /// <summary>
        /// Returns false when the amount encodes to 0, which leaves the chest treated as an item
        /// chest.
        /// </summary>
        public bool SetGold(int setGp)
        {
            gp = setGp;
            return IsGold;
        }

        public override bool WriteMe(byte[] ROM)
        {
            // Gold takes precedence over any stored item.
            if(IsGold)
            {
                ROM[ROMPointer] = (byte)(ROM[ROMPointer] % 128);
                ROM[ROMPointer + 1] = GP;
                return true;
            }
            else if(myItem == null)
            {
                return false;
            }
            else if(myItem.ItemID != 0)
            {
                // An item ID of 0, like a missing item, writes nothing and returns false.
                ROM[ROMPointer] = (byte)(ROM[ROMPointer] % 128 + 128);
                ROM[ROMPointer + 1] = myItem.ItemID;
                return true;
            }
            return false;
        }

        public TreasureChest(int SetLevel, int SetMinGoodness, int SetMaxGoodness, ItemType SetType, bool SetTrapped, int SetROMPointer) : base(SetLevel, SetMinGoodness, SetMaxGoodness, SetType, SetROMPointer)
        {
            this.gp = 0;
            this.Trapped = SetTrapped;
        }

        public TreasureChest(int SetROMPointer, int SetGP) : base(0, 0, 0, ItemType.None, SetROMPointer)
        {
            this.gp = SetGP;
            // This constructor makes gold chests, so an amount that encodes to 0 throws.
            if (GP == 0)
                throw new ArgumentOutOfRangeException();
        }
    }
}
