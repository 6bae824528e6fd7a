// Stand-in for FibexExplorer2.exe, the separate FIBEX 2.x explorer that WeltaVia hands FIBEX 2.x files to.
// It only records the arguments it was started with, separated by '|', in FibexExplorer2.log beside itself, and prints them.
using System;
using System.IO;

namespace FibexExplorer2
{
    static class Program
    {
        static void Main(string[] args)
        {
            string line = "FibexExplorer2 started with: " + string.Join("|", args);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FibexExplorer2.log"), line + Environment.NewLine);
            Console.WriteLine(line);
        }
    }
}
