/*
 * Drives the pfsshell and hdl_dump console tools to inspect and change the disks hdl_dump lists,
 * passing them arguments or stdin scripts and parsing their text output. Query fills devices from
 * the query listing. Query_Part fills a PFS device's partitions and hangs a File node for each
 * under the device's DevFile. Query_File_Path lists a partition or folder recursively, giving each
 * child the same Root and PartRoot. The two Process objects are reused, so each call restarts one
 * with new arguments or a new script, and output holds the last tool text. Callers must run Query,
 * then Query_Part, before the lookups and edits that rely on those nodes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using PFS_HDD_Manager;

class PS2HDD
{
    public class ISO
    {
        public string Name;
        public string Startup;
        public string Path;
        public int Size;
        public bool DVD;
    }
    /// <summary>
    /// One row of the hdl_dump toc listing. Query_Part stores Size in MB and always sets Parts to
    /// 1.
    /// </summary>
    public class Partition
    {
        public float Size;
        public int Parts;
        public string Name;
        public string Type;
        public string Startup;
        public bool Game;
        public bool DVD;

        public File PartFile;

        public Partition()
        {

            Game = false;
        }
    }
    /// <summary>
    /// A disk from the query listing. Name keeps the text through the first colon, such as hdd1:,
    /// and Partitions stays null until Query_Part runs on a PFS device.
    /// </summary>
    public class Device
    {
        public string Name;
        public int Size;
        public int Used;
        public int Available;
        public bool PFS;

        public File DevFile;
        public List<PS2HDD.Partition> Partitions = null;
    }

    public List<Device> devices;

    /// <summary>
    /// Raw text from the most recent tool run. Most methods here overwrite it, and callers read it
    /// afterwards for tool messages.
    /// </summary>
    public string output;
    public System.IO.StringReader StringReader;

    /// <summary>
    /// Reused for every call: Start launches a fresh run with whatever StartInfo.Arguments holds at
    /// that moment, so the arguments must be set first.
    /// </summary>
    public Process PFSShell;
    public Process HDLDump;

    /// <summary>
    /// All three standard streams are redirected, so commands can be written to stdin and the whole
    /// reply read back without a console window. Both tool paths are relative, under a shell
    /// folder.
    /// </summary>
    public PS2HDD()
    {
        PFSShell = new Process();

        PFSShell.StartInfo.FileName = System.IO.Path.Combine("shell", "pfsshell.exe");
        PFSShell.StartInfo.CreateNoWindow = true;
        PFSShell.StartInfo.ErrorDialog = false;
        PFSShell.StartInfo.UseShellExecute = false;
        PFSShell.StartInfo.RedirectStandardError = true;
        PFSShell.StartInfo.RedirectStandardInput = true;
        PFSShell.StartInfo.RedirectStandardOutput = true;
        PFSShell.EnableRaisingEvents = true;

        HDLDump = new Process();

        HDLDump.StartInfo.FileName = System.IO.Path.Combine("shell", "hdl_dump.exe");
        HDLDump.StartInfo.CreateNoWindow = true;
        HDLDump.StartInfo.ErrorDialog = false;
        HDLDump.StartInfo.UseShellExecute = false;
        HDLDump.StartInfo.RedirectStandardError = true;
        HDLDump.StartInfo.RedirectStandardInput = true;
        HDLDump.StartInfo.RedirectStandardOutput = true;
        HDLDump.EnableRaisingEvents = true;
    }

    /// <summary>
    /// Rebuilds devices from one hdl_dump query run, reading lines until one contains Optical.
    /// Lines lacking hdd or MB are skipped, and each matching line is first cut to the text after
    /// its last tab.
    /// </summary>
    public void Query()
    {
        devices = new List<PS2HDD.Device>();
        HDLDump.StartInfo.Arguments = "query";
        HDLDump.Start();

        output = HDLDump.StandardOutput.ReadToEnd();
        StringReader = new System.IO.StringReader(output);

        PS2HDD.Device RetDev;
        do
        {
            RetDev = new PS2HDD.Device();
            string line = StringReader.ReadLine();
            RetDev.Name = line;
            if (line.Contains("hdd") && line.Contains("MB"))
            {
                string line2 = RetDev.Name.Substring(RetDev.Name.LastIndexOf("\t") + 1);

                RetDev.Name = line2;
                if (line2.Contains("formatted Playstation 2"))
                    RetDev.PFS = true;
                else
                    RetDev.PFS = false;

                // For a line such as hdd1: 40000 MB formatted Playstation 2 HDD, the text after
                // the first space starts 40000 MB, and its first word, 40000, becomes Size.
                // int.Parse throws if that word is not a whole number.
                string tmp = RetDev.Name.Substring(RetDev.Name.IndexOf(" ") + 1);
                tmp.Remove(tmp.IndexOf("MB") - 1);
                tmp = tmp.Substring(0, tmp.IndexOf(" "));
                RetDev.Size = int.Parse(tmp);

                // Name keeps everything through the first colon, hdd1: in that example, so a
                // matched line no longer contains Optical for the loop test.
                string name2 = RetDev.Name.Substring(0, RetDev.Name.IndexOf(":") + 1);
                RetDev.Name = name2;
                RetDev.DevFile = new File(name2);

                devices.Add(RetDev);
            }
        }
        while (!RetDev.Name.Contains("Optical"));
    }

    /// <summary>
    /// Does nothing unless Dev.PFS is set. Otherwise it replaces Dev.Partitions and DevFile.Childs
    /// with the rows of hdl_dump toc, read from the first 0x through the line holding Total.
    /// </summary>
    public void Query_Part(PS2HDD.Device Dev)
    {
        if (Dev.PFS)
        {
            Dev.Partitions = new List<PS2HDD.Partition>();
            Dev.DevFile.Childs = new List<File>();

            HDLDump.StartInfo.Arguments = "toc " + Dev.Name;

            HDLDump.Start();
            string LastLine;

            output = HDLDump.StandardOutput.ReadToEnd();
            // Starting at the first 0x drops any header text before the partition rows. If no 0x
            // appears, IndexOf returns -1 and Substring throws.
            System.IO.StringReader TocReader = new System.IO.StringReader(output.Substring(output.IndexOf("0x")));
            PS2HDD.Partition temppart;

            do
            {
                temppart = new PS2HDD.Partition();
                LastLine = TocReader.ReadLine();
                output = LastLine;
                if (!LastLine.Contains("Total "))
                {
                    // These are the four characters after "0x". 1337 is a game and 0100 a PFS
                    // partition; 0001 and any other type, such as a Linux partition, are
                    // partitions without PFS.
                    temppart.Type = output.Substring(2, 4);
                    // Size comes from the nine fixed columns starting at index 20, trimmed and
                    // stripped of trailing M and B characters, so a field like "  1024MB " becomes
                    // 1024.
                    temppart.Size = int.Parse(output.Substring(20).Substring(0, 9).Trim().TrimEnd(new char[] { 'M', 'B' }));
                    temppart.Parts = 1;
                    // The name is all the text after the last MB on the row, trimmed.
                    temppart.Name = output.Substring(output.LastIndexOf("MB") + 2).Trim();

                    File File = null;
                    if (temppart.Type.Contains("1337"))
                    {
                        File = new File(temppart.Name, File.Types.Game, Dev.DevFile, Dev.DevFile);
                    }
                    else if (temppart.Type.Contains("0001"))
                    {
                        File = new File(temppart.Name, File.Types.PartitionNull, Dev.DevFile, Dev.DevFile);
                    }
                    else if (temppart.Type.Contains("0100"))
                    {
                        File = new File(temppart.Name, File.Types.Partition, Dev.DevFile, Dev.DevFile);
                    }
                    else
                    {
                        File = new File(temppart.Name, File.Types.PartitionNull, Dev.DevFile, Dev.DevFile);
                    }
                    // A partition node is its own PartRoot and its Path is just its name.
                    // Descendants therefore get paths like __common/Saves, which the shell
                    // commands cut at the first slash.
                    File.Root = Dev.DevFile;
                    File.PartRoot = File;
                    File.Path = File.Name;

                    temppart.PartFile = File;

                    Dev.Partitions.Add(temppart);
                    Dev.DevFile.Childs.Add(temppart.PartFile);
                }
            }
            while (!output.Contains("Total "));
        }
    }

    /// <summary>
    /// Replaces File.Childs with the entries pfsshell ls prints for this partition or folder, then
    /// recurses into each child folder, starting one pfsshell run per folder. Root and PartRoot
    /// must already be set on File.
    /// </summary>
    public void Query_File_Path(File File)
        {
        File.Childs = new List<File>();

        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + File.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + File.PartRoot.Name + "\"");

        if (File.Type == File.Types.Folder)
        {
            // Drops the partition prefix, so a Path of __common/Saves/A becomes cd into Saves/A.
            PFSShell.StandardInput.WriteLine("cd \"" + File.Path.Substring(File.Path.IndexOf("/") + 1) + "\"");
        }

        PFSShell.StandardInput.WriteLine("ls");
        PFSShell.StandardInput.WriteLine("exit");

        output = PFSShell.StandardOutput.ReadToEnd();

        // On this message the node is retyped as PartitionNull before the exception is thrown.
        if (output.Contains("Invalid magic/version"))
        {
            File.Type = File.Types.PartitionNull;
            throw new InvalidCastException("Not PFS Partition");
        }

        // Output is read from the parent entry onward. The ReadLine below consumes that line, and
        // the loop stops at the next line containing "# ".
        StringReader = new System.IO.StringReader(output.Substring(output.IndexOf(" ..")));

        output = StringReader.ReadLine();
        File temp = null;
        string l;
        do
        {
            l = StringReader.ReadLine();
            output = l;

            if(l.Contains("# "))
            {
                break;
            }
            if ((output.Contains("drwxrwxrwx") || output.Contains("-rw-rw-rw-")) && !output.Contains(" .."))
                {
                    // Names are taken from column 38 to the end of the line. A file's second
                    // argument is the text after the last dot in the row, so save.bin yields bin,
                    // and a row with no dot yields the whole row.
                    if (output.Contains("-rw-rw-rw-"))
                        temp = new File(output.Substring(38).Trim(), output.Substring(output.LastIndexOf(".")+1).Trim(), 64, File);

                    if (output.Contains("drwxrwxrwx"))
                        temp = new File(output.Substring(38).Trim(), File.Types.Folder, File);

                    temp.PartRoot = File.PartRoot;
                    temp.Root = File.Root;
                    temp.Path = File.Path + "/" + temp.Name;

                    File.Childs.Add(temp);
                }
        }

        while(!output.Contains("# "));

        // Recursion runs depth first, after the listing is complete, so a deep tree starts many
        // shell processes in turn.
        foreach (File item in File.Childs)
        {
            if (item.Type == File.Types.Folder)
            {
                Query_File_Path(item);
            }
        }
    }

    public void HDL_OutputDataReceived(object sender, EventArgs e)
    { 
           
    }

    /// <summary>
    /// Starts hdl_dump with the given ID but neither waits for it nor reads the reply.
    /// </summary>
    public void GetCDVDInfo(string GID)
    {
        HDLDump.StartInfo.Arguments = "cdvd_info2 " + GID;
        HDLDump.Start();
    }

    public string Debug()
    {
        return null;
    }
    /// <summary>
    /// Returns the first exact, case-sensitive match on names such as hdd1:, or null when none
    /// matches.
    /// </summary>
    public PS2HDD.Device GetDevByName(string Name)
    {
        foreach (PS2HDD.Device dev in devices)
        {
            if (dev.Name == Name)
                return dev;
        }
        return null;
    }
    /// <summary>
    /// Needs Query_Part to have filled Dev.Partitions; a null list throws.
    /// </summary>
    public PS2HDD.Partition GetPartByName(PS2HDD.Device Dev, string Name)
    {
        foreach (PS2HDD.Partition part in Dev.Partitions)
        {
            if (part.Name == Name)
                return part;
        }
        return null;
    }
    /// <summary>
    /// Waits for initialize to finish before Query rebuilds devices, so the list reflects the new
    /// disk state.
    /// </summary>
    public void InitDev(PS2HDD.Device Dev)
    {
        HDLDump.StartInfo.Arguments = "initialize " + Dev.Name;
        HDLDump.Start();
        HDLDump.WaitForExit();
        this.devices.Clear();
        this.Query();
    }
    /// <summary>
    /// Leaves pfsshell running after selecting hdd2:, with no exit sent and no output read.
    /// </summary>
    public void test()
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device hdd2:");
    }
    public bool HDLDumpp(PS2HDD.Device dev, string file)
    {
        return false;
    }
    public bool HDL_Remove(File Part)
    {
        // Double quotes inside the partition name are backslash-escaped, so a name like a"b is
        // sent as "a\"b".
        HDLDump.StartInfo.Arguments = "delete " + Part.Root.Name + " \"" + Part.PartRoot.Name.Replace("\"", "\\\"") + "\"";
        HDLDump.Start();
        HDLDump.WaitForExit();

        output = HDLDump.StandardOutput.ReadToEnd();
        string ErrOutput = HDLDump.StandardError.ReadToEnd();

        // Returns false when stderr says not found, throws when it says Operation is not allowed,
        // and returns true otherwise. In every case output is left holding stderr.
        output = ErrOutput;
        if (ErrOutput.Contains("not found"))
        {
            return false;
        }

        else if (output.Contains("Operation is not allowed"))
        {
            throw new InvalidCastException("not allowed");
        }
        return true;
    }
    /// <summary>
    /// Runs one pfsshell script that initializes the disk of dev.Root, then runs mkfs on __net,
    /// __system, __sysconf and __common. Success means the joined stdout and stderr lack the
    /// lowercase word error.
    /// </summary>
    public bool PFS_Initialize(File dev)
    {
        this.PFSShell.Start();
        this.PFSShell.StandardInput.WriteLine("device " + dev.Root.Name);
        this.PFSShell.StandardInput.WriteLine("initialize yes");
        this.PFSShell.StandardInput.WriteLine("mkfs __net");
        this.PFSShell.StandardInput.WriteLine("mkfs __system");
        this.PFSShell.StandardInput.WriteLine("mkfs __sysconf");
        this.PFSShell.StandardInput.WriteLine("mkfs __common");
        this.PFSShell.StandardInput.WriteLine("exit");
        output = PFSShell.StandardOutput.ReadToEnd();
        string err = output+PFSShell.StandardError.ReadToEnd();
        output = err;
        return !err.Contains("error");
    }
    public File PFS_Mkpart(PS2HDD.Device dev, string Name, int Size)
    {
        File File;

        // Accepts only sizes whose base-2 log is a whole number. For 100 the log is about 6.64,
        // which differs from its floor of 6, so it throws. Zero and negative sizes give NaN, which
        // also fails the check.
        if (Math.Floor(Math.Log(Size, 2)) - Math.Log(Size, 2) != 0)
        {
            throw new InvalidCastException("The size is not a power of two!\nOperation Aborted!");
        }

        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + dev.Name);
        PFSShell.StandardInput.WriteLine("mkpart \"" + Name + "\" " + Size + "MB");
        PFSShell.StandardInput.WriteLine("exit");

        output = PFSShell.StandardOutput.ReadToEnd();
        string OutputError = output + PFSShell.StandardError.ReadToEnd();

        output = OutputError;
        if (OutputError.Contains("error"))
        {
            throw new InvalidCastException("Error");
        }
        // The new node is typed PartitionNull and added to DevFile.Childs, which Query_Part must
        // have created, but it is not added to dev.Partitions.
        File = new File(Name, File.Types.PartitionNull, dev.DevFile, dev.DevFile);

        dev.DevFile.Childs.Add(File);
        return File;
    }
    /// <summary>
    /// Formats the partition named by File.Name on File.Root and throws on error. The node's Type
    /// is left unchanged.
    /// </summary>
    public void PFS_Mkfs(File File)
    {
        this.PFSShell.Start();
        this.PFSShell.StandardInput.WriteLine("device " + File.Root.Name);
        this.PFSShell.StandardInput.WriteLine("mkfs \"" + File.Name + "\"");
        this.PFSShell.StandardInput.WriteLine("exit");

        this.output =this.PFSShell.StandardOutput.ReadToEnd();
        string OutputError =this.output + this.PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        if (OutputError.Contains("error"))
        {
            throw new InvalidCastException("Error");
        }
    }
    public bool PFS_LCD(string Path)
    {
        return false;
    }
    public void PFS_LS(PS2HDD.Device Dev, string Part)
    {

    }
    public bool PFS_LS(PS2HDD.Device Dev)
    {
        return false;
    }
    /// <summary>
    /// Creates Name inside File, a partition or folder, then re-lists File whatever the tool
    /// printed, so File.Childs picks up the new folder.
    /// </summary>
    public void PFS_MkDir(File File, string Name)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + File.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + File.PartRoot.Name + "\"");

        if (File.Type == File.Types.Folder)
        {
            // Here the cut keeps the slash, so __common/Saves becomes /Saves.
            PFSShell.StandardInput.WriteLine("cd \"" + File.Path.Substring(File.Path.IndexOf("/")) + "\"");
        }

        PFSShell.StandardInput.WriteLine("mkdir \"" + Name + "\"");
        PFSShell.StandardInput.WriteLine("exit");
        PFSShell.WaitForExit();

        output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = output + PFSShell.StandardError.ReadToEnd();
        output = OutputError;

        Query_File_Path(File);
    }
    /// <summary>
    /// Removes the folder at File's path from the partition root, for example /Saves/Old. It does
    /// not re-list the parent, so the node stays in the tree.
    /// </summary>
    public void PFS_RmDir(File File)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + File.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + File.PartRoot.Name + "\"");
        PFSShell.StandardInput.WriteLine("rmdir \"" + File.Path.Substring(File.Path.IndexOf("/")) + "\"");
        PFSShell.StandardInput.WriteLine("exit");
        output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = output + PFSShell.StandardError.ReadToEnd();
        this.output = OutputError;
        OutputError.Contains("error");
    }
    /// <summary>
    /// Changes into Origin's parent folder when the parent is a folder, points the local directory
    /// at Dest with backslashes turned into slashes (C:\dl becomes C:/dl), then fetches Origin by
    /// name. Origin.Parent must be set.
    /// </summary>
    public void PFS_Get(File Origin, string Dest)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + Origin.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + Origin.PartRoot.Name + "\"");
        if (Origin.Parent.Type == File.Types.Folder)
        {
            PFSShell.StandardInput.WriteLine("cd \"" + Origin.Parent.Path.Substring(Origin.Parent.Path.IndexOf("/")) + "\"");
        }
        PFSShell.StandardInput.WriteLine("lcd \"" + Dest.Replace("\\", "/") + "\"");
        PFSShell.StandardInput.WriteLine("get \"" + Origin.Name + "\"");
        PFSShell.StandardInput.WriteLine("exit");

        output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = output + PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        OutputError.Contains("error");
    }
    /// <summary>
    /// Fetches several names from one folder in a single session. Unlike PFS_Get, Orig and Dest are
    /// sent as given, without slash conversion.
    /// </summary>
    public void PFS_Gets(PS2HDD.Device Dev, string Part, string Orig, List<string> Names, string Dest)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + Dev.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + Part + "\"");
        PFSShell.StandardInput.WriteLine("cd \"" + Orig + "\"");
        PFSShell.StandardInput.WriteLine("lcd \"" + Dest + "\"");
        
        foreach (string str in Names)
        {
            PFSShell.StandardInput.WriteLine("get \"" + str + "\"");
        }
        PFSShell.StandardInput.WriteLine("exit");

        output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = output + PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        OutputError.Contains("error");
    }
    /// <summary>
    /// Sets the local directory first, then uploads Name from Orig into Dest, a partition or
    /// folder. Dest is re-listed only when the output contains no error.
    /// </summary>
    public void PFS_Put(String Orig, string Name, File Dest)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("lcd \"" + Orig + "\"");

        PFSShell.StandardInput.WriteLine("device " + Dest.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + Dest.PartRoot.Name + "\"");
        if (Dest.Type == File.Types.Folder)
        {
            PFSShell.StandardInput.WriteLine("cd \"" + Dest.Path.Substring(Dest.Path.IndexOf("/")) + "\"");
        }
        PFSShell.StandardInput.WriteLine("put \"" + Name + "\"");
        PFSShell.StandardInput.WriteLine("exit");
        PFSShell.WaitForExit();

        output = PFSShell.StandardOutput.ReadToEnd();
        string OutputError = output + PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        if (!OutputError.Contains("error"))
        {
            Query_File_Path(Dest);
        }
    }
    public void PFS_RM(File File)
    {
        // For a file inside a folder, the parent path drops the partition prefix and the last
        // segment, so __common/Saves/a.bin gives Saves.
        string ParentPath = File.Path;
        if (File.Parent.Type != File.Types.Partition)
        {
            ParentPath = ParentPath.Substring(File.Path.IndexOf("/") + 1);
            ParentPath = ParentPath.Substring(0, ParentPath.LastIndexOf("/"));
        }

        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + File.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + File.PartRoot.Name + "\"");
        PFSShell.StandardInput.WriteLine("cd \"" + ParentPath + "\"");
        PFSShell.StandardInput.WriteLine("rm \"" + File.Name + "\"");
        PFSShell.StandardInput.WriteLine("exit");
        PFSShell.WaitForExit();

        output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = output + PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        OutputError.Contains("error");
    }
    /// <summary>
    /// Renames Origin inside its parent and re-lists the parent when no error is printed, so the
    /// parent's Childs replace the old node.
    /// </summary>
    public void PFS_Rename(File Origin, string NewName)
    {
        PFSShell.Start();
        PFSShell.StandardInput.WriteLine("device " + Origin.Root.Name);
        PFSShell.StandardInput.WriteLine("mount \"" + Origin.PartRoot.Name + "\"");

        if (Origin.Parent.Type == File.Types.Folder)
        {
        PFSShell.StandardInput.WriteLine("cd \"" + Origin.Parent.Path.Substring(Origin.Parent.Path.IndexOf("/")) + "\"");
        }

        PFSShell.StandardInput.WriteLine("rename \"" + Origin.Name + "\" \""+ NewName+"\"");
        PFSShell.StandardInput.WriteLine("exit");

        this.output = PFSShell.StandardOutput.ReadToEnd();

        string OutputError = this.output + PFSShell.StandardError.ReadToEnd();

        this.output = OutputError;
        if (!OutputError.Contains("error"))
        {
            Query_File_Path(Origin.Parent);
        }
    }
    
    }
