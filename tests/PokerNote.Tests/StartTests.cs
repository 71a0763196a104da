/*
 * Checks the start-up path and the licence gate against a fresh database and fresh folders
 * prepared by the base class. Each test drives the program's windows through reflection helpers:
 * it calls private click handlers, reads private fields and answers message boxes and new windows
 * from a timer while the handler runs. Together the tests cover refusing a licence, opening the
 * activation window from the entry point, the window's copy, activate and email buttons, and the
 * folders and players window that lie behind the check.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using BusinessTools;
using PokerNoteUI;
using Xunit;

namespace PokerNote.Tests
{
    public class StartTests : TestSupport
    {
        [Fact]
        public void Licence_IsRefusedWithoutAFileAndForAMalformedOrWronglySignedKey()
        {
            // The hash must be 64 uppercase hex characters and must come out the same on a second
            // call, so it is stable for the machine.
            string hash = LicenseManagerPlus.GetHardwareHash();
            Assert.Matches("^[0-9A-F]{64}$", hash);
            Assert.Equal(hash, LicenseManagerPlus.GetHardwareHash());
            Assert.False(LicenseManagerPlus.IsActivated());
            Assert.False(LicenseManagerPlus.IsActivated1());
            Assert.Equal(0, LicenseManagerPlus.GetDaysRemaining());
            Assert.Equal(LicenseManagerPlus.LicenseType.Trial, LicenseManagerPlus.CurrentLicenseType);

            // An empty key, a one-line key and a key with a signature that does not match must all
            // be refused, and none may change the activated state.
            Assert.False(LicenseManagerPlus.Activate(""));
            Assert.False(LicenseManagerPlus.Activate("ONE-LINE-KEY"));
            Assert.False(LicenseManagerPlus.Activate("X-1111-2222-3333-4444-5555-6666-7777-8888\n2099-01-01\nNOT-THE-SIGNATURE"));
            Assert.False(LicenseManagerPlus.IsActivated());
        }

        [Fact]
        public void Start_WithoutALicence_OpensTheActivationWindowWithThisMachinesHash_AndCancelEndsTheProgram()
        {
            // The entry point is private and static, so it is found by name in the assembly that
            // holds the activation form.
            MethodInfo main = typeof(ActivationForm).Assembly.GetType("PokerNoteApp.Program").GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic);
            string shown = null;
            // The timer inside Answering catches the activation window as a new form, reads its
            // hash and presses Cancel; the Invoke call returning at all shows that cancelling ends
            // the program.
            Answering(() => main.Invoke(null, null), onForm: form =>
            {
                shown = Field<TextBox>(form, "txtHardwareHash").Text;
                Call(form, "BtnCancel_Click", null, EventArgs.Empty);
            });
            Assert.Equal(LicenseManagerPlus.GetHardwareHash(), shown);
        }

        [Fact]
        public void ActivationWindow_CopiesTheHash_AndRefusesAWrongOrEmptyKeyWhileStayingOpen()
        {
            ActivationForm form = Shown(new ActivationForm());
            string hash = LicenseManagerPlus.GetHardwareHash();

            // Copying shows exactly one message box and leaves the hash on the clipboard.
            Assert.Single(Answering(() => Call(form, "BtnCopyHash_Click", null, EventArgs.Empty)));
            Assert.Equal(hash, Clipboard.GetText());

            var refusals = Answering(() =>
            {
                Field<TextBox>(form, "txtLicenseKey").Text = "WRONG-KEY";
                Call(form, "BtnActivate_Click", null, EventArgs.Empty);
                Field<TextBox>(form, "txtLicenseKey").Text = "";
                Call(form, "BtnActivate_Click", null, EventArgs.Empty);
            });
            // A wrong key and an empty key each give one message with the same text, and the
            // window stays open afterwards.
            Assert.Equal(2, refusals.Count);
            Assert.Equal(refusals[0], refusals[1]);
            Assert.True(form.Visible);
            form.Close();
        }

        [Fact]
        public void Email_HandsAMailtoUriHoldingTheHashToTheSystem()
        {
            // Mono finds the "program" to start by the URI's own name on PATH, so a script named
            // after the expected URI shows that exactly this URI was handed over.
            string folder = Path.Combine(Path.GetTempPath(), "pokernote-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string hash = LicenseManagerPlus.GetHardwareHash();
            string uri = "mailto:?subject=Licence%20request&body=Machine%20code%3A%20" + hash;
            string mark = Path.Combine(folder, "opened");
            // The script is named after the whole URI, which contains no slash, so it is a plain
            // file name in the folder.
            File.WriteAllText(Path.Combine(folder, uri), "#!/bin/sh\ntouch '" + mark + "'\n");
            // The script must be executable to be run from PATH.
            System.Diagnostics.Process.Start("chmod", "+x \"" + Path.Combine(folder, uri) + "\"").WaitForExit();
            string path = Environment.GetEnvironmentVariable("PATH");
            // Putting the folder first on PATH makes it win over any other program of that name.
            Environment.SetEnvironmentVariable("PATH", folder + ":" + path);
            try
            {
                ActivationForm form = Shown(new ActivationForm());
                Call(form, "BtnEmail_Click", null, EventArgs.Empty);
                // The script runs in its own process, so the mark is polled for up to 100 × 50 ms
                // = 5 s.
                for (int i = 0; i < 100 && !File.Exists(mark); i++) System.Threading.Thread.Sleep(50);
                Assert.True(File.Exists(mark));
                form.Close();
            }
            finally { Environment.SetEnvironmentVariable("PATH", path); }
        }

        [Fact]
        public void BehindTheLicenceCheck_PathsAreMadeAndThePlayersWindowOpens()
        {
            // The base constructor has already created this folder, so deleting it and calling
            // Initialize again shows that Initialize recreates missing folders.
            Directory.Delete(AppPaths.CroppedImagesDirectory, true);
            AppPaths.Initialize();
            Assert.True(Directory.Exists(AppPaths.LogDirectory));
            Assert.True(Directory.Exists(AppPaths.CroppedImagesDirectory));
            frmPlayers players = Shown(new frmPlayers());
            Assert.True(players.Visible);
            players.Close();
        }
    }
}
