/*
 * Describes one placeable item: its ID, its category, an inclusive level window, a goodness score,
 * which characters may use it, and whether it may be placed only once. Item sources check it with
 * LevelInRange and CharactersPermit, then set Used when they accept it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FFIV_The_Lunarian_Shuffle
{
    class Item
    {
        private int itemID;
        private ItemType myType;
        private int minLevel;
        private int maxLevel;
        private List<CharacterID> userList;
        private int goodness;
        private bool unique;
        private bool used;

        public byte ItemID
        {
            // The stored ID is cut to its low byte, so an ID of 300 reads back as 44.
            get { return (byte)itemID; }
        }

        public ItemType MyType
        {
            get { return myType; }
        }

        public bool LevelInRange(ItemSource source)
        {
            if (minLevel <= source.Level && maxLevel >= source.Level)
                return true;
            return false;
        }

        /// <summary>
        /// An empty user list lets anyone use the item. Otherwise one listed character present in
        /// the party is enough.
        /// </summary>
        public bool CharactersPermit(List<CharacterID> PartyCharacters)
        {
            if (userList.Count == 0)
                return true;
            for (int i=0; i < userList.Count; i++)
                if (PartyCharacters.Contains(userList[i]))
                    return true;
            return false;
        }

        public int Goodness
        {
            get { return this.goodness; }
        }

        public bool Unique
        {
            get { return this.unique; }
        }

        public bool Used
        {
            get { return this.used; }
            set { this.used = value; }
        }

        public Item(int SetID, ItemType SetType, int SetMinLevel, int SetMaxLevel, int SetGoodness, CharacterID[] SetCharacters, bool SetUnique)
        {
            itemID = SetID;
            myType = SetType;
            minLevel = SetMinLevel;
            maxLevel = SetMaxLevel;
            goodness = SetGoodness;
            unique = SetUnique;
            used = false;
            // The characters are copied into a new list, so later edits to the caller's array do
            // not change this item.
            userList = new List<CharacterID>(SetCharacters.Count());
            for (int i = 0; i < SetCharacters.Count(); i++)
                userList.Add(SetCharacters[i]);
        }
    }
}
