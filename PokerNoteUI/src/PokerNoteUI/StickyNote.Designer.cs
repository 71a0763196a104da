namespace PokerNoteUI
{
    partial class StickyNote
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.TabControl NoteTabs;
        private System.Windows.Forms.TabPage PatternTab;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage PreflopTab;
        private System.Windows.Forms.TabPage FlopTab;
        private System.Windows.Forms.TabPage RiverTab;
        private System.Windows.Forms.TabPage NotesTab;
        private System.Windows.Forms.DataGridView dgvPattern;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNo;
        private System.Windows.Forms.DataGridViewComboBoxColumn EXbetType;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExPlayRounds;
        private System.Windows.Forms.DataGridViewComboBoxColumn ExPlayPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNote1;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternMemo;
        private System.Windows.Forms.DataGridView dataGridView9;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNo1;
        private System.Windows.Forms.DataGridViewComboBoxColumn PlayRounds;
        private System.Windows.Forms.DataGridViewComboBoxColumn PlayPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNote2;
        private System.Windows.Forms.DataGridView dataGridView11;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNo2;
        private System.Windows.Forms.DataGridViewComboBoxColumn ReActionRounds;
        private System.Windows.Forms.DataGridViewComboBoxColumn ReActionPhase;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNote;
        private System.Windows.Forms.DataGridView dataGridView12;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNo4;
        private System.Windows.Forms.DataGridViewComboBoxColumn PlayRounds2;
        private System.Windows.Forms.DataGridViewComboBoxColumn PlayPhase2;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNote4;
        private System.Windows.Forms.DataGridView dataGridView10;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNo3;
        private System.Windows.Forms.DataGridViewComboBoxColumn ReACTcomboBettingRiver;
        private System.Windows.Forms.DataGridViewTextBoxColumn viewPatternNote3;

        /// <summary>
        /// 使用中的任何資源清除。
        /// </summary>
        /// <param name="disposing">如果應該處置受控資源則為 true，否則為 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 設計工具產生的程式碼

        /// <summary>
        /// 此為設計工具支援所必須的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.NoteTabs = new System.Windows.Forms.TabControl();
            this.PatternTab = new System.Windows.Forms.TabPage();
            this.dgvPattern = new System.Windows.Forms.DataGridView();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.PreflopTab = new System.Windows.Forms.TabPage();
            this.dataGridView9 = new System.Windows.Forms.DataGridView();
            this.FlopTab = new System.Windows.Forms.TabPage();
            this.dataGridView11 = new System.Windows.Forms.DataGridView();
            this.RiverTab = new System.Windows.Forms.TabPage();
            this.dataGridView12 = new System.Windows.Forms.DataGridView();
            this.NotesTab = new System.Windows.Forms.TabPage();
            this.dataGridView10 = new System.Windows.Forms.DataGridView();
            this.viewPatternNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EXbetType = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExPlayRounds = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ExPlayPhase = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viewPatternNote1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewPatternMemo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewPatternNo1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayRounds = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PlayPhase = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viewPatternNote2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewPatternNo2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReActionRounds = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.ReActionPhase = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viewPatternNote = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewPatternNo4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlayRounds2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.PlayPhase2 = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viewPatternNote4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.viewPatternNo3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReACTcomboBettingRiver = new System.Windows.Forms.DataGridViewComboBoxColumn();
            this.viewPatternNote3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NoteTabs.SuspendLayout();
            this.PatternTab.SuspendLayout();
            this.PreflopTab.SuspendLayout();
            this.FlopTab.SuspendLayout();
            this.RiverTab.SuspendLayout();
            this.NotesTab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvPattern)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).BeginInit();
            this.SuspendLayout();
            // 
            // NoteTabs
            // 
            this.NoteTabs.Controls.Add(this.PatternTab);
            this.NoteTabs.Controls.Add(this.PreflopTab);
            this.NoteTabs.Controls.Add(this.FlopTab);
            this.NoteTabs.Controls.Add(this.RiverTab);
            this.NoteTabs.Controls.Add(this.NotesTab);
            this.NoteTabs.Location = new System.Drawing.Point(12, 33);
            this.NoteTabs.Name = "NoteTabs";
            this.NoteTabs.SelectedIndex = 0;
            this.NoteTabs.Size = new System.Drawing.Size(941, 401);
            this.NoteTabs.TabIndex = 4;
            // 
            // PatternTab
            // 
            this.PatternTab.BackColor = System.Drawing.Color.Cornsilk;
            this.PatternTab.Controls.Add(this.dgvPattern);
            this.PatternTab.Controls.Add(this.comboBox1);
            this.PatternTab.Controls.Add(this.label7);
            this.PatternTab.Location = new System.Drawing.Point(4, 22);
            this.PatternTab.Name = "PatternTab";
            this.PatternTab.Padding = new System.Windows.Forms.Padding(3);
            this.PatternTab.Size = new System.Drawing.Size(933, 375);
            this.PatternTab.TabIndex = 0;
            this.PatternTab.Text = "　PlayPatternNote";
            // 
            // dgvPattern
            // 
            this.dgvPattern.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvPattern.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.viewPatternNo,
            this.EXbetType,
            this.ExPlayRounds,
            this.ExPlayPhase,
            this.viewPatternNote1,
            this.viewPatternMemo});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvPattern.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvPattern.Location = new System.Drawing.Point(9, 31);
            this.dgvPattern.Name = "dgvPattern";
            this.dgvPattern.RowTemplate.Height = 20;
            this.dgvPattern.Size = new System.Drawing.Size(897, 317);
            this.dgvPattern.TabIndex = 6;
            // 
            // comboBox1
            // 
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(53, 4);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(114, 21);
            this.comboBox1.TabIndex = 5;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(6, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(44, 13);
            this.label7.TabIndex = 3;
            this.label7.Text = Localization.StringResources.GetString278();
            // 
            // PreflopTab
            // 
            this.PreflopTab.BackColor = System.Drawing.Color.Cornsilk;
            this.PreflopTab.Controls.Add(this.dataGridView9);
            this.PreflopTab.Location = new System.Drawing.Point(4, 22);
            this.PreflopTab.Name = "PreflopTab";
            this.PreflopTab.Padding = new System.Windows.Forms.Padding(3);
            this.PreflopTab.Size = new System.Drawing.Size(933, 375);
            this.PreflopTab.TabIndex = 1;
            this.PreflopTab.Text = "Flop以前玩法";
            // 
            // dataGridView9
            // 
            this.dataGridView9.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView9.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.viewPatternNo1,
            this.PlayRounds,
            this.PlayPhase,
            this.viewPatternNote2});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView9.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView9.Location = new System.Drawing.Point(6, 6);
            this.dataGridView9.Name = "dataGridView9";
            this.dataGridView9.RowTemplate.Height = 20;
            this.dataGridView9.Size = new System.Drawing.Size(777, 257);
            this.dataGridView9.TabIndex = 5;
            // 
            // FlopTab
            // 
            this.FlopTab.BackColor = System.Drawing.Color.Cornsilk;
            this.FlopTab.Controls.Add(this.dataGridView11);
            this.FlopTab.Location = new System.Drawing.Point(4, 22);
            this.FlopTab.Name = "FlopTab";
            this.FlopTab.Size = new System.Drawing.Size(933, 375);
            this.FlopTab.TabIndex = 2;
            this.FlopTab.Text = "Flop玩法";
            // 
            // dataGridView11
            // 
            this.dataGridView11.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView11.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.viewPatternNo2,
            this.ReActionRounds,
            this.ReActionPhase,
            this.viewPatternNote});
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView11.DefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView11.Location = new System.Drawing.Point(3, 3);
            this.dataGridView11.Name = "dataGridView11";
            this.dataGridView11.RowTemplate.Height = 20;
            this.dataGridView11.Size = new System.Drawing.Size(777, 257);
            this.dataGridView11.TabIndex = 9;
            // 
            // RiverTab
            // 
            this.RiverTab.BackColor = System.Drawing.Color.Cornsilk;
            this.RiverTab.Controls.Add(this.dataGridView12);
            this.RiverTab.Location = new System.Drawing.Point(4, 22);
            this.RiverTab.Name = Localization.StringResources.GetString184();
            this.RiverTab.Size = new System.Drawing.Size(933, 375);
            this.RiverTab.TabIndex = 3;
            this.RiverTab.Text = Localization.StringResources.GetString160();
            // 
            // dataGridView12
            // 
            this.dataGridView12.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView12.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.viewPatternNo4,
            this.PlayRounds2,
            this.PlayPhase2,
            this.viewPatternNote4});
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle5.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle5.Font = new System.Drawing.Font("微軟正黑體", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle5.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle5.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle5.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle5.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView12.DefaultCellStyle = dataGridViewCellStyle5;
            this.dataGridView12.Location = new System.Drawing.Point(3, 3);
            this.dataGridView12.Name = Localization.StringResources.GetString281();
            this.dataGridView12.RowTemplate.Height = 20;
            this.dataGridView12.Size = new System.Drawing.Size(690, 284);
            this.dataGridView12.TabIndex = 13;
            // 
            // NotesTab
            // 
            this.NotesTab.Controls.Add(this.dataGridView10);
            this.NotesTab.Font = new System.Drawing.Font("微軟正黑體", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.NotesTab.Location = new System.Drawing.Point(4, 22);
            this.NotesTab.Name = Localization.StringResources.GetString153();
            this.NotesTab.Padding = new System.Windows.Forms.Padding(3);
            this.NotesTab.Size = new System.Drawing.Size(933, 375);
            this.NotesTab.TabIndex = 4;
            this.NotesTab.Text = Localization.StringResources.GetString153();
            this.NotesTab.UseVisualStyleBackColor = true;
            // 
            // dataGridView10
            // 
            this.dataGridView10.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView10.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.viewPatternNo3,
            this.ReACTcomboBettingRiver,
            this.viewPatternNote3});
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Info;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("微軟正黑體", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.Color.SandyBrown;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView10.DefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView10.Location = new System.Drawing.Point(6, 6);
            this.dataGridView10.Name = "dataGridView10";
            this.dataGridView10.RowTemplate.Height = 20;
            this.dataGridView10.Size = new System.Drawing.Size(694, 257);
            this.dataGridView10.TabIndex = 18;
            // 
            // viewPatternNo
            // 
            this.viewPatternNo.DataPropertyName = "viewPatternNo";
            this.viewPatternNo.HeaderText = "局";
            this.viewPatternNo.Name = "局";
            this.viewPatternNo.Width = 80;
            // 
            // EXbetType
            // 
            this.EXbetType.DataPropertyName = "PlayRounds";
            this.EXbetType.HeaderText = "次序";
            this.EXbetType.Name = "次序";
            this.EXbetType.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.EXbetType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ExPlayRounds
            // 
            this.ExPlayRounds.DataPropertyName = "PlayRounds";
            this.ExPlayRounds.HeaderText = Localization.StringResources.GetString278();
            this.ExPlayRounds.Name = Localization.StringResources.GetString278();
            this.ExPlayRounds.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExPlayRounds.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.ExPlayRounds.Width = 150;
            // 
            // ExPlayPhase
            // 
            this.ExPlayPhase.DataPropertyName = "PlayPhase";
            this.ExPlayPhase.HeaderText = "階段";
            this.ExPlayPhase.Name = "階段";
            this.ExPlayPhase.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ExPlayPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // viewPatternNote1
            // 
            this.viewPatternNote1.DataPropertyName = Localization.StringResources.GetString135();
            this.viewPatternNote1.HeaderText = "待玩內容";
            this.viewPatternNote1.Name = Localization.StringResources.GetString135();
            this.viewPatternNote1.Width = 300;
            // 
            // viewPatternMemo
            // 
            this.viewPatternMemo.DataPropertyName = "viewPatternMemo";
            this.viewPatternMemo.HeaderText = "viewPatternMemo";
            this.viewPatternMemo.Name = "viewPatternMemo";
            // 
            // viewPatternNo1
            // 
            this.viewPatternNo1.DataPropertyName = "viewPatternNo";
            this.viewPatternNo1.HeaderText = "局";
            this.viewPatternNo1.Name = "viewPatternNo1";
            this.viewPatternNo1.Width = 80;
            // 
            // PlayRounds
            // 
            this.PlayRounds.DataPropertyName = "PlayRounds";
            this.PlayRounds.HeaderText = "次序";
            this.PlayRounds.Name = "PlayRounds";
            this.PlayRounds.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PlayRounds.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PlayPhase
            // 
            this.PlayPhase.DataPropertyName = "PlayPhase";
            this.PlayPhase.HeaderText = "階段";
            this.PlayPhase.Name = "PlayPhase";
            this.PlayPhase.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PlayPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // viewPatternNote2
            // 
            this.viewPatternNote2.DataPropertyName = Localization.StringResources.GetString134();
            this.viewPatternNote2.HeaderText = Localization.StringResources.GetString134();
            this.viewPatternNote2.Name = "viewPatternNote2";
            this.viewPatternNote2.Width = 300;
            // 
            // viewPatternNo2
            // 
            this.viewPatternNo2.DataPropertyName = "viewPatternNo";
            this.viewPatternNo2.HeaderText = "局";
            this.viewPatternNo2.Name = "viewPatternNo2";
            this.viewPatternNo2.Width = 80;
            // 
            // ReActionRounds
            // 
            this.ReActionRounds.DataPropertyName = "PlayRounds";
            this.ReActionRounds.HeaderText = "次序";
            this.ReActionRounds.Name = "ReActionRounds";
            this.ReActionRounds.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReActionRounds.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // ReActionPhase
            // 
            this.ReActionPhase.DataPropertyName = "PlayPhase";
            this.ReActionPhase.HeaderText = "階段";
            this.ReActionPhase.Name = "ReActionPhase";
            this.ReActionPhase.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReActionPhase.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // viewPatternNote
            // 
            this.viewPatternNote.DataPropertyName = Localization.StringResources.GetString134();
            this.viewPatternNote.HeaderText = Localization.StringResources.GetString134();
            this.viewPatternNote.Name = "viewPatternNote";
            this.viewPatternNote.Width = 300;
            // 
            // viewPatternNo4
            // 
            this.viewPatternNo4.DataPropertyName = "viewPatternNo";
            this.viewPatternNo4.HeaderText = "局";
            this.viewPatternNo4.Name = Localization.StringResources.GetString353();
            this.viewPatternNo4.Width = 80;
            // 
            // PlayRounds2
            // 
            this.PlayRounds2.DataPropertyName = "PlayRounds";
            this.PlayRounds2.HeaderText = "次序";
            this.PlayRounds2.Name = Localization.StringResources.GetString354();
            this.PlayRounds2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PlayRounds2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // PlayPhase2
            // 
            this.PlayPhase2.DataPropertyName = "PlayPhase";
            this.PlayPhase2.HeaderText = "階段";
            this.PlayPhase2.Name = Localization.StringResources.GetString355();
            this.PlayPhase2.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.PlayPhase2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // viewPatternNote4
            // 
            this.viewPatternNote4.DataPropertyName = Localization.StringResources.GetString134();
            this.viewPatternNote4.HeaderText = Localization.StringResources.GetString134();
            this.viewPatternNote4.Name = Localization.StringResources.GetString356();
            this.viewPatternNote4.Width = 300;
            // 
            // viewPatternNo3
            // 
            this.viewPatternNo3.DataPropertyName = "viewPatternNo";
            this.viewPatternNo3.HeaderText = "局";
            this.viewPatternNo3.Name = "viewPatternNo3";
            this.viewPatternNo3.Width = 80;
            // 
            // ReACTcomboBettingRiver
            // 
            this.ReACTcomboBettingRiver.DataPropertyName = "PlayPhase";
            this.ReACTcomboBettingRiver.HeaderText = "階段";
            this.ReACTcomboBettingRiver.Name = "ReACTcomboBettingRiver";
            this.ReACTcomboBettingRiver.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.ReACTcomboBettingRiver.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // viewPatternNote3
            // 
            this.viewPatternNote3.DataPropertyName = Localization.StringResources.GetString152();
            this.viewPatternNote3.HeaderText = Localization.StringResources.GetString153();
            this.viewPatternNote3.Name = Localization.StringResources.GetString152();
            this.viewPatternNote3.Width = 350;
            // 
            // StickyNote
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(959, 446);
            this.Controls.Add(this.NoteTabs);
            this.Name = Localization.StringResources.GetString359();
            this.Text = Localization.StringResources.GetString359();
            this.NoteTabs.ResumeLayout(false);
            this.PatternTab.ResumeLayout(false);
            this.PatternTab.PerformLayout();
            this.PreflopTab.ResumeLayout(false);
            this.FlopTab.ResumeLayout(false);
            this.RiverTab.ResumeLayout(false);
            this.NotesTab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvPattern)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView9)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView12)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView10)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
