/*
 * Two controller classes take over the controls of an existing form and run it as a login dialog.
 * Each constructor reads its own public properties by reflection, fills each one with the form's
 * control of the same name, and then wires the event handlers. Login lets the user type an ID or
 * pick one from a drop-down list, and accepts it without any further check. LoginAdmin sends the
 * ID and an encrypted password to the host and waits for a reply before it closes. Both store the
 * accepted ID in a static USER_ID and report the outcome through the form's DialogResult. Both
 * also hide the form at Load by shrinking it to zero size, then restore it from a one-shot timer
 * after Shown.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using GALVEVIA.MyControl;
using GALVEVIA.Properties;

namespace GALVEVIA.Processor.UI
{
    /// <summary>
    /// Runs the plain ID dialog: a text box, a drop-down list of known IDs held in a panel that
    /// shows and hides, a toggle button, OK and Cancel.
    /// </summary>
    public class Login
    {
        /// <summary>
        /// The form being driven; every handler below reads or changes it.
        /// </summary>
        private Form mForm;

        /// <summary>
        /// Shared by all Login instances; the constructor resets it to empty, and only a successful
        /// OK sets it, to the trimmed text.
        /// </summary>
        internal static string USER_ID = string.Empty;

        /// <summary>
        /// Each property name must match a control Name on the form, because the constructor binds
        /// by name; an unmatched property stays null and fails when a handler uses it.
        /// </summary>
        public WPFTextBox txtUserID { get; set; }
        public ListBox lstIDList { get; set; }
        public Button btnShowListID { get; set; }
        public Button btnOK { get; set; }
        public Button btnCancel { get; set; }

        internal Login(Form pForm)
        {
            USER_ID    = string.Empty;
            mForm      = pForm;
            // Controls.Find with true searches nested containers too; if several controls share a
            // name, First takes the earliest match, and SetValue throws if that control's type
            // does not fit the property.
            var mFields = GetType().GetProperties();
            foreach (var item in mFields)
            {
                var findControl = pForm?.Controls.Find(item.Name, true);
                if (findControl != null && findControl.Length > 0)
                {
                    item.SetValue(this, findControl.First(), null);
                }
            }
            // The list's Parent is the drop-down panel; its Visible flag is what opens and closes
            // the list everywhere below.
            ExternalMethods.DoubleBuffered(pForm, true);
            ExternalMethods.DoubleBuffered(lstIDList, true);
            ExternalMethods.DoubleBuffered(lstIDList.Parent, true);

            USER_ID                 = string.Empty;
            // Clearing the selection after binding leaves no entry preselected when the dialog
            // opens.
            lstIDList.DataSource    = Memory.Instance.UserIDList;
            lstIDList.DrawMode      = DrawMode.OwnerDrawFixed;
            lstIDList.SelectedIndex = (-1);

            CreateEvent();

            // afterSize is shared by the closures below: Load runs before Shown, so the designed
            // size is saved before the timer can read it.
            var afterSize = Size.Empty;
            var tmr       = new System.Timers.Timer(100)
            {
                AutoReset = false,
            };
            // Elapsed fires on a thread-pool thread, so Invoke moves the size restore and focus
            // change back onto the form's UI thread.
            tmr.Elapsed += delegate
            {
                mForm.Invoke
                (
                    new Action
                    (
                        delegate
                        {
                            mForm.Size = afterSize;
                            txtUserID.Focus();
                        }
                    )
                );
            };
            // Saves the designed size, then collapses the form so it does not show at full size
            // before the 100 ms timer restores it.
            mForm.Load += delegate
            {
                afterSize  = mForm.Size;
                mForm.Size = Size.Empty;
            };
            mForm.Shown += delegate
            {
                tmr.Start();
            };
        }

        /// <summary>
        /// Draws a 1-pixel WhiteSmoke border; subtracting 1 places the right and bottom edges on
        /// the last pixel column and row, for example x=299 and y=199 on a 300×200 form.
        /// </summary>
        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            var drawRect = new System.Drawing.Rectangle(0, 0, mForm.Width - 1, mForm.Height - 1);
            using (var pen = new System.Drawing.Pen(System.Drawing.Color.WhiteSmoke, 1))
            {
                e.Graphics.DrawRectangle(pen, drawRect);
            }
        }

        /// <summary>
        /// Wires every handler; it runs after property binding, so each bound control must already
        /// be set.
        /// </summary>
        private void CreateEvent()
        {
            btnOK.Click += delegate
            {
                // An empty or all-space ID is ignored and the dialog stays open.
                if (txtUserID.Text.Trim().Length <= 0) { return; }
                USER_ID                  = txtUserID.Text.Trim();
                mForm.DialogResult       = DialogResult.OK;
                mForm.Close();
            };
            btnCancel.Click += delegate
            {
                mForm.DialogResult = DialogResult.Cancel;
                mForm.Close();
            };
            // Focus returns to the text box so its key handler keeps control of the list.
            btnShowListID.Click += delegate
            {
                lstIDList.Parent.Visible = !lstIDList.Parent.Visible;
                txtUserID.Focus();
            };
            // Makes the text box behave like a combo box: with the list open, Enter and Escape
            // only close it; with the list closed, they act as OK and Cancel.
            txtUserID.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (lstIDList.Parent.Visible)
                    {
                        lstIDList.Parent.Visible = false;
                    }
                    else
                    {
                        btnOK.PerformClick();
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (lstIDList.Parent.Visible)
                    {
                        lstIDList.Parent.Visible = false;
                    }
                    else
                    {
                        btnCancel.PerformClick();
                    }
                }
                else if (e.KeyCode == Keys.F4)
                {
                    // F4 toggles the list without changing the selection.
                    lstIDList.Parent.Visible = !lstIDList.Parent.Visible;
                }
                else if (e.KeyCode == Keys.Down && lstIDList.Items.Count > 0)
                {
                    if (!lstIDList.Parent.Visible)
                    {
                        lstIDList.Parent.Visible = true;
                        // Changing SelectedIndex raises SelectedIndexChanged, which copies the
                        // item into the text box because the list is now visible.
                        lstIDList.SelectedIndex  = 0;
                    }
                    else
                    {
                        // Down wraps around: with 3 items at index 2, the next index is 0.
                        if (lstIDList.SelectedIndex < lstIDList.Items.Count - 1)
                        {
                            lstIDList.SelectedIndex += 1;
                        }
                        else
                        {
                            lstIDList.SelectedIndex = 0;
                        }
                    }
                }
                else if (e.KeyCode == Keys.Up && lstIDList.Items.Count > 0)
                {
                    if (!lstIDList.Parent.Visible)
                    {
                        lstIDList.Parent.Visible = true;
                        // Up on a closed list opens it at the last item, for example index 2 of 3.
                        lstIDList.SelectedIndex  = lstIDList.Items.Count - 1;
                    }
                    else
                    {
                        // Up wraps from index 0 back to Count - 1.
                        if (lstIDList.SelectedIndex > 0)
                        {
                            lstIDList.SelectedIndex -= 1;
                        }
                        else
                        {
                            lstIDList.SelectedIndex = lstIDList.Items.Count - 1;
                        }
                    }
                }
                else
                {
                    // Any other key, including Down or Up on an empty list, closes the list so
                    // typing is not covered by it.
                    lstIDList.Parent.Visible = false;
                }
            };
            // Keeps the list open when focus moves to the toggle button, so that button's click
            // decides whether the list is shown.
            txtUserID.Leave += delegate
            {
                if (!btnShowListID.Focused)
                {
                    lstIDList.Parent.Visible = false;
                }
            };
            lstIDList.DrawItem += delegate(object sender, DrawItemEventArgs e)
            {
                // An empty list still draws once, with index -1 and no item to show.
                if (e.Index < 0) { return; }
                // High-quality drawing settings for each item as it is painted.
                e.Graphics.PageUnit            = GraphicsUnit.Pixel;
                e.Graphics.PixelOffsetMode     = PixelOffsetMode.HighQuality;
                e.Graphics.InterpolationMode   = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode       = SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint   = TextRenderingHint.AntiAliasGridFit;
                e.Graphics.TextContrast        = 12;
                e.DrawBackground();
                // Selected rows are inverted: a WhiteSmoke fill with text in the list's back
                // color, while other rows use the reverse.
                bool   isSelect = (e.State & DrawItemState.Selected) == DrawItemState.Selected;
                using (SolidBrush brush = new SolidBrush(isSelect ? System.Drawing.Color.WhiteSmoke : lstIDList.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    // The brush is reused only to carry the text color; TextRenderer takes a
                    // Color, not a brush.
                    brush.Color = !isSelect ? System.Drawing.Color.WhiteSmoke : lstIDList.BackColor;
                    TextRenderer.DrawText
                    (
                        e.Graphics, lstIDList.GetItemText(lstIDList.Items[e.Index]),
                        e.Font,
                        e.Bounds, brush.Color,
                        TextFormatFlags.TextBoxControl
                    );
                    e.DrawFocusRectangle();
                }
            };
            // Enter or Escape pressed inside the list closes it; the text box already holds the
            // selection.
            lstIDList.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    lstIDList.Parent.Visible = false;
                }
            };
            // Item height is the measured text height, truncated, plus 2: a height of 15.6 gives
            // 17.
            lstIDList.MeasureItem += delegate(object sender, MeasureItemEventArgs e)
            {
                string mNames      = (string)(sender as ListBox).Items[e.Index];
                SizeF  mTextSize   = e.Graphics.MeasureString(mNames, lstIDList.Font);
                e.ItemHeight       = ((int)mTextSize.Height) + 2;
                e.ItemWidth        = (int)mTextSize.Width;
            };
            // A click copies the selected ID into the text box and closes the list.
            lstIDList.MouseClick += delegate
            {
                if (lstIDList.SelectedItem != null)
                {
                    txtUserID.Text = lstIDList.SelectedItem.ToString();
                }
                lstIDList.Parent.Visible = false;
            };
            // Hovering selects the item under the pointer; IndexFromPoint returns -1 away from any
            // item, so the selection is left alone there, and any exception is swallowed.
            lstIDList.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                try
                {
                int i = lstIDList.IndexFromPoint(e.Location);
                if (i >= 0)
                    lstIDList.SelectedIndex = i;
                }
                catch (Exception) { }
            };
            lstIDList.SelectedIndexChanged += delegate
            {
                // The list is not visible while its panel is hidden, so selection changes made by
                // binding or on a closed list do not overwrite typed text.
                if (lstIDList.SelectedItem == null || !lstIDList.Visible) return;
                txtUserID.Text = lstIDList.SelectedItem.ToString();
            };
            lstIDList.Parent.VisibleChanged += delegate
            {
                // The arrow image shows whether the list is open (up) or closed (down).
                btnShowListID.Image = lstIDList.Parent.Visible ? Resources.Arrow_Up : Resources.Arrow_Dn;
            };
            lstIDList.Parent.Paint +=
                delegate(object sender, PaintEventArgs e)
                {
                    // Draws the same WhiteSmoke border around the drop-down panel.
                    var drawRect = new System.Drawing.Rectangle(0, 0, lstIDList.Parent.Width - 1, lstIDList.Parent.Height - 1);
                    using (var pen = new System.Drawing.Pen(System.Drawing.Color.WhiteSmoke))
                    {
                        e.Graphics.DrawRectangle(pen, drawRect);
                    }
                };
            mForm.Paint += mForm_Paint;
        }
    }
    /// <summary>
    /// Runs the admin dialog: it checks an ID and password with the host and closes only on that
    /// result.
    /// </summary>
    public class LoginAdmin
    {
        private Form mForm;

        /// <summary>
        /// A separate static from Login.USER_ID; it is set only after the host returns code "0".
        /// </summary>
        internal static string USER_ID = string.Empty;

        public WPFTextBox txtUserID { get; set; }
        public WPFPasswordBox txtUserPW { get; set; }
        public Button btnOK { get; set; }
        public Button btnCancel { get; set; }

        internal LoginAdmin(Form pForm) : base()
        {
            USER_ID = string.Empty;
            mForm   = pForm;
            // Binds the four control properties by name, as Login does.
            var mFields = GetType().GetProperties();
            foreach (var item in mFields)
            {
                var findControl = pForm?.Controls.Find(item.Name, true);
                if (findControl != null && findControl.Length > 0)
                {
                    item.SetValue(this, findControl.First(), null);
                }
            }
            ExternalMethods.DoubleBuffered(pForm, true);

            CreateEvent();
            // Escape on the form itself acts as Cancel.
            mForm.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape)
                {
                    btnCancel.PerformClick();
                }
            };
            mForm.Paint += mForm_Paint;
            // Uses the same hide-at-Load, restore-after-timer sequence as Login, but here focus is
            // set at Shown rather than when the size is restored.
            var afterSize = Size.Empty;
            var tmr       = new System.Timers.Timer(100)
            {
                AutoReset = false,
            };
            tmr.Elapsed += delegate
            {
                mForm.Invoke
                (
                    new Action
                    (
                        delegate
                        {
                            mForm.Size = afterSize;
                        }
                    )
                );
            };
            mForm.Load += delegate
            {
                afterSize  = mForm.Size;
                mForm.Size = Size.Empty;
            };
            mForm.Shown += delegate
            {
                tmr.Start();
                txtUserID.Focus();
            };
        }

        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            var drawRect = new System.Drawing.Rectangle(0, 0, mForm.Width - 1, mForm.Height - 1);
            // A grey 1-pixel border; Inset alignment keeps the pen inside the rectangle.
            using (var pen = new System.Drawing.Pen(System.Drawing.Color.FromArgb(127, 127, 127), 1))
            {
                pen.Alignment = PenAlignment.Inset;
                e.Graphics.DrawRectangle(pen, drawRect);
            }
        }

        private void mForm_Shown(object sender, EventArgs e)
        {
            txtUserID.Focus();
        }

        private void CreateEvent()
        {
            // Blank checks go in order, focusing the first empty field; the values sent are
            // trimmed.
            btnOK.Click += delegate
            {
                if (txtUserID.Text.Trim().Length <= 0)
                {
                    txtUserID.Focus();
                    return;
                }
                if (txtUserPW.Text.Trim().Length <= 0)
                {
                    txtUserPW.Focus();
                    return;
                }
                ExecuteCheck(txtUserID.Text.Trim(), txtUserPW.Text.Trim());
            };
            btnCancel.Click += delegate
            {
                mForm.DialogResult = DialogResult.Cancel;
                mForm.Close();
            };

            txtUserID.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // Enter in the ID box moves to the password box while it is empty, otherwise
                    // it submits.
                    if (txtUserPW.Text.Length <= 0)
                    {
                        txtUserPW.Focus();
                    }
                    else
                    {
                        btnOK.PerformClick();
                    }
                }
            };
            txtUserPW.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    // A password of only spaces passes this length check, but btnOK's trimmed
                    // check then sends focus back to the password box.
                    if (txtUserPW.Text.Length <= 0)
                    {
                        txtUserPW.Focus();
                    }
                    else
                    {
                        btnOK.PerformClick();
                    }
                }
            };
        }

        /// <summary>
        /// async void, started from the OK click; it sets wait cursors, sends the request, waits
        /// for the callback on a worker task, then reads the reply.
        /// </summary>
        private async void ExecuteCheck(string pUserID, string pUserPW)
        {
            try
            {
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor                     = Cursors.WaitCursor;

                // Builds "USER_ID=<id> USER_PW=[<encrypted password>]"; the ID goes in as typed
                // after trimming.
                string  ruleSnd = $"USER_ID={pUserID} USER_PW=[{ExternalMethods.Encrypt(pUserPW)}]";
                string  rcvMsg  = string.Empty;
                Action<string> rcv = new Action<string>(CallBackMessage);
                // The callback only stores the reply; the polling loop below watches rcvMsg to
                // learn that it has arrived.
                void CallBackMessage(string msg)
                {
                    rcvMsg = msg;
                }

                HostManagement.Instance.Request("CADM", ruleSnd, rcv, 5);
                // Checks every 100 ms on a worker thread; the loop ends only when a reply arrives
                // or Connected turns false. The await resumes on the UI thread, so the form can be
                // used afterwards.
                await Task.Run
                (
                    delegate
                    {
                        while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            catch (TaskCanceledException)
                            {
                                break;
                            }
                            catch (OperationCanceledException)
                            {
                                break;
                            }
                            catch (Exception)
                            {
                                throw;
                            }
                        }
                    }
                );
                // An empty reply means the wait ended without an answer; a reply starting with
                // "CADM " is handled the same way. Both cancel and close the dialog.
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("CADM "))
                {
                    mForm.Cursor                     = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, "The host is unresponsive.", "Timeout", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    mForm.DialogResult = DialogResult.Cancel;
                    mForm.Close();
                    return;
                }
                // Any RTN_CD other than "0" shows the host's ERR_DESC and closes the dialog as
                // cancelled, so there is no retry within the same dialog.
                if (ExternalMethods.Parsing(rcvMsg, "RTN_CD") != "0")
                {
                    mForm.Cursor                     = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(mForm, ExternalMethods.Parsing(rcvMsg, "ERR_DESC"), "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    mForm.DialogResult = DialogResult.Cancel;
                    mForm.Close();
                    return;
                }
                // The ID is the one the host checked, whatever the text box holds after the await.
                USER_ID                = pUserID;
                mForm.DialogResult     = DialogResult.OK;
                mForm.Close();
            }
            catch (System.Data.SqlClient.SqlException ex)
            {
                // Unlike failed replies, exceptions leave the dialog open after the message, so
                // the user can try again.
                mForm.Cursor                     = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "DB Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                mForm.Cursor                     = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ex.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
        }
    }
}
