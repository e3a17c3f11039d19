/*
 * Builds a static table of fourteen character records and then hands out randomized per-character
 * data from it. Each record is filled from the BaseROM bytes, built-in equipment pools, name
 * tables and embedded resources. Initialize must run first: it creates CharacterList, and every
 * lookup goes through GetCharacterByID, which returns null until then. After that, GetLevelUpTable
 * slices a record's level-up resource, GetInitialEquipment draws a seven-byte starting loadout
 * through PickRandomEquip, and GetCombinedName and GetRandomName pad a name string and turn it
 * into game bytes with EncodeText. The bow, arrow and hard-mode pools are static and shared by
 * every record, and a record built with the copy constructor shares its lists and arrays with its
 * source.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FFIV_The_Lunarian_Shuffle
{
    /// <summary>
    /// One record per CharacterID. A record holds references to lists and arrays that Initialize
    /// builds, and several records can point at the same object. PCecil shares DKCecil's Name,
    /// CombinedNames and RandomNames, and the copy constructor shares nearly everything. Changing
    /// one of these objects in place therefore changes it for every record that holds it.
    /// </summary>
    class FFIVCharacter
    {
        /// <summary>
        /// Filled only by Initialize, with fourteen records in the order they are added. It stays
        /// null before that. A second call to Initialize replaces it with fresh records, so
        /// references taken earlier keep the old data.
        /// </summary>
        static public List<FFIVCharacter> CharacterList;
        /// <summary>
        /// Set to true only as the last statement of Initialize, so it stays false if any earlier
        /// step throws.
        /// </summary>
        static private bool Initialized = false;

        /// <summary>
        /// Three five-byte arrays per record. Initialize creates each array on its own and copies
        /// bytes into it. Even when all three hold the same bytes they are distinct arrays, so one
        /// can be changed without touching the others.
        /// </summary>
        public List<byte[]> CommandLists;

        /// <summary>
        /// Maps a level to an embedded stats resource. Initialize adds exactly the keys 1, 5, 10,
        /// 20, 25 and 50 for every record, so no other level is present as a key.
        /// </summary>
        public Dictionary<int, byte[]> InitialStatsByLevel;
        /// <summary>
        /// Per-record resource that GetLevelUpTable slices. For every level from 1 to 70 the last
        /// index read is 352, so this array must hold at least 353 bytes.
        /// </summary>
        protected byte[] LevelUpTable;

        
        /// <summary>
        /// Backing field for Level. The copy constructor sets it to 0 rather than copying it from
        /// the source.
        /// </summary>
        protected int level;
        public int Level
        { set { level = value; } get { return level; } }

        /// <summary>
        /// Backing field for InitialActor. Like level, it is reset to 0 by the copy constructor
        /// instead of being copied.
        /// </summary>
        protected int initialActor;
        public int InitialActor
        { set { initialActor = value; } get { return initialActor; } }


        /// <summary>
        /// Byte assigned per record near the end of Initialize and carried over by the copy
        /// constructor. The values are written as literals and are not derived from anything else
        /// in this class.
        /// </summary>
        public byte npcSprite;
        /// <summary>
        /// Six bytes already in the form EncodeText produces, written byte by byte in Initialize
        /// rather than encoded at run time. Shorter names are padded with 0xFF, which is the byte
        /// EncodeText gives a space. Six-character names fill all six bytes with no padding.
        /// </summary>
        public byte[] Name;
        /// <summary>
        /// Thirteen strings per record, indexed by GetNameIndexByCharacterID of the character
        /// passed to GetCombinedName. Both Cecil IDs map to index 0, which is why thirteen entries
        /// are enough for fourteen IDs.
        /// </summary>
        protected string[] CombinedNames;
        /// <summary>
        /// Pool that GetRandomName draws from and shrinks. Each draw removes the chosen name, so
        /// names do not repeat until Initialize rebuilds the pools. The same list object is shared
        /// with PCecil and with any copies made by the copy constructor.
        /// </summary>
        protected List<string> RandomNames;

        /// <summary>
        /// Linear search that returns the first record whose MyID matches. It returns null both
        /// before Initialize has run and when no record has the ID. Initialize dereferences the
        /// result directly, so every ID it looks up must already be in the list.
        /// </summary>
        static public FFIVCharacter GetCharacterByID(CharacterID FindID)
        {
            // Guards the case where Initialize has not run yet, so the method never needs to
            // iterate a null list.
            if (CharacterList == null)
            {
                return null;
            }

            foreach (FFIVCharacter thisCharacter in CharacterList)
            {
                if (thisCharacter.MyID == FindID)
                {
                    return thisCharacter;
                }
            }

            // Reached only when no record has FindID. Callers get null rather than an exception.
            return null;
        }
        

        /// <summary>
        /// Builds the whole static table in a fixed order. Records come first, because every later
        /// step finds its record through GetCharacterByID and would dereference null otherwise.
        /// Then come command lists, equipment pools, names, stats and level-up resources, sprite
        /// bytes, and finally the Initialized flag. BaseROM is read only for the command lists. The
        /// highest index read is 654767 + 4 = 654771, so the array must be at least 654772 bytes
        /// long.
        /// </summary>
        static public void Initialize(byte[] BaseROM)
        {
            // Fourteen records are added below. The number passed here is only the starting
            // capacity, and the list grows past it as needed.
            CharacterList = new List<FFIVCharacter>(13);
            CharacterList.Add(new FFIVCharacter(CharacterID.DKCecil));
            CharacterList.Add(new FFIVCharacter(CharacterID.Kain));
            CharacterList.Add(new FFIVCharacter(CharacterID.Rydia));
            CharacterList.Add(new FFIVCharacter(CharacterID.Tellah));
            CharacterList.Add(new FFIVCharacter(CharacterID.Edward));
            CharacterList.Add(new FFIVCharacter(CharacterID.Rosa));
            CharacterList.Add(new FFIVCharacter(CharacterID.Yang));
            CharacterList.Add(new FFIVCharacter(CharacterID.Palom));
            CharacterList.Add(new FFIVCharacter(CharacterID.Porom));
            CharacterList.Add(new FFIVCharacter(CharacterID.PCecil));
            CharacterList.Add(new FFIVCharacter(CharacterID.Cid));
            CharacterList.Add(new FFIVCharacter(CharacterID.Edge));
            CharacterList.Add(new FFIVCharacter(CharacterID.FuSoYa));
            CharacterList.Add(new FFIVCharacter(CharacterID.Golbez));



            // Every record, Golbez included, gets three fresh five-byte arrays before any are
            // filled. The per-character loops below can then index CommandLists[0] to [2] without
            // creating them.
            foreach (FFIVCharacter thisCharacter in CharacterList)
            {
                thisCharacter.CommandLists = new List<byte[]>(3);
                for (int i = 0; i < 3; i++)
                {
                    thisCharacter.CommandLists.Add(new byte[5]);
                }
            }
            // Each per-character block copies five consecutive BaseROM bytes into the lists. The
            // source offsets step by five (654677, 654682, 654687, ...), matching the five-byte
            // length, so neighbouring blocks read adjacent ranges that do not overlap.
            FFIVCharacter temp = GetCharacterByID(CharacterID.DKCecil);
            for (int i = 0; i < 5; i++)
            {
                // All three lists receive the same five bytes. The same pattern holds for every
                // record except Rydia, Tellah and Golbez.
                temp.CommandLists[0][i] = BaseROM[654677 + i];
                temp.CommandLists[1][i] = BaseROM[654677 + i];
                temp.CommandLists[2][i] = BaseROM[654677 + i];
            }

            temp = GetCharacterByID(CharacterID.Kain);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654682 + i];
                temp.CommandLists[1][i] = BaseROM[654682 + i];
                temp.CommandLists[2][i] = BaseROM[654682 + i];
            }

            temp = GetCharacterByID(CharacterID.Rydia);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654687 + i];
                // Rydia's list 0 comes from 654687, while lists 1 and 2 both read from 654757,
                // seventy bytes further on.
                temp.CommandLists[1][i] = BaseROM[654757 + i];
                temp.CommandLists[2][i] = BaseROM[654757 + i];
            }

            temp = GetCharacterByID(CharacterID.Tellah);
            for (int i = 0; i < 5; i++)
            {
                // Tellah's three lists each come from a different offset: 654692, 654722 and
                // 654732.
                temp.CommandLists[0][i] = BaseROM[654692 + i];
                temp.CommandLists[1][i] = BaseROM[654722 + i];
                temp.CommandLists[2][i] = BaseROM[654732 + i];
            }

            temp = GetCharacterByID(CharacterID.Edward);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654697 + i];
                temp.CommandLists[1][i] = BaseROM[654697 + i];
                temp.CommandLists[2][i] = BaseROM[654697 + i];
            }

            temp = GetCharacterByID(CharacterID.Rosa);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654702 + i];
                temp.CommandLists[1][i] = BaseROM[654702 + i];
                temp.CommandLists[2][i] = BaseROM[654702 + i];
            }

            temp = GetCharacterByID(CharacterID.Yang);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654707 + i];
                temp.CommandLists[1][i] = BaseROM[654707 + i];
                temp.CommandLists[2][i] = BaseROM[654707 + i];
            }

            temp = GetCharacterByID(CharacterID.Palom);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654712 + i];
                temp.CommandLists[1][i] = BaseROM[654712 + i];
                temp.CommandLists[2][i] = BaseROM[654712 + i];
            }

            temp = GetCharacterByID(CharacterID.Porom);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654717 + i];
                temp.CommandLists[1][i] = BaseROM[654717 + i];
                temp.CommandLists[2][i] = BaseROM[654717 + i];
            }

            temp = GetCharacterByID(CharacterID.PCecil);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654727 + i];
                temp.CommandLists[1][i] = BaseROM[654727 + i];
                temp.CommandLists[2][i] = BaseROM[654727 + i];
            }

            temp = GetCharacterByID(CharacterID.Cid);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654742 + i];
                temp.CommandLists[1][i] = BaseROM[654742 + i];
                temp.CommandLists[2][i] = BaseROM[654742 + i];
            }

            temp = GetCharacterByID(CharacterID.Edge);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654762 + i];
                temp.CommandLists[1][i] = BaseROM[654762 + i];
                temp.CommandLists[2][i] = BaseROM[654762 + i];
            }

            temp = GetCharacterByID(CharacterID.FuSoYa);
            for (int i = 0; i < 5; i++)
            {
                temp.CommandLists[0][i] = BaseROM[654767 + i];
                temp.CommandLists[1][i] = BaseROM[654767 + i];
                temp.CommandLists[2][i] = BaseROM[654767 + i];
            }

            temp = GetCharacterByID(CharacterID.Golbez);
            // Golbez's command bytes are not read from BaseROM. The same five constant bytes are
            // written into each of his three lists.
            for (int i = 0; i < 3; i++)
            {
                temp.CommandLists[i][0] = 0;
                temp.CommandLists[i][1] = 5;
                temp.CommandLists[i][2] = 3;
                temp.CommandLists[i][3] = 1;
                temp.CommandLists[i][4] = 0xFF;
            }
            // Local pools grouped by equipment kind. Each record's InitialEquipList is built by
            // concatenating some of them. AddRange copies references, so one InitialEquip object
            // can sit in many records' lists. An entry present in two pools a record uses is
            // counted twice by PickRandomEquip. For example, Tellah and FuSoYa take both
            // RodEquipList and StaffEquipList, so their helmet entries 119, 120 and 121 appear
            // twice and are twice as likely.
            List<InitialEquip> DarkKnightEquipList = new List<InitialEquip>();
            List<InitialEquip> ClawEquipList = new List<InitialEquip>();
            List<InitialEquip> HeavyArmorEquipList = new List<InitialEquip>();
            List<InitialEquip> LightArmorEquipList = new List<InitialEquip>();
            List<InitialEquip> PaladinEquipList = new List<InitialEquip>();
            List<InitialEquip> SwordEquipList = new List<InitialEquip>();
            List<InitialEquip> AxeEquipList = new List<InitialEquip>();
            List<InitialEquip> HammerEquipList = new List<InitialEquip>();
            List<InitialEquip> KnifeEquipList = new List<InitialEquip>();
            List<InitialEquip> HarpEquipList = new List<InitialEquip>();
            List<InitialEquip> SpearEquipList = new List<InitialEquip>();
            List<InitialEquip> EmptySlotEquipList = new List<InitialEquip>();
            List<InitialEquip> RobeEquipList = new List<InitialEquip>();
            List<InitialEquip> NinjaEquipList = new List<InitialEquip>();
            List<InitialEquip> RingEquipList = new List<InitialEquip>();
            List<InitialEquip> StaffEquipList = new List<InitialEquip>();
            List<InitialEquip> RodEquipList = new List<InitialEquip>();
            List<InitialEquip> WhipEquipList = new List<InitialEquip>();
            // Unlike the local pools, these three are static fields because GetInitialEquipment
            // reads them after Initialize returns. Every record shares them.
            BowEquips = new List<InitialEquip>();
            ArrowEquips = new List<InitialEquip>();
            HardModeBlanks = new List<InitialEquip>();
            // Each entry gives a slot, two numbers used by CheckEquipment, the flag
            // GetInitialEquipment reads as TwoHanded, and the ItemID. ItemID 0 marks an empty
            // slot, as the None entries show.
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 10, false, 22));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 15, 20, false, 23));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 15, 25, false, 32));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 24));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 31));
            // This entry and the Axe, Hammer and Harp MainHand entries set the flag
            // that GetInitialEquipment reads as TwoHanded. Picking one of them clears the off
            // hand.
            DarkKnightEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, true, 76));
            // The empty off-hand entry competes with the real ones. In GetInitialEquipment it
            // results in a 0 item and a 0 in the byte written 0 or 1.
            DarkKnightEquipList.Add(new InitialEquip(SlotType.OffHand, 1, 15, false, 0)); //None
            DarkKnightEquipList.Add(new InitialEquip(SlotType.OffHand, 1, 25, false, 98));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.OffHand, 15, 50, false, 99));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.OffHand, 25, 50, false, 101));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 15, false, 0)); //None
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 110));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Helmet, 15, 25, false, 111));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Helmet, 15, 50, false, 112));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Helmet, 25, 50, false, 114));
            // This pool has empty entries for off hand, helmet and arms but none for armor. Among
            // all the pools built here, only HardModeBlanks holds an armor entry with ItemID 0.
            // DKCecil and Golbez use only this pool, so their armor slot can come up empty only in
            // hard mode.
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Armor, 1, 25, false, 130));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Armor, 15, 25, false, 131));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Armor, 15, 50, false, 132));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Armor, 25, 50, false, 134));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Arms, 1, 15, false, 0)); //None
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Arms, 1, 25, false, 157));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Arms, 15, 25, false, 158));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Arms, 15, 50, false, 159));
            DarkKnightEquipList.Add(new InitialEquip(SlotType.Arms, 25, 50, false, 161));
            // Added only to PCecil, on top of the general pools he shares with other records.
            PaladinEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 26));
            PaladinEquipList.Add(new InitialEquip(SlotType.Helmet, 20, 50, false, 113));
            PaladinEquipList.Add(new InitialEquip(SlotType.OffHand, 20, 50, false, 100));
            PaladinEquipList.Add(new InitialEquip(SlotType.Armor, 20, 50, false, 133));
            PaladinEquipList.Add(new InitialEquip(SlotType.Arms, 20, 50, false, 160));
            // Used only by Kain.
            SpearEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 10, false, 35));
            SpearEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 36));
            SpearEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 41));
            SpearEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 37));
            SpearEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 38));
            // EmptySlotEquipList holds only empty entries. It is added to almost every
            // character so that an off hand, helmet or arms slot can come up empty at low levels.
            EmptySlotEquipList.Add(new InitialEquip(SlotType.OffHand, 1, 50, false, 0)); //None
            EmptySlotEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 20, false, 0)); //None
            EmptySlotEquipList.Add(new InitialEquip(SlotType.Arms, 1, 20, false, 0)); //None
            // Used by Kain, PCecil and Cid. It covers arms, armor, off hand and helmet, but no
            // weapon.
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Arms, 1, 50, false, 156));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Arms, 20, 50, false, 161));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Armor, 1, 25, false, 129));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Armor, 20, 50, false, 134));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.OffHand, 1, 50, false, 97));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.OffHand, 20, 50, false, 101));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 109));
            HeavyArmorEquipList.Add(new InitialEquip(SlotType.Helmet, 20, 50, false, 114));
            // Used only by Rydia.
            WhipEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 20, false, 51));
            WhipEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 52));
            WhipEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 53));
            WhipEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 54));
            // Used by six records: Kain, Rydia, Edward, Palom, PCecil and Edge.
            KnifeEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 25, false, 59));
            KnifeEquipList.Add(new InitialEquip(SlotType.MainHand, 15, 25, false, 60));
            KnifeEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 50));
            // Mixes weapons with helmets, arms and armor, so adding this pool widens a record's
            // armor choices too. Rydia, Tellah, Palom and FuSoYa take it.
            RodEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 5, false, 7));
            RodEquipList.Add(new InitialEquip(SlotType.MainHand, 5, 10, false, 8));
            RodEquipList.Add(new InitialEquip(SlotType.MainHand, 15, 50, false, 9));
            RodEquipList.Add(new InitialEquip(SlotType.MainHand, 15, 50, false, 10));
            RodEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 11));
            RodEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 10, false, 119));
            RodEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 120));
            RodEquipList.Add(new InitialEquip(SlotType.Helmet, 20, 50, false, 121));
            RodEquipList.Add(new InitialEquip(SlotType.Arms, 50, 50, false, 171));
            RodEquipList.Add(new InitialEquip(SlotType.Armor, 15, 50, false, 143));
            // Used by Tellah, Rosa, Porom, PCecil and FuSoYa. Its three lower helmets repeat those
            // in RodEquipList, so records that take both pools see them twice.
            StaffEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 5, false, 15));
            StaffEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 25, false, 16));
            StaffEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 50, false, 17));
            StaffEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 18));
            StaffEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 10, false, 119));
            StaffEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 120));
            StaffEquipList.Add(new InitialEquip(SlotType.Helmet, 20, 50, false, 121));
            StaffEquipList.Add(new InitialEquip(SlotType.Helmet, 50, 50, false, 122));
            StaffEquipList.Add(new InitialEquip(SlotType.Armor, 15, 50, false, 143));
            // Used by Kain, Rydia, Yang, PCecil, Cid and Edge.
            LightArmorEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 5, false, 119));
            LightArmorEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 120));
            LightArmorEquipList.Add(new InitialEquip(SlotType.Helmet, 25, 50, false, 125));
            LightArmorEquipList.Add(new InitialEquip(SlotType.Arms, 50, 50, false, 170));
            LightArmorEquipList.Add(new InitialEquip(SlotType.Armor, 15, 50, false, 152));
            // Arms-only pool used by nine records: Rydia, Tellah, Edward, Rosa, Yang, Palom,
            // Porom, Edge and FuSoYa.
            RingEquipList.Add(new InitialEquip(SlotType.Arms, 1, 50, false, 167));
            RingEquipList.Add(new InitialEquip(SlotType.Arms, 10, 50, false, 168));
            RingEquipList.Add(new InitialEquip(SlotType.Arms, 20, 50, false, 169));
            // Added to every record except DKCecil and Golbez, so it supplies armor choices for
            // twelve records.
            RobeEquipList.Add(new InitialEquip(SlotType.Armor, 1, 10, false, 141));
            RobeEquipList.Add(new InitialEquip(SlotType.Armor, 1, 25, false, 142));
            RobeEquipList.Add(new InitialEquip(SlotType.Armor, 5, 50, false, 150));
            RobeEquipList.Add(new InitialEquip(SlotType.Armor, 5, 50, false, 151));
            // Bow entries use OffHand and arrow entries use MainHand. GetInitialEquipment draws
            // from both pools with SlotType.Any rather than these slots. It places the arrow pick
            // in the main-item byte and the bow pick in the other-hand item byte.
            BowEquips.Add(new InitialEquip(SlotType.OffHand, 1, 5, false, 77));
            BowEquips.Add(new InitialEquip(SlotType.OffHand, 10, 20, false, 78));
            BowEquips.Add(new InitialEquip(SlotType.OffHand, 20, 25, false, 79));
            BowEquips.Add(new InitialEquip(SlotType.OffHand, 50, 50, false, 80));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 1, 5, false, 84));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 1, 20, false, 85));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 10, 50, false, 86));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 10, 50, false, 87));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 10, 50, false, 88));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 89));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 90));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 91));
            ArrowEquips.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 92));
            // Item IDs 1 to 4 appear both as MainHand and as OffHand entries, so a record with
            // this pool can draw the same item for each hand. Yang and Edge take it.
            ClawEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 50, false, 1));
            ClawEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 50, false, 2));
            ClawEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 50, false, 3));
            ClawEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 4));
            ClawEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 5));
            ClawEquipList.Add(new InitialEquip(SlotType.OffHand, 15, 50, false, 1));
            ClawEquipList.Add(new InitialEquip(SlotType.OffHand, 15, 50, false, 2));
            ClawEquipList.Add(new InitialEquip(SlotType.OffHand, 15, 50, false, 3));
            ClawEquipList.Add(new InitialEquip(SlotType.OffHand, 25, 50, false, 4));
            // As with the claw pool, IDs 43, 66, 44 and 45 appear in both hand slots. Only Edge
            // takes this pool.
            NinjaEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 25, false, 43));
            NinjaEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 50, false, 66));
            NinjaEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 44));
            NinjaEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 45));
            NinjaEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, false, 67));
            NinjaEquipList.Add(new InitialEquip(SlotType.OffHand, 15, 50, false, 43));
            NinjaEquipList.Add(new InitialEquip(SlotType.OffHand, 20, 50, false, 66));
            NinjaEquipList.Add(new InitialEquip(SlotType.OffHand, 50, 50, false, 44));
            NinjaEquipList.Add(new InitialEquip(SlotType.OffHand, 50, 50, false, 45));
            // Used by Kain and PCecil.
            SwordEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, false, 32));
            SwordEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 61));
            AxeEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 20, false, 56));
            AxeEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, false, 57));
            // Only this last entry sets the two-handed flag. Kain, PCecil and Cid take this pool,
            // and for them drawing it empties the other hand.
            AxeEquipList.Add(new InitialEquip(SlotType.MainHand, 50, 50, true, 71));
            // Every entry here is two-handed. Cid, the only record with this pool, therefore gets
            // an empty other hand whenever one of these is drawn.
            HammerEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 25, true, 75));
            HammerEquipList.Add(new InitialEquip(SlotType.MainHand, 20, 50, true, 73));
            HammerEquipList.Add(new InitialEquip(SlotType.MainHand, 25, 50, true, 74));
            // Both weapons in this pool are two-handed. The pool also adds helmets and armor, and
            // Edward is its only user.
            HarpEquipList.Add(new InitialEquip(SlotType.MainHand, 1, 20, true, 68));
            HarpEquipList.Add(new InitialEquip(SlotType.MainHand, 10, 25, true, 69));
            HarpEquipList.Add(new InitialEquip(SlotType.Helmet, 25, 50, false, 125));
            HarpEquipList.Add(new InitialEquip(SlotType.Armor, 15, 50, false, 152));
            HarpEquipList.Add(new InitialEquip(SlotType.Helmet, 5, 10, false, 119));
            HarpEquipList.Add(new InitialEquip(SlotType.Helmet, 1, 25, false, 120));

            // Four empty entries, one each for armor, helmet, arms and off hand.
            // GetInitialEquipment appends them only in hard mode, adding one more empty candidate
            // per slot. There is no MainHand blank, so this pool never empties the main hand.
            HardModeBlanks.Add(new InitialEquip(SlotType.Armor, 1, 50, false, 0));
            HardModeBlanks.Add(new InitialEquip(SlotType.Helmet, 1, 50, false, 0));
            HardModeBlanks.Add(new InitialEquip(SlotType.Arms, 1, 50, false, 0));
            HardModeBlanks.Add(new InitialEquip(SlotType.OffHand, 1, 50, false, 0));




            // Each block gives its record a fresh list built from pools, its rightHanded flag, and
            // ArcheryPercent. ArcheryPercent is the chance out of 100 that GetInitialEquipment
            // hands out arrows and a bow instead of drawing hand items from this list. DKCecil
            // uses DarkKnightEquipList alone, without the EmptySlotEquipList entries most records
            // get.
            temp = GetCharacterByID(CharacterID.DKCecil);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(DarkKnightEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 0;

            temp = GetCharacterByID(CharacterID.Kain);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(HeavyArmorEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(SpearEquipList);
            temp.InitialEquipList.AddRange(SwordEquipList);
            temp.InitialEquipList.AddRange(AxeEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            // Kain, Palom and Golbez are the three records with rightHanded false. For them
            // GetInitialEquipment writes its two hand-byte pairs in swapped positions.
            temp.rightHanded = false;
            temp.ArcheryPercent = 0;

            temp = GetCharacterByID(CharacterID.Rydia);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(RodEquipList);
            temp.InitialEquipList.AddRange(WhipEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            temp.rightHanded = true;
            // ArcheryPercent values here range from 0 to 75. Six records (DKCecil, Kain, Tellah,
            // Yang, Edge and Golbez) have 0 and never take the archery branch.
            temp.ArcheryPercent = 15;

            temp = GetCharacterByID(CharacterID.Tellah);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(RodEquipList);
            temp.InitialEquipList.AddRange(StaffEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 0;

            temp = GetCharacterByID(CharacterID.Edward);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(HarpEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 40;

            temp = GetCharacterByID(CharacterID.Rosa);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(StaffEquipList);
            temp.rightHanded = true;
            // Rosa has the highest ArcheryPercent. RNG.Next(100) returns 0 to 99, so 75 of those
            // 100 values choose archery for her.
            temp.ArcheryPercent = 75;

            temp = GetCharacterByID(CharacterID.Yang);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(ClawEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 0;


            temp = GetCharacterByID(CharacterID.Palom);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(RodEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            temp.rightHanded = false;
            temp.ArcheryPercent = 25;

            temp = GetCharacterByID(CharacterID.Porom);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(StaffEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 50;

            temp = GetCharacterByID(CharacterID.PCecil);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(HeavyArmorEquipList);
            temp.InitialEquipList.AddRange(PaladinEquipList);
            temp.InitialEquipList.AddRange(StaffEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(SwordEquipList);
            temp.InitialEquipList.AddRange(AxeEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 15;

            temp = GetCharacterByID(CharacterID.Cid);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(HeavyArmorEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(AxeEquipList);
            temp.InitialEquipList.AddRange(HammerEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 15;

            temp = GetCharacterByID(CharacterID.Edge);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(LightArmorEquipList);
            temp.InitialEquipList.AddRange(NinjaEquipList);
            temp.InitialEquipList.AddRange(ClawEquipList);
            temp.InitialEquipList.AddRange(KnifeEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 0;

            temp = GetCharacterByID(CharacterID.FuSoYa);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(EmptySlotEquipList);
            temp.InitialEquipList.AddRange(RobeEquipList);
            temp.InitialEquipList.AddRange(RingEquipList);
            temp.InitialEquipList.AddRange(StaffEquipList);
            temp.InitialEquipList.AddRange(RodEquipList);
            temp.rightHanded = true;
            temp.ArcheryPercent = 25;

            // Golbez reuses the same DarkKnightEquipList entries as DKCecil, but with rightHanded
            // false, so his hand bytes land in the swapped positions.
            temp = GetCharacterByID(CharacterID.Golbez);
            temp.InitialEquipList = new List<InitialEquip>();
            temp.InitialEquipList.AddRange(DarkKnightEquipList);
            temp.rightHanded = false;
            temp.ArcheryPercent = 0;

            // Each array holds thirteen names in the order GetNameIndexByCharacterID numbers the
            // characters: both Cecils at 0, then Kain, Rydia, Tellah, Edward, Rosa, Yang, Palom,
            // Porom, Cid, Edge, FuSoYa and Golbez. A record's entry at its own index is its plain
            // name; for example, KainName[1] is "Kain". Every entry is six characters or fewer.
            string[] CecilName = new string[] {"Cecil", "Cecin", "Cecya", "Cellah", "Cecird", "Cecsa", "Ceyang",
                "Cealom", "Ceorom", "Cecid", "Cedge", "CeCiYa", "Brobez" };
            string[] KainName = new string[] {"Kaecil", "Kain", "Kadia", "Kailah", "Kabard", "Karosa", "Kang",
                "Kalom", "Korom", "Kid", "Kaidge", "KaSoYa", "Kolbez"};
            string[] RydiaName = new string[] { "Rydcil", "Rydain", "Rydia", "Rydiah", "Rydard", "Rydsa", "Rydang", "Radiom", "Roriom",
                "Ryd", "Rydge", "RyDiYa", "Ryldez" };
            string[] TellahName = new string[] { "Tecil", "Telain", "Tediah", "Tellah", "Spoony", "Tosah", "Telang", "Tahlom", "Torom",
                "Tellid", "Tehdge", "TeLoYa", "Tolbez" };
            string[] EdwardName = new string[] { "Edwill", "Edwin", "Eddia", "Edwwah", "Edward", "Edsa", "Edwang", "Edlom", "Edrom",
                "Edwid", "Ed-Ed", "BaRdYa", "Bardez" };
            string[] RosaName = new string[] { "Rosil", "Rosain", "Rosia", "Rossah", "Rosard", "Rosa", "Rosang", "Roslom", "Rosrom",
                "Rosid", "Rodge", "RoSaYa", "Rosbez" };
            string[] YangName = new string[] { "Yangil", "Yaing", "Yangia", "Yangah", "Yaward", "Yangsa", "Yang", "Yalong", "Yorong",
                "Yangid", "Yandge", "YaNgFu", "Yalbez" };
            string[] PalomName = new string[] { "Palcil", "Palain", "Paldya", "Pallah", "Paward", "Palsa", "Payang", "Palom", "Parom",
                "Pad", "Paldge", "PaLoYa", "Palbez" };
            string[] PoromName = new string[] { "Porcil", "Porain", "Pordya", "Porrah", "Poward", "Posa", "Poyang", "Polom", "Porom",
                "Pod", "Podge", "PoRoYa", "Porbez" };
            string[] CidName = new string[] { "Cidcil", "Cainid", "Ciddya", "Ciddah", "Cidard", "Cidosa", "Cidang", "Cidlom", "Cidlom",
            "Cid", "Cidnja", "CiDoYa", "Cidbez" };
            string[] EdgeName = new string[] { "Edgcil", "Edjump", "Edgya", "Eddgah", "Edgar", "Edgosa", "Edgang", "Edglom", "Edgrom",
            "Edgid", "Edge", "NinJyA", "Edgbez" };
            string[] FuSoYaName = new string[] { "FuCiL", "FuSoKa", "FuDiYa", "FuTeLa", "FuEdWa", "FuRoSa", "FuYaGa", "FuPaLo", "FuPoRo",
            "FuCiDa", "FuEdGa", "FuSoYa", "FuGoEz" };
            string[] GolbezName = new string[] { "Gobcil", "Gobain", "Goldia", "Golbah", "Gobard", "Golsa", "Golang", "Galom", "Gorem",
            "Golbid", "Goldge", "GoBoYa", "Golbez" };


            // Each pool is a new List so that GetRandomName can remove from it. The first entry of
            // each pool is the character's own name. Every entry is six characters or fewer, so
            // padding brings each one to exactly six bytes.
            List<string> CecilRandomName = new List<string>(new string[] { "Cecil", "Bartz", "Randi", "Basch", "Leo", "Steinr", "Ace", "Tidus", "Crono", "Ramza", "Mario", "Firion", "Duran", "Will", "Romeo" });
            List<string> KainRandomName = new List<string>(new string[] { "Kain", "Ricard", "Seifer", "Leon", "Glgmsh", "Delita", "Luigi", "Barret", "Vincnt", "Argas", "Kimari", "Cloud", "Bormir", "Kaiba", "Algus" });
            List<string> RydiaRandomName = new List<string>(new string[] { "Rydia", "Terra", "Garnet", "Dagger", "Yuna",  "Lulu", "Leila", "Eiko", "Qistis", "Lucca", "Angela", "Phoebe", "Dona", "Orchid" });
            List<string> TellahRandomName = new List<string>(new string[] { "Tellah", "Galuf", "Gandlf", "Strago", "Sarda", "Borya", "Minwu", "Valsu", "Jupiah", "ObiWan", "Duncan", "Merlin", "Dmbldr", "Gorion", "Beardy" });
            List<string> EdwardRandomName = new List<string>(new string[] { "Edward", "Hope", "Dan", "Gordon", "Gogo", "Kappa", "Trneko", "Dalton", "Scott", "Onion", "Ultros", "Laguna", "Jean", "Pygma", "Spoony" });
            List<string> RosaRandomName = new List<string>(new string[] { "Rosa", "Rinoa", "Aeris", "Maria", "Primm", "Celes", "Lenna", "Madona", "Marle", "Rachel", "Peach", "Lise", "Lufia", "Fran", "Ystola", "Juliet"});
            List<string> YangRandomName = new List<string>(new string[] { "Yang", "Bil", "Sabin", "Amrant", "Zell", "Cyan", "Ragnar", "Snow", "Tifo", "Kevin", "Josef", "Vargas", "Poo", "Balrog" });
            List<string> PalomRandomName = new List<string>(new string[] { "Palom", "Popoi", "Vivi", "Mog", "Cal", "Luke", "Duane", "Mallow", "Alus", "Jarjar", "Curtis","Ness", "Frodo", "Bart", "Zorn", "Thorn", "Alfino" });
            List<string> PoromRandomName = new List<string>(new string[] { "Porom", "Faris", "Yuffie", "Krile", "Leia",  "Relm", "Selphy", "Elaine", "Kid", "Alena", "Carlie","Penelo", "Paula", "Kara", "Alisae", "Brena" });
            List<string> CidRandomName = new List<string>(new string[] { "Cid", "Sid", "Orland", "Mustad", "Oglop", "Setzer", "Blthsr", "Haze", "Reuben", "Edgar", "Quacer","Kramer", "AlBhed", "Jeff" });
            List<string> EdgeRandomName = new List<string>(new string[] { "Edge", "Wakka", "Gau", "Shadow", "Locke", "Glenn", "Hawk", "Paul", "Karn","Tristm", "Mstere", "Zidane", "Rei", "Jago" });
            List<string> FuSoYaRandomName = new List<string>(new string[] { "FuSoYa", "Auron", "Banon", "Umaro", "Arvis","Gaspar", "Spekio", "Yoda", "Geno", "Borgin","Bleu", "Saturn", "DrLite", "Rauru", "Mop" });
            List<string> GolbezRandomName = new List<string>(new string[] { "Golbez", "DrWily", "Kefka", "Seymor", "Vader","Jecht", "Gestal", "Magus", "Exdeth", "Garlnd","Bowser", "Psaro", "Zog", "Sauron", "Culex" });
            
            temp = GetCharacterByID(CharacterID.DKCecil);
            // Names are written as raw bytes here rather than through EncodeText. Shorter names
            // end in 0xFF bytes, while six-character names use all six bytes.
            temp.Name = new byte[6];
            temp.Name[0] = 0x44;
            temp.Name[1] = 0x60;
            temp.Name[2] = 0x5E;
            temp.Name[3] = 0x64;
            temp.Name[4] = 0x67;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = CecilName;
            temp.RandomNames = CecilRandomName;

            temp = GetCharacterByID(CharacterID.Kain);
            temp.Name = new byte[6];
            temp.Name[0] = 0x4C;
            temp.Name[1] = 0x5C;
            temp.Name[2] = 0x64;
            temp.Name[3] = 0x69;
            temp.Name[4] = 0xFF;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = KainName;
            temp.RandomNames = KainRandomName;

            temp = GetCharacterByID(CharacterID.Rydia);
            temp.Name = new byte[6];
            temp.Name[0] = 0x53;
            temp.Name[1] = 0x74;
            temp.Name[2] = 0x5F;
            temp.Name[3] = 0x64;
            temp.Name[4] = 0x5C;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = RydiaName;
            temp.RandomNames = RydiaRandomName;

            temp = GetCharacterByID(CharacterID.Tellah);
            temp.Name = new byte[6];
            temp.Name[0] = 0x55;
            temp.Name[1] = 0x60;
            temp.Name[2] = 0x67;
            temp.Name[3] = 0x67;
            temp.Name[4] = 0x5C;
            temp.Name[5] = 0x63;
            temp.CombinedNames = TellahName;
            temp.RandomNames = TellahRandomName;

            temp = GetCharacterByID(CharacterID.Edward);
            temp.Name = new byte[6];
            temp.Name[0] = 0x46;
            temp.Name[1] = 0x5F;
            temp.Name[2] = 0x72;
            temp.Name[3] = 0x5C;
            temp.Name[4] = 0x6D;
            temp.Name[5] = 0x5F;
            temp.CombinedNames = EdwardName;
            temp.RandomNames = EdwardRandomName;

            temp = GetCharacterByID(CharacterID.Rosa);
            temp.Name = new byte[6];
            temp.Name[0] = 0x53;
            temp.Name[1] = 0x6A;
            temp.Name[2] = 0x6E;
            temp.Name[3] = 0x5C;
            temp.Name[4] = 0xFF;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = RosaName;
            temp.RandomNames = RosaRandomName;

            temp = GetCharacterByID(CharacterID.Yang);
            temp.Name = new byte[6];
            temp.Name[0] = 0x5A;
            temp.Name[1] = 0x5C;
            temp.Name[2] = 0x69;
            temp.Name[3] = 0x62;
            temp.Name[4] = 0xFF;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = YangName;
            temp.RandomNames = YangRandomName;

            temp = GetCharacterByID(CharacterID.Palom);
            temp.Name = new byte[6];
            temp.Name[0] = 0x51;
            temp.Name[1] = 0x5C;
            temp.Name[2] = 0x67;
            temp.Name[3] = 0x6A;
            temp.Name[4] = 0x68;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = PalomName;
            temp.RandomNames = PalomRandomName;

            temp = GetCharacterByID(CharacterID.Porom);
            temp.Name = new byte[6];
            temp.Name[0] = 0x51;
            temp.Name[1] = 0x6A;
            temp.Name[2] = 0x6D;
            temp.Name[3] = 0x6A;
            temp.Name[4] = 0x68;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = PoromName;
            temp.RandomNames = PoromRandomName;

            // PCecil gets no name objects of his own. These three assignments make him share
            // DKCecil's Name array, CombinedNames array and RandomNames list. As a result, a name
            // GetRandomName removes for one of them is gone for the other.
            GetCharacterByID(CharacterID.PCecil).Name = GetCharacterByID(CharacterID.DKCecil).Name;
            GetCharacterByID(CharacterID.PCecil).CombinedNames = GetCharacterByID(CharacterID.DKCecil).CombinedNames;
            GetCharacterByID(CharacterID.PCecil).RandomNames = GetCharacterByID(CharacterID.DKCecil).RandomNames;

            temp = GetCharacterByID(CharacterID.Cid);
            temp.Name = new byte[6];
            temp.Name[0] = 0x44;
            temp.Name[1] = 0x64;
            temp.Name[2] = 0x5F;
            temp.Name[3] = 0xFF;
            temp.Name[4] = 0xFF;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = CidName;
            temp.RandomNames = CidRandomName;

            temp = GetCharacterByID(CharacterID.Edge);
            temp.Name = new byte[6];
            temp.Name[0] = 0x46;
            temp.Name[1] = 0x5F;
            temp.Name[2] = 0x62;
            temp.Name[3] = 0x60;
            temp.Name[4] = 0xFF;
            temp.Name[5] = 0xFF;
            temp.CombinedNames = EdgeName;
            temp.RandomNames = EdgeRandomName;

            temp = GetCharacterByID(CharacterID.FuSoYa);
            temp.Name = new byte[6];
            temp.Name[0] = 0x47;
            temp.Name[1] = 0x70;
            temp.Name[2] = 0x54;
            temp.Name[3] = 0x6A;
            temp.Name[4] = 0x5A;
            temp.Name[5] = 0x5C;
            temp.CombinedNames = FuSoYaName;
            temp.RandomNames = FuSoYaRandomName;

            temp = GetCharacterByID(CharacterID.Golbez);
            temp.Name = new byte[6];
            temp.Name[0] = 0x48;
            temp.Name[1] = 0x6A;
            temp.Name[2] = 0x67;
            temp.Name[3] = 0x5D;
            temp.Name[4] = 0x60;
            temp.Name[5] = 0x75;
            temp.CombinedNames = GolbezName;
            temp.RandomNames = GolbezRandomName;

            temp = GetCharacterByID(CharacterID.DKCecil);
            // Stats come from embedded resources keyed by level. Every record gets the same six
            // keys, and Dictionary.Add throws if a key is added twice.
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecilLevel50);


            temp = GetCharacterByID(CharacterID.Kain);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.KainLevel50);


            temp = GetCharacterByID(CharacterID.Rydia);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.RydiaLevel50);

            temp = GetCharacterByID(CharacterID.Tellah);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.TellahLevel50);
            
            temp = GetCharacterByID(CharacterID.Edward);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdwardLevel50);

            temp = GetCharacterByID(CharacterID.Rosa);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.RosaLevel50);

            temp = GetCharacterByID(CharacterID.Yang);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.YangLevel50);

            temp = GetCharacterByID(CharacterID.Palom);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.PalomLevel50);

            temp = GetCharacterByID(CharacterID.Porom);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.PoromLevel50);



            temp = GetCharacterByID(CharacterID.PCecil);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecilLevel50);

            temp = GetCharacterByID(CharacterID.Cid);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.CidLevel50);

            temp = GetCharacterByID(CharacterID.Edge);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.EdgeLevel50);

            temp = GetCharacterByID(CharacterID.FuSoYa);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYaLevel50);

            temp = GetCharacterByID(CharacterID.Golbez);
            temp.InitialStatsByLevel = new Dictionary<int, byte[]>();
            temp.InitialStatsByLevel.Add(1, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel1);
            temp.InitialStatsByLevel.Add(5, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel5);
            temp.InitialStatsByLevel.Add(10, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel10);
            temp.InitialStatsByLevel.Add(20, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel20);
            temp.InitialStatsByLevel.Add(25, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel25);
            temp.InitialStatsByLevel.Add(50, FFIV_The_Lunarian_Shuffle.Properties.Resources.GolbezLevel50);


            // Every record, PCecil included, gets its own level-up resource here. GetLevelUpTable
            // slices that resource per level.
            GetCharacterByID(CharacterID.DKCecil).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.DKCecil;
            GetCharacterByID(CharacterID.Kain).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Kain;
            GetCharacterByID(CharacterID.Rydia).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Rydia;
            GetCharacterByID(CharacterID.Tellah).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Tellah;
            GetCharacterByID(CharacterID.Edward).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Edward;
            GetCharacterByID(CharacterID.Rosa).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Rosa;
            GetCharacterByID(CharacterID.Yang).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Yang;
            GetCharacterByID(CharacterID.Palom).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Palom;
            GetCharacterByID(CharacterID.Porom).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Porom;
            GetCharacterByID(CharacterID.PCecil).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.PCecil;
            GetCharacterByID(CharacterID.Cid).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Cid;
            GetCharacterByID(CharacterID.Edge).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Edge;
            GetCharacterByID(CharacterID.FuSoYa).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.FuSoYa;
            GetCharacterByID(CharacterID.Golbez).LevelUpTable = FFIV_The_Lunarian_Shuffle.Properties.Resources.Golbez;

            // One literal byte per record. Between Cid and Edge the value 0x0B is skipped, and
            // Golbez gets 0xFF.
            GetCharacterByID(CharacterID.DKCecil).npcSprite = 0x00;
            GetCharacterByID(CharacterID.Kain).npcSprite = 0x01;
            GetCharacterByID(CharacterID.Rydia).npcSprite = 0x02;
            GetCharacterByID(CharacterID.Tellah).npcSprite = 0x03;
            GetCharacterByID(CharacterID.Edward).npcSprite = 0x04;
            GetCharacterByID(CharacterID.Rosa).npcSprite = 0x05;
            GetCharacterByID(CharacterID.Yang).npcSprite = 0x06;
            GetCharacterByID(CharacterID.Palom).npcSprite = 0x07;
            GetCharacterByID(CharacterID.Porom).npcSprite = 0x08;
            GetCharacterByID(CharacterID.PCecil).npcSprite = 0x09;
            GetCharacterByID(CharacterID.Cid).npcSprite = 0x0A;
            GetCharacterByID(CharacterID.Edge).npcSprite = 0x0C;
            GetCharacterByID(CharacterID.FuSoYa).npcSprite = 0x0D;
            GetCharacterByID(CharacterID.Golbez).npcSprite = 0xFF;

            // Set only after every step above has finished without throwing.
            Initialized = true;
        }
        /// <summary>
        /// Fixed at construction by either constructor. GetCharacterByID matches records on this
        /// value.
        /// </summary>
        public CharacterID MyID { get { return myID; } }
        private CharacterID myID;

        /// <summary>
        /// Sets only the ID, leaving every list, name and table null until Initialize fills it. A
        /// record made this way outside Initialize has null fields for the instance methods to
        /// read.
        /// </summary>
        public FFIVCharacter(CharacterID SetID)
        {
            myID = SetID;
            
        }
        /// <summary>
        /// Copies every field by reference except level and initialActor, which start at 0. The new
        /// record therefore shares CommandLists, InitialEquipList, InitialStatsByLevel,
        /// LevelUpTable, Name, CombinedNames and RandomNames with the source. Calling GetRandomName
        /// on either record shrinks the same pool.
        /// </summary>
        public FFIVCharacter(FFIVCharacter CopyMe)
        {
            ArcheryPercent = CopyMe.ArcheryPercent;
            CommandLists = CopyMe.CommandLists;
            initialActor = 0;
            InitialEquipList = CopyMe.InitialEquipList;
            InitialStatsByLevel = CopyMe.InitialStatsByLevel;
            level = 0;
            LevelUpTable = CopyMe.LevelUpTable;
            myID = CopyMe.MyID;
            Name = CopyMe.Name;
            CombinedNames = CopyMe.CombinedNames;
            RandomNames = CopyMe.RandomNames;
            npcSprite = CopyMe.npcSprite;
            rightHanded = CopyMe.rightHanded;
        }

        
        /// <summary>
        /// Returns LevelUpTable from the given level onward: five bytes for each level from Level
        /// up to 70, plus eight more. For Level 10, FirstActualEntry = 45 and LengthRemaining = 60
        /// * 5 + 8 = 308, so indexes 45 through 352 are copied. For any level from 1 to 70 the last
        /// index read is 352.
        /// </summary>
        public byte[] GetLevelUpTable(int Level)
        {
            if (Level < 0 || Level > 70)
            {
                throw new ArgumentOutOfRangeException();
            }
            // At Level 70 only the final eight bytes are returned (indexes 345 to 352). At Level
            // 1, 353 bytes are copied starting at index 0.
            int LengthRemaining = (70 - Level) * 5 + 8;
            int FirstActualEntry = (Level - 1) * 5;
            // A fresh array is returned, so callers can modify it without touching the shared
            // LevelUpTable resource.
            byte[] Results = new byte[LengthRemaining];
            for (int i = 0; i < LengthRemaining; i++)
            {
                Results[i] = LevelUpTable[i + FirstActualEntry];
            }
            return Results;
        }

        /// <summary>
        /// Column index into CombinedNames. Both Cecil IDs map to 0, so thirteen name columns cover
        /// fourteen IDs. An ID with no case gives -1, and GetCombinedName would then index the
        /// array with -1 and throw.
        /// </summary>
        public static int GetNameIndexByCharacterID(CharacterID FindMe)
        {
            int result = -1;
            switch (FindMe)
            {
                case CharacterID.DKCecil:
                    result = 0;
                    break;
                case CharacterID.Kain:
                    result = 1;
                    break;
                case CharacterID.Rydia:
                    result = 2;
                    break;
                case CharacterID.Tellah:
                    result = 3;
                    break;
                case CharacterID.Edward:
                    result = 4;
                    break;
                case CharacterID.Rosa:
                    result = 5;
                    break;
                case CharacterID.Yang:
                    result = 6;
                    break;
                case CharacterID.Palom:
                    result = 7;
                    break;
                case CharacterID.Porom:
                    result = 8;
                    break;
                case CharacterID.PCecil:
                    result = 0;
                    break;
                case CharacterID.Cid:
                    result = 9;
                    break;
                case CharacterID.Edge:
                    result = 10;
                    break;
                case CharacterID.FuSoYa:
                    result = 11;
                    break;
                case CharacterID.Golbez:
                    result = 12;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Unlike the name index, PCecil gets his own value 9 here. The numbering also skips 11 and
        /// 14: Edge is 12, FuSoYa 13 and Golbez 15. An ID with no case returns -1.
        /// </summary>
        public static int GetJobByCharacterID(CharacterID FindMe)
        {
            int result = -1;
            switch (FindMe)
            {
                case CharacterID.DKCecil:
                    result = 0;
                    break;
                case CharacterID.Kain:
                    result = 1;
                    break;
                case CharacterID.Rydia:
                    result = 2;
                    break;
                case CharacterID.Tellah:
                    result = 3;
                    break;
                case CharacterID.Edward:
                    result = 4;
                    break;
                case CharacterID.Rosa:
                    result = 5;
                    break;
                case CharacterID.Yang:
                    result = 6;
                    break;
                case CharacterID.Palom:
                    result = 7;
                    break;
                case CharacterID.Porom:
                    result = 8;
                    break;
                case CharacterID.PCecil:
                    result = 9;
                    break;
                case CharacterID.Cid:
                    result = 10;
                    break;
                case CharacterID.Edge:
                    result = 12;
                    break;
                case CharacterID.FuSoYa:
                    result = 13;
                    break;
                case CharacterID.Golbez:
                    result = 15;
                    break;
            }
            return result;
        }
        /// <summary>
        /// Per-record pool filled in Initialize. GetInitialEquipment copies it into a new list
        /// before adding hard-mode blanks, so the stored pool never grows between calls.
        /// </summary>
        protected List<InitialEquip> InitialEquipList;
        /// <summary>
        /// Compared against RNG.Next(100), which returns 0 to 99. A value of 0 never chooses
        /// archery, and a value of 15 chooses it for rolls 0 to 14.
        /// </summary>
        private int ArcheryPercent;
        private bool rightHanded;
        /// <summary>
        /// Read-only outside the class. Initialize sets the backing field, and the copy constructor
        /// carries it over.
        /// </summary>
        public bool RightHanded { get { return rightHanded; } }
        /// <summary>
        /// Shared by all records and read only by GetInitialEquipment. Initialize assigns these
        /// three before any record can use them.
        /// </summary>
        protected static List<InitialEquip> HardModeBlanks;
        protected static List<InitialEquip> BowEquips;
        protected static List<InitialEquip> ArrowEquips;
        /// <summary>
        /// Builds seven bytes: 0 helmet, 1 armor and 2 arms, then bytes 3 to 6 for the hands, whose
        /// order depends on rightHanded. RNG is consumed in a fixed order: helmet, armor, arms, the
        /// archery roll, then the hand picks. The same seeded Random therefore yields the same
        /// loadout for the same record, level and mode.
        /// </summary>
        public byte[] GetInitialEquipment(int Level, Random RNG, bool HardMode)
        {
            // Every one of the seven bytes is overwritten below on both branches, so none keeps
            // its default 0 by accident.
            byte[] results = new byte[7];
            // Working copy. Hard-mode blanks are appended here rather than to InitialEquipList, so
            // they affect only this call.
            List<InitialEquip> TheList = new List<InitialEquip>();
            TheList.AddRange(InitialEquipList);
            if (HardMode)
            {
                TheList.AddRange(HardModeBlanks);
            }
            // Each slot is drawn from the whole combined list. PickRandomEquip keeps drawing until
            // an entry passes CheckEquipment for this slot and level, so entries for other slots
            // are just redrawn.
            results[0] = PickRandomEquip(Level, SlotType.Helmet, TheList, RNG).ItemID;
            results[1] = PickRandomEquip(Level, SlotType.Armor, TheList, RNG).ItemID;
            results[2] = PickRandomEquip(Level, SlotType.Arms, TheList, RNG).ItemID;
            int TypeOffset;
            int HandednessOffset;
            int LeftHandQuantityOffset;
            int LeftHandTypeOffset;
            // For right-handed records the main item goes to byte 3, its quantity to 4, the
            // other-hand item to 5, and the byte written 0 or 1 to 6. Otherwise the 3-4 and 5-6
            // pairs swap: the other-hand item goes to 3, the 0-or-1 byte to 4, the main item to 5
            // and the quantity to 6.
            if (rightHanded)
            {
                TypeOffset = 3;
                HandednessOffset = 6;
                LeftHandQuantityOffset = 4;
                LeftHandTypeOffset = 5;
            }
            else
            {
                TypeOffset = 5;
                HandednessOffset = 4;
                LeftHandQuantityOffset = 6;
                LeftHandTypeOffset = 3;
            }

            // When the roll is under ArcheryPercent, the record's own list is skipped for the
            // hands and the two-handed flag plays no part. Arrows and a bow come from the shared
            // static pools instead.
            if (RNG.Next(100) < ArcheryPercent)
            {
                results[TypeOffset] = PickRandomEquip(Level, SlotType.Any, ArrowEquips, RNG).ItemID;
                if (HardMode)
                {
                    // Quantity for the arrow pick: 25 in hard mode, 40 otherwise. In the
                    // non-archery branch the same byte is always 1.
                    results[LeftHandQuantityOffset] = 25;
                }
                else
                {
                    results[LeftHandQuantityOffset] = 40;
                }
                results[LeftHandTypeOffset] = PickRandomEquip(Level, SlotType.Any, BowEquips, RNG).ItemID;
                // Set to 1 because the other-hand item byte now holds the bow pick.
                results[HandednessOffset] = 1;
                
            }
            else
            {
                // The main hand is drawn before the off hand so that a two-handed pick can skip
                // the off-hand draw entirely. That skip also uses fewer RNG calls for this
                // loadout.
                InitialEquip MainHandPick = PickRandomEquip(Level, SlotType.MainHand, TheList, RNG);
                results[TypeOffset] = MainHandPick.ItemID;
                // Quantity of 1 for the main-hand item, whether or not anything is drawn for the
                // other hand.
                results[LeftHandQuantityOffset] = 1;
                if (MainHandPick.TwoHanded)
                {
                    results[LeftHandTypeOffset] = 0;
                    results[HandednessOffset] = 0;
                }
                else
                {
                    results[LeftHandTypeOffset] = PickRandomEquip(Level, SlotType.OffHand, TheList, RNG).ItemID;
                    // An off-hand draw can itself return an empty entry, such as one from
                    // EmptySlotEquipList or HardModeBlanks. In that case the 0-or-1 byte is 0, the
                    // same as for a two-handed weapon.
                    if (results[LeftHandTypeOffset] != 0)
                    {
                        results[HandednessOffset] = 1;
                    }
                    else
                    {
                        results[HandednessOffset] = 0;
                    }
                }
            }
            return results;
        }

        /// <summary>
        /// Rejection sampling: pick a uniform index and keep the entry only if CheckEquipment
        /// accepts the slot and level, otherwise pick again. Every accepted entry is equally
        /// likely, and an entry listed twice is twice as likely. With 3 passing entries out of 20,
        /// each is returned one time in three, after about 6.7 draws on average. The list must
        /// contain at least one passing entry for the loop to return. On an empty list,
        /// Random.Next(0) returns 0 and indexing the list throws.
        /// </summary>
        private static InitialEquip PickRandomEquip(int Level, SlotType Slot, List<InitialEquip> TheList, Random RNG)
        {
            InitialEquip result = null;
            while (result == null)
            {
                int FreebieIndex = RNG.Next(TheList.Count);
                if (TheList[FreebieIndex].CheckEquipment(Slot, Level))
                {
                    result = TheList[FreebieIndex];
                }
            }
            return result;
        }

        /// <summary>
        /// Maps each char to one byte, so the output is exactly as long as the input. A to Z become
        /// 0x42 to 0x5B, a to z become 0x5C to 0x75, and 0 to 9 become 0x80 to 0x89, plus three
        /// punctuation cases. Every other char, including space and '-', becomes 0xFF. For example,
        /// "Ed-Ed" gives 0x46, 0x5F, 0xFF, 0x46, 0x5F, and an empty string gives an empty array.
        /// </summary>
        public static byte[] EncodeText(string EncodeMe)
        {
            
            byte[] result = new byte[EncodeMe.Length];
            for (int i = 0; i < EncodeMe.Length; i++)
            {
                switch (EncodeMe[i])
                {
                    case 'A':
                        result[i] = 0x42;
                        break;
                    case 'B':
                        result[i] = 0x43;
                        break;
                    case 'C':
                        result[i] = 0x44;
                        break;
                    case 'D':
                        result[i] = 0x45;
                        break;
                    case 'E':
                        result[i] = 0x46;
                        break;
                    case 'F':
                        result[i] = 0x47;
                        break;
                    case 'G':
                        result[i] = 0x48;
                        break;
                    case 'H':
                        result[i] = 0x49;
                        break;
                    case 'I':
                        result[i] = 0x4A;
                        break;
                    case 'J':
                        result[i] = 0x4B;
                        break;
                    case 'K':
                        result[i] = 0x4C;
                        break;
                    case 'L':
                        result[i] = 0x4D;
                        break;
                    case 'M':
                        result[i] = 0x4E;
                        break;
                    case 'N':
                        result[i] = 0x4F;
                        break;
                    case 'O':
                        result[i] = 0x50;
                        break;
                    case 'P':
                        result[i] = 0x51;
                        break;
                    case 'Q':
                        result[i] = 0x52;
                        break;
                    case 'R':
                        result[i] = 0x53;
                        break;
                    case 'S':
                        result[i] = 0x54;
                        break;
                    case 'T':
                        result[i] = 0x55;
                        break;
                    case 'U':
                        result[i] = 0x56;
                        break;
                    case 'V':
                        result[i] = 0x57;
                        break;
                    case 'W':
                        result[i] = 0x58;
                        break;
                    case 'X':
                        result[i] = 0x59;
                        break;
                    case 'Y':
                        result[i] = 0x5A;
                        break;
                    case 'Z':
                        result[i] = 0x5B;
                        break;
                    case 'a':
                        result[i] = 0x5C;
                        break;
                    case 'b':
                        result[i] = 0x5D;
                        break;
                    case 'c':
                        result[i] = 0x5E;
                        break;
                    case 'd':
                        result[i] = 0x5F;
                        break;
                    case 'e':
                        result[i] = 0x60;
                        break;
                    case 'f':
                        result[i] = 0x61;
                        break;
                    case 'g':
                        result[i] = 0x62;
                        break;
                    case 'h':
                        result[i] = 0x63;
                        break;
                    case 'i':
                        result[i] = 0x64;
                        break;
                    case 'j':
                        result[i] = 0x65;
                        break;
                    case 'k':
                        result[i] = 0x66;
                        break;
                    case 'l':
                        result[i] = 0x67;
                        break;
                    case 'm':
                        result[i] = 0x68;
                        break;
                    case 'n':
                        result[i] = 0x69;
                        break;
                    case 'o':
                        result[i] = 0x6A;
                        break;
                    case 'p':
                        result[i] = 0x6B;
                        break;
                    case 'q':
                        result[i] = 0x6C;
                        break;
                    case 'r':
                        result[i] = 0x6D;
                        break;
                    case 's':
                        result[i] = 0x6E;
                        break;
                    case 't':
                        result[i] = 0x6F;
                        break;
                    case 'u':
                        result[i] = 0x70;
                        break;
                    case 'v':
                        result[i] = 0x71;
                        break;
                    case 'w':
                        result[i] = 0x72;
                        break;
                    case 'x':
                        result[i] = 0x73;
                        break;
                    case 'y':
                        result[i] = 0x74;
                        break;
                    case 'z':
                        result[i] = 0x75;
                        break;
                    case '0':
                        result[i] = 0x80;
                        break;
                    case '1':
                        result[i] = 0x81;
                        break;
                    case '2':
                        result[i] = 0x82;
                        break;
                    case '3':
                        result[i] = 0x83;
                        break;
                    case '4':
                        result[i] = 0x84;
                        break;
                    case '5':
                        result[i] = 0x85;
                        break;
                    case '6':
                        result[i] = 0x86;
                        break;
                    case '7':
                        result[i] = 0x87;
                        break;
                    case '8':
                        result[i] = 0x88;
                        break;
                    case '9':
                        result[i] = 0x89;
                        break;
                    case '\'':
                        result[i] = 0xC0;
                        break;
                    case '/':
                        result[i] = 0xC7;
                        break;
                    // '|' is the only char that encodes to 0x00.
                    case '|':
                        result[i] = 0x00;
                        break;
                    // The catch-all for every unlisted char, including the space used for padding
                    // by GetCombinedName and GetRandomName.
                    default:
                        result[i] = 0xFF;
                        break;
                }
                    
            }
            return result;
        }
        /// <summary>
        /// Looks up this record's entry for ReplacingCharacter, pads it with spaces to six
        /// characters and encodes it. For example, on Kain's record with Rydia passed in, the index
        /// is 2 and the string is "Kadia". Padded to "Kadia ", it encodes as six bytes ending in
        /// 0xFF.
        /// </summary>
        public byte[] GetCombinedName(CharacterID ReplacingCharacter)
        {
            string Name = CombinedNames[GetNameIndexByCharacterID(ReplacingCharacter)];
            // Padding only lengthens the string. A string already six or more characters long is
            // encoded as it is, so the result has max(6, length) bytes.
            while (Name.Length < 6)
            {
                Name += " ";
            }
            return EncodeText(Name);
        }
        /// <summary>
        /// Draws one name uniformly from RandomNames and removes it, so successive calls on the
        /// same pool return different entries. Once the pool is empty, RNG.Next(0) returns 0 and
        /// indexing the empty list throws. PCecil and any copied records share this list with
        /// DKCecil or their source, so they all draw from one shrinking pool.
        /// </summary>
        public byte[] GetRandomName(Random RNG)
        {
            int RandomIndex = RNG.Next(RandomNames.Count);
            string NameString = RandomNames[RandomIndex];
            // Removal happens before padding, so the pool keeps its unpadded strings and the
            // padded copy exists only in this call.
            RandomNames.RemoveAt(RandomIndex);
            while (NameString.Length < 6)
            {
                NameString += " ";
            }
            return EncodeText(NameString);
        }
    }
}
