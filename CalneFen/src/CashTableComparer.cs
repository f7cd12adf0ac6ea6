/*
 * Two CashTable objects count as equal when their IDs are equal, and the hash uses that same ID; a
 * null argument throws NullReferenceException.
 */
using System.Collections.Generic;

namespace CalneFen
{
    public class CashTableComparer : IEqualityComparer<CashTable>
    {
        public bool Equals(CashTable x, CashTable y)
        {
            return x.ID == y.ID;
        }
        public int GetHashCode(CashTable x)
        {
            return x.ID.GetHashCode();
        }
    }
}
