/*
 * Lets the user pick an image file and run PaddleOCR text detection on it, showing the text in a
 * large multiline box. OnSelectImage only records the chosen path in selectedImagePath, and
 * OnRecognize reads that path later, so recognition needs an earlier successful selection.
 * Detection runs on a thread-pool task while the UI thread awaits it. The clicked button stays
 * disabled until the attempt ends.
 */
namespace PokerNoteUI
{
    using PaddleOCRSharp;
    using System.Windows.Forms;

    public partial class ImageOcrForm : Form
    {
        private Button btnSelectImage;
        private Button btnRecognize;
        private TextBox txtResult;
        private string selectedImagePath = string.Empty;

        public ImageOcrForm()
        {
            InitializeComponent();
        }
         
        /// <summary>
        /// Builds the controls by hand; the Recognize button's X comes from the Select button's
        /// right edge, so 20 + 160 + 10 puts it at 190.
        /// </summary>
        private void InitializeComponent()
        {
            this.Text = "图片文字识别";
            Size = new System.Drawing.Size(520, 420); // 初始窗口大小
            StartPosition = FormStartPosition.CenterScreen;

            // 按钮1：选择图片
            btnSelectImage = new Button
            {
                Text = "选择图片",
                Location = new System.Drawing.Point(20, 20),
                Size = new System.Drawing.Size(160, 35),
                Font = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Regular)
            };
            btnSelectImage.Click += OnSelectImage;

            // 按钮2：识别文字
            btnRecognize = new Button
            {
                Text = "识别文字",
                Location = new System.Drawing.Point(btnSelectImage.Right + 10, 20),
                Size = new System.Drawing.Size(160, 35),
                Font = new System.Drawing.Font("微软雅黑", 9, System.Drawing.FontStyle.Regular)
            };
            btnRecognize.Click += OnRecognize;

            // 文本框：识别输出
            txtResult = new TextBox
            {
                Multiline = true,
                ScrollBars = ScrollBars.Vertical,
                Location = new System.Drawing.Point(20, 75),
                Size = new System.Drawing.Size(460, 280),
                Font = new System.Drawing.Font("Consolas", 25, System.Drawing.FontStyle.Bold)
            };

            // 控件添加到窗体
            Controls.Add(btnSelectImage);
            Controls.Add(btnRecognize);
            Controls.Add(txtResult);
        }
        private void OnSelectImage(object? sender, System.EventArgs e)
        {
            using var dlg = new OpenFileDialog
            {
                Filter = "Image Files|*.png;*.jpg;*.jpeg;*.bmp;*.gif;*.tif;*.tiff|All Files|*.*"
            };

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                selectedImagePath = dlg.FileName;
                txtResult.Text = "已选择文件：" + System.IO.Path.GetFileName(selectedImagePath);
            }
        }
        private async void OnRecognize(object? sender, System.EventArgs e)
        {
            // 校验文件是否存在
            if (string.IsNullOrEmpty(selectedImagePath) || !System.IO.File.Exists(selectedImagePath))
            {
                MessageBox.Show("请先选择图片！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // Each click builds a fresh engine; the using declaration keeps it alive across the
            // await and disposes it when the try block ends, after the task has finished.
            try
            {
                (sender as Button)!.Enabled = false;
                txtResult.Text = "识别中，请稍候...";
                
                OCRModelConfig? modelConfig = null;

                // 添加超参数
                OCRParameter oCRParameter = new OCRParameter();
                oCRParameter.cpu_math_library_num_threads = 4; // 使用4线程
                oCRParameter.cls = false;                      // 表格内文字不需要角度旋转纠正
                oCRParameter.det_db_score_mode =true; // 使用更严格的文本框置信度计算
                oCRParameter.max_side_len = 640;     // 缩小图像尺寸加快速度（默认为960）

                // 初始化 OCR 引擎
                using var engine = new PaddleOCREngine(modelConfig, oCRParameter);

                // 后台线程执行 OCR
                var result = await System.Threading.Tasks.Task.Run(() =>
                {
                    // The bitmap is loaded and disposed inside the worker task, so the image file
                    // is held open only during detection.
                    using var bmp = new System.Drawing.Bitmap(selectedImagePath);
                    return engine.DetectText(bmp);
                });

                // 读取识别结果
                if (result != null && !string.IsNullOrEmpty(result.Text))
                    txtResult.Text = result.Text.Trim();
                else
                    txtResult.Text = "(未识别到前景文字)";
            }
            catch (System.Exception ex)
            {
                MessageBox.Show("识别出错：" + ex.Message, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                (sender as Button)!.Enabled = true;
            }
        }
    }
}
