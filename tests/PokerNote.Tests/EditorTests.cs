/*
 * Tests the three per-street editor forms by filling their bound lists with new rows and calling
 * their save and cancel handlers through reflection. Check runs one shared script per editor. A
 * save with an incomplete row is refused and stores nothing, and a save once the row is complete
 * stores both rows and hides the form. A reopened form shows the stored values, and Cancel stores
 * nothing. The last test checks what editing the action, game-type or position cell does to a
 * stored row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using BusinessEntity;
using BusinessTools;
using PokerNoteUI;
using Xunit;

namespace PokerNote.Tests
{
    /// <summary>
    /// The preflop, turn and river editors: new rows in the grid's list are refused while one is
    /// incomplete, saved once complete, shown again by the grid when reopened; Cancel saves nothing.
    /// </summary>
    public class EditorTests : TestSupport
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so each test gets its own player, Alice on
        /// site 1.
        /// </summary>
        private readonly int playerID;

        public EditorTests() { playerID = PlayerTool.Add(new Player { Name = "Alice", PokerSiteID = 1, PlayerTypeID = 1 }); }

        /// <summary>
        /// New rows go into the form's private list field before the form is shown, so they reach
        /// the grid through that binding list.
        /// </summary>
        private static Form Open<T>(Form form, params T[] newRows)
        {
            foreach (T row in newRows) Field<BindingList<T>>(form, "list").Add(row);
            return Shown(form);
        }

        private static void Check<T>(Func<Form> open, string gridName, string save, string cancel, Func<List<T>> saved,
            T complete, T incomplete, Action<T> completeIt, params string[] shownMembers) where T : PlayerAction
        {
            // With one complete and one incomplete row, the save must answer with a single
            // message, store neither row and leave the form open, so nothing is saved in part.
            Form form = Open(open(), complete, incomplete);
            Assert.Single(Answering(() => Call(form, save, null, EventArgs.Empty)));
            Assert.Empty(saved());
            Assert.True(form.Visible);

            completeIt(incomplete);
            // With the second row completed, the save shows no message, hides the form and stores
            // both rows.
            Assert.Empty(Answering(() => Call(form, save, null, EventArgs.Empty)));
            Assert.False(form.Visible);
            Assert.Equal(2, saved().Count);

            // The form is reopened with one more unsaved row. For each member, the visible column
            // bound to it (matched on DataPropertyName, ignoring case) must show the first stored
            // row's value in the grid's first row.
            form = Open(open(), complete);
            DataGridView grid = Field<DataGridView>(form, gridName);
            foreach (string member in shownMembers)
            {
                DataGridViewColumn column = grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible && string.Equals(c.DataPropertyName, member, StringComparison.OrdinalIgnoreCase));
                Assert.Equal(typeof(T).GetProperty(member).GetValue(saved()[0]), grid.Rows[0].Cells[column.Index].Value);
            }
            // Cancel hides the form and the count stays at two, so the extra row is not stored.
            Call(form, cancel, null, EventArgs.Empty);
            Assert.False(form.Visible);
            Assert.Equal(2, saved().Count);
        }

        [Fact]
        public void Preflop()
        {
            // The incomplete preflop row lacks a hand, and the completing step supplies one.
            Check(() => new frmPreflop { playerID = playerID, playerName = "Alice", gameTypeID = 1 }, "dgvPreflopAction", "btnOK_Click", "btnCancel_Click",
                () => PlayerPreflopActionTools.List(playerID, "ALL", 0),
                new PlayerPreflopAction { ActionID = "R", PositionID = "BTN", GameTypeID = 1, Description = "opens", Hand = "AKs" },
                new PlayerPreflopAction { ActionID = "C", PositionID = "BB", GameTypeID = 2, Description = "defends" },
                row => row.Hand = "T9s",
                "ActionID", "PositionID", "GameTypeID", "Description", "Hand");
        }

        [Fact]
        public void Turn()
        {
            // Turn and river rows count as incomplete without a description.
            Check(() => new frmTurn { playerID = playerID, playerName = "Alice", gameTypeID = 1 }, "dataGridView1", "frmTurnSaveButton_Click", "button2_Click",
                () => PlayerTurnActionTools.List(playerID, 0),
                new PlayerTurnAction { ActionID = "B", GameTypeID = 1, Description = "barrels" },
                new PlayerTurnAction { ActionID = "X", GameTypeID = 2 },
                row => row.Description = "gives up",
                "ActionID", "GameTypeID", "Description");
        }

        [Fact]
        public void River()
        {
            Check(() => new frmRiver { playerID = playerID, playerName = "Alice", gameTypeID = 1 }, "dgvRiverAction", "btnOK_Click", "btnCancel_Click",
                () => PlayerRiverActionTools.List(playerID, 0),
                new PlayerRiverAction { ActionID = "C", GameTypeID = 1, Description = "calls" },
                new PlayerRiverAction { ActionID = "F", GameTypeID = 3 },
                row => row.Description = "folds",
                "ActionID", "GameTypeID", "Description");
        }

        [Fact]
        public void ChoosingTheActionOrPosition_FillsInTheGameType_AndNoChoiceChangesTheDescription()
        {
            PlayerRiverActionTools.AddRiverActions(new List<PlayerRiverAction> { new PlayerRiverAction { PlayerID = playerID, ActionID = "C", GameTypeID = 1, Description = "calls" } }, playerID);
            PlayerPreflopActionTools.AddPreflopActions(new List<PlayerPreflopAction> { new PlayerPreflopAction { PlayerID = playerID, ActionID = "C", PositionID = "BB", GameTypeID = 2, Description = "defends", Hand = "KQ" } }, playerID);

            // Opened with game type 4 and no new rows, so the grid's first row is the stored river
            // row. Cell 1 holds the action and cell 2 the game type.
            var river = (frmRiver)Open<PlayerRiverAction>(new frmRiver { playerID = playerID, playerName = "Alice", gameTypeID = 4 });
            Field<DataGridView>(river, "dgvRiverAction").Rows[0].Cells[1].Value = "R";
            // Changing the action copies the form's game type 4 into the row and leaves the
            // description alone; setting the game-type cell to 3 then overrides it.
            Assert.Equal((4, "calls"), (river.list[0].GameTypeID, river.list[0].Description));
            Field<DataGridView>(river, "dgvRiverAction").Rows[0].Cells[2].Value = 3;
            Assert.Equal((3, "calls"), (river.list[0].GameTypeID, river.list[0].Description));

            PlayerTurnActionTools.AddTurnActions(new List<PlayerTurnAction> { new PlayerTurnAction { PlayerID = playerID, ActionID = "B", GameTypeID = 1, Description = "barrels" } }, playerID);
            var turn = (frmTurn)Open<PlayerTurnAction>(new frmTurn { playerID = playerID, playerName = "Alice", gameTypeID = 4 });
            Field<DataGridView>(turn, "dataGridView1").Rows[0].Cells[2].Value = 3;
            Assert.Equal((3, "barrels"), (turn.list[0].GameTypeID, turn.list[0].Description));

            // The preflop form is given no game type, yet choosing SB in cell 2, the position
            // here, is expected to turn the row's game type from 2 to 1 and keep its description.
            var preflop = (frmPreflop)Open<PlayerPreflopAction>(new frmPreflop { playerID = playerID, playerName = "Alice" });
            Field<DataGridView>(preflop, "dgvPreflopAction").Rows[0].Cells[2].Value = "SB";
            Assert.Equal((1, "defends"), (preflop.list[0].GameTypeID, preflop.list[0].Description));
        }
    }
}
