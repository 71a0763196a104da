/*
 * Runs several text checks on the content of txtSource and prints each verdict on its own line in
 * txtResult. The button passes the same raw text to two TableScanner1 checks and two local
 * validators. One validator accepts player-name strings by exact match or prefix pattern. The
 * other accepts a chip count of at most two characters with a value from 0 to 99.
 */
namespace PokerNoteUI
{
    using System;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;

    public partial class FuntionsTestcs : Form
    {
        public FuntionsTestcs()
        {
            InitializeComponent();
            // This is set after InitializeComponent because txtSource only exists once the
            // designer code has created it.
            this.txtSource.Text = "支持加法： A+B 或 A＋B";
        }
        Label label1;

        private void btnCompute_Click(object sender, EventArgs e)
        {
            TableScanner1 scanner = new TableScanner1();
            string result = "IsOutsOverlayText: " + scanner.IsOutsOverlayText(txtSource.Text) + Environment.NewLine;
            result += "IsValidOcrText: " + scanner.IsValidOcrText(txtSource.Text) + Environment.NewLine;
            result += "IsValidChips: " + IsValidChips(txtSource.Text) + Environment.NewLine;
            result += "IsValidPlayerName: " + IsValidPlayerName(txtSource.Text) + Environment.NewLine;
            txtResult.Text = result;
        }

        private bool IsValidPlayerName(string input)
        {
            // Trimming and lowercasing first makes every comparison case-insensitive, so " SB 25 "
            // becomes "sb 25" and is accepted by the last pattern below.
            input = input.Trim().ToLower();
            if (input == "bob" ||
                input == "hero" ||
                input == "windy" ||
                input == "raise" ||
                input == "check" ||
                input == "focus" ||
                input == "wait 1" ||
                input == "call harry" ||
                input == "under the gun" ||
                input == "sb posted by bob" ||
                input == "sb posted by hero" ||
                input == "sb posted by jerry" ||
                input == "sb posted by spock" ||
                input == "rusmaster posted small blind" ||
                input == "spock 占前位" ||
                input == "sb posted by west00to6" ||
                input == "00 dea... posted small blind" ||
                input == "00 dea.. posted small blind" ||
                input == "big blind" ||
                input == "small blind" ||
                input == "no small blind"
                )
            {
                return true;
            }
            // A match at the start is enough for the first two patterns, while the "sb" digit form
            // must end right after its digits.
            if (Regex.IsMatch(input, "^sb posted by ")) {  return true; }
            if (Regex.IsMatch(input, "^small blind: ")) { return true; }
            if (Regex.IsMatch(input, "^sb [0-9]+$")) { return true; }
            
            return false;
        }

        private bool IsValidChips(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return false;

            // Parsing and the length rule both use the untrimmed text: "05" gives 5 with length 2
            // and passes, while "005" is in range but fails on length.
            if (!int.TryParse(input, out int value))
                return false;

            // 筹码不现实为负数
            if (value < 0 || value > 99) { return false; }
            if (input.Length > 2) { return false; }

            return true;
        }
    }
}
