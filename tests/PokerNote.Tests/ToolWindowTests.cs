/*
 * Opens the program's tool windows on a fresh database and checks what they show and save through
 * their private handlers and fields. A grid helper turns a combo cell's id into the name it
 * displays.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using BusinessTools;
using PokerNoteUI;
using Xunit;

namespace PokerNote.Tests
{
    public class ToolWindowTests : TestSupport
    {
        [Fact]
        public void StickyNote_OpensWithItsFiveTabs()
        {
            StickyNote note = Shown(new StickyNote());
            Assert.Equal(5, Field<TabControl>(note, "NoteTabs").TabPages.Count);
        }

        [Fact]
        public void SqlWindow_QueriesFillTheGrid_CommandsReportRows_ErrorsTurnRed_AndEmptyTextWarns()
        {
            RunSqlCommand window = Shown(new RunSqlCommand());
            var text = Field<TextBox>(window, "txtSql");
            var status = Field<Label>(window, "lblStatus");
            // Sets the SQL text and presses Run the way a user would.
            void Run(string sql) { text.Text = sql; Call(window, "BtnRun_Click", null, EventArgs.Empty); }

            Run("SELECT * FROM POR_GameType");
            // Expects the shipped script to seed four game types.
            Assert.Equal(4, ((DataTable)Field<DataGridView>(window, "dgvResult").DataSource).Rows.Count);
            Assert.Contains("4", status.Text);

            Run("INSERT INTO POR_Player (Name, PokerSiteID, PlayerTypeID) VALUES ('Dora', 1, 1)");
            // The spaces around 1 match a row count of exactly one, not a number such as 10 or 21.
            Assert.Contains(" 1 ", status.Text);
            Assert.Equal(Color.Black, status.ForeColor);
            frmPlayers players = Shown(new frmPlayers());
            Call(players, "Search");
            // The database is fresh, so the only player the search finds is the one the SQL window
            // inserted.
            Assert.Equal("Dora", Field<DataGridView>(players, "dgvPlayers").Rows[0].Cells[0].Value);

            Run("SELEC nonsense");
            Assert.Equal(Color.Red, status.ForeColor);
            Assert.Contains("syntax error", status.Text);

            // Text made only of spaces counts as empty and brings up one warning box.
            Assert.Single(Answering(() => Run("   ")));
        }

        /// <summary>The name a combo cell stands for: its list's DisplayMember of the item whose ValueMember is the cell's value.</summary>
        private static object Shown(DataGridView grid, int row, string column)
        {
            var combo = (DataGridViewComboBoxColumn)grid.Columns[column];
            // TypeDescriptor reads the member by name, so this works both for DataRowView items
            // and for plain objects.
            object Member(object item, string name) => System.ComponentModel.TypeDescriptor.GetProperties(item).Find(name, true).GetValue(item);
            // Both sides go through Convert.ToInt64, so an int and a long id compare equal; Single
            // throws unless exactly one item matches.
            object item = ((System.Collections.IEnumerable)combo.DataSource).Cast<object>()
                .Single(i => Convert.ToInt64(Member(i, combo.ValueMember)) == Convert.ToInt64(grid.Rows[row].Cells[column].Value));
            return Member(item, combo.DisplayMember);
        }

        [Fact]
        public void ScreenSettings_ShowsSiteAndGameTypeNames_SavesEditsAndNewRows_AndOpensTheExample()
        {
            Sql("INSERT INTO POR_ScanTableSetting (SiteID, GameTypeID, ROI, filename) VALUES (2, 3, '0.1,0.1,0.2,0.1', 'a.png')");
            frmTableSettings window = Shown(new frmTableSettings());
            var grid = Field<DataGridView>(window, "dataGridView1");
            // Site 2 and game type 3 must show the names the lookup lists give those ids, not the
            // raw numbers.
            Assert.Equal(("GGPoker", "Tournament"), (Shown(grid, 0, "siteID"), Shown(grid, 0, "gametypeID")));

            var table = Field<DataTable>(window, "dt");
            table.Rows[0]["ROI"] = "0.2,0.2,0.2,0.1";
            // The new row's values are given by column position; saving must insert it as well as
            // update the edited row.
            table.Rows.Add(null, 1, 1, null, null, null, null, "0.5,0.5,0.2,0.1", "b.png");
            // Saving shows one message box; each row is then read back by its site and game type.
            Assert.Single(Answering(() => Call(window, "button1_Click_1", null, EventArgs.Empty)));
            Assert.Equal("0.2,0.2,0.2,0.1", ScanTableSettingTools.ListByID(2, 3).Text);
            Assert.Equal("0.5,0.5,0.2,0.1", ScanTableSettingTools.ListByID(1, 1).Text);

            Form popup = null;
            Image example = null;
            // Clicking the picture opens a popup, which is captured with its image and closed so
            // that the handler can return.
            Answering(() => Call(window, "pictureBox1_Click_1", null, EventArgs.Empty), onForm: f => { popup = f; example = Field<PictureBox>(f, "pictureBox1").Image; f.Close(); });
            Assert.IsType<ImagePopup>(popup);
            Assert.NotNull(example);
        }
    }
}
