/*
 * A modal dialog that lists one player's preflop action rows in an editable grid and saves them
 * back as a whole set. Load fills three combo columns with lookup lists, copies the player's
 * stored rows into a BindingList and binds the grid to it. While the user edits, each combo pick
 * is committed at once, and picking a position fills the game type and moves focus to the
 * description. OK rejects the set if any row is incomplete; otherwise it stamps playerID on every
 * row, hands the rows to PlayerPreflopActionTools.AddPreflopActions and closes with
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using BusinessTools;
using BusinessEntity;
using Library;
using Localization;

namespace PokerNoteUI
{
    public class frmPreflop : Form
    {
        /// <summary>
        /// Must be set by the caller before the form loads, because Load uses it to fetch the rows
        /// and btnOK_Click stamps it onto each row before saving.
        /// </summary>
        public int playerID;
        public int gameTypeID;
        public string playerName;

        private IContainer components = null;
        private DataGridView dgvPreflopAction;
        private Button btnCancel;
        private Button btnOK;
        private Label lblPlayerName;
        private Label lblTitle;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn actionIDDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn positionIDDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn gameTypeIDDataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private DataGridViewTextBoxColumn handDataGridViewTextBoxColumn;

        /// <summary>
        /// Holds what PlayerPreflopActionTools.List returned at load; the grid is bound to list,
        /// not to this.
        /// </summary>
        public List<PlayerPreflopAction> playerPreflopActions = new List<PlayerPreflopAction>();
        /// <summary>
        /// The grid's data source: rows added, edited or removed in the grid change this
        /// collection, and both validation and saving read from it.
        /// </summary>
        public BindingList<PlayerPreflopAction> list = new BindingList<PlayerPreflopAction>();

        public frmPreflop()
        {
            InitializeComponent();
        }

        private void frmPreflop_Load(object sender, EventArgs e)
        {
            // DataGridView behaviour
            dgvPreflopAction.RowTemplate.Height = 20;
            DataGridViewComboBoxColumn comboColumn = (DataGridViewComboBoxColumn)dgvPreflopAction.Columns[StringResources.GetString121()];
            comboColumn.DisplayMember = StringResources.GetString72();
            comboColumn.ValueMember = StringResources.GetString72();
            comboColumn.FlatStyle = FlatStyle.Flat;
            comboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            comboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            comboColumn.Width = 60;
            // Each combo column's DataSource supplies its choices; a cell value that matches no
            // ValueMember entry makes the grid raise DataError.
            comboColumn.DataSource = ActionTools.List();

            DataGridViewComboBoxColumn comboColumn2 = (DataGridViewComboBoxColumn)dgvPreflopAction.Columns[StringResources.GetString278()];
            comboColumn2.DisplayMember = StringResources.GetString71();
            comboColumn2.ValueMember = StringResources.GetString72();
            comboColumn2.FlatStyle = FlatStyle.Flat;
            comboColumn2.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            comboColumn2.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;

            comboColumn2.DataSource = PositionTools.List();
            comboColumn2.Width = 100;

            DataGridViewComboBoxColumn comboColumn3 = (DataGridViewComboBoxColumn)dgvPreflopAction.Columns[StringResources.GetString122()];
            comboColumn3.DisplayMember = StringResources.GetString71();
            comboColumn3.ValueMember = StringResources.GetString72();
            comboColumn3.FlatStyle = FlatStyle.Flat;
            comboColumn3.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            comboColumn3.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            comboColumn3.Width = 140;
            comboColumn3.DataSource = GameTypeTools.List();


            // Items are copied one by one into the BindingList, so the grid edits the same objects
            // that btnOK_Click later saves.
            playerPreflopActions = PlayerPreflopActionTools.List(playerID, StringResources.GetString156(), 0);
            foreach (PlayerPreflopAction item in playerPreflopActions)
            {
                list.Add(item);
            }
            lblPlayerName.Text = playerName;
            dgvPreflopAction.DataSource = list;

            // Hidden only after DataSource is set, so that the columns exist; the name indexer
            // yields null for an unknown name, and this line would then throw.
            dgvPreflopAction.Columns[StringResources.GetString123()].Visible = false;
            dgvPreflopAction.Columns[StringResources.GetString72()].Visible = false;

            // Wired here, after the grid is bound, so neither handler is active while Load fills
            // the grid.
            this.dgvPreflopAction.CurrentCellDirtyStateChanged += new EventHandler(dgvPreflopAction_CurrentCellDirtyStateChanged);
            this.dgvPreflopAction.CellValueChanged += new DataGridViewCellEventHandler(dgvPreflopAction_CellValueChanged);
        }

        /// <summary>
        /// Returns true if any row lacks a required field; every row is scanned without an early
        /// exit. An empty list returns false, so OK then saves an empty set. Example: rows {action,
        /// position, game type 1, hand} and {action, position, game type 0, hand} give true because
        /// of the second row.
        /// </summary>
        private bool HasIncompleteRow()
        {
            bool isInvalid = false;
            foreach (PlayerPreflopAction item in list) {
                if (item.ActionID == string.Empty || item.ActionID == null) { isInvalid = true; }
                if (item.PositionID == string.Empty || item.PositionID == null) { isInvalid = true; }
                if (item.GameTypeID == 0) { isInvalid = true; }
                if (item.Hand == StringResources.GetString107() || item.Hand == null) { isInvalid = true; }
            }
            return isInvalid;
        }

        private void dgvPreflopAction_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
        }


        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void dgvPreflopAction_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {

        }

        private void dgvPreflopAction_CurrentCellDirtyStateChanged(object? sender, EventArgs e)
        {
            // Commits the pending edit at once, so that a combo box pick raises CellValueChanged
            // right away instead of when the cell loses focus.
            if (dgvPreflopAction.IsCurrentCellDirty)
            {
                dgvPreflopAction.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvPreflopAction_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }

            // Indices follow the AddRange order: 2 is position, 3 is game type, 4 is description.
            // Reordering the columns changes which cells this touches.
            if (e.ColumnIndex == 2)
            {
                // Writing 1 here lets a row pass the GameTypeID == 0 check in HasIncompleteRow as
                // soon as a position is chosen.
                dgvPreflopAction.Rows[e.RowIndex].Cells[3].Value = 1;
                dgvPreflopAction.CurrentCell = dgvPreflopAction.Rows[e.RowIndex].Cells[4];
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // With any incomplete row the dialog stays open and nothing is saved.
            if (HasIncompleteRow()) { 
                MessageBox.Show(StringResources.GetString126(), StringResources.GetString127(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<PlayerPreflopAction> playerPreflopActions = new List<PlayerPreflopAction>();
            foreach (PlayerPreflopAction item in list) {
                // The items are the bound objects themselves, so each row, including rows added in
                // the grid, takes the form's playerID in place.
                item.PlayerID = playerID;
                playerPreflopActions.Add(item);
            }
            PlayerPreflopActionTools.AddPreflopActions(playerPreflopActions, playerID);
            // A ShowDialog caller sees OK only on this path; btnCancel_Click just closes, and a
            // modal form closed that way reports Cancel.
            this.DialogResult = DialogResult.OK;
            this.Close();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so base.Dispose alone releases the
            // controls.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes the column indices used by the CellValueChanged handler, and
        /// each DataPropertyName ties a column to a property of the bound item. With ControlBox
        /// off, OK and Cancel are the only buttons that close the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            dgvPreflopAction = new DataGridView();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            actionIDDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            positionIDDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            gameTypeIDDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            handDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            btnCancel = new Button();
            btnOK = new Button();
            lblPlayerName = new Label();
            lblTitle = new Label();
            ((ISupportInitialize)dgvPreflopAction).BeginInit();
            SuspendLayout();

            dgvPreflopAction.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvPreflopAction.Columns.AddRange(new DataGridViewColumn[] { idDataGridViewTextBoxColumn, actionIDDataGridViewComboBoxColumn, positionIDDataGridViewComboBoxColumn, gameTypeIDDataGridViewComboBoxColumn, descriptionDataGridViewTextBoxColumn, handDataGridViewTextBoxColumn });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dataGridViewCellStyle1.Font = new Font(StringResources.GetString116(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.SandyBrown;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvPreflopAction.DefaultCellStyle = dataGridViewCellStyle1;
            dgvPreflopAction.Location = new Point(1, 40);
            dgvPreflopAction.Margin = new Padding(4, 3, 4, 3);
            dgvPreflopAction.Name = StringResources.GetString129();
            dgvPreflopAction.RowTemplate.Height = 20;
            dgvPreflopAction.Size = new Size(680, 208);
            dgvPreflopAction.TabIndex = 0;
            dgvPreflopAction.DataError += new DataGridViewDataErrorEventHandler(dgvPreflopAction_DataError);
            dgvPreflopAction.RowValidating += new DataGridViewCellCancelEventHandler(dgvPreflopAction_RowValidating);

            idDataGridViewTextBoxColumn.DataPropertyName = StringResources.GetString130();
            idDataGridViewTextBoxColumn.HeaderText = StringResources.GetString123();
            idDataGridViewTextBoxColumn.Name = StringResources.GetString123();
            idDataGridViewTextBoxColumn.Width = 80;

            actionIDDataGridViewComboBoxColumn.DataPropertyName = StringResources.GetString132();
            actionIDDataGridViewComboBoxColumn.HeaderText = StringResources.GetString121();
            actionIDDataGridViewComboBoxColumn.Name = StringResources.GetString121();
            actionIDDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            actionIDDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            actionIDDataGridViewComboBoxColumn.Width = 50;

            positionIDDataGridViewComboBoxColumn.DataPropertyName = StringResources.GetString279();
            positionIDDataGridViewComboBoxColumn.HeaderText = StringResources.GetString278();
            positionIDDataGridViewComboBoxColumn.Name = StringResources.GetString278();
            positionIDDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            positionIDDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;

            gameTypeIDDataGridViewComboBoxColumn.DataPropertyName = StringResources.GetString133();
            gameTypeIDDataGridViewComboBoxColumn.HeaderText = StringResources.GetString122();
            gameTypeIDDataGridViewComboBoxColumn.Name = StringResources.GetString122();
            gameTypeIDDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            gameTypeIDDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;

            descriptionDataGridViewTextBoxColumn.DataPropertyName = StringResources.GetString135();
            descriptionDataGridViewTextBoxColumn.HeaderText = StringResources.GetString157();
            descriptionDataGridViewTextBoxColumn.Name = StringResources.GetString135();
            descriptionDataGridViewTextBoxColumn.Width = 270;

            handDataGridViewTextBoxColumn.DataPropertyName = StringResources.GetString124();
            handDataGridViewTextBoxColumn.HeaderText = StringResources.GetString124();
            handDataGridViewTextBoxColumn.Name = StringResources.GetString124();
            handDataGridViewTextBoxColumn.Width = 60;

            btnCancel.Location = new Point(370, 254);
            btnCancel.Margin = new Padding(4, 3, 4, 3);
            btnCancel.Name = StringResources.GetString114();
            btnCancel.Size = new Size(88, 27);
            btnCancel.TabIndex = 2;
            btnCancel.Text = StringResources.GetString128();
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            btnOK.Location = new Point(164, 254);
            btnOK.Margin = new Padding(4, 3, 4, 3);
            btnOK.Name = StringResources.GetString112();
            btnOK.Size = new Size(88, 27);
            btnOK.TabIndex = 3;
            btnOK.Text = StringResources.GetString113();
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            lblPlayerName.AutoSize = true;
            lblPlayerName.Font = new Font(StringResources.GetString116(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlayerName.ForeColor = Color.FromArgb(192, 64, 0);
            lblPlayerName.Location = new Point(90, 12);
            lblPlayerName.Margin = new Padding(4, 0, 4, 0);
            lblPlayerName.Name = StringResources.GetString136();
            lblPlayerName.Size = new Size(95, 20);
            lblPlayerName.TabIndex = 4;
            lblPlayerName.Text = StringResources.GetString137();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(StringResources.GetString86(), 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(1, 5);
            lblTitle.Name = StringResources.GetString117();
            lblTitle.Size = new Size(82, 30);
            lblTitle.TabIndex = 5;
            lblTitle.Text = StringResources.GetString161();

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(683, 288);
            ControlBox = false;
            Controls.Add(lblTitle);
            Controls.Add(lblPlayerName);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(dgvPreflopAction);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 3, 4, 3);
            Name = StringResources.GetString280();
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(frmPreflop_Load);
            ((ISupportInitialize)dgvPreflopAction).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
