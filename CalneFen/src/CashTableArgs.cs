/*
 * Data contract, named tables on the wire, that carries a list of CashTable entries together with
 * a long groupLastUpdate value.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace CalneFen
{
    [Serializable]
    [DataContract(Name = "tables", Namespace = "http://services.pokerhub.example/poker/contracts")]
    public class CashTableArgs
    {
        [DataMember(Name = "tables")]
        public List<CashTable> tables;
        [DataMember(Name = "groupLastUpdate")]
        public long groupLastUpdate;
    }
}
