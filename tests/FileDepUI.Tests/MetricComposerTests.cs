/*
 * Checks MetricComposer's readers and report writers against small tab-separated inputs, and reads
 * back the reports it writes. Before each test the constructor writes the component, global object
 * and fan tables into a fresh folder, and every test shares them; the topological test adds its
 * own order and dependency files. Report calls run inside a BoxWatch scope, and the files they
 * write are read only after that scope ends. Dispose removes the folder along with everything the
 * composer wrote into it.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace FileDepUI.Tests
{
    /// <summary>
    /// MetricComposer's rules on small files written here. A, B, C and D stand for processed
    /// files; B and C form one component.
    /// </summary>
    public class MetricComposerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own folder, so one test's reports never feed into another's
        /// checks.
        /// </summary>
        private readonly string folder = FormSession.NewFolder();

        public MetricComposerTests()
        {
            // Each line is a component's name, its size and then its members. Only B lists two
            // members, B and C, so A and D are single-file components.
            write("Component.ini", "A\t1\t\nB\t2\tB\tC\t\nD\t1\t\n");
            // The ninth tab field names the declaring file: A declares x and S::y, and B declares
            // z and w.
            write("GObjectTable.txt", "x\tint\t1\t\t\t\t\t\tA\nS::y\tint\t2\t\t\t\t\t\tA\nz\tint\t3\t\t\t\t\t\tB\nw\tint\t4\t\t\t\t\t\tB\n");
            // Both fan tables start with two header lines before the file rows, which are listed
            // in the order D, B, C, A.
            write("FanInForEachFile.ini", "Fan In\nFile\tFan In\nD\t0\nB\t2\nC\t1\nA\t2\n");
            write("FanOutForEachFile.ini", "Fan Out\nFile\tFan Out\nD\t2\nB\t2\nC\t1\nA\t0\n");
        }

        private void write(string file, string text)
        {
            File.WriteAllText(Path.Combine(folder, file), text);
        }

        private string[] read(string file)
        {
            return File.ReadAllLines(Path.Combine(folder, file));
        }

        private MetricComposer composer()
        {
            return new MetricComposer(folder);
        }

        public void Dispose()
        {
            // The recursive delete also removes the reports the composer wrote.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void ComponentIniGivesEachMemberItsSizeAndDensityCountsComponents()
        {
            using (new BoxWatch())
            {
                MetricComposer mc = composer();
                Hashtable sizes = mc.getFileNameSCSize();
                // C has no line of its own but still gets size 2, taken from B's line where it is
                // listed as a member.
                Assert.Equal(new object[] { 1, 2, 2, 1 }, new string[] { "A", "B", "C", "D" }.Select(f => sizes[f]));
                Assert.Equal(4, sizes.Count);
                // Only B, the one multi-member component, is returned, keyed by its line's name
                // and with its members in listed order.
                Hashtable multi = mc.readStrongComponents();
                Assert.Equal(new string[] { "B" }, multi.Keys.Cast<string>());
                Assert.Equal(new object[] { "B", "C" }, ((ArrayList)multi["B"]).ToArray());

                mc.printStrongCompDensity();
            }
            // After the two header lines, each row is a size and how many components have it. A
            // and D give "1\t2", and the B/C component gives "2\t1"; sorting makes the check
            // independent of row order.
            Assert.Equal(new string[] { "1\t2", "2\t1" }, read("ComponentDensity.ini").Skip(2).OrderBy(l => l));
        }

        [Fact]
        public void TopoOrderExpandsComponentsAndDepPlotsNumberDownwards()
        {
            // topo.txt holds component names only, so C appears nowhere in it. The expected order
            // D, B, C, A shows B expanded in place into its members B and C.
            write("topo.txt", "D\tB\t\nA\t\n");
            write("adjList.txt", "D\tB\tA\t\nB\tA\t\nA\t\n");
            // adjList.txt gives edges between components and DepTableTabDelimited.txt gives edges
            // between files. The before plot below matches adjList's edges, and the after plot
            // matches the file table's.
            write("DepTableTabDelimited.txt", "D\tB\tA\t\nB\tC\t\nC\tB\tA\t\nA\t\n");
            using (new BoxWatch())
            {
                MetricComposer mc = composer();
                mc.printTopSortedFilesAfterSCDetection();
                mc.printDepPlotBeforeExpandingSC();
                mc.printDepPlotAfterExpandingSC();
            }
            Assert.Equal(new string[] { "D", "B", "C", "A" }, read("TopSortedFilesAfterSC.txt"));
            // Files are numbered downward along the order: D=3, B=2, A=1. Each row is source
            // number, target number, source and target; A has no target, so its row carries 0 and
            // an empty name.
            Assert.Equal(new string[] { "1\t0\tA\t", "2\t1\tB\tA", "3\t1\tD\tA", "3\t2\tD\tB" },
                read("DepPlotBeforeExpandingSC.ini").OrderBy(l => l));
            // With B expanded, the numbering becomes D=4, B=3, C=2, A=1. The mutual B and C edges
            // therefore appear as 3 to 2 and 2 to 3.
            Assert.Equal(new string[] { "1\t0\tA\t", "2\t1\tC\tA", "2\t3\tC\tB", "3\t2\tB\tC", "4\t1\tD\tA", "4\t3\tD\tB" },
                read("DepPlotAfterExpandingSC.ini").OrderBy(l => l));
        }

        [Fact]
        public void FanTablesSkipTwoHeaderLinesAndDensitiesCountFilesPerValue()
        {
            using (new BoxWatch())
            {
                MetricComposer mc = composer();
                // The list follows the row order of the fan tables, not name order.
                Assert.Equal(new object[] { "D", "B", "C", "A" }, mc.getProcessedFileList().ToArray());
                mc.printUnUsedFiles();
                mc.printFanInDensity();
                mc.printFanOutDensity();
            }
            // D is the only file with fan-in 0.
            Assert.Equal(new string[] { "D" }, read("UnUsedFiles.txt"));
            // Fan-in values 0, 1, 2, 2 (for D, C, B, A) give one file at 0, one at 1 and two at 2.
            // The fan-out values 2, 2, 1, 0 happen to give the same counts.
            Assert.Equal(new string[] { "0\t1", "1\t1", "2\t2" }, read("FanInDensity.ini").Skip(2).OrderBy(l => l));
            Assert.Equal(new string[] { "0\t1", "1\t1", "2\t2" }, read("FanOutDensity.ini").Skip(2).OrderBy(l => l));
        }

        [Fact]
        public void GlobalObjectsNamedWithColonAreNotCounted()
        {
            using (new BoxWatch())
            {
                Hashtable counts = composer().getFileNameGObjectCount();
                // A's S::y is left out because of its "::", which leaves A with 1.
                Assert.Equal(1, counts["A"]);
                Assert.Equal(2, counts["B"]);
            }
        }

        [Fact]
        public void ManyMetricsRowPutsEachValueUnderItsHeaderAndZeroForAnUnknownFile()
        {
            // The test expects index 0 under Max CC, index 6 under Total LOC, index 7 under Change
            // Count and index 8 under Change Duration.
            ArrayList analyzed = new ArrayList(new string[] { "4", "9", "3.00", "20", "12.50", "3", "80", "7", "30" });
            using (new BoxWatch())
            {
                MetricComposer mc = composer();
                // The header, both rows and the close run in this order, and the file is read only
                // after the close.
                mc.printHeader4ManyMetrics();
                mc.printManyMetrics("B", analyzed);
                // E appears in none of the input files, so its file-derived columns are expected
                // to read 0.
                mc.printManyMetrics("E", analyzed);
                mc.closeFileStream4ManyMetrics();
            }
            string[] rows = read("ManyMetrics-CC-LOC-Etc.ini");
            string[] header = rows[0].Split('\t');
            // Cells are found by header title, so the check does not depend on column order.
            Func<int, string, string> column = (row, title) => rows[row].Split('\t')[Array.IndexOf(header, title)];
            Assert.Equal("2", column(1, "Fan-in"));
            Assert.Equal("2", column(1, "SC Size"));
            Assert.Equal("2", column(1, "GObj Decl Count"));
            Assert.Equal("80", column(1, "Total LOC"));
            Assert.Equal("30", column(1, "Change Duration"));
            Assert.Equal("7", column(1, "Change Count"));
            Assert.Equal("0", column(1, "Fun 4 Max CC"));
            Assert.Equal("B", column(1, "File Name"));
            Assert.Equal(new string[] { "0", "0", "4" }, new string[] { "Fan-in", "Fan-out", "Max CC" }.Select(t => column(2, t)));
        }
    }
}
