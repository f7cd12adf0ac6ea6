/*
 * Data contracts for blind-level information: BlindLevelInfoArgs pairs an int tableId with a
 * BlindLevelInfoEnet, which holds long counters, next-level amounts and an array of UserRank
 * entries.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class BlindLevelInfoEnet
    {
        /// <summary>
        /// DataMember has no Name here, so each property's wire name is its own name as written.
        /// </summary>
        [DataMember]
        public long TimeToNextLevel { get; set; }
        [DataMember]
        public long PlayersLeft { get; set; }
        [DataMember]
        public long Entrants { get; set; }
        [DataMember]
        public long NumberOfPrizes { get; set; }
        [DataMember]
        public long NextLevelAnte { get; set; }
        [DataMember]
        public long NextLevelSB { get; set; }//NextLevelSmallBlind
        [DataMember]
        public long NextLevelBB { get; set; }//NextLevelBigBlind
        /// <summary>
        /// If this member is absent on deserialization, the array stays null.
        /// </summary>
        [DataMember]
        public UserRank[] UserRanks { get; set; }
    }
    /// <summary>
    /// UserRank uses a different contract namespace from the other types here and has no
    /// Serializable attribute.
    /// </summary>
    [DataContract(Namespace = "http://services.cashgames.example/cash/")]
    public class UserRank
    {
        /// <summary>
        /// UserId and Rank are int, while the counters above are long.
        /// </summary>
        [DataMember]
        public int UserId { get; set; }
        [DataMember]
        public int Rank { get; set; }
    }

    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class BlindLevelInfoArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId { get; set; }
        [DataMember(Name = "blindLevelInfo")]
        public BlindLevelInfoEnet blindLevelInfo { get; set; }
    }
}
