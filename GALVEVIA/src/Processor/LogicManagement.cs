/*
 * Builds the main window that matches the configured system type and binds its named controls by
 * searching the control tree. It reads its layout values (image cells, caption height, fonts,
 * widths) by reflection, styles the grids and adds the caption-bar log list and the image views.
 * It then wires the buttons and keys and starts the host link. The singleton's public control
 * fields are what other code drives. Connection states are stored in mConnectStates even before
 * any grid exists and are replayed into grdConnections once InitGrids has built it. AddLog and
 * UpdateConnectState drop their display until Init has created the controls, so they can be called
 * at any time.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALVEVIA.MyControl;
using GALVEVIA.MyData;
using GALVEVIA.Tools;

namespace GALVEVIA.Processor
{
    /// <summary>
    /// Builds the main window of the configured SystemType and keeps the controls that the other
    /// parts of the program drive.
    /// </summary>
    public class LogicManagement
    {
        /// <summary>
        /// Created eagerly when the type is first used, so Instance is never null.
        /// </summary>
        private static readonly LogicManagement mInstance = new LogicManagement();

        public static LogicManagement Instance
        {
            get
            {
                return mInstance;
            }
        }

        /// <summary>
        /// The log list keeps the newest lines at the top, and any line beyond this count is
        /// removed from the bottom.
        /// </summary>
        private const int LOG_MAX_LINES = 200;

        /// <summary>
        /// The control fields below are filled by Find in Init; each stays null when the chosen
        /// window has no control of that name and type.
        /// </summary>
        public Form MainForm;
        public DataGridView grdInfo;
        public DataGridView grdInspHist;
        public DataGridView grdConnections;
        public MyProgress prgTimeout;
        public Label lblInspEnd;
        public Label lblInspEndGood;
        public Label lblInspEndNG;
        public Label lblRemainJob;
        public ListBox lstNGList;
        public WPFTextBox txtNGReason;
        public WPFTextBox txtNGReasonWrite;

        /// <summary>
        /// Hosted inside the SPC window; ShowChild and CloseChild skip it so it is never counted or
        /// closed as a child window.
        /// </summary>
        public GALVEVIA.UI.FrmDispImage mFrmDispImage;

        /// <summary>
        /// Read from the window's field; entry i is the client-area cell where image KeyNames[i] is
        /// painted and clicked.
        /// </summary>
        public Rectangle[] IMAGE_RECTS;
        public int IMAGE_SEP_LINE_WIDTH;
        public int CHILD_FORM_TOP;

        /// <summary>
        /// Shown only by the non-SPC windows' click handler.
        /// </summary>
        private GALVEVIA.UI.FrmZoomImage mFrmZoomImage;
        private MyListView lstLog;
        /// <summary>
        /// The last state of each connection, kept from before the window exists.
        /// </summary>
        private readonly Dictionary<string, bool> mConnectStates = new Dictionary<string, bool>();

        /// <summary>
        /// Init must run once, on the UI thread, before the window is shown: every step below
        /// relies on MainForm being set.
        /// </summary>
        public void Init()
        {
            // The language is set before any Language.Apply or Language text lookup below.
            Language.Country = Memory.Instance.Country;
            Language.Init();

            Rectangle rect = Screen.PrimaryScreen.Bounds;
            // The integer setting is cast to the enum; any value other than Preview or SPC gets
            // the FHD window.
            switch ((Define.eSystemType)Memory.Instance.SystemType)
            {
                case Define.eSystemType.Preview:
                    MainForm = new GALVEVIA.UI.UHD.FrmMain(rect);
                    break;
                case Define.eSystemType.SPC:
                    MainForm = new GALVEVIA.UI.FHD.SPC.FrmMain(rect);
                    break;
                default:
                    MainForm = new GALVEVIA.UI.FHD.FrmMain(rect);
                    break;
            }

            // Find searches nested containers too, so these controls may sit inside panels.
            grdInfo = Find<DataGridView>("grdInfo");
            grdInspHist = Find<DataGridView>("grdInspHist");
            grdConnections = Find<DataGridView>("grdConnections");
            prgTimeout = Find<MyProgress>("prgTimeout");
            lblInspEnd = Find<Label>("lblInspEnd");
            lblInspEndGood = Find<Label>("lblInspEndGood");
            lblInspEndNG = Find<Label>("lblInspEndNG");
            lblRemainJob = Find<Label>("lblRemainJob");
            lstNGList = Find<ListBox>("lstNGList");
            if (MainForm is GALVEVIA.UI.FHD.SPC.FrmMain)
            {
                BindReasonBoxes();
            }

            // A missing window field makes FormValue throw, so each window type must define all of
            // these.
            IMAGE_RECTS = FormValue<Rectangle[]>("IMAGE_RECTS");
            IMAGE_SEP_LINE_WIDTH = FormValue<int>("IMAGE_SEP_LINE_WIDTH");
            CHILD_FORM_TOP = FormValue<int>("CHILD_FORM_TOP");

            // Order matters: InitGrids replays stored connection states, InitLogList sizes itself
            // from lblRemainJob, and InitImageViews uses IMAGE_RECTS.
            InitGrids();
            InitLogList();
            InitImageViews();
            UpdateInspectionEndText();
            // Only windows that have the progress bar get the timeout maximum.
            if (prgTimeout != null)
            {
                prgTimeout.SetReserveMaximum(Memory.Instance.InspectTimeout);
                prgTimeout.Reset();
            }

            if (MainForm is GALVEVIA.UI.FHD.SPC.FrmMain)
            {
                Language.Apply(MainForm);
            }
            WireMainForm();

            // When no "ROS" state arrived earlier, the host is shown as down (red) until it
            // reports otherwise.
            if (!mConnectStates.ContainsKey("ROS"))
            {
                UpdateConnectState("ROS:N");
            }
            // The host link starts only after the window, grids and log list are in place.
            HostManagement.Instance.Start();
        }

        /// <summary>
        /// Only the SPC window has the reason boxes. Kept apart so that no other start path
        /// touches the WPF box type, which Mono cannot load.
        /// </summary>
        private void BindReasonBoxes()
        {
            // The cast holds because Init calls this only when MainForm is the SPC window.
            var tForm = (GALVEVIA.UI.FHD.SPC.FrmMain)MainForm;
            txtNGReason = tForm.txtNGReason;
            txtNGReasonWrite = tForm.txtNGReasonWrite;
        }

        /// <summary>
        /// The buttons and labels of the main window. Each window is built only when its button
        /// is clicked.
        /// </summary>
        private void WireMainForm()
        {
            // Both flags are captured by the click lambdas below, so each form type is chosen once
            // per window.
            bool tUhd = MainForm is GALVEVIA.UI.UHD.FrmMain;
            bool tSpc = MainForm is GALVEVIA.UI.FHD.SPC.FrmMain;
            // Closing all child windows brings the inspection view back.
            OnClick("btnInspectWindow", CloseChild);
            // Each factory runs only at click time, inside ShowChild, so no child form exists
            // before its button is used.
            OnClick("btnInspHistWindow", () => ShowChild(() => new GALVEVIA.UI.FHD.FrmInspectionHist()));
            OnClick("btnTransHistWindow", () => ShowChild(() => tUhd ? (Form)new GALVEVIA.UI.UHD.FrmTransHist() : new GALVEVIA.UI.FHD.FrmTransHist()));
            OnClick("btnRegUser", () => ShowChild(() => new GALVEVIA.UI.FHD.FrmUserRegistration()));
            OnClick("btnSystemSetting", () => ShowChild(() => tUhd ? (Form)new GALVEVIA.UI.UHD.FrmSetDispatch() : new GALVEVIA.UI.FHD.FrmSetDispatch()));
            OnClick("lblLoginState", LoginOrLogout);
            ShowLogin();

            // Windows other than SPC get only the review-settings form; none of the SPC wiring
            // below applies to them.
            if (!tSpc)
            {
                OnClick("btnReviewSetting", () => ShowChild(() => new GALVEVIA.UI.FHD.FrmSetReviewInfo()));
                return;
            }

            OnClick("btnReviewSetting", SelectSpcKeyGroup);
            OnClick("btnRegReason", () => ShowChild(() => new GALVEVIA.UI.FHD.SPC.FrmSetReason()));
            // Closing the hold window refreshes the hold count label.
            OnClick("lblHold", () => ShowChild(() =>
            {
                var tHold = new GALVEVIA.UI.FHD.SPC.FrmHoldInspection(string.Empty, string.Empty);
                tHold.FormClosed += (s, e) => ShowHoldCount();
                return tHold;
            }));
            OnClick("lblHoldCount", ShowHoldCount);
            OnClick("btnExit", () => MainForm.Close());
            // KeyCode has no modifier bits; its low byte is compared with the stored shortcut
            // bytes. A zero byte returns at once, so slots holding 0 never match.
            MainForm.KeyDown += (s, e) =>
            {
                byte tKey = (byte)e.KeyCode;
                if (tKey == 0)
                {
                    return;
                }
                // Slots 0, 1 and 2 are OK, NG and the reason popup; when two slots hold the same
                // key, the earlier test wins.
                if (tKey == Memory.Instance.ShortCutKeys[0])
                {
                    RaiseClick(lblInspEndGood);
                }
                else if (tKey == Memory.Instance.ShortCutKeys[1])
                {
                    RaiseClick(lblInspEndNG);
                }
                else if (tKey == Memory.Instance.ShortCutKeys[2])
                {
                    // Toggles the panel holding the NG list and puts the cursor in the reason box.
                    lstNGList.Parent.Visible = !lstNGList.Parent.Visible;
                    txtNGReason.Focus();
                }
            };
            ShowHoldCount();
        }

        /// <summary>
        /// The operator login: FrmLogin1 picks the id; a second click logs out.
        /// </summary>
        private void LoginOrLogout()
        {
            // A logged-in user is logged out at once; otherwise the login dialog runs.
            if (GALVEVIA.Processor.UI.Login.USER_ID.Length > 0)
            {
                GALVEVIA.Processor.UI.Login.USER_ID = string.Empty;
            }
            else
            {
                using (var tLogin = new GALVEVIA.UI.FHD.SPC.FrmLogin1())
                {
                    Language.Apply(tLogin);
                    // Cancelling leaves no user; on OK the id set by the dialog stays.
                    if (tLogin.ShowDialog(MainForm) != DialogResult.OK)
                    {
                        GALVEVIA.Processor.UI.Login.USER_ID = string.Empty;
                    }
                }
            }
            // Runs on both paths so the labels always match USER_ID.
            ShowLogin();
        }

        /// <summary>
        /// lblUserID shows who is logged in, and lblLoginState what a click does next.
        /// </summary>
        private void ShowLogin()
        {
            Label lblUserID = Find<Label>("lblUserID");
            Label lblLoginState = Find<Label>("lblLoginState");
            bool tIn = GALVEVIA.Processor.UI.Login.USER_ID.Length > 0;
            lblUserID.Text = GALVEVIA.Processor.UI.Login.USER_ID;
            // The SPC window uses translated words; the others use fixed English.
            if (MainForm is GALVEVIA.UI.FHD.SPC.FrmMain)
            {
                lblLoginState.Text = tIn ? Language.Logout : Language.Login;
            }
            else
            {
                lblLoginState.Text = tIn ? "Logout" : "Login";
            }
        }

        /// <summary>
        /// The SPC key group dialog: its OK sets the OK, NG and reason popup keys.
        /// </summary>
        private void SelectSpcKeyGroup()
        {
            // The current keys are loaded into the dialog's shared fields so it opens showing
            // them.
            Memory tMemory = Memory.Instance;
            GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key1 = KeyboardChar.ConvertShort(tMemory.ShortCutKeys[0]);
            GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key2 = KeyboardChar.ConvertShort(tMemory.ShortCutKeys[1]);
            GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key3 = KeyboardChar.ConvertShort(tMemory.ShortCutKeys[2]);
            using (var tKeyGroup = new GALVEVIA.UI.FHD.SPC.FrmSetKeyGroup())
            {
                // Cancelling returns before anything is written, so Memory keeps its old keys.
                if (tKeyGroup.ShowDialog(MainForm) != DialogResult.OK)
                {
                    return;
                }
            }
            // After OK, each key name and its byte code are stored together in slots 0 to 2; slots
            // 3 and 4 are untouched.
            string[] tKeys = { GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key1, GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key2, GALVEVIA.Processor.UI.SPC.SetKeyGroup.Key3 };
            for (int i = 0; i < tKeys.Length; i++)
            {
                tMemory.ShortCutKeyNames[i] = tKeys[i];
                tMemory.ShortCutKeys[i] = KeyboardChar.ConvertByte(tKeys[i]);
            }
        }

        private void ShowHoldCount()
        {
            (string, string, string, int) tCount = GALVEVIA.Processor.UI.SPC.HoldInspection.GetHoldCount(string.Empty, string.Empty);
            // Only the fourth tuple item is shown; 12345 becomes "12,345".
            Find<Label>("lblHoldCount").Text = $"{Language.HoldCount} : {tCount.Item4:#,##0}";
        }

        /// <summary>
        /// Raises a label's Click as a mouse click would.
        /// </summary>
        private static void RaiseClick(Control pControl)
        {
            // Calls the protected Control.OnClick by reflection, so every Click handler on the
            // label runs. For example, pressing the slot-0 key runs lblInspEndGood's handlers.
            typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                           .Invoke(pControl, new object[] { EventArgs.Empty });
        }

        /// <summary>
        /// A name with no matching control is skipped. Each call adds one more handler, so wiring
        /// the same name twice runs both.
        /// </summary>
        private void OnClick(string pName, Action pAction)
        {
            Control tControl = Find<Control>(pName);
            if (tControl != null)
            {
                tControl.Click += (s, e) => pAction();
            }
        }

        /// <summary>
        /// Opens a child window inside the main window below its caption bar, against its right
        /// edge, after closing the one that was open. Nothing opens while that one stays.
        /// </summary>
        private void ShowChild(Func<Form> pCreate)
        {
            // A close that stays open (for example, cancelled in FormClosing) leaves a child in
            // Controls, and the check below then opens nothing.
            CloseChild();
            if (MainForm.Controls.OfType<Form>().Any(_f => _f != mFrmDispImage))
            {
                return;
            }
            Form tChild = pCreate();
            tChild.TopLevel = false;
            // The child is right-aligned. A 1920-wide client and an 800-wide child give x = 1120;
            // a child wider than the client is clamped to x = 0.
            tChild.Location = new Point(Math.Max(0, MainForm.ClientSize.Width - tChild.Width), CHILD_FORM_TOP);
            // Removing the closed form keeps the child check above accurate for the next click.
            tChild.FormClosed += (s, e) => MainForm.Controls.Remove(tChild);
            MainForm.Controls.Add(tChild);
            tChild.BringToFront();
            tChild.Show();
        }

        private void CloseChild()
        {
            // ToList copies the set first, because each Close removes the form from Controls
            // through its FormClosed handler.
            foreach (Form tChild in MainForm.Controls.OfType<Form>().Where(_f => _f != mFrmDispImage).ToList())
            {
                tChild.Close();
            }
        }

        /// <summary>
        /// Loads the job's images and waits until every load has ended.
        /// </summary>
        public async Task WaitImageDown(Job pJob)
        {
            // Create begins loading, and IsProcessing is read atomically while it stays above
            // zero. The polling runs on a pool thread every 10 ms so the UI thread is not blocked;
            // if the count never returns to 0, the task never completes.
            ProductManagement.Instance.Create(pJob.Message);
            await Task.Run(() =>
            {
                while (Interlocked.Read(ref ProductManagement.Instance.IsProcessing) > 0)
                {
                    Thread.Sleep(10);
                }
            });
        }

        /// <summary>
        /// Fills the NG reason list ("CODE.text") for the equipment.
        /// </summary>
        public void RefreshNGReason(string pEqpID)
        {
            try
            {
                // The database is opened for this call and closed in finally, even after an error;
                // when it cannot open, the list keeps its old contents.
                DBManagement.Instance.Init();
                if (DBManagement.Instance.IsOpen)
                {
                    DataTable dt = DBManagement.Instance.GetData(Queries.SelectNGReason(pEqpID), 0);
                    // DisplayMember is set before DataSource so the list shows the type_reason
                    // column as soon as it binds.
                    lstNGList.DisplayMember = "type_reason";
                    lstNGList.DataSource = dt;
                }
            }
            catch (Exception e)
            {
                LogManagement.Instance.ERROR(e);
            }
            finally
            {
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// Shows one log line at the top of the main window's log list, in pColor.
        /// </summary>
        public void AddLog(string pLog)
        {
            // The default colour is the same light grey the grids use for text.
            AddLog(pLog, Color.FromArgb(217, 217, 217));
        }

        public void AddLog(string pLog, Color pColor)
        {
            // Before InitLogList has run, or after the window is gone, the line is dropped.
            if (lstLog == null || lstLog.IsDisposed)
            {
                return;
            }
            // A call from another thread is posted to the UI thread; before the list has a handle,
            // that line is dropped.
            if (lstLog.InvokeRequired)
            {
                // BeginInvoke: a logging thread must never wait on the window.
                if (lstLog.IsHandleCreated)
                {
                    lstLog.BeginInvoke(new Action(() => AddLog(pLog, pColor)));
                }
                return;
            }

            // Until the list has a handle every thread gets here, so they take turns.
            lock (lstLog)
            {
                // Trailing CR and LF are trimmed so each line shows as one item. Once the count
                // exceeds 200, the oldest bottom item is removed.
                lstLog.Items.Insert(0, new ListViewItem(pLog.TrimEnd('\r', '\n')) { ForeColor = pColor });
                while (lstLog.Items.Count > LOG_MAX_LINES)
                {
                    lstLog.Items.RemoveAt(lstLog.Items.Count - 1);
                }
            }
        }

        /// <summary>
        /// pState is "name:Y" or "name:N". The name's row in grdConnections is added or updated,
        /// green for Y and red for N.
        /// </summary>
        public void UpdateConnectState(string pState)
        {
            // LastIndexOf keeps colons inside the name: "PLC:1:Y" gives name "PLC:1", up. A string
            // with no colon is all name and counts as down, and " y" counts as up.
            int tColon = pState.LastIndexOf(':');
            string tName = tColon < 0 ? pState : pState.Substring(0, tColon);
            bool tUp = tColon >= 0 && pState.Substring(tColon + 1).Trim().ToUpper() == "Y";
            // Stored before any display check, so states reported before the grid exists are kept
            // for InitGrids to replay.
            lock (mConnectStates)
            {
                mConnectStates[tName] = tUp;
            }

            if (grdConnections == null || grdConnections.IsDisposed)
            {
                return;
            }
            if (grdConnections.InvokeRequired)
            {
                if (grdConnections.IsHandleCreated)
                {
                    // The whole call is reposted and parsed again on the UI thread; without a
                    // handle the display is skipped, but the stored state remains.
                    grdConnections.BeginInvoke(new Action(() => UpdateConnectState(pState)));
                }
                return;
            }
            lock (mConnectStates)
            {
                ShowConnectState(tName, tUp);
            }
        }

        /// <summary>
        /// Each row holds two name/state pairs in columns 0–1 and 2–3. Cells are searched row by
        /// row, left pair first. For names A, B and C in turn, row 0 gets A and B and row 1 gets C,
        /// with its second pair left empty. A new row is added only when every pair is taken.
        /// </summary>
        private void ShowConnectState(string pName, bool pUp)
        {
            // Two name/state pairs a row: the name's own cell, or else the first free pair.
            List<DataGridViewCell> tNameCells = grdConnections.Rows.Cast<DataGridViewRow>()
                .SelectMany(_r => new[] { _r.Cells[0], _r.Cells[2] }).ToList();
            DataGridViewCell tNameCell = tNameCells.FirstOrDefault(_c => (_c.Value as string) == pName)
                ?? tNameCells.FirstOrDefault(_c => string.IsNullOrEmpty(_c.Value as string));
            if (tNameCell == null)
            {
                tNameCell = grdConnections.Rows[grdConnections.Rows.Add()].Cells[0];
            }

            tNameCell.Value = pName;
            // The state cell is always the column right after its name cell.
            DataGridViewCell tStateCell = tNameCell.OwningRow.Cells[tNameCell.ColumnIndex + 1];
            tStateCell.Value = pUp ? "Y" : "N";
            tStateCell.Style.BackColor = pUp ? Color.Lime : Color.Red;
            // The selection colour is matched so a selected row still shows green or red.
            tStateCell.Style.SelectionBackColor = tStateCell.Style.BackColor;
            tStateCell.Style.ForeColor = Color.Black;
            // The host's state also shows as the colour of lblRemainJob.
            if (pName == "ROS" && lblRemainJob != null)
            {
                lblRemainJob.ForeColor = pUp ? Color.Lime : Color.Red;
            }
        }

        /// <summary>
        /// The "Inspection End" label shows the key that ends an inspection.
        /// </summary>
        public void UpdateInspectionEndText()
        {
            if (lblInspEnd != null)
            {
                // Slot 4 holds the inspection-end key.
                lblInspEnd.Text = $"Inspection End ({KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[4])})";
            }
        }

        /// <summary>
        /// Alphanumeric input: the box's IME is turned off.
        /// </summary>
        public static void ChangeIME(WPFTextBox pTextBox)
        {
            // The mode is also set on the box's child controls, which receive the typing.
            pTextBox.ImeMode = ImeMode.Alpha;
            foreach (Control tChild in pTextBox.Controls)
            {
                tChild.ImeMode = ImeMode.Alpha;
            }
        }

        private void InitGrids()
        {
            // The info grid has no visible header, so a header height of 0 leaves its header
            // sizing alone. It then gets one row per InfoPosition value, in enum order, named by
            // ToString.
            StyleGrid(grdInfo, FormValue<Font>("GRID_INFO_FONT"), FormValue<Font>("GRID_INFO_FONT"), FormValue<int>("GRID_INFO_ROW_HEIGHT"), 0,
                new[] { ("name", "Name"), ("value", "Value") }, FormValue<int[]>("GRID_INFO_COL_WIDTH"));
            grdInfo.ColumnHeadersVisible = false;
            foreach (InfoPosition tPosition in Enum.GetValues(typeof(InfoPosition)))
            {
                grdInfo.Rows.Add(tPosition.ToString(), string.Empty);
            }

            bool tSpc = MainForm is GALVEVIA.UI.FHD.SPC.FrmMain;
            // The SPC window's history shows EQP, cell and hold columns; the others show product,
            // judge and user.
            StyleGrid(grdInspHist, FormValue<Font>("GRID_HIST_FONT"), FormValue<Font>("GRID_HIST_COLUMNHEADER_FONT"), FormValue<int>("GRID_HIST_ROW_HEIGHT"), FormValue<int>("GRID_HIST_COLUMN_HEADER_ROW_HEIGHT"),
                tSpc ? new[] { ("insp_time", "Time"), ("insp_eqp_id", "EQP ID"), ("cell_id", "Cell ID"), ("isHold", "Hold") }
                     : new[] { ("insp_time", "Time"), ("product_id", "Product ID"), ("judge", "Judge"), ("user_id", "User ID") },
                FormValue<int[]>("GRID_HIST_COL_WIDTH"));

            StyleGrid(grdConnections, FormValue<Font>("GRID_CON_FONT"), FormValue<Font>("GRID_CON_COLUMNHEADER_FONT"), FormValue<int>("GRID_CONN_ROW_HEIGHT"), FormValue<int>("GRID_CONN_COLUMN_HEADER_ROW_HEIGHT"),
                new[] { ("name1", "Name"), ("state1", "State"), ("name2", "Name"), ("state2", "State") },
                FormValue<int[]>("GRID_CON_COL_WIDTH"));
            // Replays the states that were stored before grdConnections had any columns.
            lock (mConnectStates)
            {
                foreach (var tState in mConnectStates)
                {
                    ShowConnectState(tState.Key, tState.Value);
                }
            }
        }

        /// <summary>
        /// pWidths must have at least as many entries as pColumns, or the loop throws.
        /// </summary>
        private static void StyleGrid(DataGridView pGrid, Font pFont, Font pHeaderFont, int pRowHeight, int pHeaderHeight, (string Name, string Header)[] pColumns, int[] pWidths)
        {
            pGrid.AllowUserToAddRows = false;
            pGrid.AllowUserToDeleteRows = false;
            pGrid.AllowUserToResizeRows = false;
            pGrid.ReadOnly = true;
            pGrid.RowHeadersVisible = false;
            pGrid.EnableHeadersVisualStyles = false;
            pGrid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            pGrid.DefaultCellStyle.Font = pFont;
            pGrid.DefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
            pGrid.DefaultCellStyle.ForeColor = Color.FromArgb(217, 217, 217);
            pGrid.ColumnHeadersDefaultCellStyle.Font = pHeaderFont;
            pGrid.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
            pGrid.ColumnHeadersDefaultCellStyle.ForeColor = Color.FromArgb(217, 217, 217);
            // A height of 0 or less leaves the grid's own header sizing in place.
            if (pHeaderHeight > 0)
            {
                pGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                pGrid.ColumnHeadersHeight = pHeaderHeight;
            }
            pGrid.RowTemplate.Height = pRowHeight;
            for (int i = 0; i < pColumns.Length; i++)
            {
                int tIndex = pGrid.Columns.Add(pColumns[i].Name, pColumns[i].Header);
                pGrid.Columns[tIndex].Width = pWidths[i];
                pGrid.Columns[tIndex].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
        }

        /// <summary>
        /// The log list sits in the caption bar, between the window title and lblRemainJob.
        /// </summary>
        private void InitLogList()
        {
            // The label name is looked up exactly as the window spells it.
            Label tTitle = Find<Label>("lblWIndowText");
            int tBar = FormValue<int>("CAPTION_BAR_HEIGHT");
            // The list starts 8 px right of the title and ends 8 px before lblRemainJob. With a 64
            // px caption bar, it is 56 px high at y = 4, with an 8 pt font.
            int tLeft = tTitle.Right + 8;
            lstLog = new MyListView
            {
                Name = "lstLog",
                View = View.Details,
                HeaderStyle = ColumnHeaderStyle.None,
                FullRowSelect = true,
                BorderStyle = BorderStyle.None,
                BackColor = MainForm.BackColor,
                Font = new Font("맑은 고딕", tBar / 8f),
                Anchor = AnchorStyles.Top | AnchorStyles.Right,
                Bounds = new Rectangle(tLeft, 4, lblRemainJob.Left - 8 - tLeft, tBar - 8)
            };
            // One 2000 px column with no header keeps long lines from being cut at a column edge.
            lstLog.Columns.Add(string.Empty, 2000);
            MainForm.Controls.Add(lstLog);
        }

        /// <summary>
        /// The SPC window shows the product in FrmDispImage over its image area. The others paint
        /// the images into their cells, and a click on a cell opens it in FrmZoomImage.
        /// </summary>
        private void InitImageViews()
        {
            // Both forms are created for every window, but only one path below uses each.
            mFrmDispImage = new GALVEVIA.UI.FrmDispImage();
            mFrmZoomImage = new GALVEVIA.UI.FrmZoomImage();
            Rectangle tArea = FormValue<Rectangle>("IMAGE_AREA_RECT");
            if (MainForm is GALVEVIA.UI.FHD.SPC.FrmMain)
            {
                mFrmDispImage.TopLevel = false;
                mFrmDispImage.Bounds = tArea;
                MainForm.Controls.Add(mFrmDispImage);
                mFrmDispImage.Show();
                return;
            }

            MainForm.Paint += (s, e) => PaintImages(e.Graphics);
            MainForm.MouseDown += (s, e) =>
            {
                // FindIndex returns the first cell holding the click, or -1. A cell whose image is
                // loaded opens or refreshes the zoom; a click anywhere else hides it.
                int tCell = Array.FindIndex(IMAGE_RECTS, _r => _r.Contains(e.Location));
                if (tCell >= 0 && tCell < ProductManagement.Instance.KeyNames.Count
                    && ProductManagement.Instance.Images.ContainsKey(ProductManagement.Instance.KeyNames[tCell]))
                {
                    mFrmZoomImage.SelImageIndex = tCell;
                    // The zoom form is a top-level owned window, so the client-area rectangle is
                    // converted to screen coordinates.
                    mFrmZoomImage.Bounds = MainForm.RectangleToScreen(tArea);
                    if (mFrmZoomImage.Visible)
                    {
                        mFrmZoomImage.Invalidate();
                    }
                    else
                    {
                        mFrmZoomImage.Show(MainForm);
                    }
                }
                else if (mFrmZoomImage.Visible)
                {
                    mFrmZoomImage.Hide();
                }
            };
        }

        /// <summary>
        /// Each loaded image fitted into its cell, keeping its proportions.
        /// </summary>
        private void PaintImages(Graphics pGraphics)
        {
            ProductManagement tProduct = ProductManagement.Instance;
            // Extra cells or extra image names beyond the shorter list are ignored, and names with
            // no loaded image leave their cell empty.
            for (int i = 0; i < Math.Min(IMAGE_RECTS.Length, tProduct.KeyNames.Count); i++)
            {
                if (!tProduct.Images.TryGetValue(tProduct.KeyNames[i], out Image tImage))
                {
                    continue;
                }
                Rectangle tCell = IMAGE_RECTS[i];
                // The smaller ratio fits the whole image. A 400x300 cell and an 800x400 image give
                // 0.5, so 400x200 is drawn 50 px down, centred.
                float tScale = Math.Min((float)tCell.Width / tImage.Width, (float)tCell.Height / tImage.Height);
                var tSize = new SizeF(tImage.Width * tScale, tImage.Height * tScale);
                pGraphics.DrawImage(tImage, tCell.X + (tCell.Width - tSize.Width) / 2, tCell.Y + (tCell.Height - tSize.Height) / 2, tSize.Width, tSize.Height);
            }
        }

        private T Find<T>(string pName) where T : Control
        {
            // Searches all nested controls and returns the first match of type T, or null.
            return MainForm.Controls.Find(pName, true).OfType<T>().FirstOrDefault();
        }

        /// <summary>
        /// A public field or constant of the main window, by name.
        /// </summary>
        private T FormValue<T>(string pName)
        {
            // GetField finds public fields, and constants too, since they are static fields. A
            // missing name returns null and the call throws; a value of another type fails the
            // cast.
            return (T)MainForm.GetType().GetField(pName).GetValue(MainForm);
        }
    }
}
