/*
 * Exercises the lobby client's table bookkeeping, table equality, label lookup, parsing and
 * hand-history reading without a server. Two small helpers build CashTable and CashTableArgs
 * values, and each test feeds them to a fresh TableProcessor, so no state carries over between
 * tests. The assembly-wide attribute below runs all test collections one at a time. That matters
 * because one test swaps the thread's culture and the sign-up tests rewrite static endpoint
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Serialization;
using CalneFen;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The rules the lobby client rests on that need no server.
    /// </summary>
    public class RulesTests
    {
        /// <summary>
        /// Builds a table whose identity, as TablesAreEqualByIdOnly shows, is its ID alone; removed
        /// and seated default to false, so a test names only the flags it cares about.
        /// </summary>
        private static CashTable Table(string id, string name, bool removed = false, bool seated = false)
        {
            return new CashTable { ID = id, Name = name, Removed = removed, Seated = seated };
        }

        /// <summary>
        /// Wraps tables in a list message whose lastUpdate becomes groupLastUpdate, the mark the
        /// processor is expected to keep for that group.
        /// </summary>
        private static CashTableArgs List(long lastUpdate, params CashTable[] tables)
        {
            return new CashTableArgs { groupLastUpdate = lastUpdate, tables = tables.ToList() };
        }

        [Fact]
        public void AFastUpdateReplacesRemovesAndAddsTablesAndKeepsItsLastUpdate()
        {
            var processor = new TableProcessor();
            processor.AddCashTables(List(10, Table("1", "Roma"), Table("2", "Milano"), Table("3", "Napoli")));
            // The first list holds 1 Roma, 2 Milano and 3 Napoli. The second list renames table 1,
            // drops table 2 because it is flagged removed, leaves table 3 untouched and appends
            // table 4. The expected order is therefore Roma 2, Napoli, Bari.
            processor.AddCashTables(List(11, Table("1", "Roma 2"), Table("2", "Milano", removed: true), Table("4", "Bari")));
            // A null list must not throw and must change nothing, so the list and the mark of 11
            // stay as the second update left them.
            processor.AddCashTables(null);

            Assert.Equal(new[] { "Roma 2", "Napoli", "Bari" }, processor.cashTableList.Select(t => t.Name));
            Assert.Equal(11, processor.cashLastUpdate);

            // Tour lists keep their own mark, so setting it to 20 must leave the cash mark at 11.
            processor.AddTourTables(List(20, Table("7", "Domenica")));
            Assert.Equal(20, processor.tourLastUpdate);
            Assert.Equal(11, processor.cashLastUpdate);
        }

        [Fact]
        public void TablesAreEqualByIdOnly()
        {
            // Comparing a table with a non-table, or a table with a null ID, gives false rather
            // than throwing. The set then holds one entry because two tables with ID 1 collide
            // despite their different names.
            Assert.False(Table("1", "Roma").Equals("1"));
            Assert.False(Table(null, "Roma").Equals(Table("1", "Roma")));
            Assert.Single(new HashSet<CashTable> { Table("1", "Roma"), Table("1", "Roma 2") });
        }

        [Fact]
        public void SeatedIsTrueOnlyWhileATableOfTheListsIsSeated()
        {
            var processor = new TableProcessor();
            processor.AddCashTables(List(1, Table("1", "Roma")));
            // An unseated cash table leaves iSeated false; a seated table arriving in the spin
            // list is enough to turn it true, so the flag looks beyond the cash list.
            Assert.False(processor.iSeated);

            processor.AddSpinTables(List(1, Table("9", "Spin", seated: true)));
            Assert.True(processor.iSeated);
        }

        [Fact]
        public void OnlyTheCashGroupPublishesTheCashList()
        {
            var processor = new TableProcessor();
            // Only the cash-games group type yields true; a tournament group yields false on the
            // same empty processor.
            Assert.True(processor.AllTablesReceived(new LobbyInfoEnet { groupType = TournamentMode.GROUP_CASH_GAMES }));
            Assert.False(processor.AllTablesReceived(new LobbyInfoEnet { groupType = TournamentMode.GROUP_TOURNAMENT }));
        }

        [Fact]
        public void AMovedTableTakesItsNewIdAndAClosedOneIsDropped()
        {
            var processor = new TableProcessor();
            // All three per-table maps are seeded under ID 5, so the move and the close can be
            // checked on each of them.
            processor.AddTablePlayers(new TablePlayersEnet { TableId = 5 });
            processor.AddTableStateInfoEnet(new TableStateInfoEnet { tableId = 5 });
            processor.AddTableConnectionInfoEnet(new TableConnectionInfoEnet { TableId = 5 });

            // Moving table 5 to 6 must re-key every map to 6 with nothing left under 5; closing
            // table 6 then empties all three maps.
            processor.ReconnectTableTour(5, 6);
            Assert.Equal(new long[] { 6 }, processor.tablePlayers.Keys);
            Assert.Equal(new long[] { 6 }, processor.tableStates.Keys);
            Assert.Equal(new long[] { 6 }, processor.tableConnectionInfos.Keys);

            processor.RemoveTableTour(6);
            Assert.Empty(processor.tablePlayers);
            Assert.Empty(processor.tableStates);
            Assert.Empty(processor.tableConnectionInfos);
        }

        [Fact]
        public void ABalanceUpdatesTheHeldUserDetails()
        {
            var processor = new TableProcessor();
            // A balance that arrives before any user details exist must not fail; the later
            // balance of 300 and 40 then overwrites the 1 and 2 taken from the details.
            processor.RefreshPlayerInfo(new PlayerBalance { balanceMoney = 5 });
            processor.RefreshUserDetails(new UserDetails { balanceMoney = 1, stackPlay = 2 });
            processor.RefreshPlayerInfo(new PlayerBalance { balanceMoney = 300, stackPlay = 40 });

            Assert.Equal(300, processor.userDetails.balanceMoney);
            Assert.Equal(40, processor.userDetails.stackPlay);
        }

        [Fact]
        public void UserDetailsShowNoPassword()
        {
            // ToString must leave out the password text.
            Assert.DoesNotContain("segreta", new UserDetails { name = "mario", password = "segreta" }.ToString());
        }

        [Fact]
        public void AddVarTakesThePropertysValue()
        {
            var request = new Dictionary<string, string>();
            // The anonymous object's property name becomes the key and its value the entry. The
            // pair is serialized without surrounding braces.
            request.AddVar(new { tableId = "101" });
            Assert.Equal("\"tableId\":\"101\"", request.Serialize());
        }

        [Fact]
        public void LabelsComeFromDescriptionsAndTheStringTables()
        {
            Assert.Equal("Hold'em", CashGameType.HOLDEM.ToDescription());
            Assert.Equal("STUD7", CashGameType.STUD7.ToDescription());
            // STUD7 is expected to read exactly as its enum name, while HOLDEM and NO_LIMIT read
            // as their labels.
            Assert.Equal("No Limit", TableLimit.NO_LIMIT.ToDescription());

            // The culture is saved and restored in finally, so the Italian and English lookups
            // below cannot leak into later tests.
            var culture = Thread.CurrentThread.CurrentCulture;
            try
            {
                Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
                Assert.Equal("ISCRIZIONI APERTE", TournamentStatus.REGISTERING.ToDescription());
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
                Assert.Equal("REGISTERING SIT & GO", TournamentStatus.REGISTERING_SIT_AND_GO.ToDescription());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ALocalizedDescriptionReadsItsKeyOrShowsItMissing()
        {
            // MyResources is reached by reflection. A known key returns its text, and an unknown
            // key returns the key wrapped in double square brackets.
            var resources = typeof(TableProcessor).Assembly.GetType("CalneFen.MyResources");
            Assert.Equal("AVVIO", new LocalizedDescriptionAttribute("SEATING", resources).Description);
            Assert.Equal("[[NOPE]]", new LocalizedDescriptionAttribute("NOPE", resources).Description);
        }

        [Fact]
        public void RemoveGraphKeepsTheInnerObjectAndListTableGivesNullOnABadBody()
        {
            // Stripping the outer wrapper from {a:{x:1} } leaves {x:1} without the trailing space.
            // An object with no inner object throws ArgumentOutOfRangeException, and truncated
            // JSON makes ListTable return null rather than throw.
            Assert.Equal("{x:1}", LobbyParser.RemoveGraph("{a:{x:1} }"));
            Assert.Throws<ArgumentOutOfRangeException>(() => LobbyParser.RemoveGraph("{\"a\":1}"));
            Assert.Null(LobbyParser.ListTable("{ tables: [ {"));
        }

        [Fact]
        public void ServerTimeProcessorRaisesItsHandlerWithTheLobbyInfo()
        {
            var info = new LobbyInfoEnet { serverTime = 1234 };
            ServerTimeEventArgs raised = null;
            // The lambda captures the event args; the very instance passed in the list, not a
            // copy, must come back on them.
            new ServerTimeProcessor((sender, args) => raised = args).Process(new List<object> { info });

            Assert.Same(info, raised.lobbyInfoEnet);
        }

        [Fact]
        public void AHandHistoryIsReadFromItsXml()
        {
            // The timestamp's one-digit hour and the empty stackafter must both deserialize. The
            // empty attribute reads back as null, and the game id and dealer seat are reached
            // through Value.
            const string xml = @"<History>
  <General><Id>H1</Id><Type>HOLDEM</Type><Smallblind>50</Smallblind><Bigblind>100</Bigblind></General>
  <Game><Id>77</Id><Timestamp>2026-12-14T9:30:00</Timestamp><Board><Card index=""1"">Ah</Card></Board><Dealerseat>3</Dealerseat></Game>
  <Players><Player name=""mario"" seat=""1"" beginstack=""1000"" /></Players>
  <Betting><Round type=""preflop""><Actions><Action name=""mario"" seat=""1"" action=""raise"" amount=""200"" stackafter="""" /></Actions></Round></Betting>
  <Summary><Players><Player name=""mario"" id=""7"" seat=""1"" showed=""true"" wins=""350"" /></Players></Summary>
</History>";
            var history = (CalneFen.HandHistory.History)new XmlSerializer(typeof(CalneFen.HandHistory.History)).Deserialize(new StringReader(xml));

            Assert.Equal(77, history.Game.GameId.Value);
            Assert.Equal(3, history.Game.Dealerseat.Value);
            Assert.Equal("mario", history.HistoryPlayers.HistoryPlayersPlayer[0].name);
            var action = history.Betting.Round[0].Actions.Action[0];
            Assert.Equal(200, action.amount);
            Assert.Null(action.stackafter);
            var summary = history.Summary.SummaryPlayers.SummaryPlayersPlayer[0];
            Assert.True(summary.showed);
            Assert.Equal(350, summary.wins);
        }
    }
}
