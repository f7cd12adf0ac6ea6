/*
 * Game variants with fixed numeric codes, each marked EnumMember so data-contract serialization
 * carries it. Only the first four have a Description text; a Description lookup on any other
 * member finds none.
 */
using System;
using System.Runtime.Serialization;
using System.ComponentModel;
namespace CalneFen
{
  [Serializable]
  public enum CashGameType 
  {        
    [EnumMember] [Description("Mixed")] GAME_MIXED = 0,
    [EnumMember] [Description("Hold'em")] HOLDEM = 1,
    [EnumMember] [Description("Omaha")] OMAHA = 2,
    [EnumMember] [Description("Omaha HL")] OMAHA_HILO = 3,
    [EnumMember] STUD7 = 4,
    [EnumMember] STUD7_HILO = 5,
    [EnumMember] RAZZ = 6,
    [EnumMember] CHINESE = 7,
    [EnumMember] BADUGI = 8,
    [EnumMember] UNUSED = 9,
    [EnumMember] BIGDEUCES = 10,
    [EnumMember] BLACKJACK = 11,
    [EnumMember] BACKGAMMON = 12,
    [EnumMember] DRAWCARD32 = 13
 }
}
