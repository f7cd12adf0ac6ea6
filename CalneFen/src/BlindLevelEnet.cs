/*
 * Holds one level of a blind schedule as a data contract: a short level number, long small blind,
 * big blind and ante, short duration and break time, game and limit codes, rebuy terms, a fee and
 * an optional countdown. Every member is an unchecked auto-property, so the order and consistency
 * of levels are left to whoever builds the list.
 */
using System.Runtime.Serialization;

namespace CalneFen
{
    /// <summary>
    /// Serializable also allows runtime serialization of the backing fields. The data-contract
    /// namespace must match the peer's for these members to bind.
    /// </summary>
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.fensatra.it/poker/contracts")]
    public class BlindLevelEnet
    {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Level
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Sb
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Bb
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Ante
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Duration
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Breaktime
        {
            get;
            set;
        }
        
        /// <summary>
        /// Gametype and LimitType are plain short codes here, not the CashGameType and TableLimit
        /// enums that CashTable uses.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short Gametype
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public short LimitType
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RebuyCost
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long RebuyChips
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool RebuyAllowed
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long Fee
        {
            get;
            set;
        }
        
        /// <summary>
        /// HasCountDown and CountDownInS are independent. CountDownInS is still serialized when
        /// HasCountDown is false.
        /// </summary>
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HasCountDown
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public long CountDownInS
        {
            get;
            set;
        }
    }
}
