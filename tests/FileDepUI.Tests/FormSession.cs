using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FileDepUI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FileDepUI.Tests
{
    /// <summary>
    /// A timer that closes any box the program opens while it runs, and keeps its title, so
    /// that no test waits on a modal box. The main form is left open.
    /// </summary>
    public class BoxWatch : IDisposable
    {
        public string Seen = null;
        private readonly Timer timer = new Timer();

        public BoxWatch()
        {
            timer.Interval = 200;
            timer.Tick += closeBoxes;
            timer.Start();
        }

        private void closeBoxes(object sender, EventArgs e)
        {
            foreach (Form open in Application.OpenForms)
            {
                if (open is FileDepForm)
                    continue;
                Seen = "a box opened: " + open.Text;
                open.Close();
                return;
            }
        }

        public void Dispose()
        {
            timer.Stop();
            Assert.Null(Seen);
        }
    }

    /// <summary>
    /// A fresh temp folder with its own settings.txt, made the current folder, and the form
    /// that Main would run, shown, with a BoxWatch from before the form loads its settings.
    /// </summary>
    public class FormSession : IDisposable
    {
        public readonly string Folder;
        public readonly FileDepForm Form;
        public readonly BoxWatch Boxes;
        private readonly string previousDir;

        public FormSession(string settings)
        {
            Folder = NewFolder();
            File.WriteAllText(Path.Combine(Folder, "settings.txt"), settings);
            previousDir = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(Folder);
            Boxes = new BoxWatch();
            Form = new FileDepForm();
            Form.Show();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "FileDepUI-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Copies the named programs from the build output into the current folder.
        /// </summary>
        public void CopyTools(params string[] names)
        {
            string programFolder = typeof(FormSession).Assembly.GetCustomAttributes<AssemblyMetadataAttribute>()
                .First(a => a.Key == "ProgramFolder").Value;
            foreach (string name in names)
                File.Copy(Path.Combine(programFolder, name), Path.Combine(Folder, name));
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
            Assert.Null(Boxes.Seen);
        }

        public void ClickMenu(string menuItem)
        {
            Get<MenuItem>(menuItem).PerformClick();
            Application.DoEvents();
            Assert.Null(Boxes.Seen);
        }

        public void Dispose()
        {
            Form.Close();
            Form.Dispose();
            Directory.SetCurrentDirectory(previousDir);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
            Boxes.Dispose();
        }
    }
}
