/*
 * Turns lobby server JSON messages into typed objects with Json.NET. Most methods first pass the
 * text through RemoveGraph, which cuts away an outer wrapper and keeps the inner object, then
 * deserialize what is left; ListTable parses its input whole. Only ListTable catches errors,
 * logging them to the console and returning null, while the other methods let parse or substring
 * exceptions reach the caller.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace CalneFen
{
    public static class LobbyParser
    {
        public static CashTableArgs ListTable(string json)
        {
            CashTableArgs cashTableArgs = null;
            try
            {
                // IsoDateTimeConverter lets date fields written as ISO 8601 strings bind to
                // DateTime members; TournamentInfo uses it too.
                cashTableArgs = JsonConvert.DeserializeObject<CashTableArgs>(json, new IsoDateTimeConverter());
            }
            catch (Exception ex)
            {
                Console.WriteLine("ListTable error: " + ex.Message);
            }
            return cashTableArgs;
        }

        public static TablePlayersEnet TablePlayers(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<TablePlayersEnet>(json);
        }

        public static TournamentInfoEnet TournamentInfo(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<TournamentInfoEnet>(json, new IsoDateTimeConverter());
        }

        public static TourRegistrationInfoEnet TourRegistrationInfo(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<TourRegistrationInfoEnet>(json);
        }

        public static PlayerInfoEnet PlayerInfoEnet(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<PlayerInfoEnet>(json);
        }

        public static TableStateInfoEnet TableStateInfoEnet(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<TableStateInfoEnet>(json);
        }

        public static ClientCashBuyInInfo ClientCashBuyInInfo(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<ClientCashBuyInInfo>(json);
        }

        public static SeatTakenInfoEnet SeatTakenInfoEnet(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<SeatTakenInfoEnet>(json);
        }

        public static PlayerReply PlayerReply(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<PlayerReply>(json);
        }

        public static ClientFocusInfoEnet ClientFocusInfoEnet(string json)
        {
            json = RemoveGraph(json);
            return JsonConvert.DeserializeObject<ClientFocusInfoEnet>(json);
        }

        public static string RemoveGraph(string json)
        {
            // Skips past the first "{", then restarts at the next "{", so the outer object's
            // opening brace and everything before the inner object are dropped. If no second "{"
            // exists, IndexOf gives -1 and the next Substring throws ArgumentOutOfRangeException.
            json = json.Substring(json.IndexOf("{") + 1);
            json = json.Substring(json.IndexOf("{"));
            // Ends one character before the last "}", so that brace and the character in front of
            // it are both removed.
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
