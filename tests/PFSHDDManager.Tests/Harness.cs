using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using PFSHDDManager;
using Xunit;

// The tests share the working folder, the stand-in disks and the open forms: one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PFSHDDManager.Tests
{
    /// <summary>
    /// Fresh stand-in disks in a temporary folder that is the working folder, as the README starts the
    /// program: hdd0 a PS2 disk (__mbr, PART formatted with folder/inner.txt and file.txt, RAW never
    /// formatted, a game), hdd1 a blank disk. Local is a local folder. Start opens MainForm, and a Timer
    /// answers each InputBox or MessageBox with the next of Answers, or cancels it when none is left.
    /// </summary>
    sealed class Harness : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "pfshdd-" + Guid.NewGuid().ToString("N"));
        public readonly Queue<string> Answers = new Queue<string>();
        public readonly List<string> Messages = new List<string>();
        public readonly List<string> Prompts = new List<string>();
        public MainForm Form;
        Timer Timer;

        public Harness()
        {
            Directory.CreateDirectory(Path.Combine(Root, "shell", "devices"));
            foreach (string Tool in new[] { "hdl_dump.exe", "pfsshell.exe" })
            {
                System.IO.File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Tool), Path.Combine(Root, "shell", Tool));
            }
            Write("shell/devices/hdd0/size", "4096");
            Write("shell/devices/hdd0/toc", "0x0001 128 __mbr\n0x0100 128 PART\n0x0100 128 RAW\n0x1337 512 GAME\n");
            Write("shell/devices/hdd0/pfs/PART/folder/inner.txt", "inner");
            Write("shell/devices/hdd0/pfs/PART/file.txt", "file");
            Write("shell/devices/hdd1/size", "2048");
            foreach (string Name in new[] { "a.txt", "game.ISO", "desktop.ini", "sub/b.txt", "sub/c.cue" })
            {
                Write("local/" + Name, Name);
            }
            Environment.CurrentDirectory = Root;
        }

        public string Local
        {
            get { return Path.Combine(Root, "local"); }
        }

        public string Disk(string Inside)
        {
            return Path.Combine(Root, "shell", "devices", Inside);
        }

        public void Write(string Inside, string Text)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, Inside)));
            System.IO.File.WriteAllText(Path.Combine(Root, Inside), Text);
        }

        public MainForm Start()
        {
            Timer = new Timer { Interval = 50 };
            Timer.Tick += Answer;
            Timer.Start();
            Form = new MainForm();
            Form.Show();
            return Form;
        }

        void Answer(object sender, EventArgs e)
        {
            foreach (Form Dialog in Application.OpenForms.Cast<Form>().Where(f => f != Form && f.Visible).ToList())
            {
                string Reply = Answers.Count > 0 ? Answers.Dequeue() : "Cancel";
                InputBox Input = Dialog as InputBox;
                if (Input != null)
                {
                    Prompts.Add(Find<Label>(Input, "LBL_TXT").Text + Find<TextBox>(Input, "TXTBX_Input").Text);
                    if (Reply != "Cancel")
                    {
                        Find<TextBox>(Input, "TXTBX_Input").Text = Reply;
                    }
                    Find<Button>(Input, Reply == "Cancel" ? "BTN_Cancel" : "BTN_OK").PerformClick();
                }
                else
                {
                    // Mono's message box draws its text, which it keeps in msgbox_text.
                    FieldInfo Text = Dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    Messages.Add(Text == null ? Dialog.Text : (string)Text.GetValue(Dialog));
                    Button[] Buttons = Dialog.Controls.OfType<Button>().ToArray();
                    (Buttons.FirstOrDefault(b => b.Text == Reply) ?? Buttons.First()).PerformClick();
                }
            }
        }

        public static T Find<T>(Control Parent, string Name) where T : Control
        {
            return (T)Parent.Controls.Find(Name, true).Single();
        }

        public T Find<T>(string Name) where T : Control
        {
            return Find<T>(Form, Name);
        }

        public ToolStripItem Menu(string Name)
        {
            return Find<ListView>("PFS_View").ContextMenuStrip.Items[Name];
        }

        /// <summary>
        /// The small Remove menu, which no control holds.
        /// </summary>
        public ContextMenuStrip GAME_ToolStrip
        {
            get { return (ContextMenuStrip)typeof(MainForm).GetField("GAME_ToolStrip", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form); }
        }

        public string[] Items(string View)
        {
            return Find<ListView>(View).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
        }

        public int Icon(string View, string Item)
        {
            return Find<ListView>(View).Items.Cast<ListViewItem>().Single(i => i.Text == Item).ImageIndex;
        }

        public void Select(string View, params string[] Names)
        {
            foreach (ListViewItem Item in Find<ListView>(View).Items)
            {
                Item.Selected = Names.Contains(Item.Text);
            }
        }

        /// <summary>
        /// Selects the item and double-clicks it with the left button, through the ListView's own event.
        /// </summary>
        public void DoubleClick(string View, string Name)
        {
            Select(View, Name);
            typeof(Control).GetMethod("OnMouseDoubleClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(Find<ListView>(View), new object[] { new MouseEventArgs(MouseButtons.Left, 2, 10, 10, 0) });
        }

        public void PickDisk(string Name)
        {
            Find<ComboBox>("DRIVE_LTR2").SelectedItem = Name;
        }

        /// <summary>
        /// Types the local folder into the local pane's path box and presses GO.
        /// </summary>
        public void ShowLocal(string Folder)
        {
            Find<TextBox>("TXTBX_Path_View").Text = Folder;
            Find<Button>("BTN_GO").PerformClick();
        }

        public void Dispose()
        {
            Timer?.Dispose();
            Form?.Dispose();
            Environment.CurrentDirectory = Path.GetTempPath();
            Directory.Delete(Root, true);
        }
    }
}
