using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using Xunit;

// Mono's file dialogs share state, so no two tests that create forms may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Reaches the forms' private handlers and controls, and answers their file dialogs as a
    /// person would: the file name typed in and Open clicked.
    /// </summary>
    static class Ui
    {
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        public static T Field<T>(object owner, string name)
        {
            Type type = owner.GetType();
            while (type.GetField(name, Any) == null)
                type = type.BaseType;
            return (T)type.GetField(name, Any).GetValue(owner);
        }

        public static object Call(object owner, string method, params object[] args)
        {
            try
            {
                return owner.GetType().GetMethod(method, Any).Invoke(owner, args);
            }
            catch (TargetInvocationException ex)
            {
                ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                throw;
            }
        }

        /// <summary>Calls a click handler whose file dialog is answered with the given path.</summary>
        public static void Click(object form, string handler, string path)
        {
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form dialogForm in Application.OpenForms.Cast<Form>().ToList())
                {
                    FieldInfo owner = dialogForm.GetType().GetField("owner", Any);
                    FileDialog dialog = owner == null ? null : owner.GetValue(dialogForm) as FileDialog;
                    if (dialog == null)
                        continue;
                    timer.Stop();
                    Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                    Field<Button>(dialog, "openSaveButton").PerformClick();
                    return;
                }
            };
            timer.Start();
            try
            {
                Call(form, handler, null, EventArgs.Empty);
            }
            finally
            {
                timer.Dispose();
            }
        }

        public static void Click(object form, string handler)
        {
            Call(form, handler, null, EventArgs.Empty);
        }

        /// <summary>Writes a file into a new folder of its own and returns its path.</summary>
        public static string Csv(string name, params string[] lines)
        {
            string dir = Path.Combine(Path.GetTempPath(), "ieee738-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string path = Path.Combine(dir, name);
            File.WriteAllLines(path, lines);
            return path;
        }

        public static string Beside(string path, string name)
        {
            return Path.Combine(Path.GetDirectoryName(path), name);
        }
    }
}
