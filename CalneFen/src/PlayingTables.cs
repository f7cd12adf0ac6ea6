/*
 * Keeps per-table state in three independent dictionaries keyed by table id: a seat number, the
 * current card characters, and a display name. Each dictionary has its own add, remove and lookup
 * methods. Removing a table's seat leaves its cards and name in place, so callers must clear each
 * one separately. For an unknown id, lookups return -1, null or an empty string; a null id makes
 * the dictionary calls throw ArgumentNullException.
 */
using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{
    public class PlayingTables
    {
        private readonly Dictionary<string, int> dicSeats;
        private readonly Dictionary<string, char[]> dicCards;
        private readonly Dictionary<string, string> dicNames;

        public PlayingTables()
        {
            dicSeats = new Dictionary<string, int>();
            dicCards = new Dictionary<string, char[]>();
            dicNames = new Dictionary<string, string>();
        }

        /// <summary>
        /// The first seat added is kept: a second AddTable for the same id is ignored, so remove
        /// the entry first to change the seat.
        /// </summary>
        public void AddTable(string tableId, int iSeat)
        {
            if (!dicSeats.ContainsKey(tableId))
                dicSeats.Add(tableId, iSeat);
        }
        public void RemoveTable(string tableId)
        {
            if (dicSeats.ContainsKey(tableId))
                dicSeats.Remove(tableId);
        }
        public bool ContainsTable(string tableId)
        {
            return dicSeats.ContainsKey(tableId);
        }

        /// <summary>
        /// Follows the same keep-first rule as AddTable; ChangeTableCards is the way to overwrite.
        /// </summary>
        public void AddTableCards(string tableId, char[] cards)
        {
            if (!dicCards.ContainsKey(tableId))
                dicCards.Add(tableId, cards);
        }
        public void RemoveTableCards(string tableId)
        {
            if (dicCards.ContainsKey(tableId))
                dicCards.Remove(tableId);
        }
        public bool ContainsTableCards(string tableId)
        {
            return dicCards.ContainsKey(tableId);
        }
        /// <summary>
        /// Returns the stored array itself, so any change the caller makes alters the kept cards.
        /// </summary>
        public char[] GetTableCards(string tableId)
        {
            if (ContainsTableCards(tableId))
            {
                return dicCards.Where(x => x.Key.Equals(tableId)).FirstOrDefault().Value;
            }
            else
                return null;
        }
        /// <summary>
        /// Removing the old entry first lets Add succeed whether or not the id was already present.
        /// </summary>
        public void ChangeTableCards(string tableId, char[] cards)
        {
            if (ContainsTableCards(tableId))
                dicCards.Remove(tableId);
            dicCards.Add(tableId, cards);
        }

        /// <summary>
        /// Unlike seats and cards, a name always overwrites the earlier one, and a null name throws
        /// at Replace.
        /// </summary>
        public void AddTableName(string tableId, string name)
        {
            if (dicNames.ContainsKey(tableId))
                dicNames.Remove(tableId);
            // Replace swaps each occurrence of the single character in the first literal for a
            // space.
            dicNames.Add(tableId, name.Replace("�", " "));
        }
        public void RemoveTableName(string tableId)
        {
            if (dicNames.ContainsKey(tableId))
                dicNames.Remove(tableId);
        }
        public string GetTableName(string tableId)
        {
            if (dicNames.ContainsKey(tableId))
            {
                return dicNames.Where(x => x.Key == tableId)
                        .FirstOrDefault().Value;
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// A result of -1 marks a table that is not stored.
        /// </summary>
        public int GetSeatByIdTable(string tableId)
        {
            if (dicSeats.ContainsKey(tableId))
            {
                return dicSeats.Where(x => x.Key.Equals(tableId)).FirstOrDefault().Value;
            }
            return -1;
        }

        /// <summary>
        /// The comparison goes through GetSeatByIdTable, so passing -1 returns true for any table
        /// that is not stored.
        /// </summary>
        public bool IsMySeatAndTable(string tableId, int iSeat)
        {
            return GetSeatByIdTable(tableId) == iSeat;
        }
    }
}
