/*
 * Lets a user load per-seat screen regions for a chosen poker site and game type, edit them in a
 * grid, and try them on a saved screenshot. Get List reads the stored text for the two selections
 * and fills the region grid with one row per seat. It also sets pokerSiteID, which Name Read
 * passes to the scanner, so Get List should run before Name Read. Name Read turns each row into a
 * rectangle, reads player names from the screenshot into the player grid, then opens the image
 * list window. Save to Database joins the region cells and copies them to the clipboard.
 */
using BusinessEntity;
using BusinessTools;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace PokerNoteUI
{
    public class TableSetting : Form
    {
        private TextBox txtScreenshotPath;
        private Button btnBrowse, btnGetList, btnTestROI, btnSave;
        private DataGridView gridROI;
        private DataGridView dgPlayers;
        private Label lblGameType, lblPokerSite, lblTables;
        private ComboBox cmbGameType, cmbPokerSite;
        /// <summary>
        /// Set only by LoadROIListFromDatabase; until Get List succeeds it stays 0, and TestROI
        /// hands 0 to the scanner.
        /// </summary>
        private int pokerSiteID;
        private int gameTypeID;
        /// <summary>
        /// Rows come from the non-empty lines of the stored text, each trimmed and stripped of one
        /// trailing ';', and numbered from 1. For example, "1,2,3,4;\n5,6,7,8" gives seat 1
        /// "1,2,3,4" and seat 2 "5,6,7,8". Null text shows a message and leaves the grid as it was.
        /// </summary>
        private void LoadROIFromText(string data)
        {
            if (data == null) { MessageBox.Show("Önce database'den ROI listesini çekmelisiniz!"); return; }
            gridROI.Rows.Clear();
            string[] lines = data.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
            for (int i = 0; i < lines.Length; i++)
            {
                string line = lines[i].Trim();
                if (line.EndsWith(";")) { line = line.Substring(0, line.Length - 1); }
                gridROI.Rows.Add(i + 1, line); // Satır numarası ve ROI değeri
            }
        }

        public TableSetting()
        {
            InitializeComponent();
            Text = "Table Settings";
            Size = new Size(860, 600);
            DpiHelper.ScaleForm(this);
        }
        private void InitializeComponent()
        {
            txtScreenshotPath = new TextBox { Location = new Point(20, 30), Width = 340 };
            txtScreenshotPath.ReadOnly = true;
            DpiHelper.SetBounds(this, txtScreenshotPath, 20, 30, 340, 30);
            btnBrowse = new Button { Text = "Browse", Location = new Point(370, 28), Width = 80 };
            btnBrowse.Click += BtnBrowse_Click;
            DpiHelper.SetBounds(this, btnBrowse, 370, 28, 80, 30);
            btnGetList = new Button { Text = "Get List", Location = new Point(590, 28), Width = 80 };
            btnGetList.Click += async (s, e) => { await LoadROIListFromDatabase(); };
            DpiHelper.SetBounds(this, btnGetList, 590, 28, 80, 30);
            btnTestROI = new Button { Text = "Name Read", Location = new Point(460, 28), Width = 120 };
            // A seat region that does not parse, or a failed read, is shown instead of ending the program.
            btnTestROI.Click += async (s, e) => { try { await TestROI(); } catch (Exception ex) { Cursor = Cursors.Default; MessageBox.Show(ex.Message, "Read Error"); } };
            DpiHelper.SetBounds(this, btnTestROI, 460, 28, 120, 30);
            btnSave = new Button { Text = "Save to Database", Location = new Point(670, 28), Width = 120 };
            btnSave.Click += (s, e) => { PrintROIList(); };
            DpiHelper.SetBounds(this, btnSave, 680, 28, 120, 30);
            this.cmbPokerSite = new System.Windows.Forms.ComboBox();
            this.cmbGameType = new System.Windows.Forms.ComboBox();
            this.lblTables = new Label();
            this.lblGameType = new Label();
            this.lblTables.Text = "Table Num.";
            this.lblGameType.Text = "Game Type";
            this.lblTables.Location = new Point(210, 70);
            this.cmbGameType.Location = new System.Drawing.Point(280, 70);
            this.lblGameType.Location = new Point(15, 70);
            this.cmbPokerSite.Location = new System.Drawing.Point(80, 70);
            DpiHelper.SetBounds(this, this.lblTables, 210, 70, 120, 30);
            DpiHelper.SetBounds(this, this.cmbGameType, 280, 70, 120, 30);
            DpiHelper.SetBounds(this, this.lblGameType, 15, 70, 120, 30);
            DpiHelper.SetBounds(this, this.cmbPokerSite, 80, 70, 120, 30);
            fillPokerSite();
            fillGameType();
            gridROI = new DataGridView
            {
                Location = new Point(20, 110),
                Size = new Size(400, 400),
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill,
                AllowUserToAddRows = true
            };
            gridROI.Columns.Add("SeatNo", "SeatNo");
            gridROI.Columns.Add("ROI", "Area(X:float, Y:float, H:float, W:float)");
            gridROI.Columns["ROI"].DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            gridROI.AllowUserToResizeRows = true;
            gridROI.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.AllCells;
            ((DataGridViewTextBoxColumn)gridROI.Columns["ROI"]).MaxInputLength = 1000;
            gridROI.Columns[0].FillWeight = 40;  // Küçük bir genişlik
            gridROI.Columns[1].FillWeight = 250;
            gridROI.Columns["SeatNo"].ReadOnly = true;//sadece okunmasını sağlar
            gridROI.DefaultValuesNeeded += fillROINumber; //ROI Numaralandırmak için otamatik olarak
            gridROI.Columns["ROI"].DefaultCellStyle.Font = new Font("Consolas", 14);
            DpiHelper.SetBounds(this, gridROI, 20, 110, 400, 400);
            dgPlayers = new DataGridView();
            dgPlayers.Size = new Size(300, 400);
            dgPlayers.Columns.Add("tableID", "TableID");
            dgPlayers.Columns.Add("seatNo", "SeatNo");
            dgPlayers.Columns.Add("playerName", "Player Name");
            dgPlayers.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            dgPlayers.Columns["tableID"].Width = 50;
            dgPlayers.Columns["seatNo"].Width = 50;
            dgPlayers.Columns["playerName"].Width = 250;
            dgPlayers.Columns["playerName"].DefaultCellStyle.Font = new Font("Consolas", 14);
            dgPlayers.RowHeadersVisible = false;
            dgPlayers.AllowUserToAddRows = true;
            dgPlayers.ReadOnly = true;
            dgPlayers.Location = new Point(450, 110);
            dgPlayers.RowTemplate.Height = 35;
            DpiHelper.SetBounds(this, dgPlayers, 450, 110, 370, 400);
            Controls.Add(txtScreenshotPath);
            Controls.Add(btnBrowse);
            Controls.Add(gridROI);
            Controls.Add(btnGetList);
            Controls.Add(cmbPokerSite);
            Controls.Add(cmbGameType);
            Controls.Add(lblTables);
            Controls.Add(lblGameType);
            Controls.Add(btnTestROI);
            Controls.Add(dgPlayers);
            Controls.Add(btnSave);
            Controls.Add(new Label { Text = "ROI List (Database)", Location = new Point(20, 10), AutoSize = true });
        }
        /// <summary>
        /// Each item shows the name and carries the ID, which LoadROIListFromDatabase reads back
        /// from the selected item.
        /// </summary>
        private void fillPokerSite()
        {
            foreach (PokerSite data in PokerSiteTools.List())
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = data.Name;
                item.Value = data.ID;
                this.cmbPokerSite.Items.Add(item);
            }
        }
        private void fillGameType()
        {
            foreach (GameType data in GameTypeTools.List())
            {
                ComboboxItem item = new ComboboxItem();
                item.Text = data.Name;
                item.Value = data.ID;
                this.cmbGameType.Items.Add(item);
            }
        }
        private void BtnBrowse_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog ofd = new OpenFileDialog())
            {
                ofd.Title = "Select Screenshot";
                ofd.Filter = "png|*.png|jpg|*.jpg";
                if (ofd.ShowDialog() == DialogResult.OK)
                {
                    txtScreenshotPath.Text = ofd.FileName;
                }
            }
        }
        /// <summary>
        /// Joins the ROI cells of the rows with ';'. The grid's empty new row has a null cell and
        /// adds nothing. For example, rows "1,2,3,4" and "5,6,7,8" give "1,2,3,4;5,6,7,8".
        /// </summary>
        private async void PrintROIList()
        {
            String txt_rois = "";
            int no = 1;
            foreach (DataGridViewRow row in gridROI.Rows)
            {
                object value = row.Cells[1].Value;
                if (value != null)
                {
                    if (no == 1) { txt_rois = (string)value; }
                    else
                    {
                        txt_rois += ";" + value;
                    }
                }
                no++;
            }
            Clipboard.SetText(txt_rois);
            MessageBox.Show("Copied ROI List:\n" + txt_rois, "Liste", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private async Task TestROI()
        {
            List<RectangleF> roiList = new List<RectangleF>();
            if (gridROI.Rows.Count == 0)
            {
                MessageBox.Show("Please add ROI's to grid! ");
                return;
            }
            dgPlayers.Rows.Clear();
            // The grid keeps an empty new row while users may add rows, so a count of 1 means no
            // seats were entered.
            if (gridROI.RowCount == 1 || txtScreenshotPath.Text == "")
            {
                MessageBox.Show("Image or Player(s) not found!", "Read Error");
                return;
            }
            foreach (DataGridViewRow row in gridROI.Rows)
            {
                if (row.IsNewRow) continue; // Son boş satırı atla
                object value = row.Cells[1].Value;
                if (value != null)
                {
                    // Spaces, colons and "=" are removed, then the text is split on commas and
                    // line breaks. The first four numbers go to RectangleF in constructor order
                    // (x, y, width, height). For example, "0.1, 0.2,0.3,0.4" gives 0.1, 0.2, 0.3
                    // and 0.4. Fewer than four parts, or letters left in a part, throws, and the Name
                    // Read click shows the error.
                    string[] parts = value.ToString().Replace(" ",string.Empty).Replace(":",string.Empty).Replace("=", string.Empty).Split(new[] { ',', '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries);

                    roiList.Add(new RectangleF(
                        float.Parse(parts[0], System.Globalization.CultureInfo.InvariantCulture),
                        float.Parse(parts[1], System.Globalization.CultureInfo.InvariantCulture),
                        float.Parse(parts[2], System.Globalization.CultureInfo.InvariantCulture),
                        float.Parse(parts[3], System.Globalization.CultureInfo.InvariantCulture)
                        ));

                }
            }
            // The wait cursor is reset after the scan, or by the Name Read click's handler if
            // anything throws.
            Cursor = Cursors.WaitCursor;

            using (TableScanner1 scanTable = new TableScanner1())
            {
                scanTable.SeatRegions = roiList;
                scanTable.pokerSiteID = pokerSiteID;
                scanTable.InitializeOcr();
                List<PlayerInfo> resultPlayersList = await scanTable.ReadNamesFromLocalFile(txtScreenshotPath.Text, IntPtr.Zero);
                foreach (PlayerInfo data in resultPlayersList)
                {
                    dgPlayers.Rows.Add(data.TableID, data.SeatIndex, data.Name);
                }
            }
            Cursor = Cursors.Default;
            frmImageList frm = new frmImageList();
            // Minus one leaves out the empty new row, giving the number of entered seats.
            frm.numberOfSeats = gridROI.RowCount-1;
            frm.Show();
        }

        /// <summary>
        /// Runs when the user starts the new row and numbers it one past its index, so seat numbers
        /// continue after the loaded rows.
        /// </summary>
        private void fillROINumber(object sender, DataGridViewRowEventArgs e)
        {
            e.Row.Cells["SeatNo"].Value = e.Row.Index+1;
        }

        private async Task LoadROIListFromDatabase()
        {
            // Both lists start with no selection (index -1), so the IDs below are read only after
            // a site and a game type are picked.
            if (cmbGameType.SelectedIndex == -1 || cmbPokerSite.SelectedIndex == -1)
            {
                MessageBox.Show("Select Poker Site and Game Type!", "No Selected Data");
                return;
            }
            ComboboxItem item = (ComboboxItem)cmbPokerSite.SelectedItem;
            pokerSiteID = Convert.ToInt16(item.Value);
            ComboboxItem itemGameType = (ComboboxItem)cmbGameType.SelectedItem;
            gameTypeID = Convert.ToInt16(itemGameType.Value);
            // When no setting comes back, the null Text makes LoadROIFromText show a message and
            // keep the current rows.
            ScanTableSetting tableSetting = ScanTableSettingTools.ListByID(pokerSiteID, gameTypeID);
            LoadROIFromText(tableSetting?.Text);
        }
    }
}
