// Stand-in for the Krypton Navigator (ComponentFactory.Krypton.Navigator), which no package
// registry serves: a tab control over every page in order, where a hidden page shows no tab.
// Pages holds all pages; SelectedIndex counts all of them, shown or hidden; SelectedPageChanged
// is raised whenever another page becomes the selected one.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace ComponentFactory.Krypton.Navigator
{
    /// <summary>One page; a page whose Visible is false keeps its place in Pages but shows no tab.</summary>
    public class KryptonPage : TabPage
    {
        internal KryptonNavigator Owner;
        private bool shown = true;

        public new bool Visible
        {
            get { return shown; }
            set { shown = value; if (Owner != null) Owner.ShowTabs(); }
        }
    }

    /// <summary>The navigator's pages in order.</summary>
    public class KryptonPageCollection : Collection<KryptonPage>
    {
        private readonly KryptonNavigator owner;
        public KryptonPageCollection(KryptonNavigator owner) { this.owner = owner; }

        public void AddRange(KryptonPage[] pages) { foreach (KryptonPage p in pages) Add(p); }

        protected override void InsertItem(int index, KryptonPage item)
        {
            base.InsertItem(index, item);
            item.Owner = owner;
            owner.ShowTabs();
        }
    }

    public class KryptonNavigator : TabControl
    {
        public KryptonPageCollection Pages;
        public event EventHandler SelectedPageChanged;
        private KryptonPage lastPage;
        private bool showing;

        public KryptonNavigator() { Pages = new KryptonPageCollection(this); }

        /// <summary>Position of the selected page among all pages, shown or hidden; -1 for none.</summary>
        public new int SelectedIndex
        {
            get { return SelectedTab == null ? -1 : Pages.IndexOf((KryptonPage)SelectedTab); }
            set
            {
                if (value >= 0 && value < Pages.Count && Pages[value].Visible) SelectedTab = Pages[value];
            }
        }

        /// <summary>Gives every shown page a tab, in page order, keeping the selection where it can.</summary>
        internal void ShowTabs()
        {
            showing = true;
            TabPage sel = SelectedTab;
            // Mono moves the focus out of a removed page through the tab control, which then reads
            // a tab that is already gone; so the focus moves from the pages to the navigator first.
            Form form = FindForm();
            if (form != null && form.ActiveControl != null && Contains(form.ActiveControl)) form.ActiveControl = this;
            SuspendLayout();
            TabPages.Clear();
            foreach (KryptonPage p in Pages)
            {
                if (p.Visible) TabPages.Add(p);
            }
            if (sel != null && TabPages.Contains(sel)) SelectedTab = sel;
            ResumeLayout();
            // Mono shows the pages' windows asynchronously; the events that follow would repaint a
            // page after the program has drawn on it, so they are handled here, before it draws.
            if (IsHandleCreated) Application.DoEvents();
            showing = false;
            PageChanged();
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (showing) return;
            // As in ShowTabs: the newly shown page is painted before the program draws on it.
            if (IsHandleCreated) Application.DoEvents();
            PageChanged();
        }

        private void PageChanged()
        {
            KryptonPage page = SelectedTab as KryptonPage;
            if (page == lastPage) return;
            lastPage = page;
            if (SelectedPageChanged != null) SelectedPageChanged(this, EventArgs.Empty);
        }
    }
}
