using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Warlords3;

namespace W3Editor
{
    /// <summary>
    /// What Settings.bin keeps between starts.
    /// </summary>
    [Serializable]
    public class EditorSettings
    {
        public ColumnSettings[][] gridColumns;
        public Sorting[] gridSortings;
        public List<GameSet> sets;

        private FolderHistory recentHistory;
        /// <summary>
        /// The recent working folders, newest first.
        /// </summary>
        public FolderHistory RecentHistory
        {
            get { return recentHistory ?? (recentHistory = new FolderHistory()); }
        }
    }

    [Serializable]
    public class FolderHistory : List<string>
    {
        public new void Add(string folder)
        {
            Insert(0, folder);
        }

        public void Bump(string folder)
        {
            Remove(folder);
            Insert(0, folder);
        }
    }

    [Serializable]
    public class ColumnSettings
    {
        public string Name;
        public int DisplayIndex;
        public bool Visible;
        public int Width;
    }

    [Serializable]
    public class Sorting
    {
        public string ColumnName;
        public SortOrder Direction;
    }

    /// <summary>
    /// A group of objects of one kind, matched by Sign or by a filename prefix, that the View
    /// menu hides while it is not Active.
    /// </summary>
    [Serializable]
    public class GameSet
    {
        public string Name { get; set; }
        public GameObjects Type { get; set; }
        public bool Active { get; set; }
        public int? Sign { get; set; }
        public string Prefix { get; set; }
    }
}
