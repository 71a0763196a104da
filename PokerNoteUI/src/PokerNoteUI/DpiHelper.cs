using System.Drawing;
using System.Windows.Forms;

namespace PokerNoteUI
{
    /// <summary>
    /// Scales sizes laid out for 96 DPI to the screen's DPI.
    /// </summary>
    public static class DpiHelper
    {
        private static float Scale(Control control)
        {
            using (Graphics graphics = control.CreateGraphics())
                return graphics.DpiX / 96f;
        }

        /// <summary>Scales the form's size.</summary>
        public static void ScaleForm(Form form)
        {
            float scale = Scale(form);
            form.Size = new Size((int)(form.Width * scale), (int)(form.Height * scale));
        }

        /// <summary>Places the control at the given 96-DPI bounds, scaled for the form's screen.</summary>
        public static void SetBounds(Form form, Control control, int x, int y, int width, int height)
        {
            float scale = Scale(form);
            control.SetBounds((int)(x * scale), (int)(y * scale), (int)(width * scale), (int)(height * scale));
        }
    }
}
