// Stand-in for insd5.exe, insd6.exe and insd7.exe, the stock-availability programs of the same
// system that the order form starts from its menu (an item in a warehouse by period, an item by
// warehouse, the physical stock of the order's items): they are not available. One program, built
// as insd.exe and copied under the three names beside voucher.exe by src/voucher.csproj, that
// prints the name it was started as and its arguments, and appends them as one line
// "<program> <arguments>" to insd.log beside it.
using System;
using System.IO;
using System.Reflection;

namespace insd
{
    internal static class Program
    {
        private static void Main(string[] args)
        {
            string exe = Assembly.GetEntryAssembly().Location;
            string call = Path.GetFileName(exe) + " " + string.Join(" ", args);
            Console.WriteLine(call);
            File.AppendAllText(Path.Combine(Path.GetDirectoryName(exe), "insd.log"), call + Environment.NewLine);
        }
    }
}
