/*
 * Shows an image in a topmost popup; the image constructor zooms the image to fill the form and
 * sizes the client area to the image's pixel width and height.
 */
namespace PokerNoteUI
{
    using OpenCvSharp;
    using System;
    using System.Windows.Forms;

    public partial class ImagePopup : Form
    {
        private PictureBox pictureBox1;

        public ImagePopup()
        {
            InitializeComponent();
        }

        public ImagePopup(System.Drawing.Image imgToShow)
        {
            InitializeComponent();

            // 如果要显示图像，初始化时可传入 Bitmap
            pictureBox1.Image = imgToShow;
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.Dock = DockStyle.Fill;
            this.ClientSize = new System.Drawing.Size(imgToShow.Width, imgToShow.Height);
        }

        private void ImagePopup_Load(object sender, EventArgs e)
        {
        }
    }
}
