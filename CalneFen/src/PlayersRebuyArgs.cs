/*
 * Carries tableId, rebuyTime and bSeatRebuy, a bool array; nothing here fixes that array's length.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class PlayersRebuyArgs
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "bSeatRebuy")]
        public bool[] bSeatRebuy;
        [DataMember(Name = "rebuyTime")]
        public long rebuyTime;
    }
}
