// Stands in for ANALYZER.exe, the file internal metrics analyzer. It reads the source file
// named by its argument and writes FileMetricByAnal.txt into its current folder: a header
// line, then max CC, total CC, average CC, max function size, average function size, function
// count, total lines, number of changes and duration of changes. There is no change history
// here, so both change figures are 0.
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace Stubs
{
    public class Analyzer
    {
        private static readonly Regex branch = new Regex(@"\b(if|for|while|case|catch)\b|&&|\|\||\?");

        public static void run(string[] args)
        {
            string text = File.ReadAllText(args[0]);
            string code = stripCode(text);
            int totalLines = text.Split('\n').Length - (text.EndsWith("\n") ? 1 : 0);

            // A function is a {...} block at file scope whose '{' follows a ')'.
            int functions = 0, maxCC = 0, totalCC = 0, maxSize = 0, totalSize = 0;
            int depth = 0, line = 1, start = 0, startLine = 0;
            bool inFunction = false;
            for(int i = 0; i < code.Length; i++)
            {
                char c = code[i];
                if(c == '\n')
                    line++;
                else if(c == '{' && depth++ == 0)
                {
                    inFunction = code.Substring(0, i).TrimEnd().EndsWith(")");
                    start = i;
                    startLine = line;
                }
                else if(c == '}' && depth > 0 && --depth == 0 && inFunction)
                {
                    int cc = 1 + branch.Matches(code.Substring(start, i - start + 1)).Count;
                    int size = line - startLine + 1;
                    functions++;
                    totalCC += cc;
                    totalSize += size;
                    maxCC = Math.Max(maxCC, cc);
                    maxSize = Math.Max(maxSize, size);
                }
            }
            double avgCC = functions > 0 ? (double)totalCC / functions : 0;
            double avgSize = functions > 0 ? (double)totalSize / functions : 0;

            File.WriteAllText("FileMetricByAnal.txt",
                "Max CC\tTotal CC\tAvg CC\tMax FunSize\tAvg FuncSize\t# of Func\tTotal LOC\tNumber of Changes\tDuration of Changes\n"
                + string.Join("\t", new string[] { maxCC.ToString(), totalCC.ToString(), avgCC.ToString("0.00"),
                    maxSize.ToString(), avgSize.ToString("0.00"), functions.ToString(), totalLines.ToString(), "0", "0" }) + "\n");
        }

        /// <summary>
        /// The code with its comments, string and character literals and preprocessor lines
        /// turned to spaces, its line breaks kept.
        /// </summary>
        public static string stripCode(string text)
        {
            StringBuilder code = new StringBuilder(text);
            bool lineStart = true;
            int i = 0;
            while(i < text.Length)
            {
                char c = text[i];
                char next = i + 1 < text.Length ? text[i + 1] : '\0';
                int end = i + 1;
                if(c == '/' && next == '/')
                    end = lineEnd(text, i, false);
                else if(c == '/' && next == '*')
                    end = text.IndexOf("*/", i + 2) < 0 ? text.Length : text.IndexOf("*/", i + 2) + 2;
                else if(c == '#' && lineStart)
                    end = lineEnd(text, i, true);
                else if(c == '"' || c == '\'')
                {
                    while(end < text.Length && text[end] != c && text[end] != '\n')
                        end += text[end] == '\\' ? 2 : 1;
                    end = Math.Min(end + 1, text.Length);
                }
                else
                {
                    if(c == '\n')
                        lineStart = true;
                    else if(!char.IsWhiteSpace(c))
                        lineStart = false;
                    i++;
                    continue;
                }
                for(int k = i; k < end; k++)
                    if(text[k] != '\n')
                        code[k] = ' ';
                i = end;
            }
            return code.ToString();
        }

        /// <summary>
        /// Where the line that holds index i ends (before its '\n'); with continued true, a line
        /// ending in '\' goes on to the next.
        /// </summary>
        private static int lineEnd(string text, int i, bool continued)
        {
            int end = text.IndexOf('\n', i);
            while(continued && end > 0 && text[end - 1] == '\\' || continued && end > 1 && text[end - 1] == '\r' && text[end - 2] == '\\')
                end = text.IndexOf('\n', end + 1);
            return end < 0 ? text.Length : end;
        }
    }
}
