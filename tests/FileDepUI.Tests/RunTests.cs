/*
 * Runs the form end to end on a small C tree built on disk and checks the reports written into its
 * output folder. MakeTree, Read and the Finder list of executables are shared with the tools
 * tests. One test clicks Run with preprocessing off; the other runs FileDep.exe directly on an
 * input file list and then clicks Generate Metrics. Reports name files by paths under
 * SysUserInclRemoved in the output folder, joined with backslashes.
 */
using System;
using System.IO;
using System.Linq;
using Xunit;

namespace FileDepUI.Tests
{
    public class RunTests
    {
        /// <summary>
        /// These executables are handed to CopyTools before any run.
        /// </summary>
        public static readonly string[] Finder = { "FileDep.exe", "StrongCompAnal121203.exe", "ANALYZER.exe" };

        /// <summary>
        /// A small C tree: a.h and lib/b.h include each other, main.c includes a.h and util.h
        /// and nobody includes it; main.c defines a global and a function with an if. The
        /// output folder beside it has a space in its name.
        /// </summary>
        public static string MakeTree(string folder)
        {
            string proj = Path.Combine(folder, "proj");
            Directory.CreateDirectory(Path.Combine(proj, "lib"));
            // a.h and lib/b.h include each other through relative paths, which gives the one
            // two-file component the reports expect.
            File.WriteAllText(Path.Combine(proj, "a.h"), "#include \"lib/b.h\"\nstruct point { int x; };\n");
            File.WriteAllText(Path.Combine(proj, "lib", "b.h"), "#include \"../a.h\"\nextern int counter;\n");
            File.WriteAllText(Path.Combine(proj, "util.h"), "int twice(int x);\n");
            File.WriteAllText(Path.Combine(proj, "main.c"),
                "#include <stdio.h>\n#include \"a.h\"\n#include \"util.h\"\n\nint counter = 0;\n\n" +
                "int main(void)\n{\n    if (counter > 1)\n        return 1;\n    return 0;\n}\n");
            // Because of the space in this folder name, the tools receive an output path that
            // contains a space.
            Directory.CreateDirectory(Path.Combine(folder, "out dir"));
            return proj;
        }

        public static string[] Read(string outFolder, string file)
        {
            return File.ReadAllLines(Path.Combine(outFolder, file));
        }

        [Fact]
        public void RunWritesTheReportsOfTheTree()
        {
            string folder = FormSession.NewFolder();
            string proj = MakeTree(folder);
            string outFolder = Path.Combine(folder, "out dir");
            using (FormSession s = new FormSession("PROJECT_PATH=" + proj + "\nOUTPUT_PATH=" + outFolder + "\nRUN_PREPROCESSOR=NO\n"))
            {
                s.CopyTools(Finder);
                s.Click("RunButton");
            }
            string name = outFolder + "\\SysUserInclRemoved\\";

            // main.c is the only file that nothing includes.
            Assert.Equal(new string[] { name + "main.c" }, Read(outFolder, "UnUsedFiles.txt"));
            // One component of size 2, made of a.h and lib/b.h.
            Assert.Contains("2\t1", Read(outFolder, "ComponentDensity.ini"));

            string[] metrics = Read(outFolder, "ManyMetrics-CC-LOC-Etc.ini");
            string[] header = metrics[0].Split('\t');
            // The report has a header and four rows: a.h, lib/b.h, util.h and main.c. stdio.h is a
            // system include and gets no row.
            Assert.Equal(5, metrics.Length);
            string[] main = metrics.Single(l => l.Contains(name + "main.c")).Split('\t');
            string[] a = metrics.Single(l => l.Contains(name + "a.h")).Split('\t');
            Func<string[], string, string> column = (row, title) => row[Array.IndexOf(header, title)];
            // The single if gives main a cyclomatic complexity of 2.
            Assert.Equal("2", column(main, "Max CC"));
            Assert.Equal("5", column(main, "Max FunSize"));
            // All 12 lines of main.c count, blank lines included.
            Assert.Equal("12", column(main, "Total LOC"));
            // counter is the one global defined in main.c.
            Assert.Equal("1", column(main, "GObj Decl Count"));
            // main.c's fan-out comes from a.h and util.h; stdio.h does not count.
            Assert.Equal("2", column(main, "Fan-out"));
            Assert.Equal("2", column(a, "SC Size"));
            // a.h is included by both main.c and lib/b.h.
            Assert.Equal("2", column(a, "Fan-in"));

            // main.c first, the a.h/b.h component last, each file numbered from 4 down to 1.
            string[] plot = Read(outFolder, "DepPlotAfterExpandingSC.ini");
            Assert.Equal(new string[] { "1", "2", "3", "4" }, plot.Select(l => l.Split('\t')[0]).Distinct().OrderBy(n => n));
            // main.c is numbered 4 and util.h 3, which leaves 2 and 1 for the a.h/b.h files.
            Assert.Contains("4\t3\t" + name + "main.c\t" + name + "util.h", plot);
            Assert.Contains("3\t0\t" + name + "util.h\t", plot);
            Directory.Delete(folder, true);
        }

        [Fact]
        public void GenerateMetricsRewritesTheReportsFromAnInputFileRun()
        {
            string folder = FormSession.NewFolder();
            string proj = MakeTree(folder);
            string outFolder = Path.Combine(folder, "out dir");
            string list = Path.Combine(folder, "files.txt");
            File.WriteAllLines(list, new string[] { Path.Combine(proj, "main.c"), Path.Combine(proj, "util.h") });
            // The stale UnUsedFiles.txt makes sure the assertion below sees a report rewritten by
            // Generate Metrics, not an old one.
            File.WriteAllText(Path.Combine(outFolder, "UnUsedFiles.txt"), "stale\n");
            // There is no PROJECT_PATH here: the files come from the list, with the tree's folder
            // given as the shared path.
            using (FormSession s = new FormSession("OUTPUT_PATH=" + outFolder + "\nUSE_INPUT_FILE_NAME=YES\nINPUT_FILE_NAME=" + list
                + "\nSHARED_PATH_OF_SOURCE_FILES=" + proj + "\n"))
            {
                s.CopyTools(Finder);
                // FileDep.exe is run directly first, so its output exists before Generate Metrics
                // is clicked.
                RunExternalApplications.startProcess("FileDep.exe", "", true, false);
                s.Click("GenerateMetricsButton");
            }
            string name = outFolder + "\\SysUserInclRemoved\\";

            Assert.Equal(new string[] { name + "main.c" }, Read(outFolder, "UnUsedFiles.txt"));
            // Only the two listed files appear, so a.h and b.h are absent from the order.
            Assert.Equal(new string[] { name + "main.c", name + "util.h" }, Read(outFolder, "TopSortedFilesAfterSC.txt"));
            string[] metrics = Read(outFolder, "ManyMetrics-CC-LOC-Etc.ini");
            // The report holds a header plus one row per listed file.
            Assert.Equal(3, metrics.Length);
            // This prefix is compared by position, so reordering columns breaks this check, unlike
            // the title lookups in the other test.
            Assert.StartsWith("0\t1\t2\t2\t2.00\t5\t5.00\t1\t1\t1\t12\t", metrics[1]);
            Directory.Delete(folder, true);
        }
    }
}
