// Stands in for StrongCompAnal121203.exe, the strong component analyzer. Its arguments are the
// paths of DepTable.txt topo.txt Component.ini adjList.txt FanInForEachFile4SC.ini dfs.txt
// dfsrev.txt. It reads DepTable.txt, finds the strongly connected components of the
// dependency graph, and writes Component.ini, topo.txt and adjList.txt; nothing in FileDepUI
// reads the other three, and they stay unwritten.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Stubs
{
    public class StrongCompAnal
    {
        private ArrayList files = new ArrayList();//in DepTable.txt order
        private Hashtable depsOf = new Hashtable();
        private Hashtable indexOf = new Hashtable();
        private Hashtable lowLinkOf = new Hashtable();
        private Stack stack = new Stack();
        private Hashtable componentOf = new Hashtable();
        private ArrayList components = new ArrayList();//each an ArrayList of files, dependencies first

        public static void run(string[] args)
        {
            StrongCompAnal anal = new StrongCompAnal();
            anal.readDepTable(Program.pathOf(args[0], "DepTable.txt"));
            foreach(string file in anal.files)
                if(!anal.indexOf.ContainsKey(file))
                    anal.connect(file);
            anal.write(Program.pathOf(args[2], "Component.ini"), Program.pathOf(args[1], "topo.txt"), Program.pathOf(args[3], "adjList.txt"));
        }

        private void readDepTable(string fileName)
        {
            foreach(string[] fields in Program.readFields(fileName, 0))
            {
                if(depsOf.ContainsKey(fields[0]))
                    continue;
                files.Add(fields[0]);
                ArrayList deps = new ArrayList();
                for(int i = 1; i < fields.Length; i++)
                    deps.Add(fields[i]);
                depsOf.Add(fields[0], deps);
            }
        }

        /// <summary>
        /// Tarjan's algorithm: a component is closed after every component it depends on.
        /// </summary>
        private void connect(string file)
        {
            indexOf[file] = lowLinkOf[file] = indexOf.Count;
            stack.Push(file);
            foreach(string dep in (ArrayList)depsOf[file])
            {
                if(!depsOf.ContainsKey(dep))
                    continue;
                if(!indexOf.ContainsKey(dep))
                {
                    connect(dep);
                    lowLinkOf[file] = Math.Min((int)lowLinkOf[file], (int)lowLinkOf[dep]);
                }
                else if(stack.Contains(dep))
                    lowLinkOf[file] = Math.Min((int)lowLinkOf[file], (int)indexOf[dep]);
            }
            if((int)lowLinkOf[file] != (int)indexOf[file])
                return;
            ArrayList members = new ArrayList();
            string member;
            do
            {
                member = (string)stack.Pop();
                members.Add(member);
                componentOf[member] = members;
            } while(member != file);
            // Members in DepTable.txt order, so that the first stands for the component.
            members.Sort(new FileOrder(files));
            components.Add(members);
        }

        private void write(string componentFile, string topoFile, string adjListFile)
        {
            ArrayList byFirstMember = new ArrayList();
            foreach(string file in files)
                if((string)((ArrayList)componentOf[file])[0] == file)
                    byFirstMember.Add(componentOf[file]);

            StringBuilder compText = new StringBuilder();
            StringBuilder adjText = new StringBuilder();
            foreach(ArrayList members in byFirstMember)
            {
                compText.Append(members[0] + "\t" + members.Count + "\t");
                if(members.Count > 1)
                    foreach(string member in members)
                        compText.Append(member + "\t");
                compText.Append('\n');

                ArrayList adjacent = new ArrayList();
                foreach(string member in members)
                    foreach(string dep in (ArrayList)depsOf[member])
                    {
                        ArrayList depComponent = (ArrayList)componentOf[dep];
                        if(depComponent != null && depComponent != members && !adjacent.Contains(depComponent[0]))
                            adjacent.Add(depComponent[0]);
                    }
                adjText.Append(members[0] + "\t");
                foreach(string first in adjacent)
                    adjText.Append(first + "\t");
                adjText.Append('\n');
            }

            // Tarjan closes dependencies first; reversed, each component comes before the ones
            // it depends on.
            StringBuilder topoText = new StringBuilder();
            for(int i = components.Count - 1; i >= 0; i--)
                topoText.Append(((ArrayList)components[i])[0] + "\t");
            topoText.Append('\n');

            File.WriteAllText(componentFile, compText.ToString());
            File.WriteAllText(topoFile, topoText.ToString());
            File.WriteAllText(adjListFile, adjText.ToString());
        }

        private class FileOrder : IComparer
        {
            private ArrayList files;

            public FileOrder(ArrayList files)
            {
                this.files = files;
            }

            public int Compare(object x, object y)
            {
                return files.IndexOf(x) - files.IndexOf(y);
            }
        }
    }
}
