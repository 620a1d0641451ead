/*
 * Runs each user job end to end on the WinForms app. A test makes a Harness in a using block and
 * starts the form. It then works named controls by selecting, clicking and double-clicking, and
 * queues the answers its dialog boxes take in order. Afterwards it checks the list views, the path
 * box, the recorded messages and prompts, and the disk folders the shell tools changed. Every test
 * starts from the same disks: hdd0 holds __mbr, PART, RAW and GAME, PART holds file.txt and
 * folder/inner.txt, and hdd1 is blank.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace PFSHDDManager.Tests
{
    /// <summary>
    /// One test a job of shared/JOBS.md, through MainForm as Module1 joins it, on fresh stand-in disks.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartListsLocalDrivesAndConsoleDisks()
        {
            using (var H = new Harness())
            {
                string[] Local = null, Disks = null;
                // Main is expected to return only once its forms close, so the test can't act
                // after calling it. Instead a Forms timer ticks inside Main's message loop, reads
                // both combo boxes (the ?? keeps the first reading) and closes every open form.
                var Timer = new Timer { Interval = 100 };
                Timer.Tick += (s, e) =>
                {
                    // ToList copies OpenForms first, since closing a form removes it from that
                    // live collection while the loop walks it.
                    foreach (Form Open in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // Local items go through ToString, so the root "/" checked below matches
                        // whatever type the box holds; DRIVE_LTR2 must hold strings, or Cast
                        // throws.
                        Local = Local ?? Harness.Find<ComboBox>(Open, "DRIVE_LTR").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                        Disks = Disks ?? Harness.Find<ComboBox>(Open, "DRIVE_LTR2").Items.Cast<string>().ToArray();
                        Open.Close();
                    }
                };
                Timer.Start();
                Assert.Equal(0, PFS_HDD_Manager.Module1.Main(new string[0]));
                Timer.Dispose();
                Assert.Contains("/", Local);
                // Only the two disks of hdl_dump query are offered, in its order; the optical
                // drive header adds nothing.
                Assert.Equal(new[] { "hdd0:", "hdd1:" }, Disks);
            }
        }

        [Fact]
        public void LocalPaneBrowsesDrivesAndFolders()
        {
            using (var H = new Harness())
            {
                H.Start();
                // Selecting the first drive lists its top level, kept in Drive to compare with
                // when BACK climbs back down.
                H.Find<ComboBox>("DRIVE_LTR").SelectedIndex = 0;
                string[] Drive = H.Items("Path_View");
                Assert.NotEmpty(Drive);

                H.Find<TextBox>("TXTBX_Path_View").Text = H.Local;
                // OnKeyPress is protected, so it is called by reflection with Enter ('\r'), as if
                // the path had been typed and Enter pressed.
                typeof(Control).GetMethod("OnKeyPress", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(H.Find<TextBox>("TXTBX_Path_View"), new object[] { new KeyPressEventArgs('\r') });
                // The folder sub must come first; the files after it are sorted ordinally before
                // comparing, so only their set is checked, not their order.
                Assert.Equal("sub", H.Items("Path_View")[0]);
                Assert.Equal(new[] { "a.txt", "desktop.ini", "game.ISO" }, H.Items("Path_View").Skip(1).OrderBy(n => n, StringComparer.Ordinal));
                // Icon indexes: 3 for a folder, 2 for a plain file and 1 for a disc image, here
                // game.ISO.
                Assert.Equal(3, H.Icon("Path_View", "sub"));
                Assert.Equal(2, H.Icon("Path_View", "a.txt"));
                Assert.Equal(1, H.Icon("Path_View", "game.ISO"));

                H.DoubleClick("Path_View", "sub");
                // c.cue is listed here; only Put below leaves such files out.
                Assert.Equal(new[] { "b.txt", "c.cue" }, H.Items("Path_View").OrderBy(n => n));

                // Each BACK climbs one level: from sub to the typed folder, then to the drive
                // listing kept in Drive, and at that bottom a third click changes nothing.
                H.Find<Button>("BTN_BACK").PerformClick();
                Assert.Contains("game.ISO", H.Items("Path_View"));
                H.Find<Button>("BTN_BACK").PerformClick();
                Assert.Equal(Drive, H.Items("Path_View"));
                H.Find<Button>("BTN_BACK").PerformClick();
                Assert.Equal(Drive, H.Items("Path_View"));
                // BACK at the bottom kept the drive, so its folders can still be entered.
                H.DoubleClick("Path_View", Drive[0]);
                Assert.NotEqual(Drive, H.Items("Path_View"));
            }
        }

        [Fact]
        public void PickingAPS2DiskListsItsPartitions()
        {
            using (var H = new Harness())
            {
                // A line added to hdd0's table before start must show up last, so the list follows
                // the table that hdl_dump toc prints, in its order.
                System.IO.File.AppendAllText(H.Disk("hdd0/toc"), "0x0083 128 linux\n");
                H.Start();
                H.PickDisk("hdd0:");
                Assert.Equal(new[] { "__mbr", "PART", "RAW", "GAME", "linux" }, H.Items("PFS_View"));
                Assert.Equal("hdd0:", H.Find<TextBox>("TXTBX_PATH2").Text);
                // PART, a 0x0100 partition, gets icon 0; GAME, of type 0x1337, gets icon 1.
                Assert.Equal(0, H.Icon("PFS_View", "PART"));
                Assert.Equal(1, H.Icon("PFS_View", "GAME"));
            }
        }

        [Fact]
        public void PickingABlankDiskInitialisesItAfterFiveOKs()
        {
            using (var H = new Harness())
            {
                H.Start();
                // hdd1 is not a PS2 disk, so picking it asks before initialising. Answering Cancel
                // at the third box must stop the job with no table written and an empty list.
                foreach (string Reply in new[] { "OK", "OK", "Cancel" })
                {
                    H.Answers.Enqueue(Reply);
                }
                H.PickDisk("hdd1:");
                Assert.Equal(3, H.Messages.Count);
                Assert.False(System.IO.File.Exists(H.Disk("hdd1/toc")));
                Assert.Empty(H.Items("PFS_View"));

                // Picking hdd0 in between moves the selection off hdd1 before it is picked again.
                H.PickDisk("hdd0:");
                foreach (int i in Enumerable.Range(0, 5))
                {
                    H.Answers.Enqueue("OK");
                }
                H.PickDisk("hdd1:");
                // Five more boxes, all answered OK, bring the count from 3 to 8 and initialise the
                // disk.
                Assert.Equal(8, H.Messages.Count);
                // Only __mbr is listed, the table hdl_dump's initialize leaves; pfsshell's
                // initialize would add four system partitions.
                Assert.Equal(new[] { "__mbr" }, H.Items("PFS_View"));
                Assert.Equal("hdd1:", H.Find<TextBox>("TXTBX_PATH2").Text);
            }
        }

        [Fact]
        public void ConsolePaneEntersPartitionsAndFoldersAndGoesBack()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                // Double-clicking a partition mounts it; the path box then shows the partition
                // name alone, without the disk.
                H.DoubleClick("PFS_View", "PART");
                Assert.Equal("PART", H.Find<TextBox>("TXTBX_PATH2").Text);
                Assert.Equal(new[] { "file.txt", "folder" }, H.Items("PFS_View"));
                // Inside a partition, files take icon 2 and folders icon 3, as in the local pane.
                Assert.Equal(2, H.Icon("PFS_View", "file.txt"));
                Assert.Equal(3, H.Icon("PFS_View", "folder"));

                H.DoubleClick("PFS_View", "folder");
                Assert.Equal("PART/folder", H.Find<TextBox>("TXTBX_PATH2").Text);
                Assert.Equal(new[] { "inner.txt" }, H.Items("PFS_View"));

                // A file is not entered: double-clicking it opens the GAME_ToolStrip menu, which
                // is closed again so the test can go on.
                H.DoubleClick("PFS_View", "inner.txt");
                Assert.True(H.GAME_ToolStrip.Visible);
                H.GAME_ToolStrip.Close();

                // BACK goes from PART/folder to PART, then to the disk, and a further click stays
                // at the disk.
                foreach (string Up in new[] { "PART", "hdd0:", "hdd0:" })
                {
                    H.Find<Button>("BTN_BACK2").PerformClick();
                    Assert.Equal(Up, H.Find<TextBox>("TXTBX_PATH2").Text);
                }

                // A GAME partition opens the same small menu instead of being mounted.
                H.DoubleClick("PFS_View", "GAME");
                Assert.True(H.GAME_ToolStrip.Visible);
                H.GAME_ToolStrip.Close();

                // RAW can't be mounted as PFS. The app shows "Not PFS Partition" as the only
                // message so far and an empty list, and BACK then restores the four partitions.
                H.DoubleClick("PFS_View", "RAW");
                Assert.Equal(new[] { "Not PFS Partition" }, H.Messages);
                Assert.Empty(H.Items("PFS_View"));
                H.Find<Button>("BTN_BACK2").PerformClick();
                Assert.Equal(4, H.Items("PFS_View").Length);

                // Another disk starts a new history: BACK doesn't reach the one before.
                H.PickDisk("hdd1:");
                H.Find<Button>("BTN_BACK2").PerformClick();
                Assert.Equal("hdd1:", H.Find<TextBox>("TXTBX_PATH2").Text);
            }
        }

        [Fact]
        public void GoReachesATypedPathThatBackClimbsToTheDisk()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                // A path into a folder that doesn't exist leaves the four partitions of hdd0
                // listed.
                H.Find<TextBox>("TXTBX_PATH2").Text = "PART/missing";
                H.Find<Button>("BTN_GO2").PerformClick();
                Assert.Equal(4, H.Items("PFS_View").Length);

                // A good path is reached in one step, yet BACK still climbs it a level at a time,
                // to PART and then to the disk, so the history is built from the typed path.
                H.Find<TextBox>("TXTBX_PATH2").Text = "PART/folder";
                H.Find<Button>("BTN_GO2").PerformClick();
                Assert.Equal(new[] { "inner.txt" }, H.Items("PFS_View"));
                foreach (string Up in new[] { "PART", "hdd0:" })
                {
                    H.Find<Button>("BTN_BACK2").PerformClick();
                    Assert.Equal(Up, H.Find<TextBox>("TXTBX_PATH2").Text);
                }
            }
        }

        [Fact]
        public void PutCopiesLocalFilesAndFoldersButNoDiscImages()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.ShowLocal(H.Local);
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                // Four items are put at once: a plain file, a disc image, desktop.ini and the
                // folder sub.
                H.Select("Path_View", "a.txt", "game.ISO", "desktop.ini", "sub");
                H.Find<Button>("BTN_Put").PerformClick();

                // Of the files only a.txt arrives; game.ISO and desktop.ini are left out, while
                // sub is copied as a folder.
                Assert.Equal(new[] { "a.txt", "file.txt", "folder", "sub" }, H.Items("PFS_View"));
                Assert.Equal("sub/b.txt", System.IO.File.ReadAllText(H.Disk("hdd0/pfs/PART/sub/b.txt")));
                // Inside sub, b.txt is copied with its content and c.cue is left out.
                Assert.False(System.IO.File.Exists(H.Disk("hdd0/pfs/PART/sub/c.cue")));
                // The warning comes twice, once for game.ISO and once for c.cue, the two disc
                // images Put leaves out.
                Assert.Equal(2, H.Messages.Count(m => m == "Dumping ISO files is not fully working yet!"));
            }
        }

        [Fact]
        public void GetCopiesConsoleFilesAndFoldersToTheLocalFolder()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.ShowLocal(H.Local);
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                // Get on a folder copies it with its content into the local folder; the menu item
                // does the same for one file.
                H.Select("PFS_View", "folder");
                H.Find<Button>("BTN_Get").PerformClick();
                H.Select("PFS_View", "file.txt");
                H.Menu("getToolStripMenuItem").PerformClick();

                Assert.Equal("inner", System.IO.File.ReadAllText(Path.Combine(H.Local, "folder", "inner.txt")));
                Assert.Equal("file", System.IO.File.ReadAllText(Path.Combine(H.Local, "file.txt")));
                // The local pane is listed again after a get, so file.txt shows there.
                Assert.Contains("file.txt", H.Items("Path_View"));

                // A partition whose name holds a space.
                H.Write("shell/devices/hdd0/pfs/MY PART/x.txt", "x");
                // The partition joins hdd0's table after start, so BACK2 to the disk must read the
                // table again for MY PART to be listed. pfsshell splits a line at spaces except
                // inside double quotes, so mounting MY PART and getting from it work only when the
                // name reaches it quoted.
                System.IO.File.AppendAllText(H.Disk("hdd0/toc"), "0x0100 128 MY PART\n");
                H.Find<Button>("BTN_BACK2").PerformClick();
                H.DoubleClick("PFS_View", "MY PART");
                H.Select("PFS_View", "x.txt");
                H.Find<Button>("BTN_Get").PerformClick();
                Assert.Equal("x", System.IO.File.ReadAllText(Path.Combine(H.Local, "x.txt")));
            }
        }

        [Fact]
        public void CreatePartitionMakesAFormattedPartition()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                H.Answers.Enqueue("NEW");
                // 256 is a power of two and fits: 128 + 128 + 128 + 512 + 256 = 1152 of 4096 MB.
                H.Answers.Enqueue("256");
                H.Menu("createPartitionToolStripMenuItem").PerformClick();
                Assert.Contains("NEW", H.Items("PFS_View"));
                // The folder shows the partition was formatted too; pfsshell's mkpart only adds it
                // to the table.
                Assert.True(Directory.Exists(H.Disk("hdd0/pfs/NEW")));
            }
        }

        [Fact]
        public void NewFolderWaitsForANameAndShowsTheFolder()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                H.Answers.Enqueue("  ");
                H.Answers.Enqueue("made");
                H.Menu("newFolderToolStripMenuItem").PerformClick();
                // The blank answer left OK disabled, so the box was answered twice.
                Assert.Equal(2, H.Prompts.Count);
                Assert.Equal(new[] { "file.txt", "folder", "made" }, H.Items("PFS_View"));
            }
        }

        [Fact]
        public void RemoveTakesFilesFoldersAndGamesButNoSystemPartition()
        {
            using (var H = new Harness())
            {
                // A partition whose name holds a space is set up before start, with a folder dir
                // that isn't empty.
                H.Write("shell/devices/hdd0/pfs/MY PART/dir/y.txt", "y");
                System.IO.File.AppendAllText(H.Disk("hdd0/toc"), "0x0100 128 MY PART\n");
                H.Start();
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                // folder still holds inner.txt, and pfsshell's rmdir deletes only an empty folder,
                // so removing folder must take its content first.
                H.Select("PFS_View", "file.txt", "folder");
                H.Menu("RemoveToolStripMenuItem").PerformClick();
                Assert.Empty(H.Items("PFS_View"));
                Assert.Empty(Directory.GetFileSystemEntries(H.Disk("hdd0/pfs/PART")));

                H.Find<Button>("BTN_BACK2").PerformClick();
                H.Select("PFS_View", "__mbr", "GAME");
                // hdl_dump delete refuses __mbr as a system partition, giving the one message,
                // while GAME in the same selection is still deleted.
                H.Menu("RemoveToolStripMenuItem").PerformClick();
                Assert.Equal(new[] { "not allowed" }, H.Messages);
                Assert.Equal(new[] { "__mbr", "PART", "RAW", "MY PART" }, H.Items("PFS_View"));

                // A folder in a partition whose name holds a space.
                H.DoubleClick("PFS_View", "MY PART");
                H.Select("PFS_View", "dir");
                // dir holds y.txt, and the partition name must reach pfsshell whole.
                H.Menu("RemoveToolStripMenuItem").PerformClick();
                Assert.Empty(Directory.GetFileSystemEntries(H.Disk("hdd0/pfs/MY PART")));
            }
        }

        [Fact]
        public void RenameAsksWithTheCurrentName()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                H.Select("PFS_View", "file.txt");
                H.Answers.Enqueue("renamed.txt");
                H.Menu("renameToolStripMenuItem").PerformClick();
                // The prompt shows the current name, and the new name is then listed in order
                // after folder.
                Assert.Equal(new[] { "Name: file.txt" }, H.Prompts);
                Assert.Equal(new[] { "folder", "renamed.txt" }, H.Items("PFS_View"));
            }
        }

        [Fact]
        public void ReInitializeBlanksTheDiskToItsSystemPartitions()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                // Reinitialising from inside a partition goes back to the disk listing.
                H.Menu("reInitializeDeviceToolStripMenuItem").PerformClick();
                // The four system partitions follow __mbr in the order pfsshell's initialize adds
                // them.
                Assert.Equal(new[] { "__mbr", "__net", "__system", "__sysconf", "__common" }, H.Items("PFS_View"));
                Assert.Equal("hdd0:", H.Find<TextBox>("TXTBX_PATH2").Text);
                // Only the four system folders remain and PART's folder is gone; pfsshell's
                // initialize writes only the table, so the folders must be made as well.
                Assert.Equal(new[] { "__common", "__net", "__sysconf", "__system" }, Directory.GetDirectories(H.Disk("hdd0/pfs")).Select(Path.GetFileName).OrderBy(n => n, StringComparer.Ordinal));
            }
        }

        [Fact]
        public void SmallMenuRemovesTheFile()
        {
            using (var H = new Harness())
            {
                H.Start();
                H.PickDisk("hdd0:");
                H.DoubleClick("PFS_View", "PART");
                H.DoubleClick("PFS_View", "folder");
                H.DoubleClick("PFS_View", "inner.txt");
                // Remove on the small menu deletes the file, and the listing of folder is read
                // again.
                H.GAME_ToolStrip.Items["GAME_ToolStrip_Remove"].PerformClick();
                Assert.Empty(H.Items("PFS_View"));
                Assert.False(System.IO.File.Exists(H.Disk("hdd0/pfs/PART/folder/inner.txt")));
            }
        }

        [Fact]
        public void ContextMenuShowsItsItemsOnlyOnAPS2Disk()
        {
            using (var H = new Harness())
            {
                H.Start();
                ContextMenuStrip Menu = H.Find<ListView>("PFS_View").ContextMenuStrip;
                Func<bool[]> Open = () =>
                {
                    // Show raises the menu's Opening event before the items are read; Available,
                    // unlike Visible, still holds each item's setting after Close.
                    Menu.Show(H.Find<ListView>("PFS_View"), new System.Drawing.Point(5, 5));
                    Menu.Close();
                    // Distinct folds the items into one value when they all agree, so a single
                    // false means every item is hidden.
                    return Menu.Items.Cast<ToolStripItem>().Select(i => i.Available).Distinct().ToArray();
                };
                Assert.Equal(new[] { false }, Open());
                H.PickDisk("hdd0:");
                Assert.Equal(new[] { true }, Open());
                H.PickDisk("hdd1:");
                // hdd1 is not a PS2 disk, so picking it hides the items again.
                Assert.Equal(new[] { false }, Open());
            }
        }
    }
}
