using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using FileDepUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileDepUI.Tests
{
    /// <summary>
    /// A fresh temp folder with its own settings.txt, made the current folder, and the form
    /// that Main would run, shown. A timer closes any box the program opens, and the test
    /// fails on it, so that no test waits on a modal box.
    /// </summary>
    public class FormSession : IDisposable
    {
        public readonly string Folder;
        public readonly FileDepForm Form;
        public string BoxSeen = null;
        private readonly string previousDir;
        private readonly Timer boxWatch = new Timer();

        public FormSession(string settings)
        {
            Folder = Path.Combine(Path.GetTempPath(), "FileDepUI-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "settings.txt"), settings);
            previousDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Folder);
            Form = new FileDepForm();
            Form.Show();
            boxWatch.Interval = 200;
            boxWatch.Tick += closeBoxes;
            boxWatch.Start();
        }

        private void closeBoxes(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open == Form)
                    continue;
                BoxSeen = "a box opened: " + open.Text;
                open.Close();
                return;
            }
        }

        public T Get<T>(string field)
        {
            return (T)typeof(FileDepForm).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public).GetValue(Form);
        }

        /// <summary>
        /// Shows the tab that holds the button, as a user would, then clicks it.
        /// </summary>
        public void Click(string button)
        {
            Control tab = Get<Button>(button);
            while (!(tab is TabPage))
                tab = tab.Parent;
            Get<TabControl>("TabControl1").SelectedTab = (TabPage)tab;
            Get<Button>(button).PerformClick();
            Application.DoEvents();
            Assert.Null(BoxSeen);
        }

        public void Dispose()
        {
            boxWatch.Stop();
            Form.Close();
            Form.Dispose();
            Directory.SetCurrentDirectory(previousDir);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }
    }
}
