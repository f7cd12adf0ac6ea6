/*
 * Wraps the membership web service. Each public call first ensures a cached OAuth value, then
 * POSTs a JSON body built from its arguments and decodes the JSON reply. GetAuthorization and
 * SendPost share the token field, so GetAuthorization must run before SendPost in each call.
 * Failures come back through the out errorMessage with a per-method fallback result (null, true,
 * or an object that carries the message). CreateAccountWS lets serialization and parse exceptions
 * propagate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Collections.Specialized;
using System.Net;
using System.IO;

namespace ZenteRex
{
    public class MembershipService : IMembershipService
    {
        /// <summary>
        /// Sent as the culture field of the province and city lookups.
        /// </summary>
        private const string culture = "it-IT";

        private string ClientId = "YOUR_CLIENT_ID";

        /// <summary>
        /// Holds the whole "OAuth {json}" string, not just the access token; empty means no token
        /// has been fetched.
        /// </summary>
        private string _authorizationToken;

        /// <summary>
        /// Token lifetime in seconds; it starts at 3600 and is replaced by expires_in after each
        /// fetch.
        /// </summary>
        private long authExpiredTime;

        /// <summary>
        /// Time of the last token fetch; MinValue makes the first call fetch a token.
        /// </summary>
        private DateTime lastUpdate;

        public MembershipService()
        {
            this._authorizationToken = string.Empty;
            this.authExpiredTime = 3600;
            lastUpdate = DateTime.MinValue;
        }

        public SsnResultData GetSSNState(UserData userData, out string errorMessage)
        {
            // A non-empty errorMessage from here means there is no token, so no request is sent.
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return null;

            try
            {
                // Json.NET follows UserData's DataContract, so the body carries firstName, ssn,
                // the birthDate text and so on, not the BirthDate DateTime.
                string userDataJSon = JsonConvert.SerializeObject(userData);
                string ssnJsonRes = SendPost(MembershipUrl.GetSSNState, userDataJSon, out errorMessage);

                // SendPost reports failure as an error message with an empty body, so the message
                // is checked before the body.
                if (!String.IsNullOrEmpty(errorMessage))
                    return new SsnResultData() { errorMessage = errorMessage };

                if (String.IsNullOrEmpty(ssnJsonRes))
                    return new SsnResultData() { errorMessage = "Dati non validi, non c'è corrispondenza tra i dati e il codice fiscale" };

                // If a key is missing, the indexer returns null and ToString throws; the catch
                // turns this into errorMessage. CheckSsnResult must be integer text.
                var obj = JObject.Parse(ssnJsonRes);
                return new SsnResultData()
                {
                    errorMessage = string.Empty,
                    checkSsnResult = int.Parse(obj["CheckSsnResult"].ToString()),
                    usernameForSiteUrl = obj["UsernameForSiteUrl"].ToString(),
                    nickname = obj["Nickname"].ToString()
                };

            }
            catch (Exception ex)
            {
                // Returns a result object rather than null, so callers read errorMessage; null is
                // returned only when authorization fails.
                return new SsnResultData() { errorMessage = ex.Message };
            }
        }

        /// <summary>
        /// Returns true on every failure, so an error looks the same as an existing name; only
        /// errorMessage tells them apart.
        /// </summary>
        public bool UsernameExists(String username, out string errorMessage)
        {
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return true; //we can't continue if we can't get further

            try
            {
                Dictionary<string, string> toSend = new Dictionary<string, string>();
                toSend.Add("username", username);
                string requestJson = JsonConvert.SerializeObject(toSend);
                string jsonRes = SendPost(MembershipUrl.UsernameExists, requestJson, out errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                    return true; //we can't continue if we can't get further

                // The reply body must be a bare JSON boolean; any other body throws and is caught
                // below.
                return JsonConvert.DeserializeObject<bool>(jsonRes);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Same protocol as UsernameExists, using a "nickname" key.
        /// </summary>
        public bool NicknameExists(String nickname, out string errorMessage)
        {
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return true; //we can't continue if we can't get further

            try
            {
                Dictionary<string, string> toSend = new Dictionary<string, string>();
                toSend.Add("nickname", nickname);
                string requestJson = JsonConvert.SerializeObject(toSend);
                string jsonRes = SendPost(MembershipUrl.NicknameExists, requestJson, out errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                    return true; //we can't continue if we can't get further

                return JsonConvert.DeserializeObject<bool>(jsonRes);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return true;
            }
        }

        /// <summary>
        /// Returns null when authorization or the POST fails, a local OtherError response when the
        /// reply is empty, and the parsed reply otherwise. Exceptions from building the body or
        /// parsing the reply are rethrown, not turned into errorMessage.
        /// </summary>
        public CreateAccountResponse CreateAccountWS(InputParametersAccount inputData, out String errorMessage)
        {
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return null; //we can't continue if we can't get further

            try
            {
                // Every null value goes as an empty string; text that contains "null" stays as it is.
                JObject inputDataToken = JObject.FromObject(inputData);
                // Json.NET honours the DataContract attributes, so the keys are the DataMember
                // names and members without DataMember are left out. The null values are collected
                // into a list first and then rewritten.
                foreach (JValue nullValue in inputDataToken.Descendants().OfType<JValue>().Where(v => v.Type == JTokenType.Null).ToList())
                    nullValue.Value = "";
                // Formatting.None produces compact single-line JSON.
                string inputDataJson = inputDataToken.ToString(Formatting.None);

                string jsonRes = SendPost(MembershipUrl.CreateAccount, inputDataJson, out errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                    return null;//we can't continue if we can't get further

                // An empty body with no error message becomes a validation failure with Status
                // OtherError.
                if (String.IsNullOrEmpty(jsonRes))
                    return new CreateAccountResponse() { Message = "Dati formalmente non validi", Status = CreateAccountStatus.OtherError };

                return JsonConvert.DeserializeObject<CreateAccountResponse>(jsonRes);
                
            }
            catch (Exception ex)
            {
                throw ex;
            }
            
        }



        /// <summary>
        /// Returns null on any failure, with errorMessage set.
        /// </summary>
        public List<Province> GetProvinces(string countryName, int type, out string errorMessage)
        {
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return null; //we can't continue if we can't get further

            try
            {
                Dictionary<string, string> toSend = new Dictionary<string, string>();
                toSend.Add("countryName", countryName);
                toSend.Add("culture", culture);
                // The request dictionary holds only strings, so type is sent as its decimal text,
                // for example 2 as "2".
                toSend.Add("type", type.ToString());
                string requestJson = JsonConvert.SerializeObject(toSend);
                string jsonRes = SendPost(MembershipUrl.GetProvinces, requestJson, out errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                    return null; //we can't continue if we can't get further

                return JsonConvert.DeserializeObject<List<Province>>(jsonRes);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }
        }

        /// <summary>
        /// Mirrors GetProvinces, keyed by provinceName; returns null with errorMessage set on any
        /// failure.
        /// </summary>
        public List<City> GetCities(string provinceName, int type, out string errorMessage)
        {
            GetAuthorization(out errorMessage);

            if (!string.IsNullOrEmpty(errorMessage))
                return null; //we can't continue if we can't get further

            try
            {
                Dictionary<string, string> toSend = new Dictionary<string, string>();
                toSend.Add("provinceName", provinceName);
                toSend.Add("culture", culture);
                toSend.Add("type", type.ToString());
                string requestJson = JsonConvert.SerializeObject(toSend);
                string jsonRes = SendPost(MembershipUrl.GetCities, requestJson, out errorMessage);

                if (!string.IsNullOrEmpty(errorMessage))
                    return null; //we can't continue if we can't get further

                return JsonConvert.DeserializeObject<List<City>>(jsonRes);
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return null;
            }
        }
       
        /// <summary>
        /// Reuses the token while it is non-empty and younger than authExpiredTime seconds;
        /// otherwise it requests a new token with the client-credentials grant. Example: with
        /// expires_in "3600", a token fetched at 10:00 is reused until just before 11:00 and
        /// replaced by the first call after that.
        /// </summary>
        private void GetAuthorization(out string errorMessage)
        {
            // Subtracting MinValue gives a huge span, so a fresh instance always falls through to
            // a fetch.
            var elapsed = DateTime.Now.Subtract(lastUpdate);

            if (!String.IsNullOrEmpty(_authorizationToken) && elapsed.TotalSeconds < authExpiredTime)
            {
                errorMessage = string.Empty;
                return;
            }
            try
            {
                using (var client = new WebClient())
                {
                    var postVars = new NameValueCollection();
                    postVars.Add("grant_type", "client_credentials");
                    postVars.Add("client_id", ClientId);
                    postVars.Add("client_secret", "");
                    postVars.Add("scope", MembershipUrl.MembershipSecure);

                    // UploadValues sends the fields form-encoded and throws WebException on an
                    // error status, which the catch turns into errorMessage.
                    var response = client.UploadValues(MembershipUrl.OAuth, "POST", postVars);
                    // SendPost puts this prefixed string, exactly as stored, in the Authorization
                    // header.
                    var responseString = string.Format("OAuth {0}", Encoding.UTF8.GetString(response));

                    // Substring(6) removes the six-character "OAuth " prefix so that only the JSON
                    // body is parsed.
                    var membershipAuth = JsonConvert.DeserializeObject<MembershipAuth>(responseString.Substring(6));

                    lastUpdate = DateTime.Now;
                    this._authorizationToken = responseString;

                    // long.Parse needs expires_in as whole seconds; the value sets how long the
                    // check above reuses the token.
                    this.authExpiredTime = long.Parse(membershipAuth.ExpiresIn);
                    errorMessage = "";
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
            }
        }

        /// <summary>
        /// POSTs UTF-8 JSON with the cached Authorization value and returns the whole reply body.
        /// Any exception, including the WebException thrown for non-success statuses, returns an
        /// empty string and puts the message in errorMessage, so callers must check errorMessage
        /// before using the body.
        /// </summary>
        private string SendPost(string url, string dataToSend, out string errorMessage)
        {
            try
            {
                System.Net.HttpWebRequest request = System.Net.WebRequest.Create(new Uri(url)) as System.Net.HttpWebRequest;
                request.Accept = "application/json";
                request.ContentType = "application/json";
                request.Method = "POST";
                request.Headers.Add("Authorization", _authorizationToken);

                // UTF-8, so that accented names reach the service as they are.
                byte[] bytes = new UTF8Encoding().GetBytes(dataToSend);

                // The body is written and the stream closed before GetResponse, which completes
                // the request.
                Stream newStream = request.GetRequestStream();
                newStream.Write(bytes, 0, bytes.Length);
                newStream.Close();

                using (System.Net.HttpWebResponse resp = request.GetResponse() as System.Net.HttpWebResponse)
                using (StreamReader streamReader = new StreamReader(resp.GetResponseStream()))
                {
                    string json = streamReader.ReadToEnd();
                    errorMessage = String.Empty;
                    return json;
                }
            }
            catch (Exception ex)
            {
                errorMessage = ex.Message;
                return string.Empty;
            }

        }
    }
}
