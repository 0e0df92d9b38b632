using System;
using System.IO;
using System.Windows.Forms;
using Aldevia.LabelPrint.Library;

namespace Aldevia.LabelPrint.Tests
{
    /// <summary>
    /// The main window as the program opens it after the licence check, with the settings pointing
    /// at the stand-in printer. The program reads its media from beside the running executable,
    /// which under the test host is the host's, so the shipped media are put there for the test.
    /// </summary>
    sealed class MainWindow : IDisposable
    {
        public readonly frmMain Form;
        public string MissingMedia;
        private readonly string _media = Path.Combine(Path.GetDirectoryName(Application.ExecutablePath), "Images");
        private readonly bool _placed;

        public MainWindow()
        {
            Configuration.DefaultPrinter = "PDF";
            Configuration.SaveLocation = Path.Combine(Path.GetTempPath(), "signs-" + Guid.NewGuid());
            Directory.CreateDirectory(Configuration.SaveLocation);
            if (!Directory.Exists(_media))
            {
                Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Images"), _media);
                _placed = true;
            }
            Form = new frmMain();
            using (new Ui(f => { MissingMedia = f.Controls["txtSizes"].Text; f.DialogResult = DialogResult.OK; }))
                Form.Show();
        }

        private static void Copy(string From, string To)
        {
            Directory.CreateDirectory(To);
            foreach (string file in Directory.GetFiles(From)) File.Copy(file, Path.Combine(To, Path.GetFileName(file)));
            foreach (string dir in Directory.GetDirectories(From)) Copy(dir, Path.Combine(To, Path.GetFileName(dir)));
        }

        public T Get<T>(string Name) { return Ui.Get<T>(Form, Name); }

        public object Call(string Name, params object[] Args) { return Ui.Call(Form, Name, Args); }

        public void Dispose()
        {
            Form.Dispose();
            if (_placed) Directory.Delete(_media, true);
        }
    }
}
