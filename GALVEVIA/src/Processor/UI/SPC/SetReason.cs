/*
 * Runs a small form for maintaining defect reasons, each an r_type key paired with a reason text
 * and listed in grdData. The constructor links the public control properties to the form's
 * controls, wires the events and loads the table through GetData. Selecting a row copies it into
 * the text boxes and switches the add button to Update mode. Add, update and delete requests go to
 * the host only after an admin login dialog, and the bound DataTable is edited locally only when
 * the host replies with RTN_CD 0. The add button's caption, Add or Update, is the state that
 * decides which action a click sends.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Forms;
using GALVEVIA.MyControl;
using GALVEVIA.MyData;
using GALVEVIA.UI.FHD;

namespace GALVEVIA.Processor.UI.SPC
{
    /// <summary>
    /// Holds no data of its own beyond the bound DataTable. Every change is made through the host
    /// request in Execute and then mirrored into the grid's table.
    /// </summary>
    public class SetReason
    {
        /// <summary>
        /// 변경 유무
        /// </summary>
        internal static bool IsChanged;

        /// <summary>
        /// 화면 객체
        /// </summary>
        private Form mForm;

        /// <summary>
        /// Defect Type text Control
        /// </summary>
        public WPFTextBox txtType { get; set; }

        /// <summary>
        /// Reason text Control
        /// </summary>
        public WPFTextBox txtReason { get; set; }

        /// <summary>
        /// 추가 버튼 Control
        /// </summary>
        public Button btnAddReason { get; set; }

        /// <summary>
        /// 삭제 버튼 Control
        /// </summary>
        public Button btnDeleteReason { get; set; }

        /// <summary>
        /// 닫기 버튼 Control
        /// </summary>
        public Button btnClose { get; set; }

        /// <summary>
        /// 그리드 Control
        /// </summary>
        public DataGridView grdData { get; set; }

        /// <summary>
        /// 로우 위치
        /// </summary>
        private int[] mCurRow = new int[] { -1, -1 };

        /// <summary>
        /// True only while Execute inserts or removes a row. This lets DefaultView_ListChanged
        /// ignore every other list change, such as the initial bind or an in-place reason update.
        /// </summary>
        private bool isMyTransaction = false;
        /// <summary>
        /// 작동 종류[ 추가, 수정, 삭제 ]
        /// </summary>
        private enum eAction
        {
            /// <summary>
            /// The numeric values 0, 1 and 2 are sent to the host as ACTION in Execute, so
            /// reordering these members changes the request.
            /// </summary>
            Add, Update, Delete
        }

        /// <summary>
        /// 기본 생성자
        /// </summary>
        internal SetReason(Form pForm)
        {
            // Static, so it is shared by every instance. Each new form resets it, and it becomes
            // true after any successful Execute.
            IsChanged = false;
            mForm = pForm;
            // Detaches the ListChanged handler when the form closes, from the DataTable that
            // GetData bound to grdData, if it bound one.
            mForm.FormClosed += (sender, e) =>
            {
                if (grdData.DataSource is DataTable tTable) tTable.DefaultView.ListChanged -= DefaultView_ListChanged;
            };

            /// 화면에서 사용할 컴포넌트 선언
            foreach (PropertyInfo pi in this.GetType().GetProperties())
            {
                /// 화면에 있는 컴포넌트가 존재하면
                Control[] ctls = pForm?.Controls.Find(pi.Name, true);
                if (ctls != null && ctls.Length > 0)
                {
                    // Binding goes by name: each public property takes the first control anywhere
                    // in the form's control tree whose name matches the property name. A property
                    // with no matching control stays null, and CreateEvent and GetData then
                    // dereference it.
                    pi.SetValue(this, ctls.First(), null);
                    ExternalMethods.DoubleBuffered(ctls.First(), true);
                }
            }

            // Reflection above must run before CreateEvent, because the event wiring needs the
            // controls already assigned.
            ExternalMethods.DoubleBuffered(pForm, true);
            this.mForm.Paint += new PaintEventHandler(mForm_Paint);

            // Events are attached before GetData, so grdData_SelectionChanged is in place when
            // GetData selects the first row.
            CreateEvent();

            /// 화면 오픈시 그리드 초기화 실행
            MethodInfo mi = pForm.GetType().GetMethod("InitGrid");
            // Calls the form's public parameterless InitGrid method by reflection if the form has
            // one, so the grid columns can be prepared before data is bound.
            if (mi != null) { mi.Invoke(pForm, null); }
            // Only mi[...] is reused; nothing else reads it after this point.
            mi = null;

            /// 컨트롤 기본 셋팅
            Init();

            /// 데이터 조회
            GetData();

            // GetData binds no table when the database cannot be opened.
            if (grdData.DataSource is DataTable tData) tData.DefaultView.ListChanged += DefaultView_ListChanged;
        }

        /// <summary>
        /// 폼 테두리 표시
        /// </summary>
        /// <param name="sender">발생 객체</param>
        /// <param name="e">페인팅 이벤트 객체</param>
        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            /// Border 표시
            using (Pen pen = new Pen(Color.FromArgb(200, 200, 200), 2))
            {
                // Draws a light top and left edge, then a darker right and bottom edge. Each edge
                // is inset by the 2-pixel pen width so it stays inside the client area.
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(mForm.Width - (int)pen.Width, 0));
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, mForm.Height - (int)pen.Width));
                pen.Color = Color.FromArgb(127, 127, 127);
                e.Graphics.DrawLine(pen, new Point(mForm.Width - (int)pen.Width, 0), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
                e.Graphics.DrawLine(pen, new Point(0, mForm.Height - (int)pen.Width), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
            }
        }

        /// <summary>
        /// Keeps the grid selection and mCurRow on the row that Execute just added, or on a
        /// neighbour of the row it deleted. It runs while grdData_SelectionChanged is detached, so
        /// it sets everything itself.
        /// </summary>
        private void DefaultView_ListChanged(object sender, ListChangedEventArgs e)
        {
            try
            {
                // Only changes raised inside Execute's insert, add or remove calls are handled
                // here.
                if(isMyTransaction == false)
                {
                    return;
                }
                if (e.ListChangedType == ListChangedType.ItemAdded)
                {
                    grdData.ClearSelection();
                    // NewIndex is the view position of the inserted row. Because the view has no
                    // sort applied here, it matches the grid row index.
                    grdData.Rows[e.NewIndex].Selected = true;
                    grdData.CurrentCell = grdData[0, e.NewIndex];
                    mCurRow[0] = e.NewIndex;
                }
                else if (e.ListChangedType == ListChangedType.ItemDeleted)
                {
                    grdData.ClearSelection();
                    // After a delete, NewIndex is the removed position. For example, removing row
                    // 1 of 3 selects the row now at index 1, while removing row 2 of 3 falls to
                    // the last row, index 1.
                    if (e.NewIndex < grdData.Rows.Count)
                    {
                        grdData.Rows[e.NewIndex].Selected = true;
                        grdData.CurrentCell = grdData[0, e.NewIndex];
                        mCurRow[0] = e.NewIndex;
                    }
                    else if(grdData.Rows.Count > 0)
                    {
                        grdData.Rows[grdData.Rows.Count - 1].Selected = true;
                        grdData.CurrentCell = grdData["r_type", grdData.Rows.Count - 1];
                        // The text boxes are filled directly in this branch because the selection
                        // handler is detached during the delete.
                        txtType.Text = grdData["r_type", grdData.Rows.Count - 1].GetText();
                        txtReason.Text = grdData["reason", grdData.Rows.Count - 1].GetText();
                        mCurRow[0] = grdData.Rows.Count - 1;
                    }
                }
            }catch(Exception)
            {
                
            }
        }

        /// <summary>
        /// 그리드 테두리 표시
        /// </summary>
        /// <param name="sender">발생 객체</param>
        /// <param name="e">페인팅 이벤트 객체</param>
        private void grid_Paint(object sender, PaintEventArgs e)
        {
            /// 그리드 Border 표시
            using (Pen pen = new Pen(Color.FromArgb(192, 192, 192), 1))
            {
                // Draws a one-pixel frame just inside the grid bounds; the Scroll handler
                // invalidates the grid so this frame is redrawn.
                e.Graphics.DrawRectangle(pen, new Rectangle(0, 0, ((DataGridView)sender).Width - 1, ((DataGridView)sender).Height - 1));
            }
        }

        /// <summary>
        /// 그리드 선택 변경시 텍스트박스에 정보 표시
        /// </summary>
        /// <param name="sender">발생 객체</param>
        /// <param name="e">이벤트 객체</param>
        private void grdData_SelectionChanged(object sender, EventArgs e)
        {
            // Acts only when a whole row is selected. Cell-only selection leaves SelectedRows
            // empty and changes nothing.
            if (grdData.RowCount > 0 && grdData.SelectedRows != null && grdData.SelectedRows.Count > 0)
            {
                // Comparing with mCurRow[0] skips the refresh when the same row is reselected.
                // Callers set mCurRow[0] to -1 to force the next selection to fill the text boxes.
                if (mCurRow[0] != grdData.SelectedRows[0].Index)
                {
                    // Only element 0 of mCurRow is read or written anywhere in this class.
                    mCurRow[0] = grdData.SelectedRows[0].Index;
                    /// 기존 데이터
                    txtType.TextChanged -= new System.Windows.Controls.TextChangedEventHandler(txtType_TextChanged);
                    // txtType_TextChanged is detached around these assignments so filling the box
                    // does not re-run the r_type lookup. The button state is then set explicitly
                    // below.
                    txtType.Text = grdData["r_type", mCurRow[0]].Value.ToString();
                    txtReason.Text = grdData["reason", mCurRow[0]].Value.ToString();
                    btnDeleteReason.Enabled = true;
                    txtType.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtType_TextChanged);
                    btnAddReason.SetText("Update");
                }
            }
        }

        /// <summary>
        /// Keeps the add button's caption and the delete button's state in step with what the user
        /// types, so one button serves both Add and Update.
        /// </summary>
        private void txtType_TextChanged(object sender, System.Windows.Controls.TextChangedEventArgs e)
        {
            // Add switches to Update as soon as the trimmed type text matches an existing r_type.
            // The quotes are doubled so the Select filter stays valid. Without a bound table
            // nothing matches.
            if((grdData.DataSource as DataTable)?.Select("r_type = '" + txtType.Text.Trim().Replace("'", "''") + "'").Length > 0)
            {
                // Typing an existing key, such as "A1" when a row with r_type A1 exists, turns the
                // next click into an Update of that row.
                btnAddReason.SetText("Update");
                btnDeleteReason.Enabled = true;
            }
            else
            {
                btnAddReason.SetText("Add");
                btnDeleteReason.Enabled = false;
            }
        }

        /// <summary>
        /// 이벤트 초기화
        /// </summary>
        private void CreateEvent()
        {
            /// 닫기 버튼 클릭
            btnClose.Click += (sender, e) =>
            {
                // Closing the form also runs the FormClosed handler that unhooks the ListChanged
                // subscription.
                mForm.Close();
            };

            /// 추가 버튼 클릭
            btnAddReason.Click += (sender, e) =>
            {
                // Checks run in order: type present, reason present, then no bracket characters.
                // The first failure shows a message, focuses the field and stops.
                if (txtType.Text.Trim().Length <= 0)
                {
                    // Messages are Korean only when the current culture name is ko-kr, compared
                    // case-insensitively through ToLower; any other culture gets English.
                    if (CultureInfo.CurrentCulture.Name.ToLower() == "ko-kr")
                    {
                        ExternalMethods.ShowMessageBox(mForm, "Defect Type을 입력 하세요.", "Input Error");
                    }
                    else
                    {
                        ExternalMethods.ShowMessageBox(mForm, "Enter the defect type correctly.", "Input Error");
                    }
                    txtType.Focus();

                    return;
                }
                else if (txtReason.Text.Trim().Length <= 0)
                {
                    if (CultureInfo.CurrentCulture.Name.ToLower() == "ko-kr")
                    {
                        ExternalMethods.ShowMessageBox(mForm, "불량사유를 입력 하세요.", "Input Error");
                    }
                    else
                    {
                        ExternalMethods.ShowMessageBox(mForm, "Enter the reason correctly.", "Input Error");
                    }
                    txtReason.Focus();

                    return;
                }
                else if (txtReason.Text.IndexOf("[") >= 0 || txtReason.Text.IndexOf("]") >= 0)
                {
                    if (CultureInfo.CurrentCulture.Name.ToLower() == "ko-kr")
                    {
                        ExternalMethods.ShowMessageBox(mForm, "불량사유에 '[', ']', '=' 문자는 입력 할 수 없습니다.", "Input Error");
                    }
                    else
                    {
                        ExternalMethods.ShowMessageBox(mForm, "You cannot enter '[', ']', '=' characters for the reason for failure.", "Input Error");
                    }
                    txtReason.Focus();

                    return;
                }
                else
                {
                    // The button caption decides the action: "Add" sends Add, and any other
                    // caption, normally "Update", sends Update.
                    this.Execute(btnAddReason.Text == "Add" ? eAction.Add : eAction.Update, txtType.Text.Trim(), txtReason.Text.Trim());
                }
            };

            /// 삭제 버튼 클릭
            btnDeleteReason.Click += (sender, e) =>
            {
                if (CultureInfo.CurrentCulture.Name.ToLower() == "ko-kr")
                {
                    // The confirmation defaults to the second button, No, and only an explicit No
                    // cancels the delete.
                    if (ExternalMethods.ShowMessageBox(mForm, txtType.Text.Trim() + " Defect Type을 삭제 하시겠습니까?",
                                                       "Confirm",
                                                       0, MessageBoxIcon.Error, MessageBoxButtons.YesNo,
                                                       MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }
                else
                {
                    if (ExternalMethods.ShowMessageBox(mForm, "Are you sure you want to delete the " + txtType.Text.Trim() + " reason?",
                                                       "Confirm",
                                                       0, MessageBoxIcon.Error, MessageBoxButtons.YesNo,
                                                       MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        return;
                    }
                }

                // Deletes by the typed r_type rather than by the selected row. Execute looks the
                // row up by that key.
                Execute(eAction.Delete, txtType.Text.Trim(), txtReason.Text.Trim());
            };

            grdData.SelectionChanged += grdData_SelectionChanged;
            // Invalidating on every scroll makes grid_Paint redraw the border over the scrolled
            // content.
            grdData.Scroll += new ScrollEventHandler((sender, e) => { grdData.Invalidate(); });
            grdData.Paint += new PaintEventHandler(grid_Paint);

            txtType.TextChanged += new System.Windows.Controls.TextChangedEventHandler(txtType_TextChanged);
        }

        /// <summary>
        /// 작동 종류에 따른 처리
        /// </summary>
        /// <param name="pAction">작동 종류</param>
        /// <param name="r_type">저장 Key Value</param>
        /// <param name="pReason">저장할 내용</param>
        private async void Execute(eAction pAction, string r_type, string pReason)
        {
            try
            {
                /// 관리자 패스 암호 입력을 위하여 팝업 생성
                using (FrmLoginAdmin frmAdmin = new FrmLoginAdmin())
                {
                    frmAdmin.Owner = this.mForm;
                    // A dialog result other than OK cancels the request before anything is sent.
                    if (frmAdmin.ShowDialog() != DialogResult.OK)
                    {
                        grdData.Focus();
                        return;
                    }

                    Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                    mForm.Cursor = Cursors.WaitCursor;

                    // For example, adding type A1 with reason Scratch sends ACTION=0 R_TYPE=A1
                    // REASON=[Scratch].
                    string sndMsg = $"ACTION={(int)pAction} R_TYPE={r_type} REASON=[{pReason}]";

                    string rcvMsg = string.Empty;

                    Action<string> recvAction = new Action<string>((string msg) =>
                    {
                        // The callback only stores the reply. The polling loop below watches
                        // rcvMsg to know when a reply has arrived.
                        rcvMsg = msg;
                    });

                    // The reply comes back through recvAction, possibly on another thread, while
                    // this method awaits the loop below.
                    HostManagement.Instance.Request("RESN", sndMsg, recvAction, 5);

                    await Task.Run(new Action(() =>
                    {
                        // Polls every 100 ms on a pool thread until a non-empty reply arrives or
                        // the host connection drops. The UI thread stays free during the wait.
                        while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                        {
                            try
                            {
                                System.Threading.Thread.Sleep(100);
                            }
                            catch (System.Threading.Tasks.TaskCanceledException)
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
                    }));

                    // An empty reply, meaning the connection dropped with no answer, or one
                    // starting with "RESN " is reported as a host timeout. The grid is left
                    // unchanged.
                    if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("RESN "))
                    {
                        mForm.Cursor = Cursors.Default;
                        Manager.Instance.MainForm.Cursor = Cursors.Default;
                        ExternalMethods.ShowMessageBox(mForm, "The host is unresponsive.", "Timeout");
                        grdData.Focus();

                        return;
                    }
                    else
                    {
                        // Any RTN_CD other than "0" shows the host's ERR_DESC, and the local table
                        // is not touched.
                        if (ExternalMethods.Parsing(rcvMsg, "RTN_CD") != "0")
                        {
                            mForm.Cursor = Cursors.Default;
                            Manager.Instance.MainForm.Cursor = Cursors.Default;
                            ExternalMethods.ShowMessageBox(mForm, ExternalMethods.Parsing(rcvMsg, "ERR_DESC"), "Error");
                            grdData.Focus();

                            return;
                        }
                    }

                    /// 추가 작업 실행
                    if (pAction == eAction.Add)
                    {
                        // Detached so the insert does not reload the text boxes.
                        // DefaultView_ListChanged sets mCurRow to the new row instead.
                        grdData.SelectionChanged -= grdData_SelectionChanged;
                        /// 추가 값 보다 작은 행 찾기
                        DataRow[] searchds = (grdData.DataSource as DataTable).Select("r_type < '" + r_type.Replace("'", "''") + "'");
                        // Places the new row after the last row whose r_type sorts lower. For
                        // example, with rows A, C and E, adding D finds A and C, takes C at index
                        // 1, and inserts at index 2.
                        if (searchds != null && searchds.Length > 0)
                        {
                            /// 해당 행 다음에 행 추가
                            int idx = (grdData.DataSource as DataTable).Rows.IndexOf(searchds.Last());
                            DataRow addRow = (grdData.DataSource as DataTable).NewRow();
                            addRow["r_type"] = r_type;
                            addRow["reason"] = pReason;
                            isMyTransaction = true;
                            (grdData.DataSource as DataTable).Rows.InsertAt(addRow, idx+1);
                            isMyTransaction = false;
                        }
                        else
                        {
                            // When no row sorts lower, the row is appended. The array fills the
                            // first two columns in order, which are expected to be r_type then
                            // reason.
                            isMyTransaction = true;
                            (grdData.DataSource as DataTable).Rows.Add(new object[] { r_type, pReason });
                            isMyTransaction = false;
                        }
                        (grdData.DataSource as DataTable).AcceptChanges();
                        grdData.SelectionChanged += grdData_SelectionChanged;

                        btnAddReason.SetText("Update");
                        ExternalMethods.Enable(btnDeleteReason);
                    }
                    /// 수정 작업 실행
                    else if (pAction == eAction.Update)
                    {
                        /// 변경 행 찾기
                        DataRow[] changeds = (grdData.DataSource as DataTable).Select("r_type = '" + r_type.Replace("'", "''") + "'");

                        // Only the first matching row is updated; the grid shows the new reason
                        // through data binding.
                        if (changeds != null && changeds.Length > 0)
                        {
                            /// 변경 값 수정
                            changeds.First()["reason"] = pReason;
                        }
                    }
                    /// 삭제 작업 실행
                    else
                    {
                        grdData.SelectionChanged -= grdData_SelectionChanged;
                        // The selected index is saved before the removal so the same position can
                        // be reselected afterwards.
                        int selectedRow = mCurRow[0];
                        /// 삭제 행 찾기
                        DataRow[] removeds = (grdData.DataSource as DataTable).Select("r_type = '" + r_type.Replace("'", "''") + "'");

                        if (removeds != null && removeds.Length > 0)
                        {
                            /// 삭제
                            isMyTransaction = true;
                            (grdData.DataSource as DataTable).Rows.Remove(removeds.First());
                            // AcceptChanges runs only when a row was actually found and removed.
                            isMyTransaction = false;
                            (grdData.DataSource as DataTable).AcceptChanges();
                        }
                        /// 전체 선택 해제
                        mCurRow[0] = -1;
                        // Resetting mCurRow[0] to -1 before reattaching the handler makes the
                        // selection below refill the text boxes. For example, deleting index 2 of
                        // 3 rows leaves 2 rows, so selectedRow 2 is not below RowCount 2 and row 1
                        // is selected.
                        grdData.ClearSelection();
                        grdData.SelectionChanged += grdData_SelectionChanged;
                        /// 삭제 후 같은 행위치를 수정 하여 줌.
                        if (selectedRow < grdData.RowCount)
                        {
                            grdData[0, selectedRow].Selected = true;
                        }
                        else
                        {
                            if(grdData.RowCount > 0)
                            {
                                grdData[0, grdData.RowCount - 1].Selected = true;
                            }
                            else
                            {
                                // With the table empty, the form returns to Add mode with delete
                                // disabled.
                                btnAddReason.SetText("Add");
                                btnDeleteReason.Enabled = false;
                            }
                        }
                    }
                    // Success path: both cursors are restored before the confirmation message for
                    // the performed action.
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    if (pAction == eAction.Add)
                    {
                        ExternalMethods.ShowMessageBox(mForm, $"Reason registration has been completed.", "Confirm", 0, MessageBoxIcon.Information);
                    }
                    else if (pAction == eAction.Update)
                    {
                        ExternalMethods.ShowMessageBox(mForm, $"The update of reason information is completed.", "Confirm", 0, MessageBoxIcon.Information);
                    }
                    else
                    {
                        ExternalMethods.ShowMessageBox(mForm, $"Completed the removal of reason.", "Confirm", 0, MessageBoxIcon.Information);
                    }
                    txtReason.Focus();

                    // Set only on the success path, after the host has confirmed the change.
                    IsChanged = true;
                }
            }
            catch (SqlException ce)
            {
                // Each failure path restores both cursors and refocuses the reason box.
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, ce.Message, "DB Error");
                txtReason.Focus();
            }
            catch (Exception e)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(mForm, e.Message, "Error");
                txtReason.Focus();
            }
        }

        /// <summary>
        /// 데이터 베이스 조회
        /// </summary>
        private void GetData()
        {
            try
            {
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                // Clearing the boxes first fires txtType_TextChanged, so the buttons reflect an
                // empty type until a row is selected.
                txtType.Text = string.Empty;
                txtReason.Text = string.Empty;

                // Detached while the table is rebound, so binding does not fill the text boxes.
                // mCurRow[0] is reset so the first selection afterwards does.
                grdData.SelectionChanged -= grdData_SelectionChanged;

                mCurRow[0] = -1;
                DBManagement.Instance.Init();

                // If the database cannot be opened, the handler is reattached and an error is
                // shown over the main form. The finally block still closes the connection.
                if (DBManagement.Instance.IsOpen == false)
                {
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.Cursor = Cursors.Default;
                    grdData.ClearSelection();
                    grdData.SelectionChanged += grdData_SelectionChanged;
                    ExternalMethods.ShowMessageBox(LogicManagement.Instance.MainForm, "Database에 문제가 있어 처리할 수 없습니다. 관리자에게 문의 바랍니다.", "Error");

                    return;
                }

                // Replaces the grid's data source with the result of the reason query. The
                // constructor hooks ListChanged on this table afterwards.
                grdData.DataSource = DBManagement.Instance.GetData(Queries.SelectReason());

                grdData.ClearSelection();
                grdData.SelectionChanged += grdData_SelectionChanged;

                if (grdData.RowCount > 0)
                {
                    // Selecting the first cell with the handler attached and mCurRow[0] at -1
                    // copies row 0 into the text boxes.
                    grdData[0, 0].Selected = true;
                }

                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (SqlException se)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(this.mForm, se.Message, "Error");
            }
            catch (Exception e)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(this.mForm, e.Message, "Error");
            }
            finally
            {
                // Runs on every exit, including the early return when the database is not open.
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// 화면 초기화
        /// </summary>
        private void Init()
        {
            // Sets double buffering on the same controls again, after the constructor already did
            // so for every bound property; this reduces flicker on repaint.
            ExternalMethods.DoubleBuffered(txtType, true);
            ExternalMethods.DoubleBuffered(btnAddReason, true);
            ExternalMethods.DoubleBuffered(btnDeleteReason, true);
            ExternalMethods.DoubleBuffered(btnClose, true);
            ExternalMethods.DoubleBuffered(grdData, true);
        }
    }
}
