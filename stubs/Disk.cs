// Stand-in for a PS2 hard disk, shared by the hdl_dump and pfsshell stand-ins (no real disk is
// reachable here). The disk "hddN:" is the folder devices/hddN beside the tools:
//   size      its capacity in MB;
//   toc       its PS2 partition table, a line "TYPE SIZEMB NAME" a partition; no toc: not a PS2 disk;
//   pfs/NAME  the file system of a formatted partition, its files and folders as real ones.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

class Disk
{
    public class Part
    {
        public string Type;
        public int Size;
        public string Name;
    }

    public static readonly string Devices = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "devices");

    public readonly string Name;
    public readonly string Folder;

    /// <summary>
    /// Opens the disk named as the tools name it, "hdd0:"; null when there is no such disk.
    /// </summary>
    public static Disk Open(string Name)
    {
        string Folder = Path.Combine(Devices, Name.TrimEnd(':'));
        return Directory.Exists(Folder) ? new Disk(Name.TrimEnd(':') + ":", Folder) : null;
    }

    public static IEnumerable<Disk> All()
    {
        return Directory.GetDirectories(Devices).OrderBy(d => d, StringComparer.Ordinal)
            .Select(d => new Disk(Path.GetFileName(d) + ":", d));
    }

    Disk(string Name, string Folder)
    {
        this.Name = Name;
        this.Folder = Folder;
    }

    public int Size
    {
        get { return int.Parse(File.ReadAllText(Path.Combine(Folder, "size")).Trim()); }
    }

    public bool PS2
    {
        get { return File.Exists(Path.Combine(Folder, "toc")); }
    }

    public List<Part> Toc()
    {
        return File.ReadAllLines(Path.Combine(Folder, "toc")).Where(l => l.Trim() != "")
            .Select(l => l.Split(new[] { ' ' }, 3))
            .Select(f => new Part { Type = f[0], Size = int.Parse(f[1]), Name = f[2] }).ToList();
    }

    public void WriteToc(List<Part> Parts)
    {
        File.WriteAllLines(Path.Combine(Folder, "toc"), Parts.Select(p => p.Type + " " + p.Size + " " + p.Name));
    }

    /// <summary>
    /// The folder that holds the files of partition Name; it exists only once the partition is formatted.
    /// </summary>
    public string Pfs(string Name)
    {
        return Path.Combine(Folder, "pfs", Name);
    }

    /// <summary>
    /// Blanks the disk and writes a PS2 partition table that holds __mbr alone.
    /// </summary>
    public void Initialize()
    {
        if (Directory.Exists(Path.Combine(Folder, "pfs")))
        {
            Directory.Delete(Path.Combine(Folder, "pfs"), true);
        }
        WriteToc(new List<Part> { new Part { Type = "0x0001", Size = 128, Name = "__mbr" } });
    }
}
