namespace PokerNoteUI
{
    using System;
    using Microsoft.Data.SqlClient;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using BusinessTools;

    /// <summary>
    /// Screen settings popup to insert or update scan table settings.
    /// </summary>
    /// <seealso cref="System.Windows.Forms.Form" />
    public class frmTableSettings : Form
    {
        /// <summary>
        /// The components
        /// </summary>
        private IContainer? components;
        /// <summary>
        /// The data adapter
        /// </summary>
        private SqlDataAdapter? da = new SqlDataAdapter();
        // Declare dataadapter and datatable instances required for DB interaction

        /// <summary>
        /// The dt
        /// </summary>
        private DataTable? dt = new DataTable();
        /// <summary>
        /// The button1
        /// </summary>
        private Button? button1;
        /// <summary>
        /// The button2
        /// </summary>
        private Button? button2;
        /// <summary>
        /// The label1
        /// </summary>
        private Label? label1;
        /// <summary>
        /// The data grid view1
        /// </summary>
        private DataGridView? dataGridView1;
        /// <summary>
        /// The picture box1
        /// </summary>
        private PictureBox? pictureBox1;
        private Label? label2;
        /// <summary>
        /// Load looks these columns up by their Name values "siteID" and "gametypeID" and casts
        /// them to combo columns, so renaming either Name breaks that cast.
        /// </summary>
        private DataGridViewComboBoxColumn? siteID;
        private DataGridViewComboBoxColumn? gametypeID;
        private DataGridViewTextBoxColumn? minObj;
        private DataGridViewTextBoxColumn? maxObj;
        private DataGridViewTextBoxColumn? smallBlindObj;
        private DataGridViewTextBoxColumn? bigBlindObj;

        /// <summary>
        /// Initializes a new instance of the <see cref="frmTableSettings" /> class.
        /// </summary>
        public frmTableSettings()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Handles the Click event of the pictureBox1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void pictureBox1_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the popup is closed; the popup receives the image shown in
            // pictureBox1.
            ImagePopup imagePopup = new ImagePopup(pictureBox1.Image);
            imagePopup.ShowDialog();
        }

        /// <summary>
        /// Handles the EditingControlShowing event of the dataGridView1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DataGridViewEditingControlShowingEventArgs" /> instance containing the event data.</param>
        private void dataGridView1_EditingControlShowing(object? sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Only text cells are changed here; the site and game type combo cells get a ComboBox
            // editing control and are left alone. The grid reuses its editing control, so these
            // settings are applied again on each edit.
            if (e.Control is TextBox textBox)
            {
                // Multiline with AcceptsReturn lets one cell hold several lines of text.
                textBox.Multiline = true;
                textBox.AcceptsReturn = true;
                textBox.WordWrap = true;
                textBox.ScrollBars = ScrollBars.Vertical;
                textBox.MaxLength = 0; // No limit on the characters entered in the cell.
            }
        }

        /// <summary>
        /// Form load event
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void frmTableSettings_Load(object sender, EventArgs e)
        {
            // Attaching event handler for the DataGridView.
            dataGridView1.EditingControlShowing += dataGridView1_EditingControlShowing;

            DataGridViewComboBoxColumn combopokersite = (DataGridViewComboBoxColumn)dataGridView1.Columns["siteID"];
            // DisplayMember and ValueMember are set before DataSource so the list binds with them
            // at once. Each cell shows the site Name and stores its ID in the SiteID
            // column, and a stored value missing from the list raises DataError.
            combopokersite.DisplayMember = "Name";
            combopokersite.ValueMember = "ID";
            combopokersite.DataSource = BusinessTools.PokerSiteTools.List();

            DataGridViewComboBoxColumn combogametype = (DataGridViewComboBoxColumn)dataGridView1.Columns["gametypeID"];
            combogametype.DisplayMember = "Name";
            combogametype.ValueMember = "ID";
            combogametype.DataSource = BusinessTools.GameTypeTools.List();

            // We fetch the complete table
            da = ScanTableSettingTools.GetScanTableSettingTable();
            // We fill the tableadapter
            da.Fill(dt);
            // The builder creates the insert, update and delete commands from the adapter's select
            // command and stays attached to da after this method ends. Update and delete commands
            // need a primary key or unique column in that select.
            SqlCommandBuilder cb = new SqlCommandBuilder(da);
            // We bind our datatable to the Datagridview
            dataGridView1.DataSource = dt;

            da.Update(dt);
            // Setting up c1 and c2  columns width manually

            dataGridView1.Columns[0].Width = 100;
            // Indices 0 and 1 are the site and game type columns, because the designer columns
            // come before any columns added by binding.
            dataGridView1.Columns[1].Width = 100;

            // This applies only to rows created after this line; rows already bound from dt keep
            // the designer height of 50.
            dataGridView1.RowTemplate.Height = 200;

            // "filename" must be a column of the fetched table, or this throws. A longer value
            // assigned to it is rejected by the DataTable.
            dt.Columns["filename"].MaxLength = 1000;
            // Zoom fits the whole screenshot into the 258 by 78 box without changing its aspect
            // ratio.
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
        }

        /// <summary>
        /// Form button save.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void button1_Click(object sender, EventArgs e)
        {
            try
            {
                // We finally call update method on dataadapter for saving user updated datatable
                this.Validate();
                // As in the Save handler below, EndEdit must run before Update.
                this.dataGridView1.EndEdit();
                da.Update(dt);
                MessageBox.Show(Messages.ScanTableSettingSaved);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Buttons screen cancel.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void button2_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Handles the Click event of the button1 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void button1_Click_1(object sender, EventArgs e)
        {
            try
            {
                // We finally call update method on dataadapter for saving user updated datatable
                this.Validate();
                // EndEdit pushes the cell still being edited into dt; without it the last typed
                // value would not be saved.
                this.dataGridView1.EndEdit();
                // Rows are sent by their RowState. If one row fails, the update stops; rows sent
                // before it are already written and marked unchanged.
                da.Update(dt);
                MessageBox.Show(Messages.ScanTableSettingSaved);
            }
            catch (Exception ex)
            {
                // On failure the unsaved edits stay in dt, so Save can be pressed again.
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Handles the Click event of the button2 control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void button2_Click_1(object sender, EventArgs e)
        {
            // Closing does not call Update, so unsaved edits in dt are dropped.
            this.Close();
        }

        /// <summary>
        /// Opens the Image
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="EventArgs" /> instance containing the event data.</param>
        private void pictureBox1_Click_1(object? sender, EventArgs e)
        {
            using ImagePopup imagePopup = new ImagePopup(pictureBox1.Image);
            imagePopup.ShowDialog();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmTableSettings));
            button1 = new Button();
            button2 = new Button();
            label1 = new Label();
            dataGridView1 = new DataGridView();
            siteID = new DataGridViewComboBoxColumn();
            gametypeID = new DataGridViewComboBoxColumn();
            minObj = new DataGridViewTextBoxColumn();
            maxObj = new DataGridViewTextBoxColumn();
            smallBlindObj = new DataGridViewTextBoxColumn();
            bigBlindObj = new DataGridViewTextBoxColumn();
            pictureBox1 = new PictureBox();
            label2 = new Label();
            ((ISupportInitialize)dataGridView1).BeginInit();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // button1
            // 
            button1.Location = new Point(303, 734);
            button1.Margin = new Padding(4, 3, 4, 3);
            button1.Name = "button1";
            button1.Size = new Size(88, 27);
            button1.TabIndex = 12;
            button1.Text = "Save";
            button1.UseVisualStyleBackColor = true;
            button1.Click += button1_Click_1;
            // 
            // button2
            // 
            button2.Location = new Point(510, 734);
            button2.Margin = new Padding(4, 3, 4, 3);
            button2.Name = "button2";
            button2.Size = new Size(88, 27);
            button2.TabIndex = 11;
            button2.Text = "Cancel";
            button2.UseVisualStyleBackColor = true;
            button2.Click += button2_Click_1;
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Font = new Font("Segoe UI", 15.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.Location = new Point(14, 10);
            label1.Margin = new Padding(4, 0, 4, 0);
            label1.Name = "label1";
            label1.Size = new Size(164, 25);
            label1.TabIndex = 10;
            label1.Text = "Screen Settings";
            // 
            // dataGridView1
            // 
            dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridView1.Columns.AddRange(new DataGridViewColumn[] { siteID, gametypeID, minObj, maxObj, smallBlindObj, bigBlindObj });
            dataGridView1.Location = new Point(9, 63);
            dataGridView1.Margin = new Padding(4, 3, 4, 3);
            dataGridView1.Name = "dataGridView1";
            dataGridView1.RowTemplate.Height = 50;
            dataGridView1.Size = new Size(1091, 584);
            dataGridView1.TabIndex = 9;
            // 
            // siteID
            // 
            siteID.DataPropertyName = "SiteID";
            siteID.HeaderText = "Site";
            siteID.Name = "siteID";
            siteID.Resizable = DataGridViewTriState.True;
            siteID.SortMode = DataGridViewColumnSortMode.Automatic;
            siteID.Width = 115;
            // 
            // gametypeID
            // 
            gametypeID.DataPropertyName = "GameTypeID";
            gametypeID.HeaderText = "Game Type ";
            gametypeID.Name = "gametypeID";
            gametypeID.Resizable = DataGridViewTriState.True;
            gametypeID.SortMode = DataGridViewColumnSortMode.Automatic;
            // 
            // minObj
            // 
            minObj.DataPropertyName = "MinObject";
            minObj.HeaderText = "Min Object";
            minObj.Name = "minObj";
            minObj.Width = 120;
            // 
            // maxObj
            // 
            maxObj.DataPropertyName = "MaxObject";
            maxObj.HeaderText = "Max Object";
            maxObj.Name = "maxObj";
            maxObj.Width = 120;
            // 
            // smallBlindObj
            // 
            smallBlindObj.DataPropertyName = "SmallBlindObject";
            smallBlindObj.HeaderText = "SmallBlindObject";
            smallBlindObj.Name = "smallBlindObj";
            // 
            // bigBlindObj
            // 
            bigBlindObj.DataPropertyName = "BigBlindObject";
            bigBlindObj.HeaderText = "Big Blind Object";
            bigBlindObj.MaxInputLength = 0;
            bigBlindObj.Name = "bigBlindObj";
            bigBlindObj.Width = 500;
            // 
            // pictureBox1
            // 
            pictureBox1.Image = (Image)resources.GetObject("pictureBox1.Image");
            pictureBox1.Location = new Point(749, 682);
            pictureBox1.Margin = new Padding(4, 3, 4, 3);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(258, 78);
            pictureBox1.TabIndex = 13;
            pictureBox1.TabStop = false;
            pictureBox1.Click += pictureBox1_Click_1;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point(626, 682);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new Size(113, 15);
            label2.TabIndex = 14;
            label2.Text = "Example Screenshot";
            // 
            // frmTableSettings
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1108, 774);
            Controls.Add(label2);
            Controls.Add(pictureBox1);
            Controls.Add(button1);
            Controls.Add(button2);
            Controls.Add(label1);
            Controls.Add(dataGridView1);
            FormBorderStyle = FormBorderStyle.Fixed3D;
            Margin = new Padding(4, 3, 4, 3);
            Name = "frmTableSettings";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Screen Settings";
            TopMost = true;
            Load += frmTableSettings_Load;
            ((ISupportInitialize)dataGridView1).EndInit();
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
