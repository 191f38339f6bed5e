/*
 * Binds a call list to a grid through a BindingSource and exposes switches for its toolbar
 * buttons, status icon and status text. AttachPresenter casts the attached presenter to
 * CampaignPresenter. It then registers the presenter's export, import, start and report commands
 * on the four buttons, and routes a double-click on a row header to TestCall with that row's first
 * cell. Grid row deletions are passed on as a cancellable notification to handlers added with
 * AddRowsDeleting. The presenter calls work only after AttachPresenter has run.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorriNor.Library.Helpers;

sealed class CallListView : BaseView
{
    /// <summary>
    /// Handlers are added and removed by hand through AddRowsDeleting and RemoveRowsDeleting; the
    /// field is null while none are attached.
    /// </summary>
    EventHandler<CancelEventArgs> _rowsDeleting;
    CampaignPresenter _presenter;
    IContainer components;
    BindingSource _bindingSource;
    RecordGrid _dgvDatasourceList;
    Panel _pnlToolbar;
    Label _lblTitle;
    Button _btnStart;
    Label _lblText1;
    Label _lblText2;
    Label _lblText3;
    Panel _pnlSeparator;
    Button _btnUpload;
    PictureBox _imgToolbar;
    Button _btnDownload;
    PictureBox _imgStatus;
    Label _lblStatusText;
    Panel _pnlBottomSeparator;
    Button _btnReload;
    Label _lblText4;
    DataGridViewTextBoxColumn _colFirst;
    DataGridViewTextBoxColumn _colSecond;
    DataGridViewTextBoxColumn _colCallStatus;

    public CallListView()
    {
        InitializeComponent();

        // The grid's own CancelEventArgs object is handed on, so a subscriber that sets Cancel
        // sets it on the same object the grid raised.
        _dgvDatasourceList.DeletingRow += (s, e) => OnRowsDeleting(e);
    }

    public override void AttachPresenter<TView>(PresenterBase<TView> presenter)
    {
        base.AttachPresenter(presenter);

        // Throws InvalidCastException unless GetPresenter returns a CampaignPresenter.
        _presenter = (CampaignPresenter)GetPresenter();
        _presenter.RegisterAction(_btnUpload, new CommandHandler(_presenter.ExportRecords));
        _presenter.RegisterAction(_btnDownload, new CommandHandler(_presenter.ImportFile));
        _presenter.RegisterAction(_btnStart, new CommandHandler(_presenter.StartCampaign));
        _presenter.RegisterAction(_btnReload, new CommandHandler(_presenter.OpenReport));
        _dgvDatasourceList.MouseDoubleClick += (s, e) =>
        {
            // Only a double-click on a row header acts. Cells[0] is _colFirst, the first column
            // added, and a null cell value becomes an empty string through Convert.ToString.
            DataGridView.HitTestInfo hit = _dgvDatasourceList.HitTest(e.X, e.Y);
            if (hit.Type == DataGridViewHitTestType.RowHeader)
                _presenter.TestCall(Convert.ToString(_dgvDatasourceList.Rows[hit.RowIndex].Cells[0].Value));
        };
    }

    public object DataSource
    {
        get { return _bindingSource.DataSource; }
        // Unbound and bound again: Mono's grid neither rebinds its columns nor survives a null list while bound.
        set { _dgvDatasourceList.DataSource = null; _bindingSource.DataSource = value; _dgvDatasourceList.DataSource = _bindingSource; }
    }

    #region Buttons
    public bool StartEnabled
    {
        get { return _btnStart.Enabled; }
        set { _btnStart.Enabled = value; }
    }

    public bool ExportEnabled
    {
        get { return _btnUpload.Enabled; }
        set { _btnUpload.Enabled = value; }
    }

    public bool ImportEnabled
    {
        get { return _btnDownload.Enabled; }
        set { _btnDownload.Enabled = value; }
    }

    public bool ReportEnabled
    {
        get { return _btnReload.Enabled; }
        set { _btnReload.Enabled = value; }
    }

    public bool GridReadOnly
    {
        get { return _dgvDatasourceList.ReadOnly; }
        set
        {
            _dgvDatasourceList.AllowUserToDeleteRows = !value;
            _dgvDatasourceList.ReadOnly = value;
            // This uses the same key as _colCallStatus.Name. The status column is therefore marked
            // read-only again after the grid flag changes, whichever value was set.
            _dgvDatasourceList.Columns[ResourceKeys.Get(2018009739)].ReadOnly = true;
        }
    }

    public string StartText
    {
        get { return _btnStart.Text; }
        set { _btnStart.Text = value; }
    }

    #region Notifications
    public bool IconVisible
    {
        get { return _imgStatus.Visible; }
        set { _imgStatus.Visible = value; }
    }

    public string DetailText
    {
        get { return _lblStatusText.Text; }
        set { _lblStatusText.Text = value; }
    }

    public bool DetailVisible
    {
        get { return _lblStatusText.Visible; }
        set { _lblStatusText.Visible = value; }
    }
    #endregion
    #endregion

    // Ends the grid's current edit: a row being typed goes into the list.
    public void EndEdit()
    {
        // The grid commits the cell being edited first, so the BindingSource then commits a
        // complete current item.
        _dgvDatasourceList.EndEdit();
        _bindingSource.EndEdit();
    }

    public int[] GetSelectedRowIndexes()
    {
        List<int> selectedIndexes = new List<int>();
        foreach (DataGridViewRow row in this._dgvDatasourceList.SelectedRows)
        {
            // Rows with Index -1 are skipped, so the array can be shorter than SelectedRows. It
            // keeps the enumeration order rather than sorting, and is empty when nothing is
            // selected.
            if (row.Index > -1)
            {
                selectedIndexes.Add(row.Index);
            }
        }
        return selectedIndexes.ToArray();
    }

    #region Actions
    #region ClosingRequested
    public void AddRowsDeleting(EventHandler<CancelEventArgs> handler)
    {
        _rowsDeleting += handler;
    }

    public void RemoveRowsDeleting(EventHandler<CancelEventArgs> handler)
    {
        _rowsDeleting -= handler;
    }

    protected void OnRowsDeleting(CancelEventArgs e)
    {
        EventHelper.Fire(_rowsDeleting, this, e);
    }
    #endregion
    #endregion

    protected override void Dispose(bool disposing)
    {
        if (disposing && components != null)
        {
            // components owns _bindingSource, which was created with it.
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// AutoGenerateColumns is off, so only the three declared columns appear, each bound by its
    /// DataPropertyName. The BeginInit and SuspendLayout calls are paired with EndInit and
    /// ResumeLayout at the end.
    /// </summary>
    void InitializeComponent()
    {
        components = new Container();
        ComponentResourceManager resources = new ComponentResourceManager(typeof(CallListView));
        DataGridViewCellStyle columnHeaderStyle = new DataGridViewCellStyle();
        DataGridViewCellStyle rowHeaderStyle = new DataGridViewCellStyle();
        _bindingSource = new BindingSource(components);
        _dgvDatasourceList = new RecordGrid();
        _colFirst = new DataGridViewTextBoxColumn();
        _colSecond = new DataGridViewTextBoxColumn();
        _colCallStatus = new DataGridViewTextBoxColumn();
        _pnlToolbar = new Panel();
        _lblText4 = new Label();
        _btnReload = new Button();
        _imgToolbar = new PictureBox();
        _btnDownload = new Button();
        _btnUpload = new Button();
        _pnlSeparator = new Panel();
        _lblText3 = new Label();
        _lblText2 = new Label();
        _lblText1 = new Label();
        _lblTitle = new Label();
        _btnStart = new Button();
        _imgStatus = new PictureBox();
        _lblStatusText = new Label();
        _pnlBottomSeparator = new Panel();
        ((ISupportInitialize)errorProvider).BeginInit();
        ((ISupportInitialize)_bindingSource).BeginInit();
        ((ISupportInitialize)_dgvDatasourceList).BeginInit();
        _pnlToolbar.SuspendLayout();
        ((ISupportInitialize)_imgToolbar).BeginInit();
        ((ISupportInitialize)_imgStatus).BeginInit();
        this.SuspendLayout();

        resources.ApplyResources(errorProvider, ResourceKeys.Get(2018014552));

        resources.ApplyResources(_dgvDatasourceList, ResourceKeys.Get(2018009765));
        _dgvDatasourceList.AutoGenerateColumns = false;
        _dgvDatasourceList.BackgroundColor = Color.FromArgb(228, 235, 248);
        _dgvDatasourceList.BorderStyle = BorderStyle.None;
        columnHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        columnHeaderStyle.BackColor = SystemColors.Control;
        columnHeaderStyle.Font = new Font(ResourceKeys.Get(2018009774), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        columnHeaderStyle.ForeColor = SystemColors.WindowText;
        columnHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        columnHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        columnHeaderStyle.WrapMode = DataGridViewTriState.True;
        _dgvDatasourceList.ColumnHeadersDefaultCellStyle = columnHeaderStyle;
        _dgvDatasourceList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
        _dgvDatasourceList.Columns.AddRange(new DataGridViewColumn[] { _colFirst, _colSecond, _colCallStatus });
        _dgvDatasourceList.DataSource = _bindingSource;
        errorProvider.SetError(_dgvDatasourceList, resources.GetString(ResourceKeys.Get(2018009675)));
        errorProvider.SetIconAlignment(_dgvDatasourceList, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018009722)));
        errorProvider.SetIconPadding(_dgvDatasourceList, (int)resources.GetObject(ResourceKeys.Get(2018009621)));
        _dgvDatasourceList.Name = ResourceKeys.Get(2018009765);
        rowHeaderStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
        rowHeaderStyle.BackColor = SystemColors.Control;
        rowHeaderStyle.Font = new Font(ResourceKeys.Get(2018009774), 8.25f, FontStyle.Regular, GraphicsUnit.Point, (byte)204);
        rowHeaderStyle.ForeColor = SystemColors.WindowText;
        rowHeaderStyle.SelectionBackColor = SystemColors.Highlight;
        rowHeaderStyle.SelectionForeColor = SystemColors.HighlightText;
        rowHeaderStyle.WrapMode = DataGridViewTriState.True;
        _dgvDatasourceList.RowHeadersDefaultCellStyle = rowHeaderStyle;
        _dgvDatasourceList.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
        _dgvDatasourceList.RowTemplate.Height = 20;

        _colFirst.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        _colFirst.DataPropertyName = ResourceKeys.Get(2018005312);
        _colFirst.FillWeight = 115.7088f;
        resources.ApplyResources(_colFirst, ResourceKeys.Get(2018005312));
        _colFirst.Name = ResourceKeys.Get(2018005312);

        _colSecond.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        _colSecond.DataPropertyName = ResourceKeys.Get(2018005422);
        _colSecond.FillWeight = 115.7088f;
        resources.ApplyResources(_colSecond, ResourceKeys.Get(2018009610));
        _colSecond.Name = ResourceKeys.Get(2018009610);

        _colCallStatus.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
        _colCallStatus.DataPropertyName = ResourceKeys.Get(2018005363);
        _colCallStatus.FillWeight = 115.7088f;
        resources.ApplyResources(_colCallStatus, ResourceKeys.Get(2018009739));
        _colCallStatus.Name = ResourceKeys.Get(2018009739);
        _colCallStatus.ReadOnly = true;
        _colCallStatus.Resizable = DataGridViewTriState.True;

        resources.ApplyResources(_pnlToolbar, ResourceKeys.Get(2018004217));
        _pnlToolbar.BackColor = Color.White;
        _pnlToolbar.Controls.Add(_lblText4);
        _pnlToolbar.Controls.Add(_btnReload);
        _pnlToolbar.Controls.Add(_imgToolbar);
        _pnlToolbar.Controls.Add(_btnDownload);
        _pnlToolbar.Controls.Add(_btnUpload);
        _pnlToolbar.Controls.Add(_pnlSeparator);
        _pnlToolbar.Controls.Add(_lblText3);
        _pnlToolbar.Controls.Add(_lblText2);
        _pnlToolbar.Controls.Add(_lblText1);
        _pnlToolbar.Controls.Add(_lblTitle);
        errorProvider.SetError(_pnlToolbar, resources.GetString(ResourceKeys.Get(2018015377)));
        errorProvider.SetIconAlignment(_pnlToolbar, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018015362)));
        errorProvider.SetIconPadding(_pnlToolbar, (int)resources.GetObject(ResourceKeys.Get(2018015423)));
        _pnlToolbar.Name = ResourceKeys.Get(2018004217);

        resources.ApplyResources(_lblText4, ResourceKeys.Get(2018004115));
        errorProvider.SetError(_lblText4, resources.GetString(ResourceKeys.Get(2018016476)));
        errorProvider.SetIconAlignment(_lblText4, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018016497)));
        errorProvider.SetIconPadding(_lblText4, (int)resources.GetObject(ResourceKeys.Get(2018016490)));
        _lblText4.Name = ResourceKeys.Get(2018004115);

        resources.ApplyResources(_btnReload, ResourceKeys.Get(2018009660));
        _btnReload.BackColor = SystemColors.Control;
        errorProvider.SetError(_btnReload, resources.GetString(ResourceKeys.Get(2018009644)));
        errorProvider.SetIconAlignment(_btnReload, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010050)));
        errorProvider.SetIconPadding(_btnReload, (int)resources.GetObject(ResourceKeys.Get(2018010080)));
        _btnReload.Name = ResourceKeys.Get(2018009660);
        _btnReload.UseVisualStyleBackColor = false;

        resources.ApplyResources(_imgToolbar, ResourceKeys.Get(2018015263));
        errorProvider.SetError(_imgToolbar, resources.GetString(ResourceKeys.Get(2018015281)));
        errorProvider.SetIconAlignment(_imgToolbar, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018015273)));
        errorProvider.SetIconPadding(_imgToolbar, (int)resources.GetObject(ResourceKeys.Get(2018015689)));
        _imgToolbar.Image = UiResources.ImageResource005();
        _imgToolbar.Name = ResourceKeys.Get(2018015263);
        _imgToolbar.TabStop = false;

        resources.ApplyResources(_btnDownload, ResourceKeys.Get(2018010012));
        _btnDownload.BackColor = SystemColors.Control;
        errorProvider.SetError(_btnDownload, resources.GetString(ResourceKeys.Get(2018010033)));
        errorProvider.SetIconAlignment(_btnDownload, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010024)));
        errorProvider.SetIconPadding(_btnDownload, (int)resources.GetObject(ResourceKeys.Get(2018009931)));
        _btnDownload.Name = ResourceKeys.Get(2018010012);
        _btnDownload.UseVisualStyleBackColor = false;

        resources.ApplyResources(_btnUpload, ResourceKeys.Get(2018009960));
        _btnUpload.BackColor = SystemColors.Control;
        errorProvider.SetError(_btnUpload, resources.GetString(ResourceKeys.Get(2018009883)));
        errorProvider.SetIconAlignment(_btnUpload, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018009904)));
        errorProvider.SetIconPadding(_btnUpload, (int)resources.GetObject(ResourceKeys.Get(2018010321)));
        _btnUpload.Name = ResourceKeys.Get(2018009960);
        _btnUpload.UseVisualStyleBackColor = false;

        resources.ApplyResources(_pnlSeparator, ResourceKeys.Get(2018004126));
        _pnlSeparator.BackColor = Color.FromArgb(147, 160, 196);
        errorProvider.SetError(_pnlSeparator, resources.GetString(ResourceKeys.Get(2018015318)));
        errorProvider.SetIconAlignment(_pnlSeparator, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018015307)));
        errorProvider.SetIconPadding(_pnlSeparator, (int)resources.GetObject(ResourceKeys.Get(2018015332)));
        _pnlSeparator.Name = ResourceKeys.Get(2018004126);

        resources.ApplyResources(_lblText3, ResourceKeys.Get(2018010316));
        errorProvider.SetError(_lblText3, resources.GetString(ResourceKeys.Get(2018010363)));
        errorProvider.SetIconAlignment(_lblText3, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010348)));
        errorProvider.SetIconPadding(_lblText3, (int)resources.GetObject(ResourceKeys.Get(2018010249)));
        _lblText3.Name = ResourceKeys.Get(2018010316);

        resources.ApplyResources(_lblText2, ResourceKeys.Get(2018010272));
        errorProvider.SetError(_lblText2, resources.GetString(ResourceKeys.Get(2018010287)));
        errorProvider.SetIconAlignment(_lblText2, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010176)));
        errorProvider.SetIconPadding(_lblText2, (int)resources.GetObject(ResourceKeys.Get(2018010237)));
        _lblText2.Name = ResourceKeys.Get(2018010272);

        resources.ApplyResources(_lblText1, ResourceKeys.Get(2018004460));
        errorProvider.SetError(_lblText1, resources.GetString(ResourceKeys.Get(2018015016)));
        errorProvider.SetIconAlignment(_lblText1, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018015453)));
        errorProvider.SetIconPadding(_lblText1, (int)resources.GetObject(ResourceKeys.Get(2018015478)));
        _lblText1.Name = ResourceKeys.Get(2018004460);

        resources.ApplyResources(_lblTitle, ResourceKeys.Get(2018004090));
        errorProvider.SetError(_lblTitle, resources.GetString(ResourceKeys.Get(2018016023)));
        errorProvider.SetIconAlignment(_lblTitle, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018016008)));
        errorProvider.SetIconPadding(_lblTitle, (int)resources.GetObject(ResourceKeys.Get(2018016037)));
        _lblTitle.Name = ResourceKeys.Get(2018004090);

        resources.ApplyResources(_btnStart, ResourceKeys.Get(2018010132));
        _btnStart.BackColor = SystemColors.Control;
        errorProvider.SetError(_btnStart, resources.GetString(ResourceKeys.Get(2018010120)));
        errorProvider.SetIconAlignment(_btnStart, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010146)));
        errorProvider.SetIconPadding(_btnStart, (int)resources.GetObject(ResourceKeys.Get(2018010564)));
        _btnStart.Name = ResourceKeys.Get(2018010132);
        _btnStart.UseVisualStyleBackColor = false;

        resources.ApplyResources(_imgStatus, ResourceKeys.Get(2018010596));
        errorProvider.SetError(_imgStatus, resources.GetString(ResourceKeys.Get(2018010527)));
        errorProvider.SetIconAlignment(_imgStatus, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010556)));
        errorProvider.SetIconPadding(_imgStatus, (int)resources.GetObject(ResourceKeys.Get(2018010437)));
        _imgStatus.Image = UiResources.ImageResource001();
        _imgStatus.Name = ResourceKeys.Get(2018010596);
        _imgStatus.TabStop = false;

        resources.ApplyResources(_lblStatusText, ResourceKeys.Get(2018004298));
        errorProvider.SetError(_lblStatusText, resources.GetString(ResourceKeys.Get(2018010472)));
        errorProvider.SetIconAlignment(_lblStatusText, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010368)));
        errorProvider.SetIconPadding(_lblStatusText, (int)resources.GetObject(ResourceKeys.Get(2018010400)));
        _lblStatusText.Name = ResourceKeys.Get(2018004298);

        resources.ApplyResources(_pnlBottomSeparator, ResourceKeys.Get(2018004196));
        _pnlBottomSeparator.BackColor = Color.FromArgb(147, 160, 196);
        errorProvider.SetError(_pnlBottomSeparator, resources.GetString(ResourceKeys.Get(2018010846)));
        errorProvider.SetIconAlignment(_pnlBottomSeparator, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018010867)));
        errorProvider.SetIconPadding(_pnlBottomSeparator, (int)resources.GetObject(ResourceKeys.Get(2018010860)));
        _pnlBottomSeparator.Name = ResourceKeys.Get(2018004196);

        resources.ApplyResources(this, ResourceKeys.Get(2018003996));
        this.BackColor = Color.FromArgb(228, 235, 248);
        this.Controls.Add(_pnlBottomSeparator);
        this.Controls.Add(_dgvDatasourceList);
        this.Controls.Add(_lblStatusText);
        this.Controls.Add(_imgStatus);
        this.Controls.Add(_pnlToolbar);
        this.Controls.Add(_btnStart);
        errorProvider.SetError(this, resources.GetString(ResourceKeys.Get(2018016989)));
        errorProvider.SetIconAlignment(this, (ErrorIconAlignment)resources.GetObject(ResourceKeys.Get(2018016975)));
        errorProvider.SetIconPadding(this, (int)resources.GetObject(ResourceKeys.Get(2018017001)));
        this.Name = ResourceKeys.Get(2018010759);
        ((ISupportInitialize)errorProvider).EndInit();
        ((ISupportInitialize)_bindingSource).EndInit();
        ((ISupportInitialize)_dgvDatasourceList).EndInit();
        _pnlToolbar.ResumeLayout(false);
        _pnlToolbar.PerformLayout();
        ((ISupportInitialize)_imgToolbar).EndInit();
        ((ISupportInitialize)_imgStatus).EndInit();
        this.ResumeLayout(false);
    }
}
