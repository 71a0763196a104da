/*
 * A modal dialog for editing and saving one player's river action rows. Load fills the action and
 * game type combo columns, copies the player's stored rows into a BindingList and binds the grid
 * to it. Combo picks are committed at once, and choosing an action writes the form's gameTypeID
 * into the row. OK checks every row for action, game type and description; if all are filled, it
 * stamps playerID on each row and passes the set to PlayerRiverActionTools.AddRiverActions.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using BusinessTools;
using BusinessEntity;
using System.ComponentModel;
using Library;
using Localization;

namespace PokerNoteUI
{
    public class frmRiver : Form
    {
        /// <summary>
        /// Must be set before the form loads; it selects the rows to fetch and is written onto
        /// every row on save.
        /// </summary>
        public int playerID;
        /// <summary>
        /// Copied into a row's game type cell whenever an action is picked. If it is 0, such rows
        /// still fail the GameTypeID check in HasIncompleteRow.
        /// </summary>
        public int gameTypeID;
        public string playerName;

        private IContainer components = null;
        private Button btnOK;
        private Button btnCancel;
        private DataGridView dgvRiverAction;
        private Label lblPlayerName;
        private DataGridViewTextBoxColumn idDataGridViewTextBoxColumn;
        private DataGridViewComboBoxColumn actionIDDataGridViewComboBoxColumn;
        private DataGridViewComboBoxColumn gameTypeIDDataGridViewComboBoxColumn;
        private DataGridViewTextBoxColumn descriptionDataGridViewTextBoxColumn;
        private Label lblTitle;

        public List<PlayerRiverAction> playerRiverActions = new List<PlayerRiverAction>();
        /// <summary>
        /// The grid's data source; validation and saving read the rows from here, so grid edits
        /// count only through this collection.
        /// </summary>
        public BindingList<PlayerRiverAction> list = new BindingList<PlayerRiverAction>();

        public frmRiver()
        {
            InitializeComponent();
        }

        private void frmRiver_Load(object sender, EventArgs e)
        {
            // DataGridView behaviour
            dgvRiverAction.RowTemplate.Height = 20;
            DataGridViewComboBoxColumn comboColumn = (DataGridViewComboBoxColumn)dgvRiverAction.Columns[StringResources.GetString121()];
            comboColumn.DisplayMember = StringResources.GetString72();
            comboColumn.ValueMember = StringResources.GetString72();
            comboColumn.FlatStyle = FlatStyle.Flat;
            comboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            comboColumn.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            comboColumn.Width = 60;
            comboColumn.DataSource = ActionTools.List();

            DataGridViewComboBoxColumn comboColumn1 = (DataGridViewComboBoxColumn)dgvRiverAction.Columns[StringResources.GetString122()];
            comboColumn1.DisplayMember = StringResources.GetString71();
            comboColumn1.ValueMember = StringResources.GetString72();
            // Game type cells show the DisplayMember text but store the ValueMember value, which
            // HasIncompleteRow then compares with 0.
            comboColumn1.DataSource = GameTypeTools.List();
            comboColumn1.FlatStyle = FlatStyle.Flat;
            comboColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;
            comboColumn1.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            comboColumn1.Width = 120;



            // The loaded items go into the BindingList as they are, so the grid edits the objects
            // that btnOK_Click saves.
            playerRiverActions = PlayerRiverActionTools.List(playerID, 0);
            foreach (PlayerRiverAction item in playerRiverActions)
            {
                list.Add(item);
            }

            lblPlayerName.Text = playerName;
            dgvRiverAction.DataSource = list;

            // Index 0 is the first column in the AddRange order. The named lookups run after
            // binding, because the indexer yields null for a column that does not exist.
            dgvRiverAction.Columns[0].Visible = false;
            dgvRiverAction.Columns[StringResources.GetString123()].Visible = false;
            dgvRiverAction.Columns[StringResources.GetString72()].Visible = false;

            // Attached only once the grid is bound, so the handlers do not run while Load fills
            // the grid.
            this.dgvRiverAction.CurrentCellDirtyStateChanged += new EventHandler(dgvRiverAction_CurrentCellDirtyStateChanged);
            this.dgvRiverAction.CellValueChanged += new DataGridViewCellEventHandler(dgvRiverAction_CellValueChanged);
        }

        private void dgvRiverAction_CurrentCellDirtyStateChanged(object? sender, EventArgs e)
        {
            // An immediate commit makes an action pick raise CellValueChanged at once, so the game
            // type is filled before the user leaves the cell.
            if (dgvRiverAction.IsCurrentCellDirty)
            {
                dgvRiverAction.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dgvRiverAction_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) { return; }

            // Index 1 is the action column in the AddRange order. Choosing an action writes the
            // form's gameTypeID into the game type cell 2 and moves to the description.
            if (e.ColumnIndex == 1)
            {
                // Example: with gameTypeID 3, picking an action stores 3 in the row, which then
                // passes the game type check.
                dgvRiverAction.Rows[e.RowIndex].Cells[2].Value = gameTypeID;
                dgvRiverAction.CurrentCell = dgvRiverAction.Rows[e.RowIndex].Cells[3];
            }
        }

        private void dgvRiverAction_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only commit-time errors that carry an exception produce a message. Other errors get
            // no message, because a handled DataError does not show the grid's default dialog.
            if (e.Exception != null && e.Context == DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show(StringResources.GetString125()); //Commit error
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// True if any row has no action, game type 0, or a description that is null or equal to
        /// the resource string. All rows are scanned, and an empty list gives false.
        /// </summary>
        private bool HasIncompleteRow()
        {
            bool isInvalid = false;
            foreach (PlayerRiverAction item in list)
            {
                if (item.ActionID == string.Empty || item.ActionID == null) { isInvalid = true; }
                if (item.GameTypeID == 0) { isInvalid = true; }
                if (item.Description == StringResources.GetString107() || item.Description == null) { isInvalid = true; }
            }
            return isInvalid;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Any incomplete row keeps the dialog open with an error and saves nothing.
            if (HasIncompleteRow())
            {
                MessageBox.Show(StringResources.GetString126(), StringResources.GetString127(), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            List<PlayerRiverAction> playerRiverActions = new List<PlayerRiverAction>();
            foreach (PlayerRiverAction item in list)
            {
                // Each row, whether loaded or added in the grid, is given the form's playerID in
                // place before the whole set is passed to AddRiverActions.
                item.PlayerID = playerID;
                playerRiverActions.Add(item);
            }
            PlayerRiverActionTools.AddRiverActions(playerRiverActions, playerID);
            // Only this path reports OK to a ShowDialog caller; Cancel closes without setting a
            // result.
            this.DialogResult = DialogResult.OK;
            this.Close();
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The AddRange order fixes the indices 1, 2 and 3 that the CellValueChanged handler relies
        /// on. The dialog has a fixed border, stays on top, and has no control box.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            btnOK = new Button();
            btnCancel = new Button();
            dgvRiverAction = new DataGridView();
            idDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            actionIDDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            gameTypeIDDataGridViewComboBoxColumn = new DataGridViewComboBoxColumn();
            descriptionDataGridViewTextBoxColumn = new DataGridViewTextBoxColumn();
            lblPlayerName = new Label();
            lblTitle = new Label();
            ((ISupportInitialize)dgvRiverAction).BeginInit();
            SuspendLayout();

            btnOK.Location = new Point(102, 243);
            btnOK.Margin = new Padding(4, 3, 4, 3);
            btnOK.Name = StringResources.GetString112();
            btnOK.Size = new Size(88, 27);
            btnOK.TabIndex = 15;
            btnOK.Text = StringResources.GetString113();
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += new EventHandler(btnOK_Click);

            btnCancel.Location = new Point(302, 243);
            btnCancel.Margin = new Padding(4, 3, 4, 3);
            btnCancel.Name = StringResources.GetString114();
            btnCancel.Size = new Size(88, 27);
            btnCancel.TabIndex = 14;
            btnCancel.Text = StringResources.GetString128();
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);

            dgvRiverAction.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dgvRiverAction.Columns.AddRange(new DataGridViewColumn[] { idDataGridViewTextBoxColumn, actionIDDataGridViewComboBoxColumn, gameTypeIDDataGridViewComboBoxColumn, descriptionDataGridViewTextBoxColumn });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dataGridViewCellStyle1.Font = new Font(StringResources.GetString116(), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.SandyBrown;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dgvRiverAction.DefaultCellStyle = dataGridViewCellStyle1;
            dgvRiverAction.Location = new Point(0, 42);
            dgvRiverAction.Margin = new Padding(4, 3, 4, 3);
            dgvRiverAction.Name = StringResources.GetString281();
            dgvRiverAction.RowTemplate.Height = 20;
            dgvRiverAction.Size = new Size(559, 185);
            dgvRiverAction.TabIndex = 12;
            dgvRiverAction.DataError += new DataGridViewDataErrorEventHandler(dgvRiverAction_DataError);

            idDataGridViewTextBoxColumn.DataPropertyName = StringResources.GetString130();
            idDataGridViewTextBoxColumn.HeaderText = StringResources.GetString123();
            idDataGridViewTextBoxColumn.Name = StringResources.GetString123();
            idDataGridViewTextBoxColumn.Width = 80;

            actionIDDataGridViewComboBoxColumn.DataPropertyName = StringResources.GetString132();
            actionIDDataGridViewComboBoxColumn.HeaderText = StringResources.GetString121();
            actionIDDataGridViewComboBoxColumn.Name = StringResources.GetString121();
            actionIDDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            actionIDDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            actionIDDataGridViewComboBoxColumn.Width = 60;

            gameTypeIDDataGridViewComboBoxColumn.DataPropertyName = StringResources.GetString133();
            gameTypeIDDataGridViewComboBoxColumn.HeaderText = StringResources.GetString122();
            gameTypeIDDataGridViewComboBoxColumn.Name = StringResources.GetString122();
            gameTypeIDDataGridViewComboBoxColumn.Resizable = DataGridViewTriState.True;
            gameTypeIDDataGridViewComboBoxColumn.SortMode = DataGridViewColumnSortMode.Automatic;

            descriptionDataGridViewTextBoxColumn.DataPropertyName = StringResources.GetString134();
            descriptionDataGridViewTextBoxColumn.HeaderText = StringResources.GetString134();
            descriptionDataGridViewTextBoxColumn.Name = StringResources.GetString135();
            descriptionDataGridViewTextBoxColumn.Width = 300;

            lblPlayerName.AutoSize = true;
            lblPlayerName.Font = new Font(StringResources.GetString116(), 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblPlayerName.ForeColor = Color.FromArgb(192, 64, 0);
            lblPlayerName.Location = new Point(66, 15);
            lblPlayerName.Margin = new Padding(4, 0, 4, 0);
            lblPlayerName.Name = StringResources.GetString136();
            lblPlayerName.Size = new Size(95, 20);
            lblPlayerName.TabIndex = 16;
            lblPlayerName.Text = StringResources.GetString137();

            lblTitle.AutoSize = true;
            lblTitle.Font = new Font(StringResources.GetString86(), 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblTitle.Location = new Point(0, 7);
            lblTitle.Name = StringResources.GetString117();
            lblTitle.Size = new Size(59, 30);
            lblTitle.TabIndex = 17;
            lblTitle.Text = StringResources.GetString160();

            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(559, 287);
            ControlBox = false;
            Controls.Add(lblTitle);
            Controls.Add(lblPlayerName);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(dgvRiverAction);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Margin = new Padding(4, 3, 4, 3);
            Name = StringResources.GetString282();
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += new EventHandler(frmRiver_Load);
            ((ISupportInitialize)dgvRiverAction).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
