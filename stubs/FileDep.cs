// Stands in for FileDep.exe, the dependency finder. It reads settings.txt in its current
// folder and follows #include lines only: the type, global object and function options of
// the real finder are left alone. Into the output folder it writes the include-free copies
// (SysUserInclRemoved), DepTable.txt, DepTableTabDelimited.txt, FanInForEachFile.ini,
// FanOutForEachFile.ini and GObjectTable.txt.
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs
{
    public class FileDep
    {
        private static readonly string[] sourceExtensions = { ".c", ".cc", ".cpp", ".cxx", ".h", ".hh", ".hpp" };
        private static readonly Regex includeLine = new Regex(@"^\s*#\s*include\b");
        private static readonly Regex includedName = new Regex(@"^\s*#\s*include\s*[<""]([^>""]+)[>""]");

        public static void run()
        {
            Hashtable settings = readSettings("settings.txt");
            // OUT: the output path with one trailing '\' removed, as the form maps it back.
            string outPath = setting(settings, "OUTPUT_PATH");
            if(outPath.EndsWith("\\"))
                outPath = outPath.Remove(outPath.Length - 1);
            string outDir = outPath.Replace('\\', '/');
            string removedDir = Path.GetFullPath(Path.Combine(outDir, "SysUserInclRemoved"));
            bool useInputFile = setting(settings, "USE_INPUT_FILE_NAME") == "YES";
            string root = fullPath(setting(settings, useInputFile ? "SHARED_PATH_OF_SOURCE_FILES" : "PROJECT_PATH"));

            if(setting(settings, "RUN_PREPROCESSOR") == "YES" && Directory.Exists(removedDir))
                Directory.Delete(removedDir, true);

            // Each source's full path, and its path relative to the root.
            ArrayList sources = new ArrayList();
            if(useInputFile)
            {
                foreach(string line in File.ReadAllLines(setting(settings, "INPUT_FILE_NAME").Replace('\\', '/')))
                    if(line.Trim().Length > 0)
                        sources.Add(fullPath(line.Trim()));
            }
            else
            {
                foreach(string file in Directory.GetFiles(root, "*", SearchOption.AllDirectories))
                    if(Array.IndexOf(sourceExtensions, Path.GetExtension(file).ToLowerInvariant()) >= 0
                        && !file.StartsWith(removedDir + "/"))
                        sources.Add(Path.GetFullPath(file));
            }
            Hashtable relOf = new Hashtable();
            string[] rels = new string[sources.Count];
            for(int i = 0; i < rels.Length; i++)
            {
                string file = (string)sources[i];
                rels[i] = file.StartsWith(root + "/") ? file.Substring(root.Length + 1) : file.TrimStart('/');
                relOf[file] = rels[i];
            }
            string[] sorted = (string[])sources.ToArray(typeof(string));
            Array.Sort(rels, sorted, StringComparer.Ordinal);
            sources = new ArrayList(sorted);

            Hashtable nameOf = new Hashtable();
            foreach(string file in sources)
                nameOf[file] = outPath + "\\SysUserInclRemoved\\" + ((string)relOf[file]).Replace('/', '\\');

            StringBuilder depTable = new StringBuilder();
            StringBuilder gObjects = new StringBuilder();
            Hashtable fanIn = new Hashtable();
            Hashtable fanOut = new Hashtable();
            foreach(string file in sources)
                fanIn[file] = 0;
            foreach(string file in sources)
            {
                string[] lines = File.ReadAllLines(file);
                ArrayList deps = new ArrayList();
                StringBuilder withoutIncludes = new StringBuilder();
                foreach(string line in lines)
                {
                    Match m = includedName.Match(line);
                    if(m.Success)
                    {
                        string included = m.Groups[1].Value.Replace('\\', '/');
                        string dep = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(file), included));
                        if(!nameOf.ContainsKey(dep))
                            dep = Path.GetFullPath(Path.Combine(root, included));
                        if(nameOf.ContainsKey(dep) && !deps.Contains(dep))
                            deps.Add(dep);
                    }
                    if(!includeLine.IsMatch(line))
                        withoutIncludes.Append(line).Append('\n');
                }

                string copy = Path.Combine(removedDir, (string)relOf[file]);
                Directory.CreateDirectory(Path.GetDirectoryName(copy));
                File.WriteAllText(copy, withoutIncludes.ToString());

                depTable.Append(nameOf[file]).Append('\t');
                foreach(string dep in deps)
                {
                    depTable.Append(nameOf[dep]).Append('\t');
                    fanIn[dep] = (int)fanIn[dep] + 1;
                }
                depTable.Append('\n');
                fanOut[file] = deps.Count;

                foreach(string[] global in findGlobals(Analyzer.stripCode(string.Join("\n", lines))))
                    gObjects.Append(string.Join("\t", new string[] { global[0], global[1], global[2], "", "", "", "", "", (string)nameOf[file] })).Append('\n');
            }

            File.WriteAllText(Path.Combine(outDir, "DepTable.txt"), depTable.ToString());
            File.WriteAllText(Path.Combine(outDir, "DepTableTabDelimited.txt"), depTable.ToString());
            File.WriteAllText(Path.Combine(outDir, "GObjectTable.txt"), gObjects.ToString());
            writeCounts(Path.Combine(outDir, "FanInForEachFile.ini"), "Fan In", sources, nameOf, fanIn);
            writeCounts(Path.Combine(outDir, "FanOutForEachFile.ini"), "Fan Out", sources, nameOf, fanOut);
        }

        private static void writeCounts(string fileName, string title, ArrayList sources, Hashtable nameOf, Hashtable counts)
        {
            StringBuilder text = new StringBuilder();
            text.Append(title + " For Each File\n");
            text.Append("File Name\t" + title + "\n");
            foreach(string file in sources)
                text.Append(nameOf[file] + "\t" + counts[file] + "\n");
            File.WriteAllText(fileName, text.ToString());
        }

        /// <summary>
        /// The global variables that code (stripped of comments, literals and preprocessor lines)
        /// defines at file scope, each as its name, type and line: a statement outside braces
        /// that ends in ';', has no '(', and is no typedef, extern, or bare
        /// struct/union/enum/class declaration.
        /// </summary>
        public static ArrayList findGlobals(string code)
        {
            ArrayList globals = new ArrayList();
            StringBuilder statement = new StringBuilder();
            int depth = 0, line = 1, statementLine = 1;
            foreach(char c in code)
            {
                if(depth == 0)
                {
                    if(c == ';')
                    {
                        addGlobals(globals, statement.ToString(), statementLine);
                        statement.Length = 0;
                    }
                    else if(c == '{')
                        depth++;
                    else
                    {
                        if(statement.ToString().Trim().Length == 0 && !char.IsWhiteSpace(c))
                            statementLine = line;
                        statement.Append(c);
                    }
                }
                else if(c == '{')
                    depth++;
                else if(c == '}' && --depth == 0)
                {
                    // A function body or a namespace ends its statement; a struct body or an
                    // initializer stands as "{}" in it.
                    string head = statement.ToString().Trim();
                    if(head.Contains("(") || head.StartsWith("namespace") || head.StartsWith("extern"))
                        statement.Length = 0;
                    else
                        statement.Append(" {} ");
                }
                if(c == '\n')
                    line++;
            }
            return globals;
        }

        private static void addGlobals(ArrayList globals, string statement, int line)
        {
            string text = Regex.Replace(statement, @"\s+", " ").Trim();
            if(text.Length == 0 || text.Contains("("))
                return;
            string[] words = text.Split(' ');
            if(words[0] == "typedef" || words[0] == "extern")
                return;
            string type = null;
            string declarators = text;
            if(words[0] == "struct" || words[0] == "union" || words[0] == "enum" || words[0] == "class")
            {
                int body = text.IndexOf("{}");
                if(body >= 0)
                {
                    type = text.Substring(0, body).Trim();
                    declarators = text.Substring(body + 2).Trim();
                }
                if(declarators.Length == 0 || (body < 0 && words.Length < 3))
                    return;//a bare declaration
            }
            foreach(string declarator in declarators.Split(','))
            {
                string beforeValue = declarator.Split('=')[0];
                Match name = Regex.Match(beforeValue, @"([A-Za-z_]\w*)\s*(\[[^\]]*\]\s*)*$");
                if(!name.Success)
                    continue;
                if(type == null)
                    type = beforeValue.Substring(0, name.Index).Trim();
                globals.Add(new string[] { name.Groups[1].Value, type, line.ToString() });
            }
        }

        private static string fullPath(string path)
        {
            return Path.GetFullPath(path.Replace('\\', '/')).TrimEnd('/');
        }

        private static string setting(Hashtable settings, string key)
        {
            return settings.ContainsKey(key) ? (string)settings[key] : "";
        }

        /// <summary>
        /// The first value of each key in a settings file of "key=value" lines.
        /// </summary>
        private static Hashtable readSettings(string fileName)
        {
            Hashtable settings = new Hashtable();
            foreach(string line in File.ReadAllLines(fileName))
            {
                int index = line.IndexOf('=');
                if(line.StartsWith("//") || index < 0)
                    continue;
                string key = line.Substring(0, index);
                if(!settings.ContainsKey(key))
                    settings.Add(key, line.Substring(index + 1));
            }
            return settings;
        }
    }
}
