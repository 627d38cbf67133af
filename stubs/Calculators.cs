// Stands in for RiskCalculator.exe and ReusabilityIndexCalc.exe, research calculators whose
// method this code does not state: plain replacements. Each is started inside the output
// folder with the argument "." and reads Matrix.txt there. RiskValues.txt gives each file how
// many other files depend on it directly or through others, divided by the number of files
// less one; ReusabilityIndex.txt gives 1 less the share of the other files that it depends on
// directly or through others.
using System;
using System.Collections;
using System.IO;
using System.Text;

namespace Stubs
{
    public class Calculators
    {
        public static void runRisk(string[] args)
        {
            run(args[0], "RiskValues.txt", false);
        }

        public static void runReusability(string[] args)
        {
            run(args[0], "ReusabilityIndex.txt", true);
        }

        private static void run(string folder, string outFile, bool reusability)
        {
            ArrayList rows = Program.readFields(Path.Combine(folder, "Matrix.txt"), 0);
            int n = rows.Count;
            // reaches[i,j]: file i depends on file j directly or through others.
            bool[,] reaches = new bool[n, n];
            for(int i = 0; i < n; i++)
                for(int j = 0; j < n; j++)
                    reaches[i, j] = ((string[])rows[i])[j + 1] == "1";
            for(int k = 0; k < n; k++)
                for(int i = 0; i < n; i++)
                    for(int j = 0; j < n; j++)
                        reaches[i, j] = reaches[i, j] || (reaches[i, k] && reaches[k, j]);

            StringBuilder values = new StringBuilder();
            for(int f = 0; f < n; f++)
            {
                int others = 0;
                for(int g = 0; g < n; g++)
                    if(g != f && (reusability ? reaches[f, g] : reaches[g, f]))
                        others++;
                double share = n > 1 ? (double)others / (n - 1) : 0;
                values.Append(((string[])rows[f])[0] + "\t" + (reusability ? 1 - share : share).ToString("0.####") + "\n");
            }
            File.WriteAllText(Path.Combine(folder, outFile), values.ToString());
        }
    }
}
