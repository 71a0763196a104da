/*
 * Builds the main window in code and fills the site, game type and player type lists from the
 * tools classes. Search rebinds the grid after each add, change, colour or removal. Every command
 * on a player reads the current grid row through SelectedPlayer. The note editors open modally
 * with the player and the chosen game type, and the tool windows open modelessly.
 */
using BusinessEntity;
using BusinessTools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace PokerNoteUI
{
    /// <summary>
    /// Main window: finds, adds, changes and removes the players of a poker site, and opens the
    /// note editors and the tools.
    /// </summary>
    public class frmPlayers : Form
    {
        private ComboBox cmbPokerSite, cmbGameType, cmbPlayerType;
        private TextBox txtName;
        private DataGridView dgvPlayers;

        public frmPlayers()
        {
            InitializeComponent();
        }

        /// <summary>The lists have their items once the window loads; the players of the first site are listed.</summary>
        private void frmPlayers_Load(object sender, EventArgs e)
        {
            // The handler is attached only after the first search, so a site change cannot trigger
            // a search before the form has loaded.
            Search();
            cmbPokerSite.SelectedIndexChanged += (s, a) => Search();
        }

        /// <summary>
        /// The player type list stays in a local that the CellFormatting handler captures, turning
        /// column 1's PlayerTypeID into a type name. The grid is added first and the search row
        /// last, so under WinForms docking the fill grid takes the space the four top rows leave,
        /// and the search row sits at the very top.
        /// </summary>
        private void InitializeComponent()
        {
            Text = "PokerNote - Players";
            Size = new Size(760, 560);
            StartPosition = FormStartPosition.CenterScreen;

            cmbPokerSite = NewList(PokerSiteTools.List());
            cmbGameType = NewList(GameTypeTools.List());
            List<PlayerType> playerTypes = PlayerTypeTools.List();
            cmbPlayerType = NewList(playerTypes);
            txtName = new TextBox { Width = 160 };

            FlowLayoutPanel search = NewRow(new Label { Text = "Poker Site", AutoSize = true }, cmbPokerSite,
                new Label { Text = "Game Type", AutoSize = true }, cmbGameType,
                new Label { Text = "Name", AutoSize = true }, txtName, NewButton("Search / Refresh", (s, e) => Search()));
            FlowLayoutPanel edit = NewRow(new Label { Text = "Player Type", AutoSize = true }, cmbPlayerType,
                NewButton("Add", BtnAdd_Click), NewButton("Modify", BtnModify_Click),
                NewButton("Remove", BtnRemove_Click), NewButton("Colour", BtnColor_Click));
            FlowLayoutPanel notes = NewRow(NewButton("Preflop", BtnPreflop_Click), NewButton("Turn", BtnTurn_Click),
                NewButton("River", BtnRiver_Click), NewButton("Sticky Note", (s, e) => new StickyNote().Show()));
            FlowLayoutPanel tools = NewRow(NewButton("Table Setting", (s, e) => new TableSetting().Show()),
                NewButton("Screen Settings", (s, e) => new frmTableSettings().Show()),
                NewButton("SQL", (s, e) => new RunSqlCommand().Show()),
                NewButton("Image OCR", (s, e) => new ImageOcrForm().Show()),
                NewButton("Text Filters", (s, e) => new FuntionsTestcs().Show()));

            dgvPlayers = new DataGridView
            {
                Dock = DockStyle.Fill,
                AutoGenerateColumns = false,
                ReadOnly = true,
                AllowUserToAddRows = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                MultiSelect = false,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };
            dgvPlayers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "Name", HeaderText = "Name", Name = "Name" });
            dgvPlayers.Columns.Add(new DataGridViewTextBoxColumn { DataPropertyName = "PlayerTypeID", HeaderText = "Player Type", Name = "PlayerType" });
            // Each row shows its player type's name and takes the colour that was set for its player.
            dgvPlayers.CellFormatting += (s, e) =>
            {
                if (e.RowIndex < 0 || !(dgvPlayers.Rows[e.RowIndex].DataBoundItem is Player player)) { return; }
                if (e.ColumnIndex == 1) { e.Value = playerTypes.Find(t => t.ID == player.PlayerTypeID)?.Name; e.FormattingApplied = true; }
                if (!string.IsNullOrEmpty(player.Color)) { e.CellStyle.BackColor = ColorTranslator.FromHtml(player.Color); }
            };

            Controls.Add(dgvPlayers);
            Controls.Add(tools);
            Controls.Add(notes);
            Controls.Add(edit);
            Controls.Add(search);
            Load += frmPlayers_Load;
        }

        private static ComboBox NewList(object items)
        {
            // With ValueMember set to ID, SelectedValue is the selected entity's int ID, which
            // PokerSiteID, GameTypeID and the player type casts unbox.
            return new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "Name", ValueMember = "ID", DataSource = items, Width = 130 };
        }

        private static Button NewButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        private static FlowLayoutPanel NewRow(params Control[] controls)
        {
            var row = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
            row.Controls.AddRange(controls);
            return row;
        }

        /// <summary>
        /// With no item selected, SelectedValue is null and this unboxing cast throws.
        /// </summary>
        private int PokerSiteID => (int)cmbPokerSite.SelectedValue;
        private int GameTypeID => (int)cmbGameType.SelectedValue;

        /// <summary>Lists the site's players whose name holds the typed text; an empty name lists all.</summary>
        private void Search()
        {
            dgvPlayers.DataSource = PlayerTool.List(txtName.Text.Trim(), PokerSiteID);
        }

        private Player SelectedPlayer()
        {
            // The message is already shown here, so callers only need to stop when they get null.
            if (dgvPlayers.CurrentRow?.DataBoundItem is Player player) { return player; }
            MessageBox.Show("Select a player first.", "Players");
            return null;
        }

        private void BtnAdd_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name == string.Empty)
            {
                MessageBox.Show("Type the player's name.", "Add Player");
                return;
            }
            // The lookup is given the chosen site's ID, so a name taken on another site does not
            // block the add.
            if (PlayerTool.ListByName(name, PokerSiteID) != null)
            {
                MessageBox.Show("This player is already on this poker site.", "Add Player");
                return;
            }
            // Color is left unset, so the new row keeps the grid's default back colour until
            // Colour is used.
            PlayerTool.Add(new Player { Name = name, PokerSiteID = PokerSiteID, PlayerTypeID = (int)cmbPlayerType.SelectedValue });
            Search();
        }

        private void BtnModify_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player == null) { return; }
            // Changes the bound object in place before saving; Search then rebinds a freshly read
            // list.
            player.PlayerTypeID = (int)cmbPlayerType.SelectedValue;
            PlayerTool.Modify(player);
            Search();
        }

        private void BtnRemove_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player == null) { return; }
            if (MessageBox.Show($"Remove {player.Name} and all of the player's notes?", "Remove Player", MessageBoxButtons.YesNo) != DialogResult.Yes) { return; }
            PlayerTool.Remove(player.ID);
            Search();
        }

        private void BtnColor_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player == null) { return; }
            using (var dialog = new ColorDialog())
            {
                if (dialog.ShowDialog() != DialogResult.OK) { return; }
                // ColorTranslator.ToHtml gives "#RRGGBB" for a custom colour but may give a name
                // for a named colour; the FromHtml call in CellFormatting reads both forms.
                PlayerTool.updateColor(player.ID, ColorTranslator.ToHtml(dialog.Color));
            }
            Search();
        }

        private void BtnPreflop_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            // The game type is read from the top list at click time, and the dialog blocks this
            // window until it closes.
            if (player != null) { new frmPreflop { playerID = player.ID, playerName = player.Name, gameTypeID = GameTypeID }.ShowDialog(); }
        }

        private void BtnTurn_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player != null) { new frmTurn { playerID = player.ID, playerName = player.Name, gameTypeID = GameTypeID }.ShowDialog(); }
        }

        private void BtnRiver_Click(object sender, EventArgs e)
        {
            Player player = SelectedPlayer();
            if (player != null) { new frmRiver { playerID = player.ID, playerName = player.Name, gameTypeID = GameTypeID }.ShowDialog(); }
        }
    }
}
