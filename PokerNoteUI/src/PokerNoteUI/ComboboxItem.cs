namespace PokerNoteUI
{
    /// <summary>
    /// An entry of a combo box: the list shows Text and the code reads Value.
    /// </summary>
    public class ComboboxItem
    {
        public string Text { get; set; }
        public object Value { get; set; }

        public override string ToString() => Text;
    }
}
