/*
 * A form whose constructor builds five tab pages, each holding a grid.
 */
using PokerNoteUI;
using System.Windows.Forms;

namespace PokerNoteUI
{
    public partial class StickyNote : Form
    {
        public StickyNote()
        {
            InitializeComponent();
        }
    }
}
