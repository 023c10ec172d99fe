/*
 * Drives an existing account dialog form that creates, updates or deletes one user. The
 * constructor binds the form's named controls to public properties and fills a two-entry group
 * list. It then wires the event handlers and, outside create mode, loads the chosen account from
 * the database. The OK button validates the input, checking the ID against the database for
 * creates, and then Execute asks for an administrator login, sends one USER request to the host
 * and polls for the reply. On success the static fields hold the processed account, and the form
 * either closes or, in create mode with a callback, clears itself for the next entry.
 */
using WELVOBEX.Framework.DB.MSSQL;
using GALVEVIA.MyControl;
using GALVEVIA.MyData;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALVEVIA.Properties;

namespace GALVEVIA.Processor.UI
{
    /// <summary>
    /// Instances act only through the form passed in and hold no controls of their own. The form
    /// must already contain controls with the property names below, because several steps use them
    /// directly.
    /// </summary>
    public class UserManagement
    {
        /// <summary>
        /// 폼 생성시 전달된 폼 핸들
        /// </summary>
        private Form mForm;
        /// <summary>
        /// 사용자 계정관리 수행 후 재수행용 호출 대리자
        /// </summary>
        private Action mCallBackFunc;
        /// <summary>
        /// 트랜잭션 구분
        /// </summary>
        private eTxnType mTxnType = eTxnType.Update;

        /// <summary>
        /// Selects the title, the OK caption and the locked fields in mForm_Shown, the validation
        /// in btnOK_Click and the TYPE code sent by Execute: 1 for Create, 2 for Update, 3 for
        /// Delete.
        /// </summary>
        public enum eTxnType
        {
            Create,
            Update,
            Delete
        }

        /// <summary>
        /// 로그인한 ID
        /// </summary>
        internal static string USER_ID = string.Empty;
        /// <summary>
        /// 로그인한 Password
        /// </summary>
        internal static string USER_PW = string.Empty;
        /// <summary>
        /// 로그인한 User Name
        /// </summary>
        internal static string USER_NAME = string.Empty;
        /// <summary>
        /// 로그인한 Department
        /// </summary>
        internal static string DEPART = string.Empty;
        /// <summary>
        /// 로그인한 User의 그룹
        /// </summary>
        internal static string GROUP = string.Empty;
        /// <summary>
        /// 로그인한 User의 설명
        /// </summary>
        internal static string MEMO = string.Empty;

        /// <summary>
        /// The constructor assigns each of these from the form control with the same Name; a
        /// property with no matching control stays null.
        /// </summary>
        public Label lblTitle { get; set; }
        public WPFTextBox txtGroup { get; set; }
        public Button btnGrpShowList { get; set; }
        public ListBox lstGrpList { get; set; }
        public WPFTextBox txtUserID { get; set; }
        public WPFPasswordBox txtPass1 { get; set; }
        public WPFPasswordBox txtPass2 { get; set; }
        public WPFTextBox txtName { get; set; }
        public WPFTextBox txtDepart { get; set; }
        public WPFTextBox txtMemo { get; set; }
        public Button btnOK { get; set; }
        public Button btnCancel { get; set; }

        internal UserManagement(Form pForm, eTxnType pTxnType, string pUserID = null, Action pCallBackFunc = null)
        {
            mForm = pForm;
            mTxnType = pTxnType;
            mCallBackFunc = pCallBackFunc;
            // Reflection walks every public property, including these controls, and searches the
            // form and its children for a control of the same name, taking the first hit.
            foreach (var po in this.GetType().GetProperties())
            {
                var ctrl = pForm?.Controls.Find(po.Name, true);
                if (ctrl != null && ctrl.Length > 0)
                {
                    po.SetValue(this, ctrl.First(), null);
                }
            }

            pForm.DoubleBuffered(true); // 기존 Form 위에 Control을 그리지 않고, 별도 Form 에 그려 붙임.
            lstGrpList.DoubleBuffered(true);
            lstGrpList.Parent.DoubleBuffered(true);
            // Owner drawing hands item rendering to the DrawItem handler added in CreateEvent.
            lstGrpList.DrawMode = DrawMode.OwnerDrawFixed;

            // Init runs before CreateEvent, so the SelectedIndex it sets raises no handler yet;
            // that is why Init writes the group text itself.
            Init();
            CreateEvent();

            // Set after the events are wired; in create mode a passed ID only pre-fills the box,
            // and GetData runs only for Update or Delete with a non-null ID.
            txtUserID.Text = pUserID;
            if (mTxnType != eTxnType.Create && pUserID != null)
            {
                GetData(pUserID);
            }

            // The form opens at zero size and is restored shortly after it appears. Load records
            // the designed size in afterSize and shrinks the form, Shown starts a one-shot 100 ms
            // timer, and the timer's Elapsed handler restores the size.
            Size afterSize = new Size();
            var tmr = new System.Timers.Timer(100) { AutoReset = false };
            tmr.Elapsed += (sender, e) =>
            {
                // System.Timers.Timer raises Elapsed on a thread-pool thread, so the resize is
                // marshalled to the UI thread with Invoke.
                mForm.Invoke(new Action(() => mForm.Size = afterSize));
            };

            mForm.Load += (sender, e) =>
            {
                // Centres the title horizontally; for example, a 400-pixel form and a 120-pixel
                // label give Left = 200 - 60 = 140.
                lblTitle.Left = (mForm.Width / 2) - (lblTitle.Width / 2);
                afterSize = mForm.Size;
                mForm.Size = Size.Empty;
            };

            mForm.Shown += (sender, e) =>
            {
                tmr.Start();
            };
        }

        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            // One pixel is subtracted because DrawRectangle covers width+1 by height+1 pixels, so
            // the full size would push the right and bottom edges outside the form.
            Rectangle rect = new Rectangle(0, 0, mForm.Width - 1, mForm.Height - 1);

            using (Pen pen = new Pen(Color.FromArgb(127, 127, 127), 1))
            {
                e.Graphics.DrawRectangle(pen, rect);
            }
        }

        /// <summary>
        /// Adapts the dialog to mTxnType when the form appears. Update locks only the ID, while
        /// Delete locks every input and the group toggle, leaving only OK and Cancel to act on.
        /// </summary>
        private void mForm_Shown(object sender, EventArgs e)
        {
            if (mTxnType == eTxnType.Create)
            {
                txtGroup.Focus();
                lblTitle.Text = "Create User";
                btnOK.Text = "Create";
            }
            else if (mTxnType == eTxnType.Update)
            {
                txtUserID.ReadOnly = true;
                lblTitle.Text = "Update User";
                btnOK.Text = "Update";
                txtName.Focus();
            }
            else
            {
                txtGroup.ReadOnly = true;
                btnGrpShowList.Enabled = false;
                txtUserID.ReadOnly = true;
                txtName.ReadOnly = true;
                txtDepart.ReadOnly = true;
                txtMemo.ReadOnly = true;
                txtPass1.ReadOnly = true;
                txtPass2.ReadOnly = true;
                lblTitle.Text = "Delete User";
                btnOK.Text = "Delete";
                txtUserID.Focus();
            }
        }

        /// <summary>
        /// Checks run in a fixed order, and each failure resets the cursor, shows a message,
        /// focuses the offending box and returns without calling Execute.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Passwords must match exactly, letter case included. In update mode the check runs
            // only when the confirm box has text, so an empty confirm box skips the password
            // change.
            if (txtPass2.Text.Length > 0 || mTxnType == eTxnType.Create)
            {
                if (txtPass1.Text != txtPass2.Text)
                {
                    mForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("It does not match the confirm password.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    txtPass2.Focus();
                    return;
                }
            }

            if (mTxnType == eTxnType.Create)
            {
                // A blank or whitespace-only ID is rejected first; the pattern below is then
                // tested on the untrimmed text, so "AB1 " with a trailing space fails it.
                if (txtUserID.Text.Trim().Length <= 0)
                {
                    mForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("Please enter User ID.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    txtUserID.Focus();
                    return;
                }

                // Every character must be a digit or an uppercase letter. "AB1" passes, "ab1" and
                // "AB-1" fail.
                Regex regex = new Regex(@"^[0-9A-Z]+$");
                if (!regex.IsMatch(txtUserID.Text))
                {
                    mForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("Please enter user id correctly.(number, english), ", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    txtUserID.Focus();
                    return;
                }

                // The duplicate check opens the database on each click; if the database cannot be
                // opened, the message is shown and the click ends there.
                DBManagement.Instance.Init();
                if (!DBManagement.Instance.IsOpen)
                {
                    mForm.ShowMessageBox("Database에 문제가 있어 처리할 수 없습니다. 관리자에게 문의 바랍니다.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }
                else if (DBManagement.Instance.GetValue(Queries.ExistUserID(txtUserID.Text.Trim())).Length > 0)
                {
                    // Any non-empty text from GetValue means the query found the ID; for example,
                    // entering "AB1" when "AB1" already exists stops here.
                    DBManagement.Instance.Close();
                    mForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("'" + txtUserID.Text.Trim() + "' ID already exists.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    txtUserID.Focus();
                    return;
                }
                DBManagement.Instance.Close();

                // This check comes after the match check, so two empty boxes pass the match and
                // are caught here.
                if (txtPass1.Text.Length <= 0)
                {
                    mForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("Please enter password.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    txtPass1.Focus();
                    return;
                }
            }

            Execute();
        }

        /// <summary>
        /// Shared Escape handler for the input boxes. It cancels the dialog only while the group
        /// popup is hidden, and leaves Escape with an open popup to the handlers that close it.
        /// </summary>
        private void InputBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && !lstGrpList.Parent.Visible)
            {
                btnCancel.PerformClick();
            }
        }

        /// <summary>
        /// Wires every handler once. The group list's Parent acts as the drop-down popup, and its
        /// Visible flag is the popup state that all the handlers below read and toggle.
        /// </summary>
        private void CreateEvent()
        {
            btnOK.Click += btnOK_Click;

            btnCancel.Click += (sender, e) =>
            {
                mForm.DialogResult = DialogResult.Cancel;
                mForm.Close();
            };

            btnGrpShowList.Click += (sender, e) =>
            {
                // Delete mode never opens the popup; focusing txtGroup afterwards keeps arrows and
                // F4 on the box that handles them.
                if (mTxnType == eTxnType.Delete)
                    return;

                lstGrpList.Parent.Visible = !lstGrpList.Parent.Visible;

                txtGroup.Focus();
            };

            // Controls.OfType enumerates only the form's direct children, so boxes nested inside
            // panels get no Escape handler here.
            mForm.Controls.OfType<WPFTextBox>().ToList().ForEach(ctrl =>
            {
                ctrl.KeyDown += InputBox_KeyDown;
            });

            mForm.Controls.OfType<WPFPasswordBox>().ToList().ForEach(ctrl =>
            {
                ctrl.KeyDown += InputBox_KeyDown;
            });

            // txtGroup behaves like a combo box. Enter and Escape close the popup and F4 toggles
            // it. Up and Down open it or move the selection with wrap-around, and through
            // SelectedIndexChanged that also writes the group text.
            txtGroup.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter)
                {
                    if (lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = false;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    if (lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = false;
                    }
                }
                else if (e.KeyCode == Keys.F4)
                {
                    if (mTxnType == eTxnType.Delete)
                        return;

                    lstGrpList.Parent.Visible = !lstGrpList.Parent.Visible;
                }
                else if (e.KeyCode == Keys.Down && mTxnType != eTxnType.Delete && lstGrpList.Items.Count > 0)
                {
                    if (!lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = true;
                        lstGrpList.SelectedIndex = 0;
                    }
                    else
                    {
                        // With the two groups, Down at index 1 wraps to 0 and Up at index 0 wraps
                        // to 1.
                        if (lstGrpList.SelectedIndex < lstGrpList.Items.Count - 1)
                            lstGrpList.SelectedIndex++;
                        else
                            lstGrpList.SelectedIndex = 0;
                    }
                }
                else if (e.KeyCode == Keys.Up && mTxnType != eTxnType.Delete && lstGrpList.Items.Count > 0)
                {
                    if (!lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = true;
                        lstGrpList.SelectedIndex = (lstGrpList.Items.Count - 1);
                    }
                    else
                    {
                        if (lstGrpList.SelectedIndex > 0)
                            lstGrpList.SelectedIndex--;
                        else
                            lstGrpList.SelectedIndex = lstGrpList.Items.Count - 1;
                    }
                }
            };

            // Losing focus hides the popup unless the toggle button has focus, in which case the
            // button's own click decides the popup's state.
            txtGroup.Leave += (sender, e) =>
            {
                if (!btnGrpShowList.Focused)
                {
                    lstGrpList.Parent.Visible = false;
                }
            };

            lstGrpList.DrawItem += (sender, e) =>
            {
                e.Graphics.PageUnit = GraphicsUnit.Pixel;
                e.Graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                e.Graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
                e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                e.Graphics.TextContrast = 12;

                // Colours are inverted for the selected row: it gets a WhiteSmoke fill with text
                // in the list's back colour, while other rows get the back colour with WhiteSmoke
                // text. The brush's colour is swapped and reused as the text colour.
                bool isItemSelected = (e.State & DrawItemState.Selected) == DrawItemState.Selected;

                e.DrawBackground();
                using (SolidBrush brush = new SolidBrush(isItemSelected ? Color.WhiteSmoke : lstGrpList.BackColor))
                {
                    e.Graphics.FillRectangle(brush, e.Bounds);
                    brush.Color = !isItemSelected ? Color.WhiteSmoke : lstGrpList.BackColor;
                    TextRenderer.DrawText(e.Graphics, lstGrpList.GetItemText(lstGrpList.Items[e.Index]), e.Font, e.Bounds, brush.Color, TextFormatFlags.TextBoxControl);
                    e.DrawFocusRectangle();
                }
            };

            lstGrpList.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Escape)
                {
                    lstGrpList.Parent.Visible = false;
                }
            };

            lstGrpList.MeasureItem += (sender, e) =>
            {
                string item = (string)(sender as ListBox).Items[e.Index];
                var size = e.Graphics.MeasureString(item, lstGrpList.Font);
                e.ItemHeight = (int)size.Height + 2;
                e.ItemWidth = (int)size.Width;
            };

            // A click commits the currently selected item to txtGroup and closes the popup.
            lstGrpList.MouseClick += (sender, e) =>
            {
                if (lstGrpList.SelectedItem != null)
                    txtGroup.Text = lstGrpList.SelectedItem.ToString();

                lstGrpList.Parent.Visible = false;
            };

            // Hovering moves the selection to the item under the pointer, and SelectedIndexChanged
            // copies it into txtGroup, so the box previews the hovered group. A negative index,
            // meaning no item under the pointer, is ignored.
            lstGrpList.MouseMove += (sender, e) =>
            {
                try
                {
                    int idx = lstGrpList.IndexFromPoint(e.Location);
                    if (idx >= 0)
                        lstGrpList.SelectedIndex = idx;
                }
                catch (Exception) { }
            };

            lstGrpList.SelectedIndexChanged += (sender, e) =>
            {
                if (lstGrpList.SelectedItem == null)
                    return;

                txtGroup.Text = lstGrpList.SelectedItem.ToString();
            };

            // Keeps the toggle button's arrow pointing up while the popup is open and down while
            // it is closed.
            lstGrpList.Parent.VisibleChanged += (sender, e) =>
            {
                // Forms whose namespace contains "UHD" use the 48-pixel arrow images.
                if (mForm.GetType().Namespace.Contains("UHD"))
                    btnGrpShowList.Image = lstGrpList.Parent.Visible ? Resources.Arrow_Up_48 : Resources.Arrow_Dn_48_Dn;
                else
                    btnGrpShowList.Image = lstGrpList.Parent.Visible ? Resources.Arrow_Up : Resources.Arrow_Dn;
            };

            // Draws a one-pixel WhiteSmoke border around the popup, shrunk by one pixel for the
            // same reason as in mForm_Paint.
            lstGrpList.Parent.Paint += (sender, e) =>
            {
                using (Pen pen = new Pen(Color.WhiteSmoke))
                {
                    e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, lstGrpList.Parent.Width - 1, lstGrpList.Parent.Height - 1));
                }
            };

            // Escape on the form first closes an open popup; only a press while the popup is
            // hidden cancels the dialog.
            mForm.KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                {
                    if (lstGrpList.Parent.Visible)
                    {
                        lstGrpList.Parent.Visible = false;
                    }
                    else
                    {
                        btnCancel.PerformClick();
                    }
                }
            };

            mForm.Paint += mForm_Paint;
            mForm.Shown += mForm_Shown;
        }

        /// <summary>
        /// Reached only after btnOK_Click's checks pass. Being async void, the method returns
        /// control to the UI loop at the await below while the host reply is pending, and its
        /// errors surface only through its own catch.
        /// </summary>
        private async void Execute()
        {
            try
            {
                // A dialog whose namespace contains "FHD" uses the FHD admin login, and any other
                // uses the UHD one. Declining the login returns before any cursor change or
                // request.
                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (var login = new GALVEVIA.UI.FHD.FrmLoginAdmin())
                    {
                        login.Owner = mForm;
                        if (login.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    using (var login = new GALVEVIA.UI.UHD.FrmLoginAdmin())
                    {
                        login.Owner = mForm;
                        if (login.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;

                string send = string.Empty;
                // Maps the displayed group name back to its key; for example, "Users" gives "9"
                // and so GROUP=9. Text that matches no list entry makes First throw, and the catch
                // below reports it.
                int group = ((List<MyKeyValue>)lstGrpList.DataSource).Where(_kv => _kv.Value == txtGroup.Text).First().Key.Int32();

                if (mTxnType == eTxnType.Create)
                {
                    // Free-text values go in square brackets, while IDs and the group go bare; the
                    // password is sent only in its Encrypt form.
                    send = $"TYPE=1 ACT_USER={LoginAdmin.USER_ID} USER_ID={txtUserID.Text.Trim()} USER_PW=[{ExternalMethods.Encrypt(txtPass1.Text)}] USER_NAME=[{txtName.Text.Trim()}] " +
                           $"DEPART=[{txtDepart.Text.Trim()}] GROUP={group} MEMO=[{txtMemo.Text.Trim()}]";
                }
                else if (mTxnType == eTxnType.Update)
                {
                    // An empty confirm box sends USER_PW=[] with nothing inside the brackets,
                    // which matches the password check that btnOK_Click skips in that case.
                    send = $"TYPE=2 ACT_USER={LoginAdmin.USER_ID} USER_ID={txtUserID.Text.Trim()} USER_PW=[{(txtPass2.Text.Length > 0 ? ExternalMethods.Encrypt(txtPass1.Text) : string.Empty)}] " +
                           $"USER_NAME=[{txtName.Text.Trim()}] DEPART=[{txtDepart.Text.Trim()}] " +
                           $"GROUP={group} MEMO=[{txtMemo.Text.Trim()}]";
                }
                else
                {
                    // Delete sends only the acting administrator and the target ID.
                    send = "TYPE=3 ACT_USER=" + LoginAdmin.USER_ID + " USER_ID=" + txtUserID.Text.Trim();
                }

                string rcvMsg = string.Empty;
                // The callback only stores the reply; the polling task below reads rcvMsg to learn
                // when the reply has arrived.
                Action<string> fnResult = (msg) =>
                {
                    rcvMsg = msg;
                };
                HostManagement.Instance.Request("USER", send, fnResult, 2);

                // Polls every 100 ms and ends when a reply has been stored or the host connection
                // is no longer up; this loop sets no time limit of its own.
                await Task.Run(() =>
                {
                    while (HostManagement.Instance.Connected)
                    {
                        if (rcvMsg.Length > 0)
                        {
                            break;
                        }
                        try
                        {
                            Thread.Sleep(100);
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
                });

                // No reply, or a reply beginning with "USER ", is reported as a host timeout.
                // Otherwise RTN_CD must be "0", and any other code shows the host's ERR_DESC. Both
                // failure paths leave the form open for another try.
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("USER "))
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("The host is unresponsive.", "Timeout", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1); // Host 응답이 없습니다.
                    return;
                }
                else if (rcvMsg.Parsing("RTN_CD") != "0")
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox(rcvMsg.Parsing("ERR_DESC"), "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }

                // Success records the processed account in the static fields for all three modes.
                // The password is kept only as asterisks of the same length, so "abc1" becomes
                // "****", and GROUP keeps the group name rather than its key.
                USER_ID = txtUserID.Text.Trim();
                USER_PW = "".PadLeft(txtPass1.Text.Length, '*');
                GROUP = txtGroup.Text;
                USER_NAME = txtName.Text.Trim();
                DEPART = txtDepart.Text.Trim();
                MEMO = txtMemo.Text.Trim();

                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;

                // A create that has a callback runs the callback before the confirmation message
                // and then keeps the form open.
                if (mTxnType == eTxnType.Create && mCallBackFunc != null)
                {
                    mCallBackFunc();
                }

                if (mTxnType == eTxnType.Create)
                {
                    mForm.ShowMessageBox("The user creation is complete.", "Confirm", 0, MessageBoxIcon.Information, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                }
                else if (mTxnType == eTxnType.Update)
                {
                    mForm.ShowMessageBox("The user update is complete.", "Confirm", 0, MessageBoxIcon.Information, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                }
                else
                {
                    mForm.ShowMessageBox("The user delete is complete.", "Confirm", 0, MessageBoxIcon.Information, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                }

                // Every other case closes the form with DialogResult.OK; only a create with a
                // callback reaches the reset below.
                if (mTxnType != eTxnType.Create || mCallBackFunc == null)
                {
                    mForm.DialogResult = DialogResult.OK;
                    mForm.Close();
                    return;
                }

                // Group and department are not cleared, so consecutive new accounts reuse them;
                // focus returns to the ID box for the next entry.
                txtUserID.SetText(string.Empty);
                txtPass1.SetText(string.Empty);
                txtPass2.SetText(string.Empty);
                txtName.SetText(string.Empty);
                txtMemo.SetText(string.Empty);
                txtUserID.Focus();
            }
            catch (Exception ex)
            {
                // Any exception from the login, the group lookup, the request or the wait lands
                // here, restoring both cursors before the message.
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.ShowMessageBox(ex.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
        }

        /// <summary>
        /// Loads one account's group, name, department and comment into the boxes. It is called
        /// from the constructor after Init, so the group list is already filled; if no row is
        /// found, the boxes stay unchanged.
        /// </summary>
        private void GetData(string pUserID)
        {
            try
            {
                DBManagement.Instance.Init();
                if (!DBManagement.Instance.IsOpen)
                {
                    // This message goes to LogicManagement's main form rather than mForm; the
                    // finally block still calls Close after this return.
                    LogicManagement.Instance.MainForm.ShowMessageBox("Database에 문제가 있어 처리할 수 없습니다. 관리자에게 문의 바랍니다.", "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
                    return;
                }

                using (var dt = DBManagement.Instance.GetData(Queries.SelectUsers(string.Empty, pUserID, string.Empty, string.Empty)))
                {
                    if (dt != null && dt.Rows.Count > 0)
                    {
                        // The numeric group maps to a list position: 1 or less picks the first
                        // entry, Administrators, and anything higher picks the second, Users, so 9
                        // gives Users.
                        int group_idx = dt.Rows[0]["group_i"].ToString().Int32();
                        if (group_idx <= 1)
                            txtGroup.Text = ((List<MyKeyValue>)lstGrpList.DataSource).First().Value;
                        else
                            txtGroup.Text = ((List<MyKeyValue>)lstGrpList.DataSource)[1].Value;

                        // The password boxes are cleared, so an update sends a new password only
                        // when both boxes are typed again.
                        txtPass1.Text = string.Empty;
                        txtPass2.Text = string.Empty;
                        txtName.Text = dt.Rows[0]["name"].ToString();
                        txtDepart.Text = dt.Rows[0]["depart"].ToString();
                        txtMemo.Text = dt.Rows[0]["comment"].ToString();
                    }
                }
            }
            catch (SqlException ex)
            {
                // A load failure disables OK, leaving Cancel as the way out.
                mForm.Cursor = Cursors.Default;
                btnOK.Disable();
                mForm.ShowMessageBox(ex.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            catch (Exception ex)
            {
                mForm.Cursor = Cursors.Default;
                btnOK.Disable();
                mForm.ShowMessageBox(ex.Message, "Error", 0, MessageBoxIcon.Error, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
            }
            finally
            {
                // Runs on every path, including the early return when the database did not open.
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// Builds the fixed group list: Administrators with key 1 and Users with key 9. Execute
        /// reads these keys back through DataSource, and GetData picks entries by position, so
        /// their order matters.
        /// </summary>
        private void Init()
        {
            var lst = new List<MyKeyValue>();
            lst.Add(new MyKeyValue() { Key = "1", Value = "Administrators" });
            lst.Add(new MyKeyValue() { Key = "9", Value = "Users" });
            lstGrpList.DataSource = lst;
            // Users is the default, and the text is set by hand because SelectedIndexChanged is
            // not wired yet.
            lstGrpList.SelectedIndex = 1;
            txtGroup.Text = lst.Last().Value;
        }
    }
}
