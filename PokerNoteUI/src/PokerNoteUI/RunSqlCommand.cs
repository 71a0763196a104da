/*
 * A hand-built form sends the trimmed text of txtSql to SQL Server through a new connection,
 * opened on each click and disposed afterwards. Text beginning with SELECT, WITH or SHOW is filled
 * into a DataTable bound to the grid. Anything else goes to ExecuteNonQuery, and only the
 * affected-row count is reported. Errors do not leave the handler; they are written in red to the
 * status label.
 */
namespace PokerNoteUI
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Windows.Forms;
    using Microsoft.Data.SqlClient;
    using BusinessEntity;
    using BusinessTools;

    public partial class RunSqlCommand : Form
    {
        private System.Windows.Forms.TextBox txtSql;
        private System.Windows.Forms.Button btnRun;
        private System.Windows.Forms.DataGridView dgvResult;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.Panel panelTop;
        // 替换为你的连接字符串（本地SQL Server Express，Windows身份验证）
        private readonly string _connectionString = @"Server=.\SQLEXPRESS;Database=POKER0529;Trusted_Connection=True;Connect Timeout=30;TrustServerCertificate=True;";

        public RunSqlCommand()
        {
            InitializeComponent();
        }

        #region 手动写命令行编辑器

        /// <summary>
        /// Docking lays out controls from the last added back to the first. So panelTop takes the
        /// top, lblStatus the bottom, and dgvResult, added first, fills what remains; txtSql and
        /// btnRun follow the same rule inside the panel.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "SQL 命令执行";
            this.Size = new System.Drawing.Size(800, 600);
            this.StartPosition = FormStartPosition.CenterScreen;

            // 顶部输入区
            panelTop = new Panel
            {
                Dock = DockStyle.Top,
                Height = 180,
                Padding = new System.Windows.Forms.Padding(10)
            };

            txtSql = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Font = new System.Drawing.Font("Consolas", 11),
                Text = @"-- 输入SQL语句，例如：
-- SELECT * FROM POR_Player
-- 或 INSERT/UPDATE/DELETE ...",
                Dock = DockStyle.Fill
            };

            btnRun = new Button
            {
                Text = "执行",
                Font = new System.Drawing.Font("微软雅黑", 10, System.Drawing.FontStyle.Bold),
                BackColor = System.Drawing.Color.LightBlue,
                Dock = DockStyle.Right,
                Width = 130
            };
            btnRun.Click += BtnRun_Click;

            lblStatus = new Label
            {
                Text = "执行结果将显示在下方...",
                Font = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Italic),
                Dock = DockStyle.Bottom,
                Height = 130,
                TextAlign = System.Drawing.ContentAlignment.MiddleLeft,
                Padding = new System.Windows.Forms.Padding(5)
            };

            dgvResult = new DataGridView
            {
                Dock = DockStyle.Fill,
                AllowUserToAddRows = false,
                AllowUserToDeleteRows = false,
                ReadOnly = true,
                BackgroundColor = System.Drawing.Color.White,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill
            };

            // 加入控件
            panelTop.Controls.Add(txtSql);
            panelTop.Controls.Add(btnRun);
            this.Controls.Add(dgvResult);
            this.Controls.Add(lblStatus);
            this.Controls.Add(panelTop);
        }

        private void BtnRun_Click(object sender, EventArgs e)
        {
            string sql = txtSql.Text.Trim();
            if (string.IsNullOrEmpty(sql)) {
                MessageBox.Show("请输入 SQL 命令。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Clearing the binding and columns first stops an earlier result from staying on
            // screen when this command fails or returns no grid.
            dgvResult.DataSource = null;
            dgvResult.Columns.Clear();
            // Resets the colour that an earlier error may have left red.
            lblStatus.ForeColor = System.Drawing.Color.Black;
            lblStatus.Text = "正在执行...";

            // 检查是否为查询语句
            bool isSelect = sql.StartsWith("SELECT", System.StringComparison.OrdinalIgnoreCase) ||
                            sql.StartsWith("WITH", System.StringComparison.OrdinalIgnoreCase) ||
                            sql.StartsWith("SHOW", System.StringComparison.OrdinalIgnoreCase);

            using (var conn = new Microsoft.Data.SqlClient.SqlConnection(_connectionString))
            {
                try {
                    conn.Open();
                    using (var cmd = new Microsoft.Data.SqlClient.SqlCommand(sql, conn))
                    {
                        // Only the start of the text is checked, so the default template, which
                        // begins with "--", takes the non-query branch.
                        if (isSelect)
                        {
                            // 执行查询，显示到 DataGridView
                            using (var adapter = new Microsoft.Data.SqlClient.SqlDataAdapter(cmd))
                            {
                                var dt = new System.Data.DataTable();
                                adapter.Fill(dt);
                                dgvResult.DataSource = dt;
                                lblStatus.Text = $"查询成功，返回 {dt.Rows.Count} 行。";
                            }
                        }
                        else
                        {
                            // 执行非查询命令
                            int rows = cmd.ExecuteNonQuery();
                            lblStatus.Text = $"✅ 执行成功，影响 {rows} 行。请双击【玩家】ブ【全表刷新】以刷新玩家数据。";
                        }
                    }
                }
                catch (Microsoft.Data.SqlClient.SqlException ex) {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "❌ 执行错误：" + ex.Message;
                }
                catch (System.Exception ex) {
                    lblStatus.ForeColor = System.Drawing.Color.Red;
                    lblStatus.Text = "❌ 程序异常：" + ex.Message;
                }
            }
        }

        #endregion
    }

}
