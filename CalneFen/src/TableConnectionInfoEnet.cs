/*
 * Holds where and how to connect to one table: ids, name, game and limit types, seat count, host
 * and port, and group type.
 */
using System;

namespace CalneFen
{
    public class TableConnectionInfoEnet
    { 
        public int TableId { get; set; }
        public long TournamentId { get; set; }
        public string TableName { get; set; }
        public CashGameType GameType { get; set; }
        public TableLimit LimitType { get; set; }
        public short SeatCount { get; set; }
        public string Host { get; set; }
        public int PortNumber { get; set; }
        public TournamentMode GroupType { get; set; }

        /// <summary>
        /// The lowercase toString doesn't override Object.ToString, so it must be called by name.
        /// Enums print their names, and a null TableName prints as empty.
        /// </summary>
        public String toString()
        {
            return "TableConnectionInfo[tableId=" + TableId + "; tournamentId=" + TournamentId + "; tableName=" + TableName
                    + "; gameType=" + GameType + "; limitType=" + LimitType + "; seatCount=" + SeatCount + "; host=" + Host
                    + "; portNumber=" + PortNumber + "; groupType=" + GroupType + "]";
        }
    }
}
