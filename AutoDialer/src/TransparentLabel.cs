using System.ComponentModel;
using System.Windows.Forms;

public sealed class TransparentLabel : Control
{
    private System.Windows.Forms.Control m_WatchedControl;

    private IContainer components = null;

    public TransparentLabel()
    {
        this.InitializeComponent();
    }

    public System.Windows.Forms.Control GetWatchedControl()
    {
        return m_WatchedControl;
    }

    public void SetWatchedControl(System.Windows.Forms.Control value)
    {
        if (m_WatchedControl != null)
        {
            m_WatchedControl.Invalidated -= new InvalidateEventHandler(WatchedControl_Invalidated);
        }

        m_WatchedControl = value;

        if (m_WatchedControl != null)
        {
            m_WatchedControl.Invalidated += new InvalidateEventHandler(WatchedControl_Invalidated);
        }
    }

    protected override CreateParams CreateParams
    {
        get
        {
            CreateParams createParams = base.CreateParams;

            createParams.ExStyle = createParams.ExStyle | 0x20;
            return createParams;
        }
    }
    
    protected override void OnPaintBackground(PaintEventArgs e)
    {
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        base.OnPaint(e);

        TextRenderer.DrawText(e.Graphics, this.Text, this.Font, this.ClientRectangle, this.ForeColor,
            TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
    }

    private void WatchedControl_Invalidated(object sender, InvalidateEventArgs e)
    {
        this.Invalidate();
    }

    protected override void Dispose( bool disposing )
    {
        if( disposing )
        {
            if(components != null)
            {
                components.Dispose();
            }
        }

        base.Dispose( disposing );
    }
    #region Windows Form Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
    }
    #endregion
}
