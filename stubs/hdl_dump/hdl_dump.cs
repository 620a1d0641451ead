// Stand-in for hdl_dump, the tool that lists disks and their PS2 partitions, on the stand-in
// disks of Disk.cs. It answers only the commands PS2HDD sends: query, toc, delete, initialize.
using System;
using System.IO;
using System.Linq;

/// <summary>
/// Works through Disk: query prints every disk and no optical drive, initialize needs only a device
/// that exists, and toc and delete also need a PS2 disk. Delete refuses names that begin with two
/// underscores.
/// </summary>
static class HdlDump
{
    static int Main(string[] Args)
    {
        if (Args.Length == 1 && Args[0] == "query")
        {
            Console.WriteLine("Hard drives:");
            foreach (Disk D in Disk.All())
            {
                Console.WriteLine("\t" + D.Name + " " + D.Size + " MB" + (D.PS2 ? " formatted Playstation 2 HDD" : ""));
            }
            Console.WriteLine("Optical drives:");
            return 0;
        }

        Disk Dev = Args.Length >= 2 ? Disk.Open(Args[1]) : null;
        if (Dev == null)
        {
            Console.Error.WriteLine("usage: query | toc DEVICE | delete DEVICE NAME | initialize DEVICE; or no such device");
            return 1;
        }
        if (Args[0] == "initialize")
        {
            Dev.Initialize();
            return 0;
        }
        if (!Dev.PS2)
        {
            Console.Error.WriteLine(Dev.Name + ": not a Playstation 2 HDD");
            return 1;
        }

        var Parts = Dev.Toc();
        if (Args[0] == "toc")
        {
            Console.WriteLine("type   start        size     name");
            int Start = 0;
            foreach (Disk.Part P in Parts)
            {
                // The size, ending in MB, stands in columns 20 to 28.
                Console.WriteLine(string.Format("{0} {1,12} {2,7}MB  {3}", P.Type, Start, P.Size, P.Name));
                Start += P.Size;
            }
            Console.WriteLine("Total " + Dev.Size + " MB, used " + Start + " MB, available " + (Dev.Size - Start) + " MB");
            return 0;
        }
        if (Args[0] == "delete" && Args.Length == 3)
        {
            Disk.Part Part = Parts.FirstOrDefault(p => p.Name == Args[2]);
            if (Part == null)
            {
                Console.Error.WriteLine(Args[2] + ": partition not found");
                return 1;
            }
            if (Part.Name.StartsWith("__"))
            {
                Console.Error.WriteLine(Args[2] + ": Operation is not allowed on a system partition");
                return 1;
            }
            Parts.Remove(Part);
            Dev.WriteToc(Parts);
            if (Directory.Exists(Dev.Pfs(Part.Name)))
            {
                Directory.Delete(Dev.Pfs(Part.Name), true);
            }
            return 0;
        }
        Console.Error.WriteLine(Args[0] + ": unknown command");
        return 1;
    }
}
