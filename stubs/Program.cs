// Stubs.exe: the stand-in for the outside programs that FileDepUI starts. Its build copies it
// next to FileDepUI.exe under each program's name, and it does the work of the name it was
// started under.
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Threading;

namespace Stubs
{
    public class Program
    {
        public static int Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            string location = Assembly.GetEntryAssembly().Location.Replace('\\', '/');
            switch(Path.GetFileNameWithoutExtension(location).ToUpperInvariant())
            {
                case "FILEDEP":
                    FileDep.run();
                    return 0;
                case "STRONGCOMPANAL121203":
                    StrongCompAnal.run(args);
                    return 0;
                case "ANALYZER":
                    Analyzer.run(args);
                    return 0;
                case "DEPVIEW":
                    DepView.run(args);
                    return 0;
                case "MATRIXMAKER":
                    MatrixMaker.run(args);
                    return 0;
                case "RISKCALCULATOR":
                    Calculators.runRisk(args);
                    return 0;
                case "REUSABILITYINDEXCALC":
                    Calculators.runReusability(args);
                    return 0;
            }
            Console.Error.WriteLine("Stubs: started under an unknown name: " + location);
            return 1;
        }

        /// <summary>
        /// The path of fileName from an argument "folder\fileName". Mono's process start drops a
        /// '\' that stands outside quotes, so the argument may arrive as "folderfileName": the
        /// folder is what stands before the file name.
        /// </summary>
        public static string pathOf(string arg, string fileName)
        {
            string folder = arg;
            if(folder.EndsWith(fileName, StringComparison.OrdinalIgnoreCase))
                folder = folder.Substring(0, folder.Length - fileName.Length);
            folder = folder.TrimEnd('\\', '/');
            return Path.Combine(folder.Length > 0 ? folder : ".", fileName);
        }

        /// <summary>
        /// The non-empty tab-separated fields of each non-empty line of a file, after its first
        /// skip lines.
        /// </summary>
        public static ArrayList readFields(string fileName, int skip)
        {
            ArrayList lines = new ArrayList();
            foreach(string line in File.ReadAllLines(fileName))
            {
                string[] fields = line.Split(new char[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if(skip-- <= 0 && fields.Length > 0)
                    lines.Add(fields);
            }
            return lines;
        }
    }
}
