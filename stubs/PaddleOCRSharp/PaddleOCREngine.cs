// STAND-IN for PaddleOCRSharp, which no package registry here serves and which needs Windows.
// Only the members PokerNote calls are here. DetectText hands the bitmap to the tesseract
// command (Debian's tesseract-ocr) and returns the text it reads.
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace PaddleOCRSharp
{
    public class OCRModelConfig
    {
    }

    public class OCRParameter
    {
        public int cpu_math_library_num_threads;
        public bool cls;
        public bool det_db_score_mode;
        public int max_side_len;
    }

    public class OCRResult
    {
        public string Text { get; set; }
    }

    public class PaddleOCREngine : IDisposable
    {
        /// <summary>tesseract needs no model or settings; both arguments are accepted as given.</summary>
        public PaddleOCREngine(OCRModelConfig config, OCRParameter parameter)
        {
        }

        public OCRResult DetectText(Bitmap bitmap)
        {
            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".png");
            try
            {
                bitmap.Save(file, ImageFormat.Png);
                var start = new ProcessStartInfo("tesseract", $"\"{file}\" stdout --psm 6")
                {
                    UseShellExecute = false,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true,
                    CreateNoWindow = true
                };
                using (Process process = Process.Start(start))
                {
                    process.StandardError.ReadToEndAsync();
                    string text = process.StandardOutput.ReadToEnd();
                    process.WaitForExit();
                    return new OCRResult { Text = text.Trim() };
                }
            }
            finally
            {
                File.Delete(file);
            }
        }

        /// <summary>Each tesseract run ends with its call, so the engine holds nothing to release.</summary>
        public void Dispose()
        {
        }
    }
}
