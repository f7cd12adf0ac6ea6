/*
 * Carries a player's account profile as a data contract. It holds the ID, cash, tournament and
 * bonus balances, login and display names, country and currency, and several URLs. It also holds
 * the personal name, postal address, rank, SSN, first login and category. Every property carries
 * DataMember, so each one is serialized along with the rest.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class PlayerInfoEnet
    {
        [DataMember]
        public long PlayerID { get; set; } //PlayerInfo.PlayerID

        /// <summary>
        /// Balance, TournamentBalance and BonusBalance are longs, so amounts beyond int range fit
        /// without overflow.
        /// </summary>
        [DataMember]
        public long Balance { get; set; } //PlayerInfo.Balance

        [DataMember]
        public long TournamentBalance { get; set; } //PlayerInfo.TournamentBalance

        [DataMember]
        public string UserName { get; set; } //PlayerInfo.UserName

        [DataMember]
        public string NickName { get; set; } //PlayerInfo.NickName

        [DataMember]
        public string Country { get; set; } //PlayerInfo.Country       

        [DataMember]
        public string Currency { get; set; } //PlayerInfo.Currency

        /// <summary>
        /// The URLs are plain strings, and nothing here checks their format.
        /// </summary>
        [DataMember]
        public string CasinoURL { get; set; } //PlayerInfo.CasinoURL

        [DataMember]
        public string HistoryURL { get; set; } //PlayerInfo.HistoryURL

        [DataMember]
        public string CashierURL { get; set; } //PlayerInfo.CashierURL

        [DataMember]
        public string NewsURL { get; set; } //PlayerInfo.NewsURL

        [DataMember]
        public string FirstName { get; set; } //PlayerInfo.FirstName

        [DataMember]
        public string LastName { get; set; } //PlayerInfo.LastName

        [DataMember]
        public string Address { get; set; } //PlayerInfo.Address

        [DataMember]
        public string ZipCode { get; set; } //PlayerInfo.ZipCode

        [DataMember]
        public string City { get; set; } //PlayerInfo.City

        [DataMember]
        public string State { get; set; } //PlayerInfo.State

        [DataMember]
        public long Rank { get; set; } //PlayerInfo.Rank

        [DataMember]
        public long BonusBalance { get; set; }

        [DataMember]
        public string SSN { get; set; }

        /// <summary>
        /// A string rather than a DateTime, so no date parsing happens during deserialization.
        /// </summary>
        [DataMember]
        public string FirstLogin { get; set; }

        [DataMember]
        public string Category { get; set; }

    }
}
