/*
 * Carries tableId, holeCardsCount and seatsPlaying, a bool array; nothing here ties holeCardsCount
 * to how many entries of seatsPlaying are true.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class TableHolecards
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "holeCardsCount")]
        public int holeCardsCount;
        [DataMember(Name = "seatsPlaying")]
        public bool[] seatsPlaying;
    }
}
