using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneFen
{
    public static class LobbyParser
    {
        /// <summary>
        /// Any deserialization failure is written to the console and null is returned, so callers
        /// must check for null.
        /// </summary>
        public static CashTableArgs ListTable(string json)
        {
            CashTableArgs cashTableArgs = null;
            try
            {
                // Only this method and TournamentInfo pass an IsoDateTimeConverter for date
                // fields.
                cashTableArgs = JsonConvert.DeserializeObject<CashTableArgs>(json, new IsoDateTimeConverter());
            }
            catch (Exception ex)
            {
                Console.WriteLine("ListTable error: " + ex.Message);
            }
            return cashTableArgs;
        }

        /// <summary>
        /// Unlike ListTable, this and the other RemoveGraph parsers let exceptions reach the
        /// caller.
        /// </summary>
        public static TablePlayersEnet TablePlayers(string json)
        {
            json = RemoveGraph(json);
            TablePlayersEnet cashTableArg = JsonConvert.DeserializeObject<TablePlayersEnet>(json);
            return cashTableArg;
        }

        public static TournamentInfoEnet TournamentInfo(string json)
        {
            json = RemoveGraph(json);
            TournamentInfoEnet cashTableArg = JsonConvert.DeserializeObject<TournamentInfoEnet>(json, new IsoDateTimeConverter());
            return cashTableArg;
        }

        public static TourRegistrationInfoEnet TourRegistrationInfo(string json)
        {
            json = RemoveGraph(json);
            TourRegistrationInfoEnet cashTableArg = JsonConvert.DeserializeObject<TourRegistrationInfoEnet>(json);
            return cashTableArg;
        }

        public static PlayerInfoEnet PlayerInfoEnet(string json)
        {
            json = RemoveGraph(json);
            PlayerInfoEnet cashTableArg = JsonConvert.DeserializeObject<PlayerInfoEnet>(json);
            return cashTableArg;
        }

        public static TableStateInfoEnet TableStateInfoEnet(string json)
        {
            json = RemoveGraph(json);
            TableStateInfoEnet cashTableArg = JsonConvert.DeserializeObject<TableStateInfoEnet>(json);
            return cashTableArg;
        }

        public static ClientCashBuyInInfo ClientCashBuyInInfo(string json)
        {
            json = RemoveGraph(json);
            ClientCashBuyInInfo cashTableArg = JsonConvert.DeserializeObject<ClientCashBuyInInfo>(json);
            return cashTableArg;
        }

        public static SeatTakenInfoEnet SeatTakenInfoEnet(string json)
        {
            json = RemoveGraph(json);
            var cashTableArg = JsonConvert.DeserializeObject<SeatTakenInfoEnet>(json);
            return cashTableArg;
        }

        public static PlayerReply PlayerReply(string json)
        {
            json = RemoveGraph(json);
            PlayerReply cashTableArg = JsonConvert.DeserializeObject<PlayerReply>(json);
            return cashTableArg;
        }

        public static ClientFocusInfoEnet ClientFocusInfoEnet(string json)
        {
            json = RemoveGraph(json);
            ClientFocusInfoEnet cashTableArg = JsonConvert.DeserializeObject<ClientFocusInfoEnet>(json);
            return cashTableArg;
        }

        /// <summary>
        /// Keeps the text from the second "{" onward and cuts off the last "}" along with the
        /// character just before it. For "{a:{x:1} }" this gives "{x:1}". The input must not be
        /// null.
        /// </summary>
        public static string RemoveGraph(string json)
        {
            json = json.Substring(json.IndexOf("{") + 1);
            // If there is no second "{", IndexOf returns -1 and Substring throws
            // ArgumentOutOfRangeException.
            json = json.Substring(json.IndexOf("{"));
            json = json.Substring(0, json.LastIndexOf("}") - 1);
            return json;
        }

        private static string RemoveExternalGraph(string json)
        {
            json = json.Substring(json.IndexOf("["));
            json = json.Substring(0, json.LastIndexOf("}") - 1);
            return json;
        }

    }
}
