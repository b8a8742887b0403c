// Stand-in for the product's setup program, which can't be had here. It takes the arguments that
// InstallationProgress passes (/exenoui APPDIR="<folder>" /qn /l*v "<log>"), creates the APPDIR
// folder and writes the verbose log at the path after /l*v, naming that folder.
using System;
using System.IO;

namespace SolidEdge2DNesting
{
    static class Program
    {
        static int Main(string[] args)
        {
            string strAppDir = "";
            string strLogFile = "";
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i].StartsWith("APPDIR=", StringComparison.OrdinalIgnoreCase))
                {
                    strAppDir = args[i].Substring("APPDIR=".Length).Trim('"');
                }
                else if (args[i].Equals("/l*v", StringComparison.OrdinalIgnoreCase) && i + 1 < args.Length)
                {
                    strLogFile = args[++i];
                }
            }

            Directory.CreateDirectory(strAppDir);

            if (strLogFile.Length > 0)
            {
                File.WriteAllText(strLogFile, "Arguments: " + string.Join(" ", args) + Environment.NewLine +
                                              "Installed to: " + strAppDir + Environment.NewLine);
            }
            return 0;
        }
    }
}
