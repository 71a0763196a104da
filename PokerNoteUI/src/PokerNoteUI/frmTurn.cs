/*
 * Lists one player's turn actions in an editable grid and saves them back. A caller sets playerID,
 * gameTypeID and playerName before the form loads, because the Load handler reads them to fetch
 * rows, fill the header label and fill the game type. Load fills the action and game-type combo
 * columns, copies the fetched rows into the BindingList list, binds the grid to it, then hooks the
 * edit events. Edits are committed as soon as a cell becomes dirty, so CellValueChanged runs at
 * once. Save checks every row with HasIncompleteRow, stamps the player ID, hands the rows to
 * AddTurnActions and closes with DialogResult.OK.
 */
using BusinessEntity;
using BusinessTools;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace PokerNoteUI
{
    /// <summary>
    /// Screen showing turns played information
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class frmTurn : Form
    {
        #region Properties

        /// <summary>
        /// The player identifier
        /// </summary>
        public int playerID;

        /// <summary>
        /// The game type identifier
        /// </summary>
        public int gameTypeID;

        /// <summary>
        /// The player name
        /// </summary>
        public string playerName;

        /// <summary>
        /// The components
        /// </summary>
        private IContainer? components;

        private Button? button1;
        private Button? button2;
        private DataGridView? dataGridView1;
        private DataGridViewTextBoxColumn? smallBlindColumn;
        private DataGridViewComboBoxColumn? actionColumn;
        private DataGridViewComboBoxColumn? gameTypeColumn;
        private DataGridViewTextBoxColumn? descriptionColumn;
        private Label? labelPlayerName;
        private Label? label2;

        /// <summary>
        /// The player turn actions
        /// </summary>
        public List<PlayerTurnAction> playerTurnActions = new List<PlayerTurnAction>();

        /// <summary>
        /// The list
        /// </summary>
        public BindingList<PlayerTurnAction> list = new BindingList<PlayerTurnAction>();

        #endregion Properties

        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="frmTurn"/> class.
        /// </summary>
        public frmTurn()
        {
            InitializeComponent();
        }

        #endregion Constructor

        #region Event

        /// <summary>
        /// Handles the Load event of the frmTurn control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmTurn_Load(object sender, EventArgs e)
        {
            dataGridView1.RowTemplate.Height = 20;

            DataGridViewComboBoxColumn comboAction = (DataGridViewComboBoxColumn)dataGridView1.Columns["ActionID"];
            comboAction.DisplayMember = "DESCRIPTION";
            // Both members are DESCRIPTION, so an action cell stores the same text it shows.
            comboAction.ValueMember = "DESCRIPTION";
            comboAction.DataSource = ActionTools.List();

            comboAction.FlatStyle = FlatStyle.Flat;
            comboAction.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            // The last DisplayStyle assignment is the one that holds: Nothing shows the cell
            // without a drop-down button until it is edited.
            comboAction.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            comboAction.Width = 100;

            DataGridViewComboBoxColumn comboGameType = (DataGridViewComboBoxColumn)dataGridView1.Columns["gametypeID"];
            comboGameType.DisplayMember = "Name";
            // Game type cells store the ID but show the Name.
            comboGameType.ValueMember = "ID";
            comboGameType.DataSource = BusinessTools.GameTypeTools.List();

            comboGameType.FlatStyle = FlatStyle.Flat;
            comboGameType.DisplayStyle = DataGridViewComboBoxDisplayStyle.ComboBox;
            comboGameType.DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing;

            comboGameType.Width = 140;

            playerTurnActions = PlayerTurnActionTools.List(playerID, 0);

            // Rows are copied into the BindingList rather than binding the List directly, since a
            // BindingList raises the change notifications the grid follows when rows are edited.
            foreach (var item in playerTurnActions)
            {
                list.Add(item);
            }
            labelPlayerName.Text = playerName;

            this.dataGridView1.DataSource = list;

            // Hidden columns still stay bound, so their values remain in each row and are saved
            // with it.
            this.dataGridView1.Columns[0].Visible = false;
            this.dataGridView1.Columns["SmallBlind"].Visible = false;
            this.dataGridView1.Columns["ActionID"].Visible = false;

            // These handlers are attached only after DataSource is set, so filling the grid during
            // binding does not trigger the game-type autofill.
            this.dataGridView1.CurrentCellDirtyStateChanged += dataGridView1_CurrentCellDirtyStateChanged;
            this.dataGridView1.CellValueChanged += new DataGridViewCellEventHandler(dataGridView1_CellValueChanged);
        }

        /// <summary>
        /// Handles the DataError event of the dataGridView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewDataErrorEventArgs"/> instance containing the event data.</param>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only commit failures that carry an exception show the message. Because a handler is
            // attached, the grid shows no default error dialog for any other data error.
            if (e.Exception != null && e.Context == DataGridViewDataErrorContexts.Commit)
            {
                MessageBox.Show(Messages.InsertPlayedPlayer);
            }
        }

        /// <summary>
        /// Handles the Click event of the button2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void button2_Click(object sender, EventArgs e)
        {
            // Closing a modal form this way leaves the caller of ShowDialog with Cancel, which
            // tells it nothing was saved.
            this.Close();
        }

        #endregion Event

        /// <summary>
        /// Returns true when any row is incomplete; an empty list returns false.
        /// </summary>
        /// <returns></returns>
        private bool HasIncompleteRow()
        {
            // The loop checks every row without stopping early, so the result is true if at least
            // one row fails any check; for example rows with GameTypeID 3 and 0 give true.
            bool isInvalid = false;

            foreach (PlayerTurnAction item in list)
            {
                // An action counts as missing when it is null or empty.
                if (item.ActionID == string.Empty || item.ActionID == null)
                {
                    isInvalid = true;
                }
                if (item.GameTypeID == 0)
                {
                    isInvalid = true;
                }
                // A description still equal to Messages.DefaultTurnAction counts as not filled in.
                if (item.Description == Messages.DefaultTurnAction || item.Description == null)
                {
                    isInvalid = true;
                }
            }


            return isInvalid;
        }

        /// <summary>
        /// Datagridview to commit
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Commit the data if the current cell is dirty
            if (dataGridView1.IsCurrentCellDirty)
            {
                // Commit the data to the underlying data source
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellValueChanged(object? sender, DataGridViewCellEventArgs e)
        {
            // Header cells report row index -1, and there is no row to change.
            if (e.RowIndex < 0)
            {
                return;
            }
            // A change in the column at index 1 copies the form's gameTypeID into the column at
            // index 2 and moves the current cell to index 3. Writing index 2 raises
            // CellValueChanged again, but that call returns without action since only index 1
            // reacts.
            if (e.ColumnIndex == 1)
            {
                dataGridView1.Rows[e.RowIndex].Cells[2].Value = this.gameTypeID;
                dataGridView1.CurrentCell = dataGridView1.Rows[e.RowIndex].Cells[3];
            }
        }

        /// <summary>
        /// Turn save button.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
        private void frmTurnSaveButton_Click(object sender, EventArgs e)
        {
            List<PlayerTurnAction> playerTurnActionsList = new List<PlayerTurnAction>();

            // One incomplete row blocks the whole save; nothing is written and the form stays
            // open.
            if (HasIncompleteRow())
            {
                MessageBox.Show(Messages.RequiredField, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            else
            {
                foreach (PlayerTurnAction item in list)
                {
                    // Every row gets this form's playerID before it is handed to AddTurnActions.
                    item.PlayerID = this.playerID;
                    playerTurnActionsList.Add(item);
                }

                PlayerTurnActionTools.AddTurnActions(playerTurnActionsList, playerID);
                // Setting DialogResult to OK lets a caller of ShowDialog tell a save from a close.
                this.DialogResult = DialogResult.OK;
                this.Close();
                this.Close();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            button1 = new Button();
            button2 = new Button();
            dataGridView1 = new DataGridView();
            smallBlindColumn = new DataGridViewTextBoxColumn();
            actionColumn = new DataGridViewComboBoxColumn();
            gameTypeColumn = new DataGridViewComboBoxColumn();
            descriptionColumn = new DataGridViewTextBoxColumn();
            labelPlayerName = new Label();
            label2 = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(133, 262);
            button1.Margin = new Padding(4, 3, 4, 3);
            button1.Name = "button1";
            button1.Size = new Size(88, 27);
            button1.TabIndex = 11;
            button1.Text = "Save";
            button1.UseVisualStyleBackColor = true;
            button1.Click += frmTurnSaveButton_Click;
            // 
            // button2
            // 
            button2.Location = new Point(348, 262);
            button2.Margin = new Padding(4, 3, 4, 3);
            button2.Name = "button2";
            button2.Size = new Size(88, 27);
            button2.TabIndex = 10;
            button2.Text = "Close";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click;
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { smallBlindColumn, actionColumn, gameTypeColumn, descriptionColumn });
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = SystemColors.Info;
            dataGridViewCellStyle1.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            dataGridViewCellStyle1.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = Color.SandyBrown;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.False;
            dataGridView1.DefaultCellStyle = dataGridViewCellStyle1;
            dataGridView1.Location = new Point(-1, 42);
            dataGridView1.Margin = new Padding(4, 3, 4, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 20;
            dataGridView1.Size = new Size(592, 203);
            dataGridView1.TabIndex = 8;
            dataGridView1.DataError += dataGridView1_DataError;
            // 
            // smallBlindColumn
            // 
            smallBlindColumn.DataPropertyName = "SmallBlindAmount";
            smallBlindColumn.HeaderText = "SmallBlind";
            smallBlindColumn.Name = "SmallBlind";
            smallBlindColumn.Width = 80;
            // 
            // actionColumn
            // 
            actionColumn.DataPropertyName = "Action";
            actionColumn.HeaderText = "ActionID";
            actionColumn.Name = "ActionID";
            actionColumn.Resizable = DataGridViewTriState.True;
            actionColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // gameTypeColumn
            // 
            gameTypeColumn.DataPropertyName = "GameTypeID";
            gameTypeColumn.HeaderText = "gametypeID";
            gameTypeColumn.Name = "gametypeID";
            gameTypeColumn.Resizable = DataGridViewTriState.True;
            gameTypeColumn.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // descriptionColumn
            // 
            descriptionColumn.DataPropertyName = "Description";
            descriptionColumn.HeaderText = "Description";
            descriptionColumn.Name = "description";
            descriptionColumn.Width = 300;
            // 
            // labelPlayerName
            // 
            labelPlayerName.AutoSize = true;
            labelPlayerName.Font = new Font("Segoe UI", 12F, FontStyle.Regular, GraphicsUnit.Point, 0);
            labelPlayerName.ForeColor = Color.FromArgb(192, 64, 0);
            labelPlayerName.Location = new Point(72, 17);
            labelPlayerName.Margin = new Padding(4, 0, 4, 0);
            labelPlayerName.Name = "labelPlayerName";
            labelPlayerName.Size = new Size(95, 20);
            labelPlayerName.TabIndex = 12;
            labelPlayerName.Text = "Player Name";
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new Font("Segoe UI", 15.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label2.Location = new Point(-1, 9);
            label2.Name = "label2";
            label2.Size = new Size(55, 30);
            label2.TabIndex = 13;
            label2.Text = "Turn";
            // 
            // frmTurn
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(596, 308);
            ControlBox = false;
            Controls.Add(label2);
            Controls.Add(labelPlayerName);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(dataGridView1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmTurn";
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            Load += frmTurn_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
