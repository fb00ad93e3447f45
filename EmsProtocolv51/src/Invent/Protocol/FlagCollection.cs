/*
 * Keeps an on/off state for each code of any enum. The first time a code is set, an entry is
 * created; after that only its Active field is toggled, so Time keeps the moment the code was
 * first set. ActiveCodes builds a new list of the entries that are currently on. HistoryCodes is
 * only emptied here, by Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Invent.Protocol
{
    public class FlagCollectionItem<TEnum> : IComparable where TEnum : Enum
    {
        public readonly DateTime Time;
        public readonly TEnum Dtc;
        public bool Active;

        public FlagCollectionItem(TEnum dtc)
        {
            Active = true;
            Time = DateTime.Now;
            Dtc = dtc;
        }
        public int CompareTo(object obj)
        {
            // Anything that is not an item of the same enum type sorts before this one; items of
            // the same type are ordered by their code.
            if (!(obj is FlagCollectionItem<TEnum> i))
                return -1;
            return this.Dtc.CompareTo(i.Dtc);
        }
    }
    public class FlagCollection<TEnum> where TEnum : Enum
    {
        public List<FlagCollectionItem<TEnum>> ActiveCodes => AvailableCodes.Values.Where(x => x.Active).ToList();
        public void Clear()
        {
            HistoryCodes.Clear();
            AvailableCodes.Clear();
        }
        /// <summary>
        /// Reading a code that was never set gives false and adds nothing. Writing a code adds an
        /// entry even when the value is false.
        /// </summary>
        public bool this[TEnum dtc]
        {
            get
            {
                return AvailableCodes.TryGetValue(dtc, out var r) && r.Active;
            }
            set
            {
                if (AvailableCodes.TryGetValue(dtc, out var r))
                {
                    r.Active = value;
                    return;
                }

                AvailableCodes.Add(dtc, new FlagCollectionItem<TEnum>(dtc) { Active = value });
            }
        }

        public Dictionary<TEnum, FlagCollectionItem<TEnum>> AvailableCodes = new Dictionary<TEnum, FlagCollectionItem<TEnum>>();
        public List<FlagCollectionItem<TEnum>> HistoryCodes = new List<FlagCollectionItem<TEnum>>();
    }
}
