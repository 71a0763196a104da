/*
 * Draws table screenshots with names in known seat regions and checks the scanner, its text
 * filters and the windows built on them. The checks cover what is read, where each seat's centre
 * lies, which crops and log lines are written, and how the windows warn, list seats, show crops
 * and copy the region list. Roi is the one source of seat positions: the drawing and the scanner
 * parse it the same way, and the table-setting test stores it in the database. WaitUntil pumps
 * window messages so background work the windows start can finish.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using PokerNoteUI;
using Xunit;

namespace PokerNote.Tests
{
    /// <summary>Reading seat names from a drawn table screenshot, and the windows around it.</summary>
    public class ScreenshotTests : TestSupport
    {
        /// <summary>Seat regions as fractions of the screenshot: a name, a name, an A+B overlay, an empty seat.</summary>
        private const string Roi = "0.05,0.1,0.3,0.1\n0.6,0.1,0.3,0.1\n0.05,0.7,0.3,0.1;\n0.6,0.7,0.3,0.1";
        /// <summary>
        /// One text per Roi line, in the same order.
        /// </summary>
        private static readonly string[] SeatTexts = { "Alice", "Walter", "12+3", "" };

        private static string DrawScreenshot(params string[] texts)
        {
            // A fresh name per call keeps screenshots from different tests apart.
            string path = Path.Combine(Path.GetTempPath(), "pokernote-tests", Guid.NewGuid().ToString("N") + ".png");
            using (var image = new Bitmap(800, 600))
            using (Graphics graphics = Graphics.FromImage(image))
            using (var font = new Font(FontFamily.GenericSansSerif, 22, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                graphics.Clear(Color.DarkGreen);
                string[] lines = Roi.Split('\n');
                for (int i = 0; i < texts.Length; i++)
                {
                    // The trailing ';' on the third line is dropped before parsing. Seat 0 becomes
                    // a box at 40,60, sized 240 by 60, on the 800 by 600 image.
                    float[] r = lines[i].TrimEnd(';').Split(',').Select(float.Parse).ToArray();
                    var box = new RectangleF(r[0] * 800, r[1] * 600, r[2] * 800, r[3] * 600);
                    if (texts[i] == "") continue; // an empty seat shows only the table
                    graphics.FillRectangle(Brushes.Black, box);
                    graphics.DrawString(texts[i], font, Brushes.White, box.X + 20, box.Y + 18);
                }
                image.Save(path, ImageFormat.Png);
            }
            return path;
        }

        /// <summary>Lets the window work until the condition holds, for at most ten seconds.</summary>
        private static void WaitUntil(Func<bool> done)
        {
            // DoEvents lets queued window messages run between checks, and the loop stops as soon
            // as done holds.
            for (int i = 0; i < 400 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(25); }
        }

        [Fact]
        public void Scanner_ReadsTheNamedSeatsWithTheirNumbersAndCentres_AndWritesBothCropsOfEverySeat()
        {
            using (var scanner = new TableScanner1())
            {
                // The scanner takes the same regions as fractions, not pixels, and InitializeOcr
                // runs before any read.
                scanner.SeatRegions = Roi.Split('\n').Select(l => l.TrimEnd(';').Split(',').Select(float.Parse).ToArray())
                    .Select(r => new RectangleF(r[0], r[1], r[2], r[3])).ToList();
                scanner.InitializeOcr();
                // Handle 7 is only a marker: every player read must carry it back as TableID.
                List<PlayerInfo> players = scanner.ReadNamesFromLocalFile(DrawScreenshot(SeatTexts), new IntPtr(7)).Result;

                // Seats are numbered from 1, and the screen point is the box centre in pixels.
                // Seat 0 gives 40 + 240 / 2 = 160 and 60 + 60 / 2 = 90, and seat 1 gives 480 + 120
                // = 600. The overlay and empty seats yield no player, yet progress counts all
                // four.
                Assert.Equal(new[] { ("Alice", 1, 160, 90), ("Walter", 2, 600, 90) }, players.Select(p => (p.Name, p.SeatIndex, p.ScreenX, p.ScreenY)));
                Assert.All(players, p => Assert.Equal(new IntPtr(7), p.TableID));
                Assert.Equal((4, 4), (ScannerProgress.Total, ScannerProgress.Current));
            }
            for (int i = 0; i < 4; i++)
            {
                // Every seat, empty ones included, leaves both a seat_ and an aer_ crop numbered
                // from 0.
                Assert.True(File.Exists(Path.Combine(AppPaths.CroppedImagesDirectory, $"seat_{i}.bmp")));
                Assert.True(File.Exists(Path.Combine(AppPaths.CroppedImagesDirectory, $"aer_{i}.bmp")));
            }
            // The overlay seat is logged under its 1-based number even though no player is
            // returned for it.
            Assert.Contains("Seat 3: 12+3", File.ReadAllText(Path.Combine(AppPaths.LogDirectory, "Log.txt")));
        }

        [Fact]
        public void TextFilters_OverlayIsNumberPlusNumber_ValidTextHoldsALetterOrDigit()
        {
            var scanner = new TableScanner1();
            // An overlay is number, plus, number with spaces allowed around them, and a full-width
            // plus also counts. Names joined by a plus, or a missing second number, fail.
            Assert.True(scanner.IsOutsOverlayText("12+3"));
            Assert.True(scanner.IsOutsOverlayText(" 4 ＋ 9 "));
            Assert.False(scanner.IsOutsOverlayText("Alice+Bob"));
            Assert.False(scanner.IsOutsOverlayText("12+"));
            // Valid text needs at least one letter or digit; empty, punctuation-only and null are
            // rejected.
            Assert.True(scanner.IsValidOcrText("Alice"));
            Assert.True(scanner.IsValidOcrText("7"));
            Assert.False(scanner.IsValidOcrText(""));
            Assert.False(scanner.IsValidOcrText(" - + "));
            Assert.False(scanner.IsValidOcrText(null));
        }

        [Fact]
        public void FilterWindow_ShowsTheVerdictsForTheTypedText()
        {
            FuntionsTestcs window = Shown(new FuntionsTestcs());
            // Types the text, runs the compute handler and returns the result box, which lists
            // each filter's verdict by name.
            string Compute(string text)
            {
                Field<TextBox>(window, "txtSource").Text = text;
                Call(window, "btnCompute_Click", null, EventArgs.Empty);
                return Field<TextBox>(window, "txtResult").Text;
            }
            Assert.Contains("IsOutsOverlayText: True", Compute("12＋3"));
            string name = Compute("hero");
            Assert.Contains("IsOutsOverlayText: False", name);
            Assert.Contains("IsValidOcrText: True", name);
            Assert.Contains("IsValidPlayerName: True", name);
            Assert.Contains("IsValidOcrText: False", Compute(""));
        }

        [Fact]
        public void TableSetting_LoadsTheRoiList_ReadsTheSeatsIntoTheGrid_ShowsTheCrops_AndCopiesTheList()
        {
            // The whole multi-line Roi is stored for site 1 and game type 1. Game-type index 1 is
            // expected to find nothing and warn once, and index 0 to load the regions.
            Sql("INSERT INTO POR_ScanTableSetting (SiteID, GameTypeID, ROI) VALUES (1, 1, '" + Roi + "')");
            TableSetting window = Shown(new TableSetting());
            Field<ComboBox>(window, "cmbPokerSite").SelectedIndex = 0;
            var gameType = Field<ComboBox>(window, "cmbGameType");
            var roiGrid = Field<DataGridView>(window, "gridROI");
            var players = Field<DataGridView>(window, "dgPlayers");
            void Press(string text) => window.Controls.OfType<Button>().Single(b => b.Text == text).PerformClick();

            gameType.SelectedIndex = 1;
            Assert.Single(Answering(() => Press("Get List")));
            gameType.SelectedIndex = 0;
            Press("Get List");
            // Regions load one per row with the ';' removed.
            Assert.Equal("0.05,0.7,0.3,0.1", roiGrid.Rows[2].Cells["ROI"].Value);
            Assert.Equal(5, roiGrid.RowCount);

            // Name Read warns once while no screenshot is chosen.
            Assert.Single(Answering(() => Press("Name Read")));

            string screenshot = DrawScreenshot(SeatTexts);
            // The file dialog is answered with the drawn screenshot, and its path lands in the
            // text box.
            ChoosingFile(() => Call(window, "BtnBrowse_Click", null, EventArgs.Empty), screenshot);
            Assert.Equal(screenshot, Field<TextBox>(window, "txtScreenshotPath").Text);
            Press("Name Read");
            // Reading runs in the background and the crop window opening marks its end. Only the
            // two named seats reach the players grid.
            WaitUntil(() => Application.OpenForms.OfType<frmImageList>().Any());
            Assert.Equal(new[] { "0 1 Alice", "0 2 Walter" }, players.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => $"{r.Cells[0].Value} {r.Cells[1].Value} {r.Cells[2].Value}"));

            frmImageList crops = Application.OpenForms.OfType<frmImageList>().Single();
            // The crop window nests rows of panels holding picture boxes. Eight images are the two
            // crops of each of the four seats.
            List<PictureBox> boxes = crops.Controls[0].Controls.Cast<Control>().SelectMany(row => row.Controls.Cast<Control>())
                .SelectMany(panel => panel.Controls.OfType<PictureBox>()).ToList();
            Assert.Equal(8, boxes.Count(b => b.Image != null));
            Image enlarged = null;
            // Clicking a crop opens a window showing that very Image object, not a copy.
            Answering(() => Call(crops, "CardPictureBox_Click", boxes[0], EventArgs.Empty), onForm: f => { enlarged = f.Controls.OfType<PictureBox>().Single().Image; f.Close(); });
            Assert.Same(boxes[0].Image, enlarged);
            crops.Close();
            // Closing the crop window clears its picture boxes' images.
            Assert.Null(boxes[0].Image);

            Assert.Single(Answering(() => Call(window, "PrintROIList")));
            // The copied list joins the regions with ';' and drops the stray one, so it ends in
            // ...;0.6,0.7,0.3,0.1.
            Assert.Equal(Roi.Replace(";", "").Replace("\n", ";"), Clipboard.GetText());
        }

        [Fact]
        public void OcrWindow_RecognisesTheChosenImage_AndWarnsWithoutOne()
        {
            ImageOcrForm window = Shown(new ImageOcrForm());
            var result = Field<TextBox>(window, "txtResult");
            var button = Field<Button>(window, "btnRecognize");
            // Recognise with no image chosen warns once.
            Assert.Single(Answering(() => Call(window, "OnRecognize", button, EventArgs.Empty)));

            string image = Path.Combine(Path.GetTempPath(), "pokernote-tests", "words.png");
            using (var bitmap = new Bitmap(400, 100))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);
                graphics.DrawString("Poker Notes", new Font(FontFamily.GenericSansSerif, 32, GraphicsUnit.Pixel), Brushes.Black, 20, 25);
                bitmap.Save(image, ImageFormat.Png);
            }
            ChoosingFile(() => Call(window, "OnSelectImage", null, EventArgs.Empty), image);
            Call(window, "OnRecognize", button, EventArgs.Empty);
            // Recognition runs with the button disabled, so its re-enabling marks the result as
            // ready.
            WaitUntil(() => button.Enabled);
            Assert.Equal("Poker Notes", result.Text);
        }
    }
}
