// Stand-in for BakW.exe, the maker's separate backup program, which this source does not hold.
// It waits (at most ten seconds) for the program that started it to end, then copies the saved
// members, grades and settings beside it into Backup/<yyyyMMdd_HHmmss>/ there.
using System;
using System.IO;
using System.Threading;

static class BakW
{
    static void Main()
    {
        string stat = File.ReadAllText("/proc/self/stat");
        int parent = int.Parse(stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1]);
        // Mono's Process.WaitForExit does not wait for a process that is not its child.
        for (int i = 0; i < 100 && Directory.Exists("/proc/" + parent); i++) Thread.Sleep(100);

        string dir = AppDomain.CurrentDomain.BaseDirectory;
        string backup = Path.Combine(dir, "Backup", DateTime.Now.ToString("yyyyMMdd_HHmmss"));
        Directory.CreateDirectory(backup);
        Console.WriteLine("BakW.exe: " + backup);
        foreach (string name in new[] { "Table1.xml", "LIST.xml", "Y.exe_SETUP.TMD" })
        {
            if (!File.Exists(Path.Combine(dir, name))) continue;
            File.Copy(Path.Combine(dir, name), Path.Combine(backup, name));
            Console.WriteLine(name);
        }
    }
}
