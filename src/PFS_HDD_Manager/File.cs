/*
 * Models a device's contents as a tree. A device node is its own root. Partition, folder, game and
 * file nodes point to their parent and share the device's root. Childs stays null until filled
 * elsewhere, and name lookups walk it.
 */
using System.Collections.Generic;

namespace PFS_HDD_Manager
{
    class File
    {
        public string Name;
        public string Path;
        public Types Type;
        public string Extension = "";
        public int Size;
        public File Parent = null;
        public File Root;
        public File PartRoot = null;

        public List<File> Childs = null;

        public File(string Name, string Extension, int Size, File Parent)
        {
            this.Name = Name;
            this.Extension = Extension;
            this.Size = Size;
            this.Parent = Parent;
            // Root is taken from Parent, so Parent must not be null here, and the new node shares
            // its parent's root.
            this.Root = Parent.Root;
            this.Type = Types.File;
        }

        public File(string Name, File.Types Type, File Parent, File Root)
        {
            this.Name = Name;
            this.Type = Type;
            this.Parent = Parent;
            this.Root = Root;
        }

        public File(string Name, Types Type, File Parent)
        {
            this.Name = Name;
            this.Type = Type;
            this.Parent = Parent;
            this.Root = Parent.Root;
        }

        public File(string Name)
        {
            this.Name = Name;
            this.Type = Types.Device;
            // A device is the tree's root: it points to itself, and Parent stays null.
            this.Root = this;
        }

        /// <summary>
        /// Returns the first child whose name matches exactly (case-sensitive), or null when
        /// nothing matches or Childs is still null.
        /// </summary>
        public File GetChildName(string Name)
        {
            if (this.Childs == null) return null;

            foreach (File file in this.Childs)
                if (file.Name == Name)
                    return file;

            return null;
        }

        public enum Types
        {
            File,
            Folder,
            Device,
            Partition,
            PartitionNull,
            Game
        }
    }
}
