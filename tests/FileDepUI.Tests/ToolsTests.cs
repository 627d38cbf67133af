/*
 * Runs the follow-on tools on what a Run leaves in the output folder. For each test the
 * constructor builds a fresh folder, tree and session, copies the analysis and tool executables,
 * and clicks Run. Dispose closes the session before deleting the folder. The risk and reusability
 * tests make the matrix first, because each test starts from a fresh Run.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using Xunit;

namespace FileDepUI.Tests
{
    /// <summary>
    /// The jobs that start on what a Run left in the output folder, on the tree of RunTests:
    /// main.c, then util.h, then the a.h/b.h component in topological order.
    /// </summary>
    public class ToolsTests : IDisposable
    {
        private readonly string folder = FormSession.NewFolder();
        private readonly string outFolder;
        private readonly string name;
        private readonly FormSession session;

        public ToolsTests()
        {
            string proj = RunTests.MakeTree(folder);
            outFolder = Path.Combine(folder, "out dir");
            // Reports name files by this prefix.
            name = outFolder + "\\SysUserInclRemoved\\";
            session = new FormSession("PROJECT_PATH=" + proj + "\nOUTPUT_PATH=" + outFolder + "\nRUN_PREPROCESSOR=NO\n");
            session.CopyTools(RunTests.Finder);
            session.CopyTools("DepView.exe", "MatrixMaker.exe", "RiskCalculator.exe", "ReusabilityIndexCalc.exe");
            session.Click("RunButton");
        }

        public void Dispose()
        {
            // The session is disposed before its folder is deleted.
            session.Dispose();
            Directory.Delete(folder, true);
        }

        [Fact]
        public void DepViewListsTheTopoEntries()
        {
            session.Click("ShowDepViewButton");
            // DepView.txt is looked for in the session folder, not the output folder.
            string view = Path.Combine(session.Folder, "DepView.txt");
            Stopwatch waited = Stopwatch.StartNew();
            // The test polls every 100 ms for up to 60 seconds until the file appears, then waits
            // a further half second before reading the whole file.
            while (!File.Exists(view) && waited.Elapsed < TimeSpan.FromSeconds(60))
                Thread.Sleep(100);
            Thread.Sleep(500);
            // The a.h/b.h component is listed once, under a.h.
            Assert.Equal(new string[] {
                name + "main.c\t1\t0\t2\t" + name + "a.h\t" + name + "util.h",
                name + "util.h\t1\t1\t0",
                name + "a.h\t2\t2\t1" }, File.ReadAllLines(view));
        }

        [Fact]
        public void MatrixMakerMarksEachDependency()
        {
            session.ClickMenu("MatrixMakerMenuItem");
            // Rows and columns follow the same order: main.c, util.h, a.h, lib\b.h. A 1 marks that
            // the row file includes the column file, so main.c has a 1 under util.h and under a.h.
            Assert.Equal(new string[] {
                name + "main.c\t0\t1\t1\t0",
                name + "util.h\t0\t0\t0\t0",
                name + "a.h\t0\t0\t0\t1",
                name + "lib\\b.h\t0\t0\t1\t0" }, RunTests.Read(outFolder, "Matrix.txt"));
        }

        [Fact]
        public void RiskCalculatorRunsInTheOutputFolderFromItsCopy()
        {
            session.ClickMenu("MatrixMakerMenuItem");
            session.ClickMenu("RunRiskCalcMenuItem");
            Assert.True(File.Exists(Path.Combine(outFolder, "RiskValues.txt")));
            Assert.True(File.Exists(Path.Combine(outFolder, "RiskCalculator.exe")));
            // After the calculator has run in the output folder, the current directory is back at
            // the session folder.
            Assert.Equal(session.Folder, Directory.GetCurrentDirectory());
            // There is one value per matrix row, in the matrix's file order.
            Assert.Equal(new string[] { "0", "0.3333", "0.6667", "0.6667" },
                RunTests.Read(outFolder, "RiskValues.txt").Select(l => l.Split('\t')[1]));
        }

        [Fact]
        public void ReusabilityCalculatorWritesItsIndex()
        {
            session.ClickMenu("MatrixMakerMenuItem");
            session.ClickMenu("RunReusabilityCalcMenu");
            Assert.Equal(new string[] { name + "main.c\t0", name + "util.h\t1", name + "a.h\t0.6667", name + "lib\\b.h\t0.6667" },
                RunTests.Read(outFolder, "ReusabilityIndex.txt"));
        }
    }
}
