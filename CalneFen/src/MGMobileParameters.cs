/*
 * Holds seven string parameters for a mobile login. They are set either through the properties
 * after the empty constructor or all at once through the positional constructor.
 */
namespace CalneFen
{
    public class MGMobileParameters
    {
        public string username { get; set; }

        public string nickname { get; set; }

        public string ssn { get; set; }

        public string sitecode { get; set; }

        public string token { get; set; }

        public string role { get; set; }

        public string customerInfo { get; set; }

        public MGMobileParameters()
        {

        }

        /// <summary>
        /// All seven arguments are strings, so passing them out of order still compiles and
        /// silently swaps the values.
        /// </summary>
        public MGMobileParameters(string username, string nickname, string ssn, string sitecode, string token, string role, string customerInfo)
        {
            this.username = username;
            this.nickname = nickname;
            this.ssn = ssn;
            this.sitecode = sitecode;
            this.token = token;
            this.role = role;
            this.customerInfo = customerInfo;
        }


    }
}
