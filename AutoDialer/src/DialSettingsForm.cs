using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using AutoDialer.UI;
using LorriNor.Library.Helpers;

//==========================================================================
public sealed class DialSettingsForm : Form, IView
{
    private event EventHandler<DataGridViewCellValueEventArgs> m_CellValueNeeded;
    private readonly Font m_HighlightFont;
    private readonly Brush m_BlackBrush = Brushes.Black;
    private readonly Brush m_BlueBrush = Brushes.Blue;
    private readonly Brush m_LightBrush = new SolidBrush(SystemColors.ControlLight);
    private string[] m_ColumnHeader;
    private CsvImportPresenter m_Presenter;

    private IContainer components;
    private CheckBox m_AutoDialCheckBox;
    private CheckBox m_ReverseCheckBox;
    private NumericUpDown m_CountBox;
    private Button m_CancelButton;
    private Label m_Label1;
    private Button m_OkButton;
    private Label m_Label2;
    private DataGridView m_DialGrid;
    private Label m_Label3;
    private Label m_Label4;
    private NumericUpDown m_StartBox;
    private CheckBox m_RangeCheckBox;
    private NumericUpDown m_EndBox;
    private Label m_Label5;
    private Label m_StatusLabel;

    //======================================================================
    public DialSettingsForm()
    {
        InitializeComponent();
        m_HighlightFont = new Font(m_DialGrid.Font, FontStyle.Bold);
        m_StartBox.ValueChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_EndBox.ValueChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_CountBox.ValueChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_RangeCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_ReverseCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_ReverseCheckBox.CheckedChanged += (s, e) => OnValidating(new CancelEventArgs());
        m_DialGrid.CellValueNeeded += (s, e) => CellValueNeeded(e);            
    }

    //======================================================================
    public void AttachPresenter<TView>(PresenterBase<TView> presenter) where TView : Control, IView
    {
        m_Presenter = presenter as CsvImportPresenter;
        if (m_Presenter == null)
            throw new ArgumentException();
    }

    //======================================================================
    public bool GetNameColumnChecked()
    {
        return m_RangeCheckBox.Checked;
    }

    //======================================================================
    public bool GetSkipDuplicatesChecked()
    {
        return m_AutoDialCheckBox.Checked;
    }

    //======================================================================
    public bool GetNormalizeChecked()
    {
        return m_ReverseCheckBox.Checked;
    }

    //======================================================================
    public decimal GetNameColumnValue()
    {
        return m_EndBox.Value;
    }

    //======================================================================
    public void SetNameColumnValue(decimal value)
    {
        m_EndBox.Value = value;
    }

    //======================================================================
    public decimal GetPhoneColumnValue()
    {
        return m_StartBox.Value;
    }

    //======================================================================
    public void SetPhoneColumnValue(decimal value)
    {
        m_StartBox.Value = value;
    }

    //======================================================================
    public decimal GetFirstRowValue()
    {
        return m_CountBox.Value;
    }

    //======================================================================
    public void SetFirstRowValue(decimal value)
    {
        m_CountBox.Value = value;
    }

    //======================================================================
    public void AddValueNeededHandler(EventHandler<DataGridViewCellValueEventArgs> handler)
    {
        m_CellValueNeeded += handler;
    }

    //======================================================================
    public void RemoveValueNeededHandler(EventHandler<DataGridViewCellValueEventArgs> handler)
    {
        m_CellValueNeeded -= handler;
    }

    //======================================================================
    public bool IsPhoneColumnEnabled()
    {
        return m_StartBox.Enabled;
    }

    //======================================================================
    public void SetPhoneColumnEnabled(bool value)
    {
        m_StartBox.Enabled = value;
    }

    //======================================================================
    public bool IsNameColumnEnabled()
    {
        return m_EndBox.Enabled;
    }

    //======================================================================
    public void SetNameColumnEnabled(bool value)
    {
        m_EndBox.Enabled = value;
    }

    //======================================================================
    public bool IsFirstRowEnabled()
    {
        return m_CountBox.Enabled;
    }

    //======================================================================
    public void SetFirstRowEnabled(bool value)
    {
        m_CountBox.Enabled = value;
    }

    //======================================================================
    public bool IsOkEnabled()
    {
        return m_OkButton.Enabled;
    }

    //======================================================================
    public void SetOkEnabled(bool value)
    {
        m_OkButton.Enabled = value;
    }

    //======================================================================
    public void LoadColumns(int rowsCount, string[] columns)
    {
        m_DialGrid.AllowUserToAddRows = true;
        m_DialGrid.AllowUserToDeleteRows = true;

        m_DialGrid.Rows.Clear();
        m_DialGrid.Columns.Clear();
        m_ColumnHeader = columns;
        if (columns != null)
            foreach (string c in columns)
                m_DialGrid.Columns.Add(c, c);
        if(rowsCount > 0)
            m_DialGrid.Rows.AddCopies(0, rowsCount);

        m_DialGrid.AllowUserToAddRows = false;
        m_DialGrid.AllowUserToDeleteRows = false;
     }

    //======================================================================
    public void SetColumnRanges(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(m_StartBox, minValue, maxValue, defaultValue);
        UIHelper.SetRange(m_EndBox, minValue, maxValue, defaultValue);
    }

    //======================================================================
    public void SetFirstRowRange(int minValue, int maxValue, int defaultValue)
    {
        UIHelper.SetRange(m_CountBox, minValue, maxValue, defaultValue);
    }

    //======================================================================
    public string GetStatusText()
    {
        return m_StatusLabel.Text;
    }

    //======================================================================
    public void SetStatusText(string value)
    {
        m_StatusLabel.Text = value;
    }
    //======================================================================
    protected void CellValueNeeded(DataGridViewCellValueEventArgs e)
    {
        EventHelper.Fire(m_CellValueNeeded, this, e);
    }

    //======================================================================
    protected override void OnValidating(CancelEventArgs e)
    {
        base.OnValidating(e);
        m_DialGrid.Invalidate();
    }

    //======================================================================
    private void m_DialGrid_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
    {
        if (e.RowIndex == -1 && e.ColumnIndex == -1)
            return;

        if (e.RowIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            var columnHeader = GetColumnHeader(e.ColumnIndex);
            int indent = m_DialGrid.Font.Height/3;
            var font = IsImportedColumn(e.ColumnIndex) ? m_HighlightFont : m_DialGrid.Font;
            var brush = IsImportedColumn(e.ColumnIndex) ? m_BlueBrush : m_BlackBrush;
            e.Graphics.DrawString(columnHeader, 
                font, brush, e.CellBounds.X+indent, ((e.CellBounds.Height 
                - m_DialGrid.Font.Height) / 2)+ 1);
            e.Handled = true;
            return;
        }

        if (e.ColumnIndex == -1)
        {
            e.PaintBackground(e.ClipBounds, false);
            var rowHeader = (e.RowIndex + 1).ToString();
            int indent = m_DialGrid.Font.Height / 3;
            var location = new Point(indent, e.CellBounds.Location.Y + indent);
            var font = e.RowIndex + 1 == GetFirstRowValue() ? m_HighlightFont : m_DialGrid.Font;
            var brush = e.RowIndex + 1 == GetFirstRowValue() ? m_BlueBrush : m_BlackBrush;
            e.Graphics.DrawString(rowHeader, font, brush, location);
            e.Handled = true;
            return;
        }


        if (e.RowIndex + 1 < GetFirstRowValue()
            || IsEmpty(e.Value) || !IsImportedColumn(e.ColumnIndex))
        {
            e.Graphics.FillRectangle(m_LightBrush, e.CellBounds);
            e.Paint(e.CellBounds, e.PaintParts & ~DataGridViewPaintParts.Background);
            e.Handled = true;
            return;
        }
    }


    //======================================================================
    private bool IsImportedColumn(int index)
    {
        return (index + 1 == GetPhoneColumnValue() ||
            (GetNameColumnChecked() && (index + 1 == GetNameColumnValue()))
            );
    }
    
    //======================================================================
    private bool IsEmpty(object value)
    {
        if (value == null)
            return true;

        string item = value.ToString();
        if (string.IsNullOrEmpty(item))
            return true;

        item = item.Trim();
        if (string.IsNullOrEmpty(item))
            return true;

        return false;
    }

    //======================================================================
    private string GetColumnHeader(int index)
    {
        if (m_ColumnHeader == null || m_ColumnHeader.Length <= index)
            return index.ToString();

        return m_ColumnHeader[index];
    }

    //======================================================================
    private void Dispose(IDisposable disposable)
    {
        if (disposable != null)
            disposable.Dispose();
    }

    //======================================================================
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }

        if (disposing)
        {
            Dispose(m_HighlightFont);
            Dispose(m_LightBrush);
        }

        base.Dispose(disposing);
    }

    //======================================================================
    private void InitializeComponent()
    {
        ComponentResourceManager resources = new ComponentResourceManager(typeof(DialSettingsForm));
        DataGridViewCellStyle cellStyle = new DataGridViewCellStyle();
        this.m_AutoDialCheckBox = new CheckBox();
        this.m_ReverseCheckBox = new CheckBox();
        this.m_CountBox = new NumericUpDown();
        this.m_CancelButton = new Button();
        this.m_Label1 = new Label();
        this.m_OkButton = new Button();
        this.m_Label2 = new Label();
        this.m_DialGrid = new DataGridView();
        this.m_Label3 = new Label();
        this.m_Label4 = new Label();
        this.m_StartBox = new NumericUpDown();
        this.m_RangeCheckBox = new CheckBox();
        this.m_EndBox = new NumericUpDown();
        this.m_Label5 = new Label();
        this.m_StatusLabel = new Label();
        ((ISupportInitialize)(this.m_CountBox)).BeginInit();
        ((ISupportInitialize)(this.m_DialGrid)).BeginInit();
        ((ISupportInitialize)(this.m_StartBox)).BeginInit();
        ((ISupportInitialize)(this.m_EndBox)).BeginInit();
        this.SuspendLayout();
        // 
        // m_AutoDialCheckBox
        // 
        resources.ApplyResources(this.m_AutoDialCheckBox, ResourceKeys.Get(2018010885));
        this.m_AutoDialCheckBox.Checked = true;
        this.m_AutoDialCheckBox.CheckState = CheckState.Checked;
        this.m_AutoDialCheckBox.Name = ResourceKeys.Get(2018010885);
        this.m_AutoDialCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_ReverseCheckBox
        // 
        resources.ApplyResources(this.m_ReverseCheckBox, ResourceKeys.Get(2018010913));
        this.m_ReverseCheckBox.Name = ResourceKeys.Get(2018010913);
        this.m_ReverseCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_CountBox
        // 
        resources.ApplyResources(this.m_CountBox, ResourceKeys.Get(2018011357));
        this.m_CountBox.Name = ResourceKeys.Get(2018011357);
        // 
        // m_CancelButton
        // 
        resources.ApplyResources(this.m_CancelButton, ResourceKeys.Get(2018003737));
        this.m_CancelButton.DialogResult = DialogResult.Cancel;
        this.m_CancelButton.Name = ResourceKeys.Get(2018003737);
        this.m_CancelButton.UseVisualStyleBackColor = true;
        // 
        // m_Label1
        // 
        resources.ApplyResources(this.m_Label1, ResourceKeys.Get(2018004460));
        this.m_Label1.Name = ResourceKeys.Get(2018004460);
        // 
        // m_OkButton
        // 
        resources.ApplyResources(this.m_OkButton, ResourceKeys.Get(2018011379));
        this.m_OkButton.DialogResult = DialogResult.OK;
        this.m_OkButton.Name = ResourceKeys.Get(2018011379);
        this.m_OkButton.UseVisualStyleBackColor = true;
        // 
        // m_Label2
        // 
        resources.ApplyResources(this.m_Label2, ResourceKeys.Get(2018004152));
        this.m_Label2.Name = ResourceKeys.Get(2018004152);
        // 
        // m_DialGrid
        // 
        resources.ApplyResources(this.m_DialGrid, ResourceKeys.Get(2018009765));
        this.m_DialGrid.AllowUserToResizeRows = false;
        this.m_DialGrid.BorderStyle = BorderStyle.Fixed3D;
        this.m_DialGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        cellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        cellStyle.BackColor = SystemColors.Window;
        cellStyle.Font = new Font(ResourceKeys.Get(2018009774), 8.25F);
        cellStyle.ForeColor = SystemColors.ControlText;
        cellStyle.SelectionBackColor = SystemColors.Window;
        cellStyle.SelectionForeColor = SystemColors.ControlText;
        cellStyle.WrapMode = DataGridViewTriState.False;
        this.m_DialGrid.DefaultCellStyle = cellStyle;
        this.m_DialGrid.Name = ResourceKeys.Get(2018009765);
        this.m_DialGrid.ReadOnly = true;
        this.m_DialGrid.RowTemplate.Height = 20;
        this.m_DialGrid.RowTemplate.Resizable = DataGridViewTriState.False;
        this.m_DialGrid.VirtualMode = true;
        this.m_DialGrid.CellPainting += new DataGridViewCellPaintingEventHandler(this.m_DialGrid_CellPainting);
        // 
        // m_Label3
        // 
        resources.ApplyResources(this.m_Label3, ResourceKeys.Get(2018004115));
        this.m_Label3.Name = ResourceKeys.Get(2018004115);
        // 
        // m_Label4
        // 
        resources.ApplyResources(this.m_Label4, ResourceKeys.Get(2018016641));
        this.m_Label4.Name = ResourceKeys.Get(2018016641);
        // 
        // m_StartBox
        // 
        resources.ApplyResources(this.m_StartBox, ResourceKeys.Get(2018011360));
        this.m_StartBox.Name = ResourceKeys.Get(2018011360);
        // 
        // m_RangeCheckBox
        // 
        resources.ApplyResources(this.m_RangeCheckBox, ResourceKeys.Get(2018011291));
        this.m_RangeCheckBox.Name = ResourceKeys.Get(2018011291);
        this.m_RangeCheckBox.UseVisualStyleBackColor = true;
        // 
        // m_EndBox
        // 
        resources.ApplyResources(this.m_EndBox, ResourceKeys.Get(2018011312));
        this.m_EndBox.Name = ResourceKeys.Get(2018011312);
        // 
        // m_Label5
        // 
        resources.ApplyResources(this.m_Label5, ResourceKeys.Get(2018004090));
        this.m_Label5.Name = ResourceKeys.Get(2018004090);
        // 
        // m_StatusLabel
        // 
        resources.ApplyResources(this.m_StatusLabel, ResourceKeys.Get(2018015048));
        this.m_StatusLabel.AutoEllipsis = true;
        this.m_StatusLabel.Name = ResourceKeys.Get(2018015048);
        // 
        // DialSettingsForm
        // 
        this.AcceptButton = this.m_OkButton;
        resources.ApplyResources(this, ResourceKeys.Get(2018003996));
        this.AutoScaleMode = AutoScaleMode.None;
        this.CancelButton = this.m_CancelButton;
        this.Controls.Add(this.m_StatusLabel);
        this.Controls.Add(this.m_Label5);
        this.Controls.Add(this.m_Label3);
        this.Controls.Add(this.m_RangeCheckBox);
        this.Controls.Add(this.m_AutoDialCheckBox);
        this.Controls.Add(this.m_ReverseCheckBox);
        this.Controls.Add(this.m_EndBox);
        this.Controls.Add(this.m_StartBox);
        this.Controls.Add(this.m_CountBox);
        this.Controls.Add(this.m_Label4);
        this.Controls.Add(this.m_CancelButton);
        this.Controls.Add(this.m_Label1);
        this.Controls.Add(this.m_OkButton);
        this.Controls.Add(this.m_Label2);
        this.Controls.Add(this.m_DialGrid);
        this.FormBorderStyle = FormBorderStyle.FixedDialog;
        this.MaximizeBox = false;
        this.MinimizeBox = false;
        this.Name = ResourceKeys.Get(2018011307);
        this.ShowIcon = false;
        this.ShowInTaskbar = false;
        this.SizeGripStyle = SizeGripStyle.Hide;
        ((ISupportInitialize)(this.m_CountBox)).EndInit();
        ((ISupportInitialize)(this.m_DialGrid)).EndInit();
        ((ISupportInitialize)(this.m_StartBox)).EndInit();
        ((ISupportInitialize)(this.m_EndBox)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();
    }

}
