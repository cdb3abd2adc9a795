using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// WinForms under Mono keeps one display connection: the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    static class Support
    {
        /// <summary>Full path of a file under tests/data.</summary>
        public static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", name);
        }

        /// <summary>
        /// Copies a file of the program's output to Application.StartupPath, where the program
        /// looks for it; under the test host that is the host's own folder.
        /// </summary>
        public static void PutBesideProgram(string name)
        {
            File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, name), Path.Combine(Application.StartupPath, name), true);
        }

        /// <summary>A new empty folder for one test.</summary>
        public static string NewFolder()
        {
            string path = Path.Combine(Path.GetTempPath(), "flv-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(path);
            return path;
        }

        /// <summary>
        /// Hands the next modal form that opens on this thread to answer, which must close it.
        /// </summary>
        public static void AnswerModal(Action<Form> answer)
        {
            var timer = new Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                // The newest modal form is the one waiting for an answer.
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(form => form.Modal && form.Visible);
                if (modal == null) return;
                timer.Stop();
                answer(modal);
            };
            timer.Start();
        }

        /// <summary>The control and all its controls, at any depth.</summary>
        public static IEnumerable<Control> Controls(Control control)
        {
            return new[] { control }.Concat(control.Controls.Cast<Control>().SelectMany(Controls));
        }

        /// <summary>The texts of the form and of all its controls, at any depth.</summary>
        public static string[] Texts(Control control)
        {
            return Controls(control).Select(c => c.Text).ToArray();
        }

        /// <summary>The control of that name on the form, at any depth.</summary>
        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true)[0];
        }
    }
}
