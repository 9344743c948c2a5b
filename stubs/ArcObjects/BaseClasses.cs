// Stand-in for ArcObjects' ESRI.ArcGIS.ADF.BaseClasses and the SystemUI item definitions
// (ArcGIS Desktop is not available here): only the types and members that the product calls.
// Menus and toolbars keep their items as ProgIds; the host creates the commands from them.
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ESRI.ArcGIS.SystemUI;

namespace ESRI.ArcGIS.SystemUI
{
    public partial interface IItemDef
    {
        string ID { get; set; }
        bool Group { get; set; }
    }

    public partial interface IMenuDef
    {
        string Caption { get; }
        string Name { get; }
        int ItemCount { get; }
        void GetItemInfo(int pos, IItemDef itemDef);
    }

    public partial interface IToolBarDef : IMenuDef { }
}

namespace ESRI.ArcGIS.ADF.BaseClasses
{
    public partial class ItemDef : IItemDef
    {
        public string ID { get; set; }
        public bool Group { get; set; }
    }

    public abstract partial class BaseCommand : ICommand
    {
        protected string m_category;
        protected string m_caption;
        protected string m_message;
        protected string m_toolTip;
        protected string m_name;
        protected Bitmap m_bitmap;
        protected bool m_enabled = true;
        protected bool m_checked;

        public virtual string Name { get { return m_name; } }
        public virtual string Caption { get { return m_caption; } }
        public virtual string Category { get { return m_category; } }
        public virtual string Message { get { return m_message; } }
        public virtual string Tooltip { get { return m_toolTip; } }
        public virtual bool Enabled { get { return m_enabled; } }
        public virtual bool Checked { get { return m_checked; } }
        public virtual int Bitmap { get { return m_bitmap == null ? 0 : m_bitmap.GetHbitmap().ToInt32(); } }
        public Bitmap Image { get { return m_bitmap; } }
        public abstract void OnCreate(object hook);
        public virtual void OnClick() { }
    }

    public abstract partial class BaseTool : BaseCommand, ITool
    {
        protected Cursor m_cursor;
        public virtual void OnMouseDown(int Button, int Shift, int X, int Y) { }
        public virtual bool Deactivate() { return true; }
    }

    /// <summary>Items of a menu or toolbar by ProgId, with group separators.</summary>
    public abstract partial class BaseMenu : IMenuDef
    {
        private readonly List<ItemDef> items = new List<ItemDef>();
        private bool beginGroup;

        protected void AddItem(string progId)
        {
            items.Add(new ItemDef { ID = progId, Group = beginGroup });
            beginGroup = false;
        }

        protected void BeginGroup() { beginGroup = true; }

        public abstract string Caption { get; }
        public abstract string Name { get; }
        public int ItemCount { get { return items.Count; } }

        /// <summary>
        /// Only ID and Group are copied here, because this stub's IItemDef has no SubType;
        /// ArcObjects' IItemDef also carries a SubType that GetItemInfo fills.
        /// </summary>
        public void GetItemInfo(int pos, IItemDef itemDef)
        {
            itemDef.ID = items[pos].ID;
            itemDef.Group = items[pos].Group;
        }
    }

    public abstract partial class BaseToolbar : BaseMenu, IToolBarDef { }
}
