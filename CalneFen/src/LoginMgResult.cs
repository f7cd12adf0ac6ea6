/*
 * Login outcome as a data contract of public fields.
 */
using System.Runtime.Serialization;

namespace CalneFen
{
    [DataContract(Namespace = "http://services.lobbyhost.example/lobby/")]
    public class LoginMgResult
    {
        /// <summary>
        /// Mirrors LoginResult.Successfull as an int for comparison with result; being const, it is
        /// never serialized.
        /// </summary>
        public const int RESULT_OK = (int)LoginResult.Successfull;

        [DataMember]
        public int result;

        [DataMember]
        public int sessionDuration;

        [DataMember]
        public long clientIp;

        [DataMember]
        public string maintenanceEndTime;
    }
}
