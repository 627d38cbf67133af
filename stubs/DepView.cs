// Stands in for DepView.exe, the 2D dependency viewer, a renderer that is not rebuilt here: it
// draws nothing. Its arguments are the paths of Component.ini adjList.txt topo.txt
// FanInForEachFile.ini FanOutForEachFile.ini. It writes DepView.txt into its current folder: a
// line per entry of topo.txt, in order: its name, its component size, its fan-in and fan-out,
// and the names that adjList.txt gives it.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Stubs
{
    public class DepView
    {
        public static void run(string[] args)
        {
            Hashtable sizeOf = secondField(Program.pathOf(args[0], "Component.ini"), 0);
            Hashtable fanInOf = secondField(Program.pathOf(args[3], "FanInForEachFile.ini"), 2);
            Hashtable fanOutOf = secondField(Program.pathOf(args[4], "FanOutForEachFile.ini"), 2);
            Hashtable adjacentOf = new Hashtable();
            foreach(string[] fields in Program.readFields(Program.pathOf(args[1], "adjList.txt"), 0))
                adjacentOf[fields[0]] = fields;

            StringBuilder view = new StringBuilder();
            foreach(string[] fields in Program.readFields(Program.pathOf(args[2], "topo.txt"), 0))
                foreach(string name in fields)
                {
                    view.Append(name + "\t" + sizeOf[name] + "\t" + fanInOf[name] + "\t" + fanOutOf[name]);
                    string[] adjacent = (string[])adjacentOf[name];
                    for(int i = 1; adjacent != null && i < adjacent.Length; i++)
                        view.Append("\t" + adjacent[i]);
                    view.Append('\n');
                }
            File.WriteAllText("DepView.txt", view.ToString());
        }

        private static Hashtable secondField(string fileName, int skip)
        {
            Hashtable values = new Hashtable();
            foreach(string[] fields in Program.readFields(fileName, skip))
                if(fields.Length > 1)
                    values[fields[0]] = fields[1];
            return values;
        }
    }
}
