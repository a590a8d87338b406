/*
 * Shows a small borderless progress window that a worker thread drives through IProgressCallback,
 * with every call marshalled onto the UI thread by a synchronous Invoke. Begin and SetRange block
 * on mInitialized until OnLoad has run, so the form must be shown before they can return. SetText
 * updates the label, and each Increment or StepTo clears the window title. Closing the window, by
 * End or any other way, sets the abort event that IsAborting polls and clears mEnd, so a later End
 * does nothing.
 */
namespace SelleRex {
  using System;
  using System.Drawing;
  using System.Threading;
  using System.Windows.Forms;
  using ideSmart.PluginInterface.Procedure;
  using DevExpress.Utils;
  using DevExpress.Utils.Drawing;
  using DevExpress.XtraEditors;
  using DevExpress.XtraEditors.Controls;
  using DevExpress.XtraEditors.Repository;
  using DevExpress.LookAndFeel;

  public class IProcess: XtraForm, IProgressCallback {
    #region Variables
    /// <summary>
    /// Public label that mSetText writes and MyInit places at the top of the panel.
    /// </summary>
    public LabelControl LVal;
    #endregion
    #region Construction

    public IProcess() {
      this.MyInit();
    }

    #endregion // Construction

    #region IProcess Members
    /// <summary>
    /// Shows or hides the marquee bar. Both the getter and the setter touch the control directly
    /// without Invoke, so they must be called on the UI thread.
    /// </summary>
    public bool _isMarquee {
      get { return this.mProgress.Visible; }
      set { this.mProgress.Visible = value; }
    }

    /// <summary>
    /// Waits until OnLoad has set mInitialized. If the form is never loaded, this blocks forever.
    /// Invoke then runs mBegin on the UI thread and returns when it is done.
    /// </summary>
    public void Begin( int minimum, int maximum ) {
      this.mInitialized.WaitOne();
      this.Invoke( new RangeInvoker( this.mBegin ), new object[] { minimum, maximum } );
    }

    /// <summary>
    /// Takes no range and only restores the control box once loading has finished.
    /// </summary>
    public void Begin( ) {
      this.mInitialized.WaitOne();
      this.Invoke( new MethodInvoker( this.mBegin ) );
    }

    public void SetRange( int minimum, int maximum ) {
      this.mInitialized.WaitOne();
      this.Invoke( new RangeInvoker( this.mSetRange ), new object[] { minimum, maximum } );
    }

    /// <summary>
    /// Invoke is synchronous, so the worker waits until the label shows the new text.
    /// </summary>
    public void SetText( string text ) {
      this.Invoke( new SetTextInvoker( this.mSetText ), new object[] { text } );
    }

    /// <summary>
    /// Each call goes through mNotifyNewStep, which empties the window title.
    /// </summary>
    public void Increment( int val ) {
      this.Invoke( new IncrementInvoker( this.mIncrement ), new object[] { val } );
    }

    public void StepTo( int val ) {
      this.Invoke( new StepToInvoker( this.mStepTo ), new object[] { val } );
    }

    public bool IsAborting {
      // A zero timeout polls without blocking. The event is manual-reset, so after the first close
      // this stays true.
      get { return this.myAbortedEvent.WaitOne( 0, false ); }
    }

    public void End() {
      // mEnd is cleared by OnClosing and FormClosed, so after the window has closed no Invoke is
      // sent to it.
      if( this.mEnd ) {
        this.Invoke( new MethodInvoker( this.mEnd_ ) );
      }
    }
    #endregion

    #region Invoke Methods

    void mSetText( string text ) {
      this.LVal.Text = text;
    }

    void mIncrement( int val ) {
      this.mNotifyNewStep();
    }

    void mStepTo( int val ) {
      this.mNotifyNewStep();
    }

    void mBegin( int minimum, int maximum ) {
      // Order: the control box comes back first, then the current title is recorded.
      this.mBegin();
      this.mSetRange( minimum, maximum );
    }

    void mBegin( ) {
      // Undoes the hidden control box that OnLoad set.
      this.ControlBox = true;
    }

    void mSetRange( int minimum, int maximum ) {
      // Stores the title in mOldTitle. The minimum and maximum are not used here.
      this.mOldTitle = this.Text;
    }

    void mEnd_() {
      // Close raises OnClosing and FormClosed, which set the abort event.
      this.Close();
    }
    #endregion

    #region Form Overrides

    protected override void OnLoad( System.EventArgs e ) {
      base.OnLoad( e );
      // Keeps the control box hidden until Begin turns it back on.
      this.ControlBox = false;
      // Releases threads waiting in Begin or SetRange. Later calls then pass at once, because the
      // event stays set.
      this.mInitialized.Set();
    }

    protected override void OnClosing( System.ComponentModel.CancelEventArgs e ) {
      // Clears mEnd before signalling abort, so an End that runs after this point will not Invoke
      // again.
      this.mEnd = false;
      this.mAbort();
      base.OnClosing( e );
    }
    #endregion

    #region Private Methods

    void mNotifyNewStep() {
      this.Text = string.Empty;
    }

    void mAbort() {
      this.myAbortedEvent.Set();
    }
    #endregion

    #region Delegates
    public delegate void RangeInvoker( int minimum, int maximum );
    public delegate void SetTextInvoker( string text );
    public delegate void IncrementInvoker( int val );
    public delegate void StepToInvoker( int val );
    #endregion

    #region Variables
    private System.ComponentModel.IContainer components = null;
    private DevExpress.XtraEditors.MarqueeProgressBarControl mProgress;
    private System.Windows.Forms.Panel panel1;
    private string mOldTitle = string.Empty;

    /// <summary>
    /// Set once by OnLoad. It is never reset, so it gates only the first load.
    /// </summary>
    private ManualResetEvent mInitialized = new ManualResetEvent( false );
    /// <summary>
    /// Set on closing and read by IsAborting.
    /// </summary>
    private ManualResetEvent myAbortedEvent = new ManualResetEvent( false );
    /// <summary>
    /// True until the window starts closing.
    /// </summary>
    private bool mEnd = true;
    #endregion // Variables

    private void IProcess_Load(object sender, System.EventArgs e) {

    }
    #region Disposing

    protected override void Dispose( bool disposing ) {
      // components is only disposed when it is not null and disposal is explicit.
      if( disposing && ( this.components != null ) ) {
        this.components.Dispose();
      }
      base.Dispose( disposing );
    }
    #endregion // Disposing

    #region  Windows Form Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void MyInit()
    {
      // Called from the constructor. It builds the label, the marquee bar and the panel that holds
      // them.
      this.LVal = new DevExpress.XtraEditors.LabelControl();
      this.mProgress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
      this.panel1 = new System.Windows.Forms.Panel();
      ((System.ComponentModel.ISupportInitialize)(this.mProgress.Properties)).BeginInit();
      this.panel1.SuspendLayout();
      this.SuspendLayout();
      // 
      // LVal
      // 
      this.LVal.Appearance.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
      this.LVal.Appearance.ForeColor = System.Drawing.Color.White;
      this.LVal.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
      this.LVal.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
      this.LVal.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
      this.LVal.Location = new System.Drawing.Point(11, 11);
      this.LVal.Name = "LVal";
      this.LVal.Size = new System.Drawing.Size(214, 21);
      this.LVal.TabIndex = 2;
      // 
      // mProgress
      // 
      this.mProgress.EditValue = 0;
      this.mProgress.Location = new System.Drawing.Point(11, 46);
      this.mProgress.Name = "mProgress";
      this.mProgress.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      // The start and end colors have the same RGB as the panel background set below.
      this.mProgress.Properties.EndColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(116)))), ((int)(((byte)(87)))));
      this.mProgress.Properties.LookAndFeel.SkinName = "Blueprint";
      this.mProgress.Properties.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Flat;
      this.mProgress.Properties.LookAndFeel.UseDefaultLookAndFeel = false;
      // Cycle mode animates the bar continuously, with no value range.
      this.mProgress.Properties.ProgressAnimationMode = DevExpress.Utils.Drawing.ProgressAnimationMode.Cycle;
      this.mProgress.Properties.ReadOnly = true;
      this.mProgress.Properties.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(116)))), ((int)(((byte)(87)))));
      this.mProgress.Size = new System.Drawing.Size(214, 21);
      this.mProgress.TabIndex = 4;
      // 
      // panel1
      // 
      this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(244)))), ((int)(((byte)(116)))), ((int)(((byte)(87)))));
      this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panel1.Controls.Add(this.mProgress);
      this.panel1.Controls.Add(this.LVal);
      // The panel fills the whole 240 by 80 client area.
      this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panel1.Location = new System.Drawing.Point(0, 0);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(240, 80);
      this.panel1.TabIndex = 5;
      // 
      // IProcess
      // 
      this.Appearance.BackColor = System.Drawing.Color.LightSteelBlue;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.ClientSize = new System.Drawing.Size(240, 80);
      this.Controls.Add(this.panel1);
      // A borderless window has no caption bar.
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
      this.Location = new System.Drawing.Point(200, 120);
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "IProcess";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      // Manual start position means the Location (200, 120) above is used as given.
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.Text = "Выполняется Обработка...";
      // Only FormClosed is subscribed here. OnLoad and OnClosing are handled through their
      // overrides.
      this.FormClosed += new System.Windows.Forms.FormClosedEventHandler( this.IProcess_FormClosed );
      ((System.ComponentModel.ISupportInitialize)(this.mProgress.Properties)).EndInit();
      this.panel1.ResumeLayout( false );
      this.ResumeLayout( false );

    }
    #endregion
    private void IProcess_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e) {
      // Repeats the closing steps so the abort event is set even when only FormClosed runs. It
      // also sets DialogResult to OK.
      mEnd = false;
      mAbort();
      this.DialogResult = System.Windows.Forms.DialogResult.OK;
    }

  }
}
