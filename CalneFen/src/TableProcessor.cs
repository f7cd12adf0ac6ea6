using System.Collections.Generic;
using System.Linq;

namespace CalneFen
{
    /// <summary>
    /// Keeps what the lobby has sent: the cash, tournament and spin lists with their last updates,
    /// the user details and player info, and the players, connection info and state of each table
    /// by table id.
    /// </summary>
    public class TableProcessor
    {
        public List<CashTable> cashTableList { get; private set; } = new List<CashTable>();
        public List<CashTable> tourTableList { get; private set; } = new List<CashTable>();
        public List<CashTable> spinTableList { get; private set; } = new List<CashTable>();
        public long cashLastUpdate { get; private set; }
        public long tourLastUpdate { get; private set; }
        public UserDetails userDetails { get; private set; }
        public PlayerInfoEnet playerInfo { get; private set; }
        public Dictionary<long, TablePlayersEnet> tablePlayers { get; } = new Dictionary<long, TablePlayersEnet>();
        public Dictionary<long, TableConnectionInfoEnet> tableConnectionInfos { get; } = new Dictionary<long, TableConnectionInfoEnet>();
        public Dictionary<long, TableStateInfoEnet> tableStates { get; } = new Dictionary<long, TableStateInfoEnet>();

        /// <summary>
        /// True while the player is seated at any table of the lists.
        /// </summary>
        public bool iSeated
        {
            get { return cashTableList.Concat(tourTableList).Concat(spinTableList).Any(t => t.Seated); }
        }

        /// <summary>
        /// A null list, as ListTable gives for a bad body, changes nothing.
        /// </summary>
        public void AddCashTables(CashTableArgs args)
        {
            if (args == null)
                return;
            cashTableList = Merge(cashTableList, args.tables);
            cashLastUpdate = args.groupLastUpdate;
        }

        public void AddTourTables(CashTableArgs args)
        {
            if (args == null)
                return;
            tourTableList = Merge(tourTableList, args.tables);
            tourLastUpdate = args.groupLastUpdate;
        }

        public void AddSpinTables(CashTableArgs args)
        {
            if (args == null)
                return;
            spinTableList = Merge(spinTableList, args.tables);
        }

        /// <summary>
        /// A table replaces the held one with the same ID (CashTable.Equals), a table marked
        /// Removed leaves, and a new one is added. The merge builds a new list, so a list already
        /// handed to subscribers does not change under them.
        /// </summary>
        private static List<CashTable> Merge(List<CashTable> held, List<CashTable> tables)
        {
            var merged = new List<CashTable>(held);
            foreach (var table in tables ?? new List<CashTable>())
            {
                int index = merged.IndexOf(table);
                if (table.Removed)
                {
                    if (index >= 0)
                        merged.RemoveAt(index);
                }
                else if (index >= 0)
                    merged[index] = table;
                else
                    merged.Add(table);
            }
            return merged;
        }

        /// <summary>
        /// True when the group the server has finished sending is the cash group.
        /// </summary>
        public bool AllTablesReceived(LobbyInfoEnet lobbyInfo)
        {
            return lobbyInfo.groupType == TournamentMode.GROUP_CASH_GAMES;
        }

        public void RefreshUserDetails(UserDetails details)
        {
            userDetails = details;
        }

        /// <summary>
        /// Brings the held user details' balances and stacks up to date; before any user details
        /// there is nothing to update.
        /// </summary>
        public void RefreshPlayerInfo(PlayerBalance balance)
        {
            if (userDetails == null)
                return;
            userDetails.balanceMoney = balance.balanceMoney;
            userDetails.balanceBonus = balance.balanceBonus;
            userDetails.balancePlay = balance.balancePlay;
            userDetails.stackMoney = balance.stackMoney;
            userDetails.stackBonus = balance.stackBonus;
            userDetails.stackPlay = balance.stackPlay;
        }

        public void RefreshPlayerInfo(PlayerInfoEnet info)
        {
            playerInfo = info;
        }

        public void AddTablePlayers(TablePlayersEnet players)
        {
            tablePlayers[players.TableId] = players;
        }

        public void AddTableConnectionInfoEnet(TableConnectionInfoEnet info)
        {
            tableConnectionInfos[info.TableId] = info;
        }

        public void AddTableStateInfoEnet(TableStateInfoEnet state)
        {
            tableStates[state.tableId] = state;
        }

        /// <summary>
        /// Moves what is kept for a tournament table to the id of the table it moved to.
        /// </summary>
        public void ReconnectTableTour(long tableId, long newTableId)
        {
            Move(tablePlayers, tableId, newTableId);
            Move(tableConnectionInfos, tableId, newTableId);
            Move(tableStates, tableId, newTableId);
        }

        private static void Move<T>(Dictionary<long, T> kept, long tableId, long newTableId)
        {
            if (kept.Remove(tableId, out var value))
                kept[newTableId] = value;
        }

        public void RemoveTableTour(long tableId)
        {
            tablePlayers.Remove(tableId);
            tableConnectionInfos.Remove(tableId);
            tableStates.Remove(tableId);
        }
    }
}
