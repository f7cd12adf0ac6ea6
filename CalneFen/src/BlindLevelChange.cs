/*
 * Pairs a tableId with a blindLevelEnet value in one data contract; both travel under the
 * DataMember names shown.
 */
using System;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class BlindLevelChange
    {
        [DataMember(Name = "tableId")]
        public int tableId;
        [DataMember(Name = "blindLevelEnet")]
        public BlindLevelEnet blindLevelEnet;
    }
}
