/*
 * Extends C1DockingTab with grouped pages and a visit history. Each page carries its group as a
 * string in Tag; addTab inserts a new page right after the last page of its group, or at the end
 * if the group has none, and names it uniquely from a counter. LogTab holds page names ordered by
 * visit, updated when a page is added and whenever the selected index changes, so
 * getLastTabVisited can walk it backwards to the most recent page that still exists. A control
 * implementing INavegable can veto its own page through InitTab.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using C1.Win.C1Command;

namespace Elredor.Common.Controls
{
	[Designer("System.Windows.Forms.Design.ParentControlDesigner, System.Design", typeof(System.ComponentModel.Design.IDesigner))]
	[ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.All)]
	/// <summary>
	/// Summary description for GenericTabs.
	/// </summary>
	public class GenericTabs : C1DockingTab
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Page names, most recently visited last; addTabOfLog keeps each name at most once.
		/// </summary>
		private List<string> LogTab = new List<string>();
		/// <summary>
		/// Only ever increases, so page names stay unique even after pages are deleted.
		/// </summary>
		private int tabCounter = 0;
		private bool tabsHeadersVisible = true;
		/// <summary>
		/// Saved when headers are hidden and restored when they are shown again.
		/// </summary>
		private TabAlignment previousTabAlignment = TabAlignment.Top;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Codice generato da Progettazione componenti

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
		}
		#endregion

        /// <summary>
        /// Reads go to the base TabPages; assignment has no effect.
        /// </summary>
        public new C1DockingTabPages TabsPages
        {
            set { }
            get { return base.TabPages; }
        }

        public new C1DockingTabPage this[int index]
        {
            set { }
            get { return base.TabPages[index]; }
        }

        public bool TabsHeadersVisible
        {
            set
            {
                if (tabsHeadersVisible == value)
                    return;
                tabsHeadersVisible = value;

                if (tabsHeadersVisible)
                {
                    Alignment = previousTabAlignment;
                    // Showing headers again gives back the 23 pixels added when they were hidden.
                    Height = Height - 23;
                }
                else
                {
                    previousTabAlignment = Alignment;
                    // Hiding headers forces the alignment to Bottom, after the current one is
                    // saved.
                    Alignment = TabAlignment.Bottom;
                    Height = Height + 23;
                }
            }
            get { return tabsHeadersVisible; }
        }

        public GenericTabs()
        {
			InitializeComponent();
            SelectedIndexChanging += new SelectedIndexChangingEventHandler(c1DockingTab_SelectedIndexChanging);
		}

		// add a new tabPage after the last page of its group
		public int addTab(string grupo,Control control)
		{
			INavegable p;

			if (IsNavegable(control))
			{
				p = control as INavegable;
				// When InitTab returns false, no page is created, the counter is unchanged and -1
				// is returned.
				if(!p.InitTab(this))
					return -1;
            }

            tabCounter = tabCounter + 1;

            C1DockingTabPage cp = new C1DockingTabPage();
            cp.Name = "Name->" + tabCounter;
			
			// With groups A, A, B at indices 0 to 2, adding to A gives last index 1, so the page
			// is inserted at 2; for a group with no pages the result is Count, which is not
			// incremented, so the page is appended.
			int iPos= this.getLastPositionGroup(grupo);
            if (iPos != TabPages.Count)
                iPos++;

		    // A null control is allowed and yields an empty page.
		    if (control != null)
		    {
		        control.Dock = DockStyle.Fill;
		        cp.Controls.Add(control);
		    }

		    cp.Tag = grupo;
		    TabPages.Insert(iPos, cp);
            // The new page counts as the most recently visited even though it is not selected.
            addTabOfLog(cp.Name);
            return iPos;
        }

        public void delTab(int tabNum)
        {
            if (TabPages[tabNum] == null)
                return;

            delTabOfLog(TabPages[tabNum].Name);
            TabPages.RemoveAt(tabNum);
        }

        public void SetTabsHeadersVisible(string grupo)
        {
            foreach (C1DockingTabPage tabPage in TabPages)
            {
                // Tags are compared as strings, and a null Tag becomes an empty string; the last
                // matching page in order ends up selected.
                tabPage.TabVisible = (Convert.ToString(tabPage.Tag) == grupo);
                if (tabPage.TabVisible)
                    SelectedTab = tabPage;
            }
        }

		// return last visited tabPage (complete)
        public int getLastTabVisited()
        {
            for (int i = LogTab.Count - 1; i >= 0; i--)
            {
                // Walks from the most recent entry and skips names whose page lookup gives null; 0
                // is returned when nothing matches.
                if (TabPages[LogTab[i]] != null)
                    return getIndexTab(LogTab[i]);
            }

            return 0;
        }
		// return last visited tabPage (per group)
		public int getLastTabVisited(string grupo)
		{
			for(int i=LogTab.Count - 1; i >= 0; i--)
			{
                if (TabPages[LogTab[i]] != null && Convert.ToString(TabPages[LogTab[i]].Tag) == grupo)
				    return getIndexTab(LogTab[i]);
			}
			
			return 0;
		}

		// reset all log tab
		public void refreshTabLog()
		{
			LogTab.Clear(); // clear all

			foreach (C1DockingTabPage tp in TabPages)
				addTabOfLog(tp.Name);
        }

        private bool IsNavegable(Control control)
        {
            if (control == null)
                return false;

            return typeof(INavegable).IsAssignableFrom(control.GetType());
        }

        /// <summary>
        /// Returns 0 both for the first page and for a name not found.
        /// </summary>
        private int getIndexTab(string name)
		{
		    for (int i = 0; i < TabPages.Count; i++)
		    {
				if(TabPages[i].Name == name)
		            return i;
			}
			return 0;
		}

        private int getFirstPositionGroup(string grupo)
        {
            for (int i = 0; i < TabPages.Count; i++)
            {
                if (TabPages[i].Tag.ToString() == grupo)
                    return i;
            }
            return TabPages.Count;
        }

		private int getLastPositionGroup(string grupo)
		{
            for (int i = TabPages.Count - 1; i >= 0; i--)
            {
                // Pages with a null Tag are skipped; Count means no match, which addTab treats as
                // append.
                if (TabPages[i].Tag != null && TabPages[i].Tag.ToString() == grupo)
                    return i;
            }
            return TabPages.Count;
		}

		private void delTabOfLog(string tabName)
		{
		    for (int i = LogTab.Count - 1; i >= 0; i--)
		    {
		        if (LogTab[i] == tabName)
		        {
		            LogTab.RemoveAt(i);
		        }
		    }
		}

		private void addTabOfLog(string tabName)
		{
		    // Visiting moves a name to the end: a log of a, b, c becomes b, c, a when a is
		    // visited.
		    for (int i = LogTab.Count - 1; i >= 0; i--)
		    {
		        if (LogTab[i] == tabName)
		        {
		            LogTab.RemoveAt(i);
		        }
		    }
		    LogTab.Add(tabName);
		}

		private void c1DockingTab_SelectedIndexChanging(object sender, SelectedIndexChangingEventArgs e)
		{
		    // The range check skips indexes such as -1, which have no page to record.
		    if (e.NewIndex >= 0 && e.NewIndex < TabPages.Count)
		    {
		        addTabOfLog(TabPages[e.NewIndex].Name);
		    }
		}
	}
}
