/*
 * Identity and birth data that GetSSNState sends for the SSN check and that LoadUserData copies
 * into a Player. The BirthDate setter keeps the serialized birthDate string in the Json date
 * pattern. The DateTime itself has no DataMember and is not sent.
 */
using System;
using System.Runtime.Serialization;

namespace ZenteRex
{
    [DataContract]
    public class UserData
    {
        [DataMember(Name = "firstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "lastName")]
        public string LastName { get; set; }

        [DataMember(Name = "ssn")]
        public string Ssn { get; set; }

        [DataMember(Name = "gender")]
        public string Gender { get; set; }
        
        [DataMember(Name="birthDate")]
        public string BirthDateToString { get; set; }

        private DateTime _BirthDate;
        public DateTime BirthDate { get{

                return _BirthDate;
        
        } 
            // Setting BirthDate rewrites BirthDateToString, but assigning BirthDateToString
            // directly does not change BirthDate.
            set{
                _BirthDate = value;
                BirthDateToString = value.ToString(MobileDateFormat.Json);
            }
        }

        [DataMember(Name = "birthCountry")]
        public string BirthCountry { get; set; }

        [DataMember(Name = "birthProvince")]
        public string BirthProvince { get; set; }
        
        [DataMember(Name = "birthCity")]
        public string BirthCity { get; set; }

        /// <summary>
        /// Tests only for null, so empty strings count as present.
        /// </summary>
        public bool IsComplete()
        {
            if (FirstName != null && LastName != null && Ssn != null
                    && Gender != null && BirthDate != null && BirthCountry != null
                    && BirthProvince != null && BirthCity != null)
            {
                return true;
            }
            return false;
        }

    }
}
