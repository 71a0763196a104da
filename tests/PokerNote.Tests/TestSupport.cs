using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PokerNote.Tests
{
    /// <summary>
    /// A fresh database made from the shipped script in a new temporary folder, and the program's
    /// folders, for every test class that derives from it.
    /// </summary>
    public abstract class TestSupport : IDisposable
    {
        public const string ConnectionString = @"Server=.\SQLEXPRESS;Database=POKER0529;Trusted_Connection=True;";

        protected TestSupport()
        {
            string folder = Path.Combine(Path.GetTempPath(), "pokernote-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            File.WriteAllBytes(Path.Combine(folder, "POKER0529.db"), new byte[0]);
            Environment.SetEnvironmentVariable("SQLCLIENT_DATA_DIR", folder);
            Sql(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PokerNote.sql")));
            PokerNoteUI.AppPaths.Initialize();
            // Mono's file dialog falls back to the Desktop folder and cannot leave it where it is missing.
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.Desktop));
        }

        /// <summary>Closes the windows that a test left open.</summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
        }

        /// <summary>Runs SQL straight on the database; a query returns its first value.</summary>
        protected static object Sql(string sql)
        {
            using (var connection = new SqlConnection(ConnectionString))
            {
                connection.Open();
                return new SqlCommand(sql, connection).ExecuteScalar();
            }
        }

        /// <summary>
        /// Runs the action while answering each window it opens: message boxes are answered with
        /// <paramref name="answer"/> and their texts returned; other new windows go to <paramref name="onForm"/>.
        /// </summary>
        protected static List<string> Answering(Action action, DialogResult answer = DialogResult.OK, Action<Form> onForm = null)
        {
            var texts = new List<string>();
            var seen = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!seen.Add(form)) continue;
                    if (form.GetType().Name == "MessageBoxForm")
                    {
                        texts.Add((string)Field(form, "msgbox_text"));
                        form.DialogResult = answer;
                    }
                    else onForm?.Invoke(form);
                }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); timer.Dispose(); }
            return texts;
        }

        /// <summary>Answers a file or colour dialog that the action opens: sets it up, then OK.</summary>
        protected static List<string> WithDialog<T>(Action action, Action<T> setUp) where T : CommonDialog => Answering(action, DialogResult.OK, form =>
        {
            if (Field(form, "owner") is T dialog)
            {
                setUp(dialog);
                if (form.Visible) form.DialogResult = DialogResult.OK;
            }
        });

        /// <summary>Answers the file dialog that the action opens as a user would: types the path and presses Open.</summary>
        protected static List<string> ChoosingFile(Action action, string path) => WithDialog<FileDialog>(action, dialog =>
        {
            Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
            Field<Button>(dialog, "openSaveButton").PerformClick();
        });

        protected static object Call(object target, string method, params object[] args)
        {
            MethodInfo info = target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            object result = info.Invoke(target, args);
            if (result is Task task)
            {
                while (!task.IsCompleted) { Application.DoEvents(); Thread.Sleep(10); }
                task.GetAwaiter().GetResult();
            }
            return result;
        }

        protected static object Field(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null) return info.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        protected static T Field<T>(object target, string name) => (T)Field(target, name);

        /// <summary>Shows the form and lets it handle its Load and pending messages.</summary>
        protected static T Shown<T>(T form) where T : Form
        {
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
            form.Show();
            Application.DoEvents();
            return form;
        }
    }
}
