/*
 * Models a player registration record and its wire form. DataMember names set the JSON keys, and
 * the DateTime inputs are exposed only through getter strings in the "/Date(ms)/" form built by
 * MilliTimeStamp. LoadUserData copies the identity fields from UserData and fixes culture,
 * currency and acceptances. The Complete methods then check whether the residence, document and
 * access fields are filled. Static and instance factories return fixed sample records, and ToJson
 * serializes through the same contract.
 */
using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace ZenteRex
{
    [DataContract(Name="player")]
    public class Player
    {
        [DataMember(Name = "BirthCountry")]
        public string BirthCountry { get; set; }

        /// <summary>
        /// BirthProvince is sent under the key BirthGroup2 and BirthCity under BirthGroup1.
        /// </summary>
        [DataMember(Name = "BirthGroup2")]
        public string BirthProvince { get; set; }

        [DataMember(Name = "BirthGroup1")]
        public string BirthCity { get; set; }

        /// <summary>
        /// Serialized form of BirthDate; BirthDate has no DataMember, so only this string reaches
        /// the JSON.
        /// </summary>
        [DataMember(Name = "BirthDate")]
        public string BirthDateString
        {
            get{

                return MilliTimeStamp( BirthDate);
            }
        }

        public DateTime BirthDate { get; set; }

        [DataMember(Name = "Culture")]
        public string Culture { get; set; }

        [DataMember(Name = "Currency")]
        public string Currency { get; set; }

        [DataMember(Name = "FirstName")]
        public string FirstName { get; set; }

        [DataMember(Name = "LastName")]
        public string LastName { get; set; }

        [DataMember(Name = "SSN")]
        public string Ssn { get; set; }

        [DataMember(Name = "Gender")]
        public string Gender { get; set; }

        [DataMember(Name = "Address")]
        public string HomeAddress { get; set; }

        [DataMember(Name = "HomeGroup1")]
        public string HomeGroup1 { get; set; }

        [DataMember(Name = "HomeGroup2")]
        public string HomeGroup2 { get; set; }

        [DataMember(Name = "HomeCountry")]
        public string HomeCountry { get; set; }

        [DataMember(Name = "ZIPCode")]
        public string HomeZipCode { get; set; }

        [DataMember(Name = "PSTN")]
        public string HomeNumber { get; set; }

        [DataMember(Name = "MobileNumber")]
        public string CellNumber { get; set; }

        [DataMember(Name = "DocumentType")]
        public IdentificationDocumentType DocumentType { get; set; }

        [DataMember(Name = "DocumentEmitterId")]
        public IdentificationDocumentEmitter DocumentEmitter { get; set; }

        [DataMember(Name = "DocumentCity")]
        public string DocumentCity { get; set; }

        [DataMember(Name = "DocumentId")]
        public string DocumentId { get; set; }

        /// <summary>
        /// The document dates follow the same pattern; an unset DateTime gives
        /// "/Date(-62135596800000)/".
        /// </summary>
        [DataMember(Name = "DocumentExpiration")]
        public string DocumentDateExpiredString { get{
        
            return MilliTimeStamp( DocumentDateExpired);
        }}
        
        public DateTime DocumentDateExpired { get; set; }

        [DataMember(Name = "DocumentDate")]
        public string DocumentDateReleaseString
        {
            get
            {
                return MilliTimeStamp(DocumentDateRelease);
            }
        }
        
        public DateTime DocumentDateRelease { get; set; }

        [DataMember(Name = "RulesAccepted")]
        public bool RulesAccepted { get; set; }

        /// <summary>
        /// The getter always stamps the current UTC time and the setter discards its value, so
        /// assignments, such as the one in CreateFakePlayer, have no effect.
        /// </summary>
        [DataMember(Name = "RulesAcceptanceDate")]
        public string RulesAcceptedDate
        { get { return MilliTimeStamp(DateTime.UtcNow); } set {} }

        [DataMember(Name = "PrivacyAccepted")]
        public bool PrivacyAccepted { get; set; }

        [DataMember(Name = "TermsAndConditionsAccepted")]
        public bool TermsAndConditionsAccepted { get; set; }

        /// <summary>
        /// Same always-now behaviour as RulesAcceptedDate.
        /// </summary>
        [DataMember(Name = "TermsAndConditionsAcceptanceDate")]
        public string TermsAndConditionsAcceptedDate
        { get { return MilliTimeStamp(DateTime.UtcNow); } set { } }

        [DataMember(Name = "Username")]
        public string UserName { get; set; }

        [DataMember(Name = "Nickname")]
        public string Nickname { get; set; }

        [DataMember(Name = "EmailAddress")]
        public string Email { get; set; }

        /// <summary>
        /// The properties from here on have no DataMember and are left out of the serialized JSON.
        /// </summary>
        public string ConfirmEmail { get; set; }

        public string TimeZone { get; set; }

        public string PresentationCode { get; set; }

        public string PromotionCode { get; set; } 

        /// <summary>
        /// Copies names, SSN, birth date and birth place from userData, and sets culture it-IT,
        /// currency EUR and all three acceptances to true. Gender is upper-cased ("m" becomes "M"),
        /// which throws NullReferenceException when Gender is null. Residence, document and access
        /// fields are not touched.
        /// </summary>
        public void LoadUserData(UserData userData)
        {
            FirstName = userData.FirstName;
            LastName = userData.LastName;
            Ssn = userData.Ssn;
            Gender = userData.Gender.ToUpper();
            BirthDate = userData.BirthDate;
            BirthCountry = userData.BirthCountry;
            BirthProvince = userData.BirthProvince;
            BirthCity = userData.BirthCity;
            Culture = "it-IT";
            Currency = "EUR";
            RulesAccepted = true;
            PrivacyAccepted = true;
            TermsAndConditionsAccepted = true;
        }

        /// <summary>
        /// Returns fixed hand-written account JSON that does not depend on any instance. Unlike
        /// ToJson output, its booleans are quoted strings, its dates are dd/MM/yyyy text, and both
        /// acceptance dates are set to the local date at call time.
        /// </summary>
        public static string CreateJsonAccount()
        {
            return "{\"Address\" : \"Via Esempio\", "
              + "\"BirthCountry\" : \"ITA\", "
              + "\"BirthGroup1\" : \"Borgoesempio\", "
              + "\"BirthGroup2\" : \"EX\", "
              + "\"BirthDate\" : \"03/07/1982\", "
              + "\"Culture\" : \"it-IT\", "
              + "\"Currency\" : \"EUR\", "
              + "\"DocumentCity\" : \"Borgoesempio\", "
              + "\"DocumentDate\" : \"03/07/2012\", "
              + "\"DocumentEmitterId\" : \"Comune\", "
              + "\"DocumentExpiration\" : \"03/07/2022\", "
              + "\"DocumentId\" : \"AB13C4D54\", "
              + "\"EmailAddress\" : \"mario.rossi@mail.example\", "
              + "\"FirstName\" : \"Mario\", "
              + "\"LastName\" : \"Rossi\", "
              + "\"Gender\" : \"M\", "
              + "\"HomeCountry\" : \"ITA\", "
              + "\"HomeGroup1\" : \"Borgoesempio\", "
              + "\"HomeGroup2\" : \"EX\", "
              + "\"MobileNumber\" : \"3330000000\", "
              + "\"Nickname\" : \"mrossi\", "
              + "\"PSTN\" : \"0000000000\", "
              + "\"SSN\" : \"RSSMRA82L03Z000X\", "
              + "\"Username\" : \"mrossi82\", "
              + "\"ZIPCode\" : \"00000\", "
              + "\"RulesAccepted\" : \"true\", "
              + "\"RulesAcceptanceDate\" : \"" +DateTime.Now.ToString("dd/MM/yyyy") + "\", "
              + "\"PrivacyAccepted\" : \"true\", "
              + "\"TermsAndConditionsAccepted\" : \"true\", "
              + "\"TermsAndConditionsAcceptanceDate\" : \"" + DateTime.Now.ToString("dd/MM/yyyy") + "\", "
              + "\"DocumentType\" : \"Patente\" }";
        }

        /// <summary>
        /// True only when all five home fields are non-null and non-empty.
        /// </summary>
        public bool ResidencialDataIsComplete()
        {
            if (String.IsNullOrEmpty(HomeCountry) || String.IsNullOrEmpty(HomeGroup1) || String.IsNullOrEmpty(HomeGroup2)
                || String.IsNullOrEmpty(HomeAddress) || String.IsNullOrEmpty(HomeZipCode))
                return false;

            return true;
        }

        /// <summary>
        /// Checks only the DocumentCity and DocumentId strings; the document dates, type and
        /// emitter are not checked.
        /// </summary>
        public bool DocumentDataIsComplete()
        {
            if (String.IsNullOrEmpty(DocumentCity) || String.IsNullOrEmpty(DocumentId)
                || String.IsNullOrEmpty(DocumentCity))
                return false;

            return true;
        }

        /// <summary>
        /// True only when both UserName and Nickname are non-empty; Email is not checked.
        /// </summary>
        public bool AccessDataComplete()
        {
            if (String.IsNullOrEmpty(UserName) || String.IsNullOrEmpty(Nickname))
                return false;
            return true;
        }

        /// <summary>
        /// True only when all three groups pass; name and birth fields are not checked here.
        /// </summary>
        public bool DataComplete()
        {
            if (ResidencialDataIsComplete() && DocumentDataIsComplete() && AccessDataComplete())
                return true;
            return false;
        }

        /// <summary>
        /// Builds a fixed sample player that passes DataComplete; CellNumber and HomeNumber are
        /// empty, but no check reads them.
        /// </summary>
        public static Player CreateFakePlayer()
        {
            return new Player
            {
                BirthCity = "Borgoesempio",
                BirthCountry = "ITA",
                BirthDate = new DateTime(1982, 7, 3),
                BirthProvince = "EX",
                Currency = "EUR",
                CellNumber = "",
                ConfirmEmail = "mario.rossi@mail.example",
                Culture = "it-IT",
                DocumentCity = "Borgoesempio",
                DocumentDateRelease = new DateTime(2006, 7, 3),
                DocumentDateExpired = new DateTime(2016, 7, 3),
                DocumentEmitter = IdentificationDocumentEmitter.MinistryOfTransport,
                DocumentId = "AB12345678",
                DocumentType = IdentificationDocumentType.DriverLicence,
                Email = "mario.rossi@post.example",
                FirstName = "Mario",
                Gender = "M",
                HomeAddress = "Via Esempio 7",
                HomeCountry = "ITA",
                HomeGroup1 = "Borgoesempio",
                HomeGroup2 = "EX",
                HomeNumber = "",
                HomeZipCode = "00000",
                LastName = "Rossi",
                Nickname = "mariorossi",
                PresentationCode = "",
                PrivacyAccepted = true,
                PromotionCode = "",
                RulesAccepted = true,
                RulesAcceptedDate = DateTime.Now.ToString(MobileDateFormat.Json),
                Ssn = "RSSMRA82L03Z000X",
                TermsAndConditionsAccepted = true,
                TermsAndConditionsAcceptedDate = DateTime.Now.ToString(MobileDateFormat.Json),
                TimeZone = "",
                UserName = "mrossi80"
            };
        }

        /// <summary>
        /// Uses no instance state. Setting BirthDate also fills BirthDateToString, and Gender is
        /// the lower-case "m" that LoadUserData upper-cases.
        /// </summary>
        public UserData GetUserDataFake()
        {
            return new UserData
            {
                BirthCity = "Borgoesempio",
                BirthCountry = "ITA",
                BirthProvince = "EX",
                FirstName = "Mario",
                LastName = "Rossi",
                Gender = "m",
                BirthDate = new DateTime(1982, 7, 3),
                Ssn = "RSSMRA80L03Z000X"
            };
        }

        
        /// <summary>
        /// Json.NET follows the DataContract, so the keys are the DataMember names and the
        /// getter-only date strings are included.
        /// </summary>
        public String ToJson()
        {
            return JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Returns the milliseconds between TheDate and midnight 1970-01-01 UTC, wrapped as
        /// "/Date(ms)/". DateTime subtraction ignores Kind, so a Local or Unspecified date is
        /// counted as if it were UTC. Example: midnight one day after that start gives
        /// "/Date(86400000)/", and earlier dates give negative numbers.
        /// </summary>
        private String MilliTimeStamp(DateTime TheDate)
        {
            long TotalMilliseconds = Convert.ToInt64((TheDate - new DateTime
                (1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalMilliseconds);
            return "/Date("+ TotalMilliseconds + ")/";
        }

    }

}
