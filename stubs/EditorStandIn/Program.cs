// Stand-in for the external PLC program editor, the operator-interface screen editor and the updater (host
// programs, not rebuilt): appends the arguments it was started with, one line per start, to EditorStandIn.log
// beside itself and exits.
using System;
using System.IO;

static class Program
{
    static void Main(string[] args)
    {
        File.AppendAllText(Path.Combine(Path.GetDirectoryName(typeof(Program).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar)), "EditorStandIn.log"), string.Join(" ", args) + Environment.NewLine);
    }
}
