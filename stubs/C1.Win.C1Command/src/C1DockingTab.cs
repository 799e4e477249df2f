// STAND-IN for ComponentOne's C1.Win.C1Command docking tab, a commercial control that no registry
// serves. It holds only the members GenericTabs uses, on plain WinForms: a strip of tab buttons
// (one per page whose tab is visible) beside an area that shows the selected page alone; a change
// of selection raises SelectedIndexChanging before it happens.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace C1.Win.C1Command
{
    public delegate void SelectedIndexChangingEventHandler(object sender, SelectedIndexChangingEventArgs e);

    public class SelectedIndexChangingEventArgs : EventArgs
    {
        public SelectedIndexChangingEventArgs(int newIndex)
        {
            NewIndex = newIndex;
        }

        public int NewIndex { get; private set; }
    }

    public class C1DockingTabPage : Panel
    {
        private bool tabVisible = true;

        public bool TabVisible
        {
            get { return tabVisible; }
            set
            {
                tabVisible = value;
                C1DockingTab owner = Parent as C1DockingTab;
                if (owner != null) owner.RefreshStrip();
            }
        }
    }

    public class C1DockingTabPages : IEnumerable
    {
        private readonly List<C1DockingTabPage> pages = new List<C1DockingTabPage>();
        private readonly C1DockingTab owner;

        internal C1DockingTabPages(C1DockingTab owner)
        {
            this.owner = owner;
        }

        public int Count { get { return pages.Count; } }

        /// <summary>The page at the index, or null where there is none.</summary>
        public C1DockingTabPage this[int index]
        {
            get { return index >= 0 && index < pages.Count ? pages[index] : null; }
        }

        /// <summary>The page of that name, or null where there is none.</summary>
        public C1DockingTabPage this[string name]
        {
            get { return pages.Find(page => page.Name == name); }
        }

        public int IndexOf(C1DockingTabPage page)
        {
            return pages.IndexOf(page);
        }

        public void Insert(int index, C1DockingTabPage page)
        {
            pages.Insert(index, page);
            owner.Added(page);
        }

        public void RemoveAt(int index)
        {
            C1DockingTabPage page = pages[index];
            pages.RemoveAt(index);
            owner.Removed(page);
        }

        public IEnumerator GetEnumerator()
        {
            return pages.GetEnumerator();
        }
    }

    public class C1DockingTab : Control
    {
        private readonly ToolStrip strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Dock = DockStyle.Top };
        private TabAlignment alignment = TabAlignment.Top;
        private C1DockingTabPage selectedTab;

        public event SelectedIndexChangingEventHandler SelectedIndexChanging;

        public C1DockingTab()
        {
            TabPages = new C1DockingTabPages(this);
            Controls.Add(strip);
        }

        public C1DockingTabPages TabPages { get; private set; }

        public TabAlignment Alignment
        {
            get { return alignment; }
            set
            {
                alignment = value;
                strip.Dock = value == TabAlignment.Bottom ? DockStyle.Bottom : value == TabAlignment.Left ? DockStyle.Left : value == TabAlignment.Right ? DockStyle.Right : DockStyle.Top;
            }
        }

        public C1DockingTabPage SelectedTab
        {
            get { return selectedTab; }
            set
            {
                if (value == selectedTab) return;
                SelectedIndexChangingEventHandler handler = SelectedIndexChanging;
                if (handler != null) handler(this, new SelectedIndexChangingEventArgs(TabPages.IndexOf(value)));
                selectedTab = value;
                foreach (C1DockingTabPage page in TabPages) page.Visible = page == value;
                RefreshStrip();
            }
        }

        public int SelectedIndex
        {
            get { return TabPages.IndexOf(selectedTab); }
            set { SelectedTab = TabPages[value]; }
        }

        internal void Added(C1DockingTabPage page)
        {
            page.Dock = DockStyle.Fill;
            page.Visible = false;
            Controls.Add(page);
            page.BringToFront();
            if (selectedTab == null) SelectedTab = page;
            else RefreshStrip();
        }

        internal void Removed(C1DockingTabPage page)
        {
            Controls.Remove(page);
            if (page == selectedTab) SelectedTab = TabPages[0];
            else RefreshStrip();
        }

        /// <summary>One button for each page whose tab is visible, the selected one checked.</summary>
        internal void RefreshStrip()
        {
            strip.Items.Clear();
            foreach (C1DockingTabPage page in TabPages)
            {
                if (!page.TabVisible) continue;
                C1DockingTabPage target = page;
                ToolStripButton button = new ToolStripButton(string.IsNullOrEmpty(page.Text) ? Convert.ToString(page.Tag) : page.Text) { Checked = page == selectedTab };
                button.Click += (sender, e) => SelectedTab = target;
                strip.Items.Add(button);
            }
        }
    }
}
