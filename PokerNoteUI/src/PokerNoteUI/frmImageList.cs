using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace PokerNoteUI
{
    public partial class frmImageList : Form
    {
        private FlowLayoutPanel flowLayoutPanelRow1; // Contains the seat images with their labels
        private FlowLayoutPanel flowLayoutPanelRow2; // Contains the second set of seat images

        /// <summary>
        /// These are read in OnFormLoad, so set them before the form is shown.
        /// </summary>
        public int numberOfSeats;
        public int pokerSiteID;
        public int gameTypeID;

        public frmImageList()
        {
            InitializeComponent();
        }

        private void OnFormLoad(object sender, EventArgs e)
        {
            // The layout is built first. The window is then widened for more than six seats, from
            // 650 to 850 px, and the height stays at 494.
            LoadImagesByLoop(this.numberOfSeats); // Customize this as needed
            if (this.numberOfSeats <= 6)
            {
                this.ClientSize = new System.Drawing.Size(650, 494);
            }
            else
            {
                this.ClientSize = new System.Drawing.Size(850, 494);
            }
        }
        public void LoadImagesByLoop(int numberOfSeats)
        {
            flowLayoutPanelRow1 = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Top,
            };
            flowLayoutPanelRow2 = new FlowLayoutPanel
            {
                FlowDirection = FlowDirection.LeftToRight,
                WrapContents = true,
                AutoSize = true,
                AutoSizeMode = AutoSizeMode.GrowAndShrink,
                Dock = DockStyle.Top,
            };

            FlowLayoutPanel flowLayoutPanelScroll = new FlowLayoutPanel
            {
                Dock = DockStyle.Fill,
                FlowDirection = FlowDirection.TopDown,
                WrapContents = false,
                AutoScroll = true,
            };

            // Add flowLayoutPanelRow1 and flowLayoutPanelRow2 to the main form
            flowLayoutPanelScroll.Controls.Add(flowLayoutPanelRow1);
            // The outer panel flows top-down, so adding order puts row 1 above row 2. AutoScroll
            // handles rows wider than the window.
            flowLayoutPanelScroll.Controls.Add(flowLayoutPanelRow2);
            this.Controls.Add(flowLayoutPanelScroll);

            // Loop to create a panel per seat, each containing a label and a PictureBox
            for (int i = 0; i < numberOfSeats; i++)
            {
                // Create a container Panel for each label-card pair
                Panel containerPanel = new Panel();

                // Construct the file path for the image (assuming images are named sequentially)
                string imagePath = AppPaths.CroppedImagesDirectory;
                // Files are zero-based while labels are one-based, so seat_0.bmp is shown as "Seat
                // 1".
                imagePath = Path.Combine(imagePath, $"seat_{i}.bmp");

                PictureBox pictureBoxCard = new PictureBox
                {                   
                    Cursor = Cursors.Hand,
                };
                pictureBoxCard.Click += CardPictureBox_Click;
                // With AutoSize, assigning Image resizes the box to the bitmap. The label position
                // and container height below rely on this.
                pictureBoxCard.SizeMode = PictureBoxSizeMode.AutoSize;

                // Check if the image exists before loading
                if (File.Exists(imagePath))
                {
                    // Image.FromStream needs its stream to stay open for the image's lifetime.
                    // Copying into memory first means the file handle is closed when this block
                    // ends, so the crop can be rewritten while the window is open.
                    using (FileStream originalStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                    {
                        using (MemoryStream memoryStream = new MemoryStream())
                        {
                            // Copy the data from the original stream to the memory stream
                            originalStream.CopyTo(memoryStream);

                            // Reset the position of the memory stream to the beginning
                            memoryStream.Position = 0;

                            // Now the image is loaded into memory and won't be locked by the original file
                            using (Image originalImage = Image.FromStream(memoryStream))
                            {
                                // Create a new bitmap from the original image to further isolate it
                                Bitmap clonedImage = new Bitmap(originalImage, new Size(originalImage.Width, originalImage.Height));
                                pictureBoxCard.Image = clonedImage;
                            }
                        }
                    }
                }

                // Create a Label for the card number (seat number)
                Label labelCardNumber = new Label
                {                    
                    Text = $"Seat {i + 1}",
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(StaticVariable.CARD_Font, 10, FontStyle.Bold),
                    AutoSize = false,
                    Height = 20, // Set a fixed height for the label
                    Width = pictureBoxCard.Image?.Width ?? pictureBoxCard.Width,
                };

                labelCardNumber.TextAlign = ContentAlignment.MiddleCenter;
                // Bottom is read after the image is assigned, so the label sits directly under it.
                // With no file, the PictureBox's own size is used.
                labelCardNumber.Location = new Point(0, pictureBoxCard.Bottom);
                containerPanel.Controls.Add(labelCardNumber);
                containerPanel.Controls.Add(pictureBoxCard);

                // Set container size to fit the PictureBox and Label
                containerPanel.Height = (pictureBoxCard.Image?.Height ?? pictureBoxCard.Height) + labelCardNumber.Height;
                // Add the container panel to the first row
                flowLayoutPanelRow1.Controls.Add(containerPanel);
            }

            for (int i = 0; i < numberOfSeats; i++)
            {
                Panel containerPanel = new Panel();

                string imagePath = AppPaths.CroppedImagesDirectory;
                // The second row uses the aer_ files with the same zero-based index and no label,
                // so column i lines up with seat i + 1 above.
                imagePath = Path.Combine(imagePath, $"aer_{i}.bmp");

                PictureBox pictureBoxCard = new PictureBox();
                pictureBoxCard.SizeMode = PictureBoxSizeMode.Zoom;
                pictureBoxCard.SizeMode = PictureBoxSizeMode.AutoSize;
                pictureBoxCard.Cursor = Cursors.Hand;
                pictureBoxCard.Click += CardPictureBox_Click;

                if (File.Exists(imagePath))
                {
                    using (FileStream originalStream = new FileStream(imagePath, FileMode.Open, FileAccess.Read))
                    {
                        using (Image originalImage = Image.FromStream(originalStream))
                        {
                            // The copy is taken before the file stream closes. Afterwards only the
                            // clone is used, and it does not depend on the stream.
                            Bitmap clonedImage = new Bitmap(originalImage, new Size(originalImage.Width, originalImage.Height));
                            pictureBoxCard.Image = clonedImage;
                        }
                    }
                }

                containerPanel.Controls.Add(pictureBoxCard);
                flowLayoutPanelRow2.Controls.Add(containerPanel);
            }
        }
        private void CardPictureBox_Click(object sender, EventArgs e)
        {
            // The cast assumes this handler is only attached to PictureBoxes.
            PictureBox? clickedPictureBox = (PictureBox)sender;

            // Create a new form to display the image
            using Form imageForm = new Form
            {
                StartPosition = FormStartPosition.CenterParent,
                Size = new System.Drawing.Size(500, 500),                
            };
            
            // Create a larger PictureBox for the full-size image
            PictureBox largePictureBox = new PictureBox
            {
                Dock = DockStyle.Fill,
                SizeMode = PictureBoxSizeMode.Zoom,
                Image = clickedPictureBox.Image, // Use the same image as the clicked PictureBox
            };

            // Add the large PictureBox to the new form
            imageForm.Controls.Add(largePictureBox);

            // Show the new form as a modal dialog
            imageForm.ShowDialog();
        }
        private void frmImageList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Release the images of the dynamically created PictureBoxes of both rows
            foreach (var container in flowLayoutPanelRow1.Controls.Cast<Control>().Concat(flowLayoutPanelRow2.Controls.Cast<Control>()))
            {
                foreach (var control in container.Controls)
                {
                    if (control is PictureBox pictureBox)
                    {
                        // Each Bitmap holds a GDI+ handle. Clearing Image stops the box from
                        // painting a disposed bitmap.
                        pictureBox.Image?.Dispose();
                        pictureBox.Image = null; // Help GC
                    }
                }
            }
        }
    }
}
