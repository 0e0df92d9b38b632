using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace Aldevia.LabelPrint.Tests
{
    /// <summary>
    /// Reaches the program's private controls and handlers, and answers the modal windows they
    /// open: a timer on the test thread runs inside each modal loop and hands every new window to
    /// the next answer (unanswered ones are cancelled), recording the text of each message box.
    /// </summary>
    sealed class Ui : IDisposable
    {
        private readonly Timer _timer = new Timer { Interval = 50 };
        private readonly Queue<Action<Form>> _answers;
        private readonly HashSet<Form> _seen = new HashSet<Form>();
        public readonly List<string> Messages = new List<string>();

        public Ui(params Action<Form>[] Answers)
        {
            foreach (Form f in Application.OpenForms) _seen.Add(f);
            _answers = new Queue<Action<Form>>(Answers);
            _timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (_seen.Contains(f) || !f.Visible || !f.Modal) continue;
                    _seen.Add(f);
                    var text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text != null) Messages.Add((string)text.GetValue(f));
                    // Posted rather than run here, so a window the answer opens is answered too.
                    Action<Form> answer = _answers.Count > 0 ? _answers.Dequeue() : Press(DialogResult.Cancel);
                    f.BeginInvoke(new Action(() => answer(f)));
                }
            };
            _timer.Start();
        }

        public static Action<Form> Press(DialogResult Result) { return f => f.DialogResult = Result; }

        /// <summary>Types a name into Mono's file dialog and presses its Open or Save button.</summary>
        public static Action<Form> FileName(string Path)
        {
            return f =>
            {
                All(f).OfType<ComboBox>().First(c => c.DropDownStyle != ComboBoxStyle.DropDownList).Text = Path;
                All(f).OfType<Button>().First(b => b == f.AcceptButton).PerformClick();
            };
        }

        private static IEnumerable<Control> All(Control Parent)
        {
            return new[] { Parent }.Concat(Parent.Controls.Cast<Control>().SelectMany(All));
        }

        public void Dispose() { _timer.Dispose(); }

        public static T Get<T>(object Owner, string Name)
        {
            return (T)Owner.GetType().GetField(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(Owner);
        }

        public static object Call(object Owner, string Name, params object[] Args)
        {
            var method = Owner.GetType().GetMethod(Name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
            try { return method.Invoke(Owner, Args.Length == 0 && method.GetParameters().Length == 2 ? new object[] { Owner, EventArgs.Empty } : Args); }
            catch (TargetInvocationException ex) { throw ex.InnerException; }
        }
    }
}
