/*
 * Shows a borderless message dialog with a text, an info or error icon and one or two buttons, and
 * returns a DialogResult chosen from the caption of the button pressed. The constructors build the
 * controls, scale fonts by 96/DPI and store what they are given. OnLoad then copies the message
 * into the label and starts an auto-close timer when the interval is positive, and OnShown focuses
 * the default button. A button click, Escape or the timer closes the form. The captions set in the
 * third constructor are what CreateEvent's handlers compare against, so captions and results must
 * change together.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
namespace GALVEVIA.UI.UHD
{
	public class FrmMessage : Form
	{
		/// <summary>
		/// Auto-close delay in milliseconds for the timer; zero, which the first two constructors
		/// leave, or any negative value means no timer.
		/// </summary>
		private int mShowingInterval;

		private MessageBoxDefaultButton mMessageBoxDefaultButton;

		/// <summary>
		/// Created only in OnLoad when the interval is positive and null otherwise, hence the
		/// null-conditional calls.
		/// </summary>
		private System.Timers.Timer? mTmrAUtoClose;

		private string mMessage = string.Empty;

		private IContainer? components;

		private Button btnOK;

		private Label lblMessage;

		private PictureBox picIcon;

		private Button btnNo;

		public FrmMessage()
		{
			InitializeComponent();
			using Graphics graphics = CreateGraphics();
			// With AutoScaleMode.None, fonts are shrunk by 96/DPI to keep their pixel size: at 144
			// DPI a 32pt font becomes 32*96/144 = 21.33pt, the same pixel height as 32pt at 96
			// DPI.
			float dpiX = graphics.DpiX;
			foreach (Control control in base.Controls)
			{
				if (!(control is MyControl.OrderDateTImePicker))
				{
					control.Font = new Font(control.Font.Name, control.Font.Size * 96f / dpiX, control.Font.Style);
				}
				// Only one level of children is rescaled, and children of the listed control types
				// are left unscaled.
				if (control.HasChildren && !(control is MyControl.OrderDateTImePicker) && !(control is MyControl.WPFTextBox) && !(control is MyControl.WPFPasswordBox))
				{
					foreach (Control control2 in control.Controls)
					{
						control2.Font = new Font(control2.Font.Name, control2.Font.Size * 96f / dpiX, control2.Font.Style);
					}
				}
			}
			// The form's own font is scaled separately because the loop only covers its controls.
			base.Font = new Font(base.Font.Name, base.Font.Size * 96f / dpiX, base.Font.Style);
			CreateEvent();
		}

		public FrmMessage(string pMessage)
		{
			InitializeComponent();
			using Graphics graphics = CreateGraphics();
			float dpiX = graphics.DpiX;
			foreach (Control control in base.Controls)
			{
				control.Font = new Font(control.Font.Name, control.Font.Size * 96f / dpiX, control.Font.Style);
				if (control.HasChildren && !(control is MyControl.WPFTextBox) && !(control is MyControl.WPFPasswordBox))
				{
					foreach (Control control2 in control.Controls)
					{
						control2.Font = new Font(control2.Font.Name, control2.Font.Size * 96f / dpiX, control2.Font.Style);
					}
				}
			}
			base.Font = new Font(base.Font.Name, base.Font.Size * 96f / dpiX, base.Font.Style);
			mMessage = pMessage;
			// The icon is always Info here, both buttons stay visible with their designer captions
			// OK and NO, and with no interval the form never auto-closes.
			picIcon.Image = Properties.Resources.Info_64;
			CreateEvent();
		}

		public FrmMessage(string pMessage, int pShowingInterval, MessageBoxIcon pMessageBoxIcon = MessageBoxIcon.Hand, MessageBoxButtons pMessageBoxButtons = MessageBoxButtons.OK, MessageBoxDefaultButton pMessageBoxDefaultButton = MessageBoxDefaultButton.Button1)
		{
			InitializeComponent();
			using Graphics graphics = CreateGraphics();
			float dpiX = graphics.DpiX;
			foreach (Control control in base.Controls)
			{
				control.Font = new Font(control.Font.Name, control.Font.Size * 96f / dpiX, control.Font.Style);
				if (control.HasChildren && !(control is MyControl.WPFTextBox) && !(control is MyControl.WPFPasswordBox))
				{
					foreach (Control control2 in control.Controls)
					{
						control2.Font = new Font(control2.Font.Name, control2.Font.Size * 96f / dpiX, control2.Font.Style);
					}
				}
			}
			base.Font = new Font(base.Font.Name, base.Font.Size * 96f / dpiX, base.Font.Style);
			mMessage = pMessage;
			mShowingInterval = pShowingInterval;
			// Hand and Stop share Error's value and Exclamation shares Warning's, so the default
			// Hand also shows the error image.
			switch (pMessageBoxIcon)
			{
				case MessageBoxIcon.Error:
				case MessageBoxIcon.Warning:
					picIcon.Image = Properties.Resources.Error_64;
					break;
				default:
					picIcon.Image = Properties.Resources.Info_64;
					break;
			}
			// Any other button set leaves both buttons visible with the captions OK and NO.
			if (pMessageBoxButtons == MessageBoxButtons.OK)
			{
				btnNo.Visible = false;
			}
			else if (pMessageBoxButtons == MessageBoxButtons.YesNo)
			{
				btnNo.Visible = true;
				btnOK.Text = "YES";
			}
			else if (pMessageBoxButtons == MessageBoxButtons.OKCancel)
			{
				btnNo.Visible = true;
				btnNo.Text = "CANCEL";
			}
			else if (pMessageBoxButtons == MessageBoxButtons.RetryCancel)
			{
				btnNo.Visible = true;
				btnNo.Text = "CANCEL";
				btnOK.Text = "RETRY";
			}
			mMessageBoxDefaultButton = pMessageBoxDefaultButton;
			CreateEvent();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			// Stopping and disposing the timer here keeps it from raising Elapsed after the form
			// has closed.
			mTmrAUtoClose?.Stop();
			mTmrAUtoClose?.Dispose();
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			if (e.KeyCode == Keys.Escape)
			{
				// This is reached only because KeyPreview is true. Escape yields No or Cancel where
				// that button is shown, and OK otherwise.
				if (btnNo.Visible) btnNo.PerformClick();
				else btnOK.PerformClick();
			}
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			lblMessage.Invoke(() => lblMessage.Text = mMessage);
			if (mShowingInterval > 0)
			{
				// AutoReset is left at true, so the first Elapsed closes the form and the close
				// then stops the timer.
				mTmrAUtoClose = new System.Timers.Timer(mShowingInterval);
				mTmrAUtoClose.Elapsed += mTmrAUtoClose_Elapsed;
				mTmrAUtoClose.Start();
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			using Pen pen = new Pen(Color.FromArgb(200, 200, 200), 2f);
			// Draws a 2-pixel frame with light top and left edges and dark right and bottom edges,
			// each inset by the pen width so it stays inside the form.
			e.Graphics.DrawLine(pen, new Point(0, 0), new Point(base.Width - (int)pen.Width, 0));
			e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, base.Height - (int)pen.Width));
			pen.Color = Color.FromArgb(127, 127, 127);
			e.Graphics.DrawLine(pen, new Point(base.Width - (int)pen.Width, 0), new Point(base.Width - (int)pen.Width, base.Height - (int)pen.Width));
			e.Graphics.DrawLine(pen, new Point(0, base.Height - (int)pen.Width), new Point(base.Width - (int)pen.Width, base.Height - (int)pen.Width));
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// Any default other than Button1 focuses the second button, but only when it is shown.
			if (btnNo.Visible && mMessageBoxDefaultButton != MessageBoxDefaultButton.Button1)
			{
				btnNo.Focus();
			}
			else
			{
				btnOK.Focus();
			}
		}

		private void mTmrAUtoClose_Elapsed(object? sender, ElapsedEventArgs e)
		{
			// System.Timers.Timer raises Elapsed on a thread-pool thread, so Close is marshalled
			// onto the UI thread.
			if (InvokeRequired)
			{
				Invoke((Action)delegate
				{
					Close();
				});
			}
			else
			{
				Close();
			}
		}

		private void CreateEvent()
		{
			// The timer is stopped first so it cannot close the form as well; OK maps to OK, YES
			// to Yes and RETRY to Retry.
			btnOK.Click += delegate
			{
				mTmrAUtoClose?.Stop();
				if (btnOK.Text == "OK")
				{
					base.DialogResult = DialogResult.OK;
				}
				else if (btnOK.Text == "YES")
				{
					base.DialogResult = DialogResult.Yes;
				}
				else if (btnOK.Text == "RETRY")
				{
					base.DialogResult = DialogResult.Retry;
				}
				Close();
			};
			// NO maps to No and CANCEL to Cancel.
			btnNo.Click += delegate
			{
				mTmrAUtoClose?.Stop();
				if (btnNo.Text == "NO")
				{
					base.DialogResult = DialogResult.No;
				}
				else if (btnNo.Text == "CANCEL")
				{
					base.DialogResult = DialogResult.Cancel;
				}
				Close();
			};
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Lays out the controls at fixed pixel positions in a 1130 by 764 client area.
		/// </summary>
		private void InitializeComponent()
		{
			btnOK = new Button();
			lblMessage = new Label();
			picIcon = new PictureBox();
			btnNo = new Button();
			((System.ComponentModel.ISupportInitialize)picIcon).BeginInit();
			SuspendLayout();
			btnOK.BackColor = Color.FromArgb(89, 89, 89);
			btnOK.Cursor = Cursors.Hand;
			btnOK.FlatStyle = FlatStyle.Flat;
			btnOK.Font = new Font("맑은 고딕", 32f, FontStyle.Bold, GraphicsUnit.Point);
			btnOK.ForeColor = SystemColors.Window;
			btnOK.Location = new Point(400, 604);
			btnOK.Name = "btnOK";
			btnOK.Size = new Size(320, 88);
			btnOK.TabIndex = 2;
			btnOK.Text = "OK";
			btnOK.UseVisualStyleBackColor = false;
			lblMessage.BackColor = Color.FromArgb(44, 44, 44);
			lblMessage.Font = new Font("맑은 고딕", 28f, FontStyle.Bold, GraphicsUnit.Point);
			lblMessage.ForeColor = Color.FromArgb(217, 217, 217);
			lblMessage.Location = new Point(200, 62);
			lblMessage.Name = "lblMessage";
			lblMessage.Size = new Size(868, 468);
			lblMessage.TabIndex = 13;
			lblMessage.Text = "lblMessage";
			picIcon.Image = Properties.Resources.Error_64;
			picIcon.Location = new Point(52, 62);
			picIcon.Name = "picIcon";
			picIcon.Size = new Size(128, 128);
			picIcon.SizeMode = PictureBoxSizeMode.StretchImage;
			picIcon.TabIndex = 15;
			picIcon.TabStop = false;
			btnNo.BackColor = Color.FromArgb(89, 89, 89);
			btnNo.Cursor = Cursors.Hand;
			btnNo.FlatStyle = FlatStyle.Flat;
			btnNo.Font = new Font("맑은 고딕", 32f, FontStyle.Bold, GraphicsUnit.Point);
			btnNo.ForeColor = SystemColors.Window;
			btnNo.Location = new Point(748, 604);
			btnNo.Name = "btnNo";
			btnNo.Size = new Size(320, 88);
			btnNo.TabIndex = 16;
			btnNo.Text = "NO";
			btnNo.UseVisualStyleBackColor = false;
			base.AutoScaleMode = AutoScaleMode.None;
			BackColor = Color.FromArgb(44, 44, 44);
			base.ClientSize = new Size(1130, 764);
			base.Controls.Add(btnNo);
			base.Controls.Add(picIcon);
			base.Controls.Add(lblMessage);
			base.Controls.Add(btnOK);
			base.FormBorderStyle = FormBorderStyle.None;
			base.KeyPreview = true;
			base.Name = "FrmMessage";
			base.ShowInTaskbar = false;
			base.StartPosition = FormStartPosition.CenterParent;
			Text = "FrmMessage";
			((System.ComponentModel.ISupportInitialize)picIcon).EndInit();
			ResumeLayout(false);
		}
	}
}
