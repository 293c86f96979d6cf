/*
 * Provides enum conversion and packed 64-bit IDs. EnumUtil<T> builds, once per enum type, a
 * lowercase name table and a value table, which Convert, Parse, TryParse and IsValid read after
 * calling EnsureStringTbl; the _isEditing flag makes readers spin while a build runs. Uid packs a
 * timestamp, a flag or server byte, a two-bit type and a 23-bit sequence into a ulong. Most
 * generators share one atomic counter, and IsBoss, IsAI, IsPartyPublic and GetTime read fields
 * back out.
 */
using System;
using System.Collections.Generic;
using System.Linq;
namespace LunaBattleLib
{
    public static class EnumUtil<T> where T : struct, IConvertible
    {
        /// <summary>
        /// Null means the tables are not built yet, and EnsureStringTbl tests this to decide
        /// whether to build.
        /// </summary>
        private static Dictionary<string, T> _stringtbl = null;
        private static int _isEditing = 0;
        private static Dictionary<string, T> stringTbl { 
            get 
            {
                // CompareExchange with an equal value and comparand only reads the flag. This loop
                // therefore spins until a running build clears the flag, and never takes the flag
                // itself.
                while (System.Threading.Interlocked.CompareExchange(ref _isEditing, 1, 1) == 1)
                {

                }
                return _stringtbl;
            }
            // The setters do not wait, which lets EnsureStringTbl assign the new tables while it
            // holds the flag. Reading through a getter there would spin on its own flag.
            set
            {
                _stringtbl = value;
            }
        }
        private static Dictionary<int, T> _intTbl = new Dictionary<int, T>();
        private static Dictionary<int, T> intTbl {
            get
            {
                while (System.Threading.Interlocked.CompareExchange(ref _isEditing, 1, 1) == 1)
                {

                }
                return _intTbl;
            }
            set
            {
                _intTbl = value;
            }
        }

        private static void EnsureStringTbl()
        {
            if (stringTbl != null)
                return;

            // The flag is set before any work so readers wait, and the finally block clears it
            // even if parsing throws.
            System.Threading.Interlocked.Exchange(ref _isEditing, 1);
            try
            {
                var newStringTbl = new Dictionary<string, T>();
                var newIntTbl = new Dictionary<int, T>();

                var arrNames = Enum.GetNames(typeof(T));

                foreach (var name in arrNames)
                {
                    // Names are keyed in lowercase, so names that differ only in case collide. The
                    // first one is kept, and a clashing value is logged.
                    var lowerCaseName = name.ToLower();
                    var enumValue = (T)Enum.Parse(typeof(T), name);

                    T test;
                    if (newStringTbl.TryGetValue(lowerCaseName, out test))
                    {
                        if (!test.Equals(enumValue))
                        {
                            Logger.Error($"EnsureStringTbl error {lowerCaseName} {enumValue} {test}");
                        }
                    }
                    else
                    {
                        newStringTbl.Add(lowerCaseName, enumValue);
                        // The value table is filled only for names that were added to the name
                        // table, keyed by each value's integer.
                        newIntTbl.Set(System.Convert.ToInt32(enumValue), enumValue);
                    }

                }

                // The tables are built in locals and assigned at the end, so the shared fields
                // only receive finished dictionaries.
                stringTbl = newStringTbl;
                intTbl = newIntTbl;
            }
            finally
            {
                System.Threading.Interlocked.Exchange(ref _isEditing, 0);
            }
        }

        public static IEnumerable<T> GetValues()
        {
            // Reads the enum directly; it neither uses nor builds the tables.
            return Enum.GetValues(typeof(T)).Cast<T>();
        }

        public static T Convert(int val)
        {
            EnsureStringTbl();

            T temp;
            if (intTbl.TryGetValue(val, out temp))
                return temp;

            // Integers with no defined member still convert, because Enum.ToObject returns the raw
            // value without checking it.
            return (T)Enum.ToObject(typeof(T), val);
        }

        public static T Parse(string str, bool ignoreCase = true)
        {
            EnsureStringTbl();

            // With more than 100 lowercase names, the dictionary replaces Enum.Parse. That path
            // always ignores case, whatever ignoreCase says.
            if (stringTbl.Count > 100)
                return stringTbl.Get(str.ToLower());
            else
                return (T)Enum.Parse(typeof(T), str, ignoreCase);
        }

        public static bool TryParse(string str, bool ignoreCase, out T val)
        {
            EnsureStringTbl();

            if (stringTbl.Count > 100)
            {
                // Only this path logs a failed lookup; Enum.TryParse below fails silently.
                var ret = stringTbl.TryGetValue(str.ToLower(), out val);
 
                if (!ret)
                {
                    Logger.Error($"TryParse failed {str}");
                }

                return ret;
            }
            else
                return Enum.TryParse(str, ignoreCase, out val);
        }

        public static bool IsValid(int value)
        {
            EnsureStringTbl();

            // True only for integers that some defined member carries.
            return intTbl.ContainsKey(value);
        }
    }
}


namespace LunaBattleLib
{
    public static class Uid
    {
        /// <summary>
        /// Set by Init and packed only by genUnique and genPartyId.
        /// </summary>
        static byte _gameSvrIdx;
        /// <summary>
        /// Shared counter, incremented atomically by most generators. It wraps through
        /// int.MinValue, and the unsigned modulo maps that back into range.
        /// </summary>
        static int _seq;

        public static ulong _npcalliesTeamFlag = 0;
        public static ulong _monstersTeamFlag = 1;

        public static ulong CHAOSTEST = 100_000_000_000_000;
        public static ulong TESTPLAYERID = 100_000_000_000_001;
        public static ulong TEMPLICENSE  = 100_000_000_000_002;

        /// <summary>
        /// Every read generates a new ID and advances the sequence.
        /// </summary>
        public static ulong testitem { get => genUnique(); }

        /// <summary>
        /// Equals 2^23, the number of values that sequence bits 0-22 hold beneath the type bits at
        /// 23.
        /// </summary>
        static readonly int seqMax = 8388608;

        public static void ResetSeq()
        {
            _seq = 0;
        }

        public static void Init(byte gameSvrIdx)
        {
            _gameSvrIdx = gameSvrIdx;
        }

        public class ContentsIds
        {
            /// <summary>
            /// Static content IDs carry no time or sequence, so each one is fixed by its flag
            /// alone.
            /// </summary>
            public static ulong CastleState = Uid.genStaticContentsId(ContentIdFlag.CastleState);
            public static ulong GuildPvP = Uid.genStaticContentsId(ContentIdFlag.GuildPvP);
            public static ulong FieldguideState = Uid.genStaticContentsId(ContentIdFlag.Fieldguide);
            public static ulong ShowDownSingle = Uid.genStaticContentsId(ContentIdFlag.ShowDownSingle);

        }


        [Flags]
        public enum ContentIdFlag : byte
        {
            BattleState = 0x01,
            CastleState = 0x02,
            GuildPvP = 0x04,
            Fieldguide = 0x08,
            ShowDownSingle = 0x10,
        }

        [Flags]
        public enum EntityIdFlag : byte
        {
            PC = 0x00,
            Boss = 0x01,
            AI = 0x02,
            BossMark = 0x04,
            Etc = 0x08,
            Shop = 0x10,
            TempObject = (1 << 5),
            Npc = (1 << 6),
        }

        private enum IDType : byte
        {
            Unique = 0x00,
            Entity = 0x01,
            Content = 0x02,
        }

        public static ulong genUnique()
        {
            var now = DateTime.Now;

            var interlockedSeq = System.Threading.Interlocked.Increment(ref _seq);

            // Taking the counter as unsigned before the modulo keeps wrapped negative values in
            // range. For example, int.MinValue becomes 2,147,483,648, which leaves 0.
            interlockedSeq = (int)((uint)interlockedSeq % seqMax);

            // Layout from the top: year from bit 58 (only its low six bits fit), month in bits
            // 54-57, day 49-53, hour 44-48, minute 38-43 and second 32-37. Below these come a byte
            // from bit 25, the type in bits 23-24 and the sequence in bits 0-22; here the type is
            // Unique, which is zero.
            ulong uid = 0;
            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            uid |= ((ulong)_gameSvrIdx) << 25;
            uid |= 0;
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }

        public static ulong genPartyId(bool isPublic)
        {
            var now = DateTime.Now;

            var interlockedSeq = System.Threading.Interlocked.Increment(ref _seq);

            interlockedSeq = (int)((uint)interlockedSeq % seqMax);

            var type = isPublic ? 1 : 0;

            ulong uid = 0;
            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            uid |= ((ulong)_gameSvrIdx) << 25;
            // Bits 23-24 hold 1 for a public party and 0 otherwise, which IsPartyPublic reads
            // back.
            uid |= ((ulong)type) << 23;     // 2 bit
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }

        public static bool IsPartyPublic(ulong partyId)
        {
            partyId = partyId >> 23;     // 2 bit
            var type = partyId & 3;

            return type == 1;
        }

        public static ulong genMon(EntityIdFlag flags)
        {
            var now = DateTime.Now;

            var interlockedSeq = System.Threading.Interlocked.Increment(ref _seq);

            interlockedSeq = (int)((uint)interlockedSeq % seqMax);

            ulong uid = 0;
            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            // The entity flags take the place of the server index, so these IDs carry no server
            // byte.
            uid |= ((ulong)flags) << 25;
            uid |= ((ulong)IDType.Entity) << 23;
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }

        public static ulong genSpawn(EntityIdFlag flags)
        {
            // A fixed date keeps the time fields constant, so spawn IDs differ only by their flags
            // and sequence.
            var now = new DateTime(2018, 1, 1);

            var interlockedSeq = System.Threading.Interlocked.Increment(ref _seq);

            interlockedSeq = (int)((uint)interlockedSeq % seqMax);

            ulong uid = 0;

            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            uid |= ((ulong)flags) << 25;
            uid |= ((ulong)IDType.Entity) << 23;
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }


        public static ulong genNpc(string sid)
        {
            
            EntityIdFlag flags = EntityIdFlag.Npc;

            var now = new DateTime(2018, 1, 1);

            // The same sid yields the same ID in every run and process; different sids can share
            // one. The hash is taken unsigned so that negative ones stay within the sequence bits.
            var interlockedSeq = (int)((uint)sid.GetDeterministicHashCode() % seqMax);

            ulong uid = 0;

            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            uid |= ((ulong)flags) << 25;
            uid |= ((ulong)IDType.Entity) << 23;
            uid |= ((ulong)interlockedSeq) << 0; // 23bit

            return uid;
        }

        public static ulong genDynamicContentsId(ContentIdFlag flags)
        {
            var now = DateTime.Now;

            var interlockedSeq = System.Threading.Interlocked.Increment(ref _seq);

            interlockedSeq = (int)((uint)interlockedSeq % seqMax);

            ulong uid = 0;
            uid |= ((ulong)now.Year) << 58;
            uid |= ((ulong)now.Month) << 54;
            uid |= ((ulong)now.Day) << 49;
            uid |= ((ulong)now.Hour) << 44;
            uid |= ((ulong)now.Minute) << 38;
            uid |= ((ulong)now.Second) << 32;
            uid |= ((ulong)flags) << 25;
            uid |= ((ulong)IDType.Content) << 23;
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }

        public static ulong genStaticContentsId(ContentIdFlag flags)
        {
            var interlockedSeq = 0;
            

            ulong uid = 0;
            // There are no time fields and the sequence is zero, so the same flag always yields
            // the same ID.
            uid |= ((ulong)flags) << 25;
            uid |= ((ulong)IDType.Content) << 23;
            uid |= ((ulong)interlockedSeq) << 0;

            return uid;
        }

        public static bool IsBoss(ulong uid)
        {
            // Bits 23-24 hold the type and bit 25 the Boss flag; only entity IDs carry it.
            var idType = (IDType)((uid & 0x01800000) >> 23);
            var isBoss = (uid & 0x02000000);
            return idType == IDType.Entity && isBoss != 0;
        }

        public static bool IsAI(ulong uid)
        {
            var idType = (IDType)((uid & 0x01800000) >> 23);
            // Bit 26 is EntityIdFlag.AI shifted up by 25.
            var isAi = (uid & 0x04000000);
            return idType == IDType.Entity && isAi != 0;
        }

        public static int GetMasked(ulong id, ref int maxBit, int minBit)
        {
            // The mask clears bits below minBit, and the left-then-right shift clears bits from
            // maxBit up, leaving bits minBit through maxBit-1. Setting maxBit to minBit lets the
            // next call take the field just below.
            ulong mask = (ulong.MaxValue >> minBit) << minBit;
            ulong masked = id & mask;
            int shiftLeftCount = 64 - maxBit;
            masked = (masked << shiftLeftCount) >> shiftLeftCount;
            maxBit = minBit;
            return (int)(masked >> minBit);
        }

        public static DateTime GetTime(ulong uid)
        {
            int maxBit = 64;
            // Fields must be read from the top down, since each call's maxBit is the previous
            // minBit. For example, 64 with 58 gives bits 58-63, and then 58 with 54 gives the
            // month.
            int year = GetMasked(uid, ref maxBit, 58) + 1984;
            int month = GetMasked(uid, ref maxBit, 54);
            int day = GetMasked(uid, ref maxBit, 49);
            int hour = GetMasked(uid, ref maxBit, 44);
            int minute = GetMasked(uid, ref maxBit, 38);
            int second = GetMasked(uid, ref maxBit, 32);

            return new DateTime(year, month, day, hour, minute, second, DateTimeKind.Local);
        }

        public static int GetDeterministicHashCode(this string str)
        {
            // Unchecked lets the shift-and-add steps and the final multiply wrap. Even-indexed
            // characters feed hash1 and odd-indexed ones feed hash2, and the loop stops after the
            // last character of an odd-length string. Unlike string.GetHashCode, the result stays
            // the same across processes.
            unchecked
            {
                int hash1 = (5381 << 16) + 5381;
                int hash2 = hash1;

                for (int i = 0; i < str.Length; i += 2)
                {
                    hash1 = ((hash1 << 5) + hash1) ^ str[i];
                    if (i == str.Length - 1)
                        break;
                    hash2 = ((hash2 << 5) + hash2) ^ str[i + 1];
                }

                return hash1 + (hash2 * 1566083941);
            }
        }
    }

}
