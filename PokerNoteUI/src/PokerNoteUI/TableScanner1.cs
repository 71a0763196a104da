using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using PaddleOCRSharp;

namespace PokerNoteUI
{
    /// <summary>
    /// Reads the player names of a table screenshot: each seat region is cropped and recognised.
    /// </summary>
    public class TableScanner1 : IDisposable
    {
        /// <summary>One region a seat: x, y, width and height as fractions of the screenshot's size.</summary>
        public List<RectangleF> SeatRegions = new List<RectangleF>();
        public int pokerSiteID;

        private PaddleOCREngine ocrEngine;

        public void InitializeOcr()
        {
            ocrEngine = new PaddleOCREngine(null, new OCRParameter { cls = false });
        }

        /// <summary>
        /// Crops every seat, saves the crop as seat_{i}.bmp and the image given to OCR as aer_{i}.bmp
        /// in the cropped-images folder, and returns the seats whose text can be a name.
        /// </summary>
        public Task<List<PlayerInfo>> ReadNamesFromLocalFile(string path, IntPtr tableID) => Task.Run(() =>
        {
            var players = new List<PlayerInfo>();
            ScannerProgress.Total = SeatRegions.Count;
            ScannerProgress.Current = 0;
            using (var screenshot = new Bitmap(path))
            {
                for (int i = 0; i < SeatRegions.Count; i++)
                {
                    RectangleF region = SeatRegions[i];
                    var area = Rectangle.Intersect(new Rectangle(0, 0, screenshot.Width, screenshot.Height), new Rectangle(
                        (int)(region.X * screenshot.Width), (int)(region.Y * screenshot.Height),
                        (int)(region.Width * screenshot.Width), (int)(region.Height * screenshot.Height)));
                    using (Bitmap seat = screenshot.Clone(area, PixelFormat.Format24bppRgb))
                    using (Bitmap forOcr = PrepareForOcr(seat))
                    {
                        seat.Save(Path.Combine(AppPaths.CroppedImagesDirectory, $"seat_{i}.bmp"), ImageFormat.Bmp);
                        forOcr.Save(Path.Combine(AppPaths.CroppedImagesDirectory, $"aer_{i}.bmp"), ImageFormat.Bmp);
                        string text = ocrEngine.DetectText(forOcr)?.Text?.Trim() ?? string.Empty;
                        LogTools.Write($"Seat {i + 1}: {text}");
                        if (IsValidOcrText(text) && !IsOutsOverlayText(text))
                        {
                            players.Add(new PlayerInfo
                            {
                                Name = text,
                                SeatIndex = i + 1,
                                ScreenX = area.X + area.Width / 2,
                                ScreenY = area.Y + area.Height / 2,
                                TableID = tableID
                            });
                        }
                    }
                    ScannerProgress.Current++;
                }
            }
            return players;
        });

        /// <summary>
        /// Three times larger and grey, with dark text on a light ground, which OCR reads best.
        /// </summary>
        private static Bitmap PrepareForOcr(Bitmap seat)
        {
            var result = new Bitmap(seat.Width * 3, seat.Height * 3, PixelFormat.Format24bppRgb);
            float brightness = 0;
            for (int x = 0; x < seat.Width; x++)
                for (int y = 0; y < seat.Height; y++)
                    brightness += seat.GetPixel(x, y).GetBrightness();
            float sign = brightness < seat.Width * seat.Height / 2f ? -1 : 1;
            float grey = sign / 3f;
            var matrix = new ColorMatrix(new[]
            {
                new[] { grey, grey, grey, 0f, 0f },
                new[] { grey, grey, grey, 0f, 0f },
                new[] { grey, grey, grey, 0f, 0f },
                new[] { 0f, 0f, 0f, 1f, 0f },
                new[] { sign < 0 ? 1f : 0f, sign < 0 ? 1f : 0f, sign < 0 ? 1f : 0f, 0f, 1f }
            });
            using (var attributes = new ImageAttributes())
            using (Graphics graphics = Graphics.FromImage(result))
            {
                attributes.SetColorMatrix(matrix);
                attributes.SetThreshold(0.5f); // black text on white, and nothing where no text is
                graphics.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
                graphics.Clear(Color.White); // the edges blend into white, not into a dark seam
                graphics.DrawImage(seat, new Rectangle(0, 0, result.Width, result.Height), 0, 0, seat.Width, seat.Height, GraphicsUnit.Pixel, attributes);
            }
            return result;
        }

        /// <summary>Overlay text such as "12+3" (half- or full-width plus) is not a name.</summary>
        public bool IsOutsOverlayText(string text)
        {
            return text != null && Regex.IsMatch(text, @"^\s*\d+\s*[+＋]\s*\d+\s*$");
        }

        /// <summary>Text that can be a name: not empty, and holding a letter or a digit.</summary>
        public bool IsValidOcrText(string text)
        {
            return !string.IsNullOrWhiteSpace(text) && text.Any(char.IsLetterOrDigit);
        }

        public void Dispose()
        {
            ocrEngine?.Dispose();
            ocrEngine = null;
        }
    }
}
