/*
 * Checks PS2HDD directly where it can. Query, Query_Part and Query_File_Path run in that order,
 * each working on what the one before found. Creating partitions goes through the form so its
 * message boxes can be counted.
 */
using System;
using System.Linq;
using Xunit;
using File = PFS_HDD_Manager.File;

namespace PFSHDDManager.Tests
{
    /// <summary>
    /// The rules the jobs rest on: PS2HDD's three parsers read what the tools print, the partition
    /// size rule and the disk's refusals, and HDL_Remove's three outcomes.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void ParsersReadDisksPartitionsAndFiles()
        {
            using (var H = new Harness())
            {
                var HDD = new PS2HDD();
                HDD.Query();
                // Each device joins its name, its size in MB and whether the query line marked it
                // a formatted Playstation 2 HDD.
                Assert.Equal(new[] { "hdd0:4096True", "hdd1:2048False" }, HDD.devices.Select(d => d.Name + d.Size + d.PFS));

                PS2HDD.Device Dev = HDD.GetDevByName("hdd0:");
                HDD.Query_Part(Dev);
                // Each toc line gives size and type: __mbr is read as PartitionNull, plain 0x0100
                // partitions as Partition and GAME, type 0x1337, as Game.
                Assert.Equal(new[] { "__mbr128PartitionNull", "PART128Partition", "RAW128Partition", "GAME512Game" },
                    Dev.Partitions.Select(p => p.Name + p.Size + p.PartFile.Type));

                File Part = HDD.GetPartByName(Dev, "PART").PartFile;
                HDD.Query_File_Path(Part);
                File Inner = Part.GetChildName("folder").GetChildName("inner.txt");
                // Path joins the partition and folder names with "/", and Extension has no dot.
                Assert.Equal("PART/folder/inner.txt", Inner.Path);
                Assert.Equal("txt", Inner.Extension);
                Assert.Equal(File.Types.File, Part.GetChildName("file.txt").Type);

                File Raw = HDD.GetPartByName(Dev, "RAW").PartFile;
                // RAW can't be mounted, so the file query throws with this message and turns RAW's
                // type to PartitionNull.
                Assert.Equal("Not PFS Partition", Assert.Throws<InvalidCastException>(() => HDD.Query_File_Path(Raw)).Message);
                Assert.Equal(File.Types.PartitionNull, Raw.Type);
            }
        }

        [Fact]
        public void CreatePartitionRefusesWhatTheDiskCannotTake()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                // Not a power of two; not a number; a name that is taken (the disk says error);
                // more than the disk holds; Cancel at the size.
                foreach (string Answer in new[] { "A", "100", "OK", "B", "ten", "OK", "PART", "128", "OK", "C", "4096", "OK", "D", "Cancel" })
                {
                    H.Answers.Enqueue(Answer);
                }
                foreach (int i in Enumerable.Range(0, 5))
                {
                    H.Menu("createPartitionToolStripMenuItem").PerformClick();
                }
                // A/100 gives the power-of-two message, answered OK, and B/ten a second message,
                // also OK. PART/128 and C/4096 (896 MB used + 4096 > 4096) each get Error from the
                // disk. D/Cancel stops with no message, so the table is unchanged.
                Assert.Equal(4, H.Messages.Count);
                Assert.Equal("The size is not a power of two!\nOperation Aborted!", H.Messages[0]);
                Assert.Equal(new[] { "Error", "Error" }, H.Messages.Skip(2));
                Assert.Equal(new[] { "__mbr", "PART", "RAW", "GAME" }, H.Items("PFS_View"));
            }
        }

        [Fact]
        public void HdlRemoveRemovesRefusesOrFindsNothing()
        {
            using (var H = new Harness())
            {
                var HDD = new PS2HDD();
                HDD.Query();
                PS2HDD.Device Dev = HDD.GetDevByName("hdd0:");
                HDD.Query_Part(Dev);

                // PART is deleted and its folder removed. A second call finds PART gone from the
                // table and gives false, and __mbr, a system partition, makes it throw.
                Assert.True(HDD.HDL_Remove(Dev.DevFile.GetChildName("PART")));
                Assert.False(System.IO.Directory.Exists(H.Disk("hdd0/pfs/PART")));
                Assert.False(HDD.HDL_Remove(Dev.DevFile.GetChildName("PART")));
                Assert.Throws<InvalidCastException>(() => HDD.HDL_Remove(Dev.DevFile.GetChildName("__mbr")));
                // \r is dropped so the check holds whichever line ending the table was written
                // with; the three lines left keep their order.
                Assert.Equal("0x0001 128 __mbr\n0x0100 128 RAW\n0x1337 512 GAME\n", System.IO.File.ReadAllText(H.Disk("hdd0/toc")).Replace("\r", ""));
            }
        }
    }
}
