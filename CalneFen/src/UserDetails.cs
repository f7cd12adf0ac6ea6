/*
 * Data contract for a user's account: login name and password, money, play and bonus balances and
 * stacks, avatar ids, account flags and display settings. It is marked for both
 * DataContractSerializer and binary serialization, and ToString gives a one-line dump of the
 * fields.
 */
using System;
using System.Runtime.Serialization;

namespace CalneFen
{
    /// <summary>
    /// DataContractSerializer matches members by this namespace and by member names, so renaming a
    /// property or changing the namespace stops existing XML from binding.
    /// </summary>
    [Serializable]
    [DataContract(Namespace = "http://services.fensatra.it/poker/contracts")]
    public class UserDetails
    {
        [DataMember]
        public string name { get; set; }

        [DataMember]
        public string password { get; set; }

        [DataMember]
        public long balanceMoney { get; set; }

        [DataMember]
        public long balancePlay { get; set; }

        [DataMember]
        public long balanceBonus { get; set; }

        [DataMember]
        public long stackMoney { get; set; }

        [DataMember]
        public long stackPlay { get; set; }

        [DataMember]
        public long stackBonus { get; set; }

        [DataMember]
        public long userId { get; set; }

        [DataMember]
        public long avatar1 { get; set; }

        [DataMember]
        public long avatar2 { get; set; }

        [DataMember]
        public string displayName { get; set; }

        [DataMember]
        public bool accountBanned { get; set; }

        [DataMember]
        public bool mustChangePassword { get; set; }

        [DataMember]
        public bool allowMoneyTransfer { get; set; }

        [DataMember]
        public bool personalAdvertising { get; set; }

        [DataMember]
        public long advertId { get; set; }

        [DataMember]
        public string moneySign { get; set; }

        [DataMember]
        public bool admin { get; set; }

        [DataMember]
        public int skinId { get; set; }

        /// <summary>
        /// Held as a plain double rather than a date type, so turning it into a point in time is
        /// left to whoever reads it.
        /// </summary>
        [DataMember]
        public double lastLogin { get; set; }

        [DataMember]
        public bool veloxEnabled { get; set; }


        /// <summary>
        /// Lists 21 of the 22 data members, leaving out password; placeholder indexes 0 to 20 must
        /// stay in step with the argument list, or string.Format throws FormatException.
        /// </summary>
        public override string ToString()
        {
            return string.Format(@"[UserDetails: name={0}, balanceMoney={1}, balancePlay={2}, balanceBonus={3}, stackMoney={4}, stackPlay={5}, stackBonus={6}, userId={7}, avatar1={8}, avatar2={9}, displayName={10}, accountBanned={11}, mustChangePassword={12}, allowMoneyTransfer={13}, personalAdvertising={14}, advertId={15}, moneySign={16}, admin={17}, skinId={18}, lastLogin={19}, veloxEnabled={20}]", name, balanceMoney, balancePlay, balanceBonus, stackMoney, stackPlay, stackBonus, userId, avatar1, avatar2, displayName, accountBanned, mustChangePassword, allowMoneyTransfer, personalAdvertising, advertId, moneySign, admin, skinId, lastLogin, veloxEnabled);
        }

    }
}
