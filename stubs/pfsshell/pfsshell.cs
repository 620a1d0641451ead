// Stand-in for pfsshell, the shell for files inside the PFS partitions of a PS2 disk, on the
// stand-in disks of Disk.cs. It reads the commands PS2HDD sends, a line at a time after the
// prompt "# "; every failure prints a line that holds "error", and nothing else does.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

/// <summary>
/// Keeps three things between lines: the chosen device, the mounted partition and the current
/// folder. Choosing a device clears the mount, and mounting resets the folder. Disk-level commands
/// (mount, mkpart, mkfs, initialize) need a PS2 device. All others need a mounted partition, whose
/// files live in a host folder that Resolve and Host map paths into. Fail throws and the loop
/// catches, so a failed command prints its line and the shell reads on.
/// </summary>
static class PfsShell
{
    static Disk Dev;
    static string Mounted;
    static string Cwd = "";
    static string Local = Environment.CurrentDirectory;

    static int Main()
    {
        string Line;
        while (true)
        {
            Console.Write("# ");
            if ((Line = Console.ReadLine()) == null)
            {
                return 0;
            }
            // Arguments may stand in double quotes.
            List<string> Args = Regex.Matches(Line, "\"([^\"]*)\"|(\\S+)").Cast<Match>()
                .Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();
            if (Args.Count == 0)
            {
                continue;
            }
            if (Args[0] == "exit")
            {
                return 0;
            }
            try
            {
                Run(Args[0], Args.Skip(1).ToArray());
            }
            catch (Exception ex)
            {
                Console.WriteLine(Args[0] + ": error: " + ex.Message);
            }
        }
    }

    static void Run(string Command, string[] Args)
    {
        if (Command == "lcd")
        {
            Local = Directory.Exists(Args[0]) ? Args[0] : Fail("no such local folder");
            return;
        }
        if (Command == "device")
        {
            Dev = Disk.Open(Args[0]) ?? Fail<Disk>("no such device");
            Mounted = null;
            return;
        }
        if (Dev == null)
        {
            Fail("no device");
        }
        var Parts = Dev.PS2 ? Dev.Toc() : Fail<List<Disk.Part>>("not a PS2 disk");
        switch (Command)
        {
            case "mount":
                if (!Parts.Any(p => p.Name == Args[0]))
                {
                    Fail("no such partition");
                }
                if (!Directory.Exists(Dev.Pfs(Args[0])))
                {
                    Fail("Invalid magic/version");
                }
                Mounted = Args[0];
                Cwd = "";
                return;
            case "mkpart":
                int Size = int.Parse(Args[1].TrimEnd('M', 'B'));
                if (Parts.Any(p => p.Name == Args[0]) || Parts.Sum(p => p.Size) + Size > Dev.Size)
                {
                    Fail("the name is taken or the disk is too small");
                }
                Parts.Add(new Disk.Part { Type = "0x0100", Size = Size, Name = Args[0] });
                Dev.WriteToc(Parts);
                return;
            case "mkfs":
                if (!Parts.Any(p => p.Name == Args[0]))
                {
                    Fail("no such partition");
                }
                if (Directory.Exists(Dev.Pfs(Args[0])))
                {
                    Directory.Delete(Dev.Pfs(Args[0]), true);
                }
                Directory.CreateDirectory(Dev.Pfs(Args[0]));
                return;
            case "initialize":
                Dev.Initialize();
                Parts = Dev.Toc();
                foreach (string Name in new[] { "__net", "__system", "__sysconf", "__common" })
                {
                    Parts.Add(new Disk.Part { Type = "0x0100", Size = 128, Name = Name });
                }
                Dev.WriteToc(Parts);
                Mounted = null;
                return;
        }
        if (Mounted == null)
        {
            Fail("no partition mounted");
        }
        string Target = Args.Length > 0 ? Resolve(Args[0]) : Cwd;
        switch (Command)
        {
            case "cd":
                Cwd = Directory.Exists(Host(Target)) ? Target : Fail("no such folder");
                return;
            case "ls":
                Console.WriteLine(Entry("drwxrwxrwx", 0, DateTime.Now, "."));
                Console.WriteLine(Entry("drwxrwxrwx", 0, DateTime.Now, ".."));
                foreach (var Info in new DirectoryInfo(Host(Cwd)).GetFileSystemInfos().OrderBy(i => i.Name, StringComparer.Ordinal))
                {
                    bool Folder = Info is DirectoryInfo;
                    Console.WriteLine(Entry(Folder ? "drwxrwxrwx" : "-rw-rw-rw-", Folder ? 0 : ((FileInfo)Info).Length, Info.LastWriteTime, Info.Name));
                }
                return;
            case "mkdir":
                if (Directory.Exists(Host(Target)) || System.IO.File.Exists(Host(Target)))
                {
                    Fail("it is there already");
                }
                Directory.CreateDirectory(Host(Target));
                return;
            case "rmdir":
                Directory.Delete(Host(Target));
                return;
            case "rm":
                if (!System.IO.File.Exists(Host(Target)))
                {
                    Fail("no such file");
                }
                System.IO.File.Delete(Host(Target));
                return;
            case "rename":
                if (Directory.Exists(Host(Target)))
                {
                    Directory.Move(Host(Target), Host(Resolve(Args[1])));
                }
                else
                {
                    System.IO.File.Move(Host(Target), Host(Resolve(Args[1])));
                }
                return;
            case "get":
                System.IO.File.Copy(Host(Target), Path.Combine(Local, Path.GetFileName(Target)), true);
                return;
            case "put":
                System.IO.File.Copy(Path.Combine(Local, Args[0]), Host(Resolve(Path.GetFileName(Args[0]))), true);
                return;
        }
        Fail("unknown command");
    }

    /// <summary>
    /// An ls line: the name starts in column 38.
    /// </summary>
    static string Entry(string Mode, long Size, DateTime Date, string Name)
    {
        return string.Format("{0} {1,9} {2:yyyy-MM-dd HH:mm} {3}", Mode, Size, Date, Name);
    }

    /// <summary>
    /// The path inside the mounted partition: from its root when it starts with "/", else from the current folder.
    /// </summary>
    static string Resolve(string Path)
    {
        var Names = Path.StartsWith("/") ? new List<string>() : Cwd.Split('/').Where(n => n != "").ToList();
        foreach (string Name in Path.Split('/').Where(n => n != "" && n != "."))
        {
            if (Name == "..")
            {
                // Above the root is the root.
                if (Names.Count > 0)
                {
                    Names.RemoveAt(Names.Count - 1);
                }
            }
            else
            {
                Names.Add(Name);
            }
        }
        return string.Join("/", Names);
    }

    static string Host(string Inside)
    {
        return System.IO.Path.Combine(Dev.Pfs(Mounted), Inside);
    }

    static string Fail(string Why)
    {
        return Fail<string>(Why);
    }

    static T Fail<T>(string Why)
    {
        throw new Exception(Why);
    }
}
