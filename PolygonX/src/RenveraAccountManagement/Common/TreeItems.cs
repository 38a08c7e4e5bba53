/*
 * Models a tree of nodes that each carry an id and a name, with directory and file kinds sharing
 * one base; each node starts with its own empty child list.
 */
using System;
using System.Collections.Generic;

namespace PolygonX.view.RenveraAccountManagement.Common
{
    public abstract class TreeItem
    {


        public Guid Id { get; private set; } = Guid.Empty;


        public string Name { get; private set; } = String.Empty;

        
        public List<TreeItem> Nodes { get; set; }

        /// <summary>
        /// Returns Name, so any display that formats a node as text shows its name.
        /// </summary>
        public override string ToString()
        {
            return this.Name;
        }


        public TreeItem(Guid id, string name)
        {
            this.Id = id;
            this.Name = name;
            // Gives each node a separate list, so Nodes is not null unless it is later set to
            // null.
            this.Nodes = new List<TreeItem>();

        }

    }

   
    public class DirItem : TreeItem
    {
        public DirItem(Guid id,string name) : base(id,name) { }
    }

   

    public class FileItem : TreeItem
    {
        public FileItem(Guid id, string name) : base(id,name) { }

        /// <summary>
        /// Empty until the content is downloaded.
        /// </summary>
        public Byte[] Data { get; set; } = new Byte[0];
    }
    
}
