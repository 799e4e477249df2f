/*
 * Shows an update check's progress in a small window at the bottom right of the screen, or as a
 * tray icon, and closes itself when the check ends. Showing the form starts the check on the
 * updater passed to Use. That updater's UpdateDataChanged events go through ProcessUpdateData,
 * which updates the label and bar, starts the download or install, or closes the form. A close by
 * the user only hides the form to the tray; only CloseUpdateViewer, which sets is_ready_for_close
 * first, lets it close.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Elredor.UpdateManager
{
	public class FrmUpdateViewer : Form
	{
		/// <summary>
		/// Both delegates let Invoke run a method on the form's UI thread when update events arrive
		/// on another thread.
		/// </summary>
		delegate void CloseCB();
		delegate void UpdateProgressBarCB(string operation, int progress);

		private Updater updater;
		/// <summary>
		/// Stays false until CloseUpdateViewer; while false, a user close hides the form and
		/// resizes switch between window and tray.
		/// </summary>
		private bool is_ready_for_close;
		

		/// <summary>
		/// Owns the tray icon, so disposing the form disposes the icon too.
		/// </summary>
		private IContainer components;
		private System.Windows.Forms.NotifyIcon notifyIcon;
		private System.Windows.Forms.Label labelOperacion;
		private System.Windows.Forms.ProgressBar progressBar;

		public FrmUpdateViewer()
		{
			InitializeComponent();
			is_ready_for_close = false;

			this.Resize += this.FrmUpdateViewer_Resize;
			this.FormClosing += this.FrmUpdateViewer_FormClosing;
			this.FormClosed += this.FrmUpdateViewer_FormClosed;
			this.notifyIcon.DoubleClick += this.NotifyIcon_DoubleClick;
			// Shown, not Load: Mono raises Load again when showing the window recreates its handle.
			this.Shown += FrmUpdateViewer_Shown;

			this.notifyIcon.BalloonTipTitle = "Gestor de actualizaciones de Elredor";
			this.notifyIcon.Text = "Buscando versiones más recientes";
		}

		/// <summary>
		/// This must be called before the form is shown, since showing it starts the version check
		/// through this updater.
		/// </summary>
		public void Use(Updater updater)
		{
			this.updater = updater;
			this.updater.UpdateDataChanged += this.Updater_UpdateDataChanged;
		}

		public void MostrarVentana()
		{
			this.Visible = true;
			this.ShowInTaskbar = true;
			// Window and tray icon alternate: whenever one becomes visible, the other is hidden.
			notifyIcon.Visible = false;
			this.PosicionarVentana();
		}

		public void OcultarVentana ()
		{
			this.Visible = false;
			this.ShowInTaskbar = false;
			notifyIcon.Visible = true;
		}

		private void PosicionarVentana ()
		{
			int screen_width;
			int screen_height;
			int form_width;
			int form_height;
			int posX;
			int posY;
			Rectangle window_area;

			window_area = Screen.PrimaryScreen.WorkingArea;
			screen_height = window_area.Height;
			screen_width = window_area.Width;
			form_height = this.Height;
			form_width = this.Width;
			// Anchors the window to the bottom right corner of the working area; an area at 0,0 of
			// 1920 by 1040 and a 335 by 124 form give the location 1585, 916.
			posX = window_area.X + screen_width - form_width;
			posY = window_area.Y + screen_height - form_height;

			this.Location = new Point(posX, posY);
		}

		private void StartCheckVersion ()
		{
			this.updater.CheckForNewVersions();
		}

		private void UpdateProgressBar (string operation, int progress)
		{
			// Off the UI thread, it re-runs itself there through Invoke and returns once that call
			// finishes.
			if (this.InvokeRequired)
			{
				UpdateProgressBarCB cb = new UpdateProgressBarCB(this.UpdateProgressBar);
				this.Invoke(cb, operation, progress);
				return;
			}

			labelOperacion.Text = operation;
			// A positive progress gives a filling bar, and 0 gives the marquee animation. The
			// value must lie within the bar's range, 0 to 100 by default, or the assignment
			// throws.
			progressBar.Style = progress > 0 ? ProgressBarStyle.Continuous : ProgressBarStyle.Marquee;
			progressBar.Value = progress;
			notifyIcon.Text = operation;
		}

		private void ProcessUpdateData (string version_instalada, string version, CheckStatus checkStatus, 
										ProductStatus product_status, int progreso, bool error)
		{
			if (!error)
			{
				// A finished check with nothing to install closes the form; product statuses not
				// handled here are ignored.
				if (product_status == ProductStatus.UpToDate || product_status == ProductStatus.Error)
				{
					this.Invoke(new CloseCB(this.CloseUpdateViewer));
					return;
				}
				else if (product_status == ProductStatus.UpdatePending || product_status == ProductStatus.UpdateMandatory)
				{
					if (checkStatus == CheckStatus.CheckingVersion)
					{
						string operation = String.Format("Comprobando version {0}", version_instalada);

						// Once a pending update is found, the download starts at once. Progress 1
						// switches the bar to continuous first: an installer downloaded earlier ends
						// the download, and may close the form, within this call.
						UpdateProgressBar(operation, 1);
						this.updater.DownloadNewVersion();
						return;
					}
					else if (checkStatus == CheckStatus.DownloadingNewVersion)
					{
						string operation = String.Format("Descargando la actualización {0}", version);
						UpdateProgressBar(operation, progreso);
						return;
					}
					else if (checkStatus == CheckStatus.NewVersionDownloaded)
					{
						// Only a mandatory update is installed right after downloading; a pending
						// one just closes the form.
						if (product_status == ProductStatus.UpdateMandatory)
						{
							this.Invoke(new MethodInvoker(this.MostrarVentana));
							updater.InstallNewVersion();
						}
						
						this.Invoke(new CloseCB(this.CloseUpdateViewer));
						return;

					}
					else if (checkStatus == CheckStatus.ReadyForInstall)
					{
						// An update ready to install is installed whether it is pending or
						// mandatory, with the window shown first.
						this.Invoke(new MethodInvoker(this.MostrarVentana));
						updater.InstallNewVersion();
						this.Invoke(new CloseCB(this.CloseUpdateViewer));
						return;
					}
				}
			}
			else
			{
				// Any reported error closes the form, whatever the statuses.
				this.Invoke(new CloseCB(this.CloseUpdateViewer));
				return;
			}

		}

		private void CloseUpdateViewer ()
		{
			// Set before Close so that FormClosing lets this close go through.
			is_ready_for_close = true;
			this.Close();
		}

		private void FrmUpdateViewer_Resize(object sender, EventArgs e)
		{
			// Once closing has begun, resizes no longer move the form between window and tray.
			if (!is_ready_for_close)
			{
				if (FormWindowState.Minimized == WindowState)
				{
					this.OcultarVentana();
				}
				else
				{
					this.MostrarVentana();
				}
			}
		}

		private void FrmUpdateViewer_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Other close reasons, such as the application exiting or the system shutting down,
			// are not cancelled.
			if (e.CloseReason == CloseReason.UserClosing && !is_ready_for_close)
			{
				this.OcultarVentana();

				e.Cancel = true;
			}
		}

		private void FrmUpdateViewer_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void NotifyIcon_DoubleClick(object sender, EventArgs e)
		{
			MostrarVentana();
		}

		private void FrmUpdateViewer_Shown(object sender, EventArgs e)
		{
			// The window shows before the check: a version already downloaded is installed within
			// the check, which closes the form.
			this.MostrarVentana();
			this.StartCheckVersion();
		}

		private void Updater_UpdateDataChanged(object sender, CheckUpdateData e)
		{
			// Runs on whichever thread raised the event; ProcessUpdateData reaches the controls
			// through Invoke.
			this.ProcessUpdateData(e.VersionInstalada, e.Version, e.CurrentCheckStatus, e.CurrentProductStatus, e.Progress, e.Error);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Código generado por el Diseñador de Windows Forms

		/// <summary>
		/// The tray icon starts visible and the form starts outside the taskbar; MostrarVentana
		/// flips both when the form is shown and moves it off the centered start position.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmUpdateViewer));
			this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
			this.labelOperacion = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// notifyIcon
			// 
			this.notifyIcon.BalloonTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.notifyIcon.BalloonTipText = "Comprobando actualizaciones";
			this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
			this.notifyIcon.Text = "Comprobando versión";
			this.notifyIcon.Visible = true;
			// 
			// labelOperacion
			// 
			this.labelOperacion.AutoSize = true;
			this.labelOperacion.Font = new System.Drawing.Font("Calibri", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelOperacion.Location = new System.Drawing.Point(18, 17);
			this.labelOperacion.Name = "labelOperacion";
			this.labelOperacion.Size = new System.Drawing.Size(151, 15);
			this.labelOperacion.TabIndex = 0;
			this.labelOperacion.Text = "Buscando actualizaciones";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(21, 45);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(286, 23);
			this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
			this.progressBar.TabIndex = 1;
			this.progressBar.UseWaitCursor = true;
			// 
			// FrmUpdateViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(319, 85);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.labelOperacion);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FrmUpdateViewer";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Elredor - Gestor de actualizaciones";
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
