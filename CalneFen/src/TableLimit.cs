/*
 * Serializable betting-limit enum whose Description attributes hold display text, e.g. NO_LIMIT,
 * value 3, has the description "No Limit".
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    public enum TableLimit
    {
        [EnumMember, Description("Limit Mixed")]
        LIMIT_MIXED = 0,
        [EnumMember, Description("Fixed Limit")]
        FIXED_LIMIT = 1,
        [EnumMember, Description("Pot Limit")]
        POT_LIMIT = 2,
        [EnumMember, Description("No Limit")]
        NO_LIMIT = 3
    }
}
