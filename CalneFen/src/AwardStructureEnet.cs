/*
 * Holds one row of a prize table as a data contract: integer player counts, places paid and
 * tickets, long amounts and an id, plus a ticket string. All members are plain auto-properties
 * with no checks, so any values round-trip unchanged, including negatives or a minPlayers above
 * maxPlayers.
 */
using System.Runtime.Serialization;

namespace CalneFen
{
    /// <summary>
    /// Data members carry no Name, so each one is matched on the wire by its property name.
    /// Renaming a property, or changing its case, changes the contract.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.fensatra.it/poker/contracts")]
    public class AwardStructureEnet
    {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int minPlayers
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int maxPlayers
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int placesPaid
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int tickets
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long awardGroupId
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long fixedAmount
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long award
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ticket
        {
            get;
            set;
        }
    }
}
