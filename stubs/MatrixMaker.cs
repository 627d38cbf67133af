// Stands in for MatrixMaker.exe. Its argument is the output folder. It reads
// TopSortedFilesAfterSC.txt and DepTableTabDelimited.txt there and writes Matrix.txt there: a
// line per file in TopSortedFilesAfterSC.txt order, its name, then for each file in that order
// a tab and 1 where it depends on that file, else 0.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Stubs
{
    public class MatrixMaker
    {
        public static void run(string[] args)
        {
            string folder = args[0].Replace('\\', '/');
            ArrayList files = new ArrayList();
            foreach(string[] fields in Program.readFields(Path.Combine(folder, "TopSortedFilesAfterSC.txt"), 0))
                files.Add(fields[0]);
            Hashtable depsOf = new Hashtable();
            foreach(string[] fields in Program.readFields(Path.Combine(folder, "DepTableTabDelimited.txt"), 0))
                depsOf[fields[0]] = fields;

            StringBuilder matrix = new StringBuilder();
            foreach(string file in files)
            {
                string[] deps = depsOf.ContainsKey(file) ? (string[])depsOf[file] : new string[0];
                matrix.Append(file);
                foreach(string other in files)
                    matrix.Append(Array.IndexOf(deps, other, 1) > 0 ? "\t1" : "\t0");
                matrix.Append('\n');
            }
            File.WriteAllText(Path.Combine(folder, "Matrix.txt"), matrix.ToString());
        }
    }
}
