#region Using Directives
using System;
#if ADU_THREAD_STATIC_SINGLETON
using System.Runtime.CompilerServices;
#endif
using Microsoft.Win32;


using System.ComponentModel;
using System.Windows.Forms;
#endregion
  #region Class ProgressForm
  internal sealed class ProgressForm : System.Windows.Forms.Form, AutoDialer.UI.IView {
    #region ---------Fields
    private SplashPresenter _controller;
    private System.ComponentModel.IContainer _components;
    private System.Windows.Forms.ProgressBar _piPbLoading;
    private System.Windows.Forms.PictureBox _piLogo;
    private TransparentLabel _lbCopyRight;
    private TransparentLabel _lbLicense;
    private TransparentLabel _lbProduct;
    #endregion
    #region Constructors
    public ProgressForm() {
      InitializeComponent();
    }
    #endregion
    #region Overriden Methods
    public void AttachPresenter<TView>(PresenterBase<TView> presenter)
        where TView : Control, AutoDialer.UI.IView {
      this._controller = presenter as SplashPresenter;

      //Validate the generic type of presenter is valid
      //for this particular interface implementation.
      if(this._controller == null) {
        throw new ArgumentException();
      }
    }
    #endregion
    #region Interface Implementations

    public int GetProgress() {
      return this._piPbLoading.Value;
    }
    public void SetProgress(int value) {
      this._piPbLoading.Value = value;
    }
    public void SetRange(int min, int max) {
      if(min >= max) {
        throw new ArgumentException();
      }

      this._piPbLoading.Minimum = min;
      this._piPbLoading.Maximum = max;
    }
    public string GetMessage() {
      return this._lbProduct.Text;
    }
    public void SetMessage(string value) {
      this._lbProduct.Text = value;
    }
    #endregion
    #region Protected and Private methods
    /// <summary>
    /// We add an extra style for the windows form to our
    /// creation parameter record. This brings about a slight, but noticeable
    /// drop shadow effect
    /// </summary>
    protected override CreateParams CreateParams {
      get {
        CreateParams myCp = base.CreateParams;
        myCp.ClassStyle |= 0x20000;
        return myCp;
      }
    }
    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing && this._components != null) {
        this._components.Dispose();
      }
      base.Dispose(disposing);
    }
    private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
      this._piPbLoading = new System.Windows.Forms.ProgressBar();
      this._piLogo = new System.Windows.Forms.PictureBox();
      this._lbLicense = new TransparentLabel();
      this._lbProduct = new TransparentLabel();
      this._lbCopyRight = new TransparentLabel();
      ((System.ComponentModel.ISupportInitialize)(this._piLogo)).BeginInit();
      this.SuspendLayout();
      // 
      // _piPbLoading
      // 
      resources.ApplyResources(this._piPbLoading, "_piPbLoading");
      this._piPbLoading.BackColor = System.Drawing.SystemColors.Control;
      this._piPbLoading.Maximum = 1000;
      this._piPbLoading.Name = "_piPbLoading";
      // 
      // _piLogo
      // 
      resources.ApplyResources(this._piLogo, "_piLogo");
      this._piLogo.Image = UiResources.ImageResource007();
      this._piLogo.Name = "_piLogo";
      this._piLogo.TabStop = false;
      // 
      // _lbLicense
      // 
      resources.ApplyResources(this._lbLicense, "_lbLicense");
      this._lbLicense.ForeColor = System.Drawing.Color.White;
      this._lbLicense.Name = "_lbLicense";
      this._lbLicense.SetWatchedControl(null);
      // 
      // _lbProduct
      // 
      resources.ApplyResources(this._lbProduct, "_lbProduct");
      this._lbProduct.ForeColor = System.Drawing.Color.White;
      this._lbProduct.Name = "_lbProduct";
      this._lbProduct.SetWatchedControl(null);
      // 
      // _lbCopyRight
      // 
      resources.ApplyResources(this._lbCopyRight, "_lbCopyRight");
      this._lbCopyRight.ForeColor = System.Drawing.Color.White;
      this._lbCopyRight.Name = "_lbCopyRight";
      this._lbCopyRight.SetWatchedControl(null);
      // 
      // ProgressForm
      // 
      resources.ApplyResources(this, "$this");
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(111)))), ((int)(((byte)(177)))));
      this.Controls.Add(this._lbLicense);
      this.Controls.Add(this._lbProduct);
      this.Controls.Add(this._lbCopyRight);
      this.Controls.Add(this._piPbLoading);
      this.Controls.Add(this._piLogo);
      this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.MaximizeBox = false;
      this.Name = "SplashController_UserInterfaceForm";
      this.ShowIcon = false;
      ((System.ComponentModel.ISupportInitialize)(this._piLogo)).EndInit();
      this.ResumeLayout(false);
    }
    #endregion
  }
  #endregion
  #region Class SplashPresenter
  /// <summary>
  /// Handle the splash form hooking up with the application in a typed fashion
  /// </summary>
  internal sealed class SplashPresenter : PresenterBase<ProgressForm> {
    #region Fields
    private bool _completed;
    #endregion
    #region Constants
    private const int Duration = 3000;
    private const int Interval = 15;
    #endregion
    #region Constructor

    public SplashPresenter() {
      this.SetView(new ProgressForm());
      this.GetView().SetRange(0, Duration);
      this.GetView().SetMessage(UiResources.TextResource103());
      System.Threading.ThreadPool.QueueUserWorkItem(new System.Threading.WaitCallback(this.DoShow), this);
    }
    #endregion
    #region Show splash and times one for a while

    /// <summary>
    /// Shows the splash form and advances its progress bar
    /// until loading has completed
    /// </summary>
    public void RunProgress() {
      this.GetView().Show();

      for(int i = 0; i < Duration; i++) {
        if(this._completed) {
          if(this.GetView().GetProgress() == Duration) {
            break;
          } else {
            i += 50;
          }
        }
        this.GetView().SetProgress(System.Math.Min(i, Duration));
        System.Windows.Forms.Application.DoEvents();
        System.Threading.Thread.Sleep(Interval);
      }
      //We are done close down
      this.GetView().Dispose();
    }
    #endregion
    #region Private Method
    private void DoShow(object state) {
      //Check the stored license before launching
      LicenseGate.VerifyStoredLicense();
      if(LicenseGate.IsLicensed()) {
        LicenseGate.CheckLaunchPermission();
      }

      this._completed = true;
    }
    #endregion
  }
  #endregion
