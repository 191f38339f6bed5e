using System.Windows.Forms;

// A TabControl on which ErrorProvider works under Mono: Mono's ErrorProvider puts its icon window into the
// parent of each control it is given, and a tab page's parent (a TabControl) takes only tab pages.
internal sealed class ErrorTabControl : TabControl
{
    protected override Control.ControlCollection CreateControlsInstance()
    {
        return new PageCollection(this);
    }

    private sealed class PageCollection : TabControl.ControlCollection
    {
        public PageCollection(TabControl owner) : base(owner)
        {
        }

        public override void Add(Control value)
        {
            if (value is TabPage)
                base.Add(value);
        }

        public override void SetChildIndex(Control child, int newIndex)
        {
            if (Contains(child))
                base.SetChildIndex(child, newIndex);
        }
    }
}
