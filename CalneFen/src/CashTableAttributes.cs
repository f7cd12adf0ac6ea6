/*
 * Groups the three enum-typed settings (stack, money and speed) that CashTable carries in its
 * CashTableAttributes member. The class has no ToString override, so CashTable's ToString shows
 * only this class's name for it.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace CalneFen
{
    [System.SerializableAttribute()]
    [System.Runtime.Serialization.DataContractAttribute(Namespace="http://services.fensatra.it/poker/contracts")]
    public class CashTableAttributes
    {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CashStack Stack
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public MoneyType Money
        {
            get;
            set;
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public CashGameSpeed Speed
        {
            get;
            set;
        }
    }
}
