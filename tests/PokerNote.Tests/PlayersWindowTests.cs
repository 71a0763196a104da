/*
 * Drives the players window through its private click handlers and controls, with dialogs answered
 * by the shared helpers, and checks both the grid and the stored players. One test covers adding,
 * searching, changing the type, colouring and removing. The other checks that the editor buttons
 * pass on the chosen player and game type, and that each tool button opens its window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BusinessEntity;
using BusinessTools;
using PokerNoteUI;
using Xunit;

namespace PokerNote.Tests
{
    public class PlayersWindowTests : TestSupport
    {
        private readonly frmPlayers window;

        public PlayersWindowTests() { window = Shown(new frmPlayers()); }

        /// <summary>
        /// Reads what the grid is bound to right now, so searches and removals are seen as the
        /// window shows them.
        /// </summary>
        private List<Player> Listed => ((IEnumerable<Player>)Field<DataGridView>(window, "dgvPlayers").DataSource).ToList();

        /// <summary>
        /// Calls the named handler and answers its dialogs with answer, which is OK unless given.
        /// </summary>
        private List<string> Click(string handler, DialogResult answer = DialogResult.OK) => Answering(() => Call(window, handler, null, EventArgs.Empty), answer);

        private void Type(string name) => Field<TextBox>(window, "txtName").Text = name;

        private void Select(string name)
        {
            DataGridView grid = Field<DataGridView>(window, "dgvPlayers");
            // Single requires the name to sit on exactly one row; that row becomes the current
            // cell for the handler called next.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().Single(r => ((Player)r.DataBoundItem).Name == name).Cells[0];
        }

        [Fact]
        public void Players_AreAddedSearchedModifiedColouredAndRemoved_AndEmptyOrDuplicateNamesAreRefused()
        {
            Field<ComboBox>(window, "cmbPlayerType").SelectedValue = 2;
            Type("Alice"); Assert.Empty(Click("BtnAdd_Click"));
            Type("Bob"); Assert.Empty(Click("BtnAdd_Click"));
            // A name differing only in case and a blank name are both refused, leaving two players
            // on site 1.
            Type("alice"); Assert.Single(Click("BtnAdd_Click"));
            Type(" "); Assert.Single(Click("BtnAdd_Click"));
            Assert.Equal(2, PlayerTool.List("", 1).Count);

            Type("li"); Call(window, "Search");
            Assert.Equal(new[] { "Alice" }, Listed.Select(p => p.Name));

            Type(""); Call(window, "Search");
            Select("Bob");
            Field<ComboBox>(window, "cmbPlayerType").SelectedValue = 3;
            Click("BtnModify_Click");
            Assert.Equal(3, PlayerTool.ListByName("Bob", 1).PlayerTypeID);

            Select("Bob");
            // The colour dialog is made to return red, and the player's colour is stored as the
            // colour's name, Red.
            WithDialog<ColorDialog>(() => Call(window, "BtnColor_Click", null, EventArgs.Empty), dialog => dialog.Color = Color.Red);
            Assert.Equal("Red", PlayerTool.ListByName("Bob", 1).Color);
            // Row 1 is Bob, after Alice. GetFormattedValue is invoked through reflection with an
            // argument array, so the style passed by reference comes back in format[2]; formatting
            // Bob's cell must colour it red.
            DataGridViewCell bobsCell = Field<DataGridView>(window, "dgvPlayers").Rows[1].Cells[0];
            object[] format = { bobsCell.Value, 1, new DataGridViewCellStyle(), null, null, DataGridViewDataErrorContexts.Formatting };
            Call(bobsCell, "GetFormattedValue", format);
            Assert.Equal(Color.Red, ((DataGridViewCellStyle)format[2]).BackColor);

            Select("Alice");
            // Answering No keeps Alice; only Yes removes her.
            Click("BtnRemove_Click", DialogResult.No);
            Assert.Equal(2, Listed.Count);
            Click("BtnRemove_Click", DialogResult.Yes);
            Assert.Equal(new[] { "Bob" }, Listed.Select(p => p.Name));
        }

        [Fact]
        public void TheEditorsOpenForTheSelectedPlayerAndGameType_AndTheToolsOpen()
        {
            Type("Carol"); Click("BtnAdd_Click");
            Field<ComboBox>(window, "cmbGameType").SelectedValue = 3;
            var opened = new List<Form>();
            foreach (string editor in new[] { "BtnPreflop_Click", "BtnTurn_Click", "BtnRiver_Click" })
                Answering(() => Call(window, editor, null, EventArgs.Empty), onForm: form => { opened.Add(form); form.Close(); });
            Assert.Equal(new[] { "frmPreflop", "frmTurn", "frmRiver" }, opened.Select(f => f.GetType().Name));
            Assert.All(opened, f => Assert.Equal(("Carol", 3, PlayerTool.ListByName("Carol", 1).ID),
                ((string)Field(f, "playerName"), (int)Field(f, "gameTypeID"), (int)Field(f, "playerID"))));

            // Tool buttons are found by caption in the window's flow panels; ToDictionary would
            // throw on two buttons with one caption.
            var buttons = window.Controls.OfType<FlowLayoutPanel>().SelectMany(row => row.Controls.OfType<Button>()).ToDictionary(b => b.Text);
            foreach (string tool in new[] { "Sticky Note", "Table Setting", "Screen Settings", "SQL", "Image OCR", "Text Filters" })
                buttons[tool].PerformClick();
            List<Form> tools = Application.OpenForms.Cast<Form>().Where(f => f != window).ToList();
            // The tool windows stay open, so they are taken from Application.OpenForms and sorted
            // ordinally, which puts frmTableSettings after the upper-case names. They are then
            // closed so none outlasts the test.
            Assert.Equal(new[] { "FuntionsTestcs", "ImageOcrForm", "RunSqlCommand", "StickyNote", "TableSetting", "frmTableSettings" },
                tools.Select(f => f.GetType().Name).OrderBy(n => n, StringComparer.Ordinal));
            tools.ForEach(f => f.Close());
        }
    }
}
