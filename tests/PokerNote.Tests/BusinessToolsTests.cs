/*
 * Tests the data-access tools directly against the database behind the SqlClient types. Players
 * are added, found, changed and removed. Each street's action rows and the notes are written and
 * read back through their filters. Lookup lists and their adapters are filled, and scan settings
 * are edited through an adapter paired with a command builder. AddPlayer hands back the new id
 * that the row tools take as owner. Counts such as three players on site 1 assume each test starts
 * with no players stored.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using BusinessEntity;
using BusinessTools;
using Microsoft.Data.SqlClient;
using Xunit;

namespace PokerNote.Tests
{
    public class BusinessToolsTests : TestSupport
    {
        /// <summary>
        /// The site defaults to 1 and the player type is always 1. The result is the id
        /// PlayerTool.Add reports, which every later lookup and row tool is keyed on.
        /// </summary>
        private static int AddPlayer(string name, int site = 1) => PlayerTool.Add(new Player { Name = name, PokerSiteID = site, PlayerTypeID = 1 });

        [Fact]
        public void Players_AreAddedFoundChangedColouredListedAndRemoved()
        {
            int id = AddPlayer("Alice");
            Assert.Equal(id, PlayerTool.ListByName("Alice", 1).ID);

            // Modify is handed a new name and site as well, but the checks below expect only the
            // player type to change: the name stays Alice and the site stays 1.
            PlayerTool.Modify(new Player { ID = id, Name = "Other", PokerSiteID = 2, PlayerTypeID = 3 });
            PlayerTool.updateColor(id, "#FF0000");
            Player changed = PlayerTool.ListByID(id);
            Assert.Equal(("Alice", 1, 3, "#FF0000"), (changed.Name, changed.PokerSiteID, changed.PlayerTypeID, changed.Color));
            // get is a second lookup by id and must agree with ListByID on the name; an empty
            // search string lists every player on the site.
            Assert.Equal("Alice", PlayerTool.get(id).Name);
            Assert.Equal(new[] { "Alice" }, PlayerTool.List("", 1).Select(p => p.Name));

            PlayerTool.Remove(id);
            // After Remove, ListByID returns null rather than throwing.
            Assert.Null(PlayerTool.ListByID(id));
        }

        [Fact]
        public void PlayerSearch_MatchesPartOfTheNameOnOneSiteOnly_AndNameLookupIgnoresCase()
        {
            // Three players on site 1 and an Alice on site 2, so a match on name alone would
            // wrongly pick her up.
            AddPlayer("Alice"); AddPlayer("Malice"); AddPlayer("Bob"); AddPlayer("Alice", 2);
            // "lic" is found inside both Alice and Malice, so the search matches any part of the
            // name. Bob lacks it and the site-2 Alice is left out.
            Assert.Equal(new[] { "Alice", "Malice" }, PlayerTool.List("lic", 1).Select(p => p.Name));
            Assert.Equal(3, PlayerTool.List("", 1).Count);
            // Name lookup ignores case, so ALICE finds Alice. A site with no such player, or an
            // unknown id, yields null.
            Assert.NotNull(PlayerTool.ListByName("ALICE", 1));
            Assert.Null(PlayerTool.ListByName("Alice", 3));
            Assert.Null(PlayerTool.ListByID(999));
        }

        [Fact]
        public void EveryKindOfRow_IsSavedAndReadBack()
        {
            int id = AddPlayer("Alice");
            PlayerPreflopActionTools.AddPreflopActions(new List<PlayerPreflopAction> { new PlayerPreflopAction { PlayerID = id, ActionID = "R", PositionID = "BTN", GameTypeID = 1, Description = "open", Hand = "AKs" } }, id);
            PlayerFlopActionTools.AddFlopActions(new List<PlayerFlopAction> { new PlayerFlopAction { PlayerID = id, ActionID = "B", GameTypeID = 1, Description = "c-bet" } }, id);
            PlayerTurnActionTools.AddTurnActions(new List<PlayerTurnAction> { new PlayerTurnAction { PlayerID = id, ActionID = "X", GameTypeID = 2, Description = "gives up" } }, id);
            PlayerRiverActionTools.AddRiverActions(new List<PlayerRiverAction> { new PlayerRiverAction { PlayerID = id, ActionID = "C", GameTypeID = 3, Description = "calls down" } }, id);
            PlayerNoteTools.AddPlayerNotes(new List<PlayerNote> { new PlayerNote { PlayerID = id, GameTypeID = 1, Note = "tilts" } }, id);

            // "ALL" as the position and 0 as the game type switch both filters off; Single also
            // proves the saved row was stored once.
            PlayerPreflopAction preflop = PlayerPreflopActionTools.List(id, "ALL", 0).Single();
            Assert.Equal(("R", "BTN", 1, "open", "AKs"), (preflop.ActionID, preflop.PositionID, preflop.GameTypeID, preflop.Description, preflop.Hand));
            Assert.Equal("c-bet", PlayerFlopActionTools.List(id, 0).Single().Description);
            Assert.Equal("gives up", PlayerTurnActionTools.List(id, 0).Single().Description);
            Assert.Equal("calls down", PlayerRiverActionTools.List(id, 0).Single().Description);
            Assert.Equal("tilts", PlayerNoteTools.List(id, 0).Single().Note);
        }

        [Fact]
        public void RowLists_FilterByGameTypeAndPosition_WhereZeroAndAllMeanEvery()
        {
            int id = AddPlayer("Alice");
            PlayerTurnActionTools.AddTurnActions(new List<PlayerTurnAction>
            {
                new PlayerTurnAction { PlayerID = id, ActionID = "X", GameTypeID = 1, Description = "a" },
                new PlayerTurnAction { PlayerID = id, ActionID = "B", GameTypeID = 2, Description = "b" }
            }, id);
            Assert.Equal(2, PlayerTurnActionTools.List(id, 0).Count);
            Assert.Equal("b", PlayerTurnActionTools.List(id, 2).Single().Description);

            PlayerPreflopActionTools.AddPreflopActions(new List<PlayerPreflopAction>
            {
                new PlayerPreflopAction { PlayerID = id, ActionID = "R", PositionID = "BTN", GameTypeID = 1, Hand = "AA" },
                new PlayerPreflopAction { PlayerID = id, ActionID = "C", PositionID = "BB", GameTypeID = 2, Hand = "KK" }
            }, id);
            Assert.Equal(2, PlayerPreflopActionTools.List(id, "ALL", 0).Count);
            // The position filter alone picks the BB row. Combined with game type 2, BTN finds
            // nothing because the BTN row is game type 1, so the filters apply together.
            Assert.Equal("KK", PlayerPreflopActionTools.List(id, "BB", 0).Single().Hand);
            Assert.Empty(PlayerPreflopActionTools.List(id, "BTN", 2));
        }

        [Fact]
        public void SavingRows_ReplacesOnlyThatPlayersOldRows_AndRemoveDeletesThePlayersRows()
        {
            int alice = AddPlayer("Alice"), bob = AddPlayer("Bob");
            PlayerRiverActionTools.AddRiverActions(new List<PlayerRiverAction> { new PlayerRiverAction { PlayerID = alice, ActionID = "C", GameTypeID = 1, Description = "old" } }, alice);
            PlayerRiverActionTools.AddRiverActions(new List<PlayerRiverAction> { new PlayerRiverAction { PlayerID = bob, ActionID = "F", GameTypeID = 1, Description = "bob" } }, bob);
            // Saving Alice's rows a second time replaces her earlier ones, while Bob's row, saved
            // in between, must survive.
            PlayerRiverActionTools.AddRiverActions(new List<PlayerRiverAction> { new PlayerRiverAction { PlayerID = alice, ActionID = "R", GameTypeID = 1, Description = "new" } }, alice);

            Assert.Equal("new", PlayerRiverActionTools.List(alice, 0).Single().Description);
            Assert.Equal("bob", PlayerRiverActionTools.List(bob, 0).Single().Description);

            PlayerTool.Remove(bob);
            // Checked with raw SQL; 0L because SQLite returns COUNT as a 64-bit integer.
            Assert.Equal(0L, Sql($"SELECT COUNT(*) FROM POR_PlayerRiverAction WHERE PlayerID = {bob}"));
            Assert.Single(PlayerRiverActionTools.List(alice, 0));
        }

        [Fact]
        public void Lookups_ListTheScriptsRows_AndTheirAdaptersFillTables()
        {
            // The lookups read the rows the database script seeds: exactly four game types and
            // four sites, with Fold, BTN and Fish among them.
            Assert.Contains(ActionTools.List(), a => a.ID == "F" && a.Description == "Fold");
            Assert.Contains(PositionTools.List(), p => p.ID == "BTN");
            Assert.Equal(4, GameTypeTools.List().Count);
            Assert.Equal(4, PokerSiteTools.List().Count);
            Assert.Contains(PlayerTypeTools.List(), t => t.Name == "Fish");
            foreach (SqlDataAdapter adapter in new[] { ActionTools.GetActionDataTable(), PositionTools.GetPositionDataTable(), GameTypeTools.GetGameTypeDataTable(), PokerSiteTools.GetPokerSiteTable(), PlayerTypeTools.GetPlayerTypeDataTable() })
            {
                var table = new DataTable();
                adapter.Fill(table);
                Assert.True(table.Rows.Count >= 4);
            }
        }

        [Fact]
        public void ScanSettings_AdapterWithCommandBuilderSavesEditsAndNewRows_AndAreFoundBySiteAndGameType()
        {
            // One setting is seeded directly so the adapter has a row to edit.
            Sql("INSERT INTO POR_ScanTableSetting (SiteID, GameTypeID, ROI) VALUES (1, 2, '0.1,0.1,0.2,0.1')");
            SqlDataAdapter adapter = ScanTableSettingTools.GetScanTableSettingTable();
            var table = new DataTable();
            adapter.Fill(table);
            // The builder is kept alive only through the adapter. Setting its DataAdapter hooks
            // the adapter's RowUpdating event, so Update then builds the UPDATE and INSERT
            // commands.
            new SqlCommandBuilder(adapter);
            table.Rows[0]["ROI"] = "0.5,0.5,0.2,0.1";
            DataRow added = table.NewRow();
            added["SiteID"] = 2; added["GameTypeID"] = 3; added["ROI"] = "0.3,0.3,0.2,0.1";
            table.Rows.Add(added);
            // The edited row is matched by its original values, so it changes only if each
            // parameter keeps its source version; the added row is inserted.
            adapter.Update(table);

            // ListByID takes the site, then the game type, and returns the ROI text. Site 1 has no
            // game type 3, and its only configured game type is 2.
            Assert.Equal("0.5,0.5,0.2,0.1", ScanTableSettingTools.ListByID(1, 2).Text);
            Assert.Equal("0.3,0.3,0.2,0.1", ScanTableSettingTools.ListByID(2, 3).Text);
            Assert.Null(ScanTableSettingTools.ListByID(1, 3));
            Assert.Equal(new[] { 2 }, ScanTableSettingTools.ListGameTypes(1).Select(g => g.ID));
        }

        [Fact]
        public void AFailingStatement_RaisesSqlException()
        {
            // The command wrapper turns a database error into SqlException, both for a bad table
            // name and for a player insert with no name.
            Assert.Throws<SqlException>(() => Sql("SELECT * FROM NoSuchTable"));
            Assert.Throws<SqlException>(() => PlayerTool.Add(new Player { Name = null, PokerSiteID = 1 }));
        }
    }
}
