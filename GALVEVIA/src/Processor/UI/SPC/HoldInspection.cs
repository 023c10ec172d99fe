/*
 * Drives the review of held inspection cells on a form: it loads the held rows for one file and
 * equipment into grdData, downloads and shows each selected row's image, takes a Good or NG
 * judgement from two shared labels and reports it to the host. The constructor binds controls by
 * property name, wires events, fills the grid and starts Proc on a thread-pool thread. A selection
 * change arms the judgement by setting mIsInspComplete to false, a label click sets it to true,
 * and Proc, polling that field, writes the result into the row, sends a REND request and selects
 * the next unjudged row. When every row is judged, Proc sends a final request and closes the form.
 * GetHoldCount is a separate static query that returns a summary count.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;

using WELVOBEX.Framework;

using GALVEVIA.MyData;
using GALVEVIA.UI;

namespace GALVEVIA.Processor.UI.SPC
{
    /// <summary>
    /// Only the most recently constructed instance is exposed through Instance, and any Proc loop
    /// whose instance is no longer current exits.
    /// </summary>
    internal class HoldInspection
    {
        private Form mForm;
        /// <summary>
        /// Holds a Define.eJudgeResult value cast to int; 0 means none chosen, and Proc keeps
        /// waiting until it is Good or NG.
        /// </summary>
        private int mInspJudge;
        /// <summary>
        /// Three states: null means nothing is loaded for judgement (Proc idles and clicks are
        /// ignored), false means a row is loaded and waiting for a click, true means a click was
        /// taken and Proc is handling it.
        /// </summary>
        private bool? mIsInspComplete;
        /// <summary>
        /// Carries the selected row's KEY=value message to the image download and into the REND
        /// requests.
        /// </summary>
        private Job mJob;

        private static HoldInspection mInstance;

        public DataGridView grdData { get; set; }
        public Label lblTotCount { get; set; }

        /// <summary>
        /// -1 means no row is loaded; otherwise it lets SelectionChanged skip a reselect of the
        /// same row and tells Proc which row to mark.
        /// </summary>
        private int mCurRow = -1;
        /// <summary>
        /// Equipment ID whose NG reason list is loaded, so the list is refreshed only when the
        /// selection moves to another equipment.
        /// </summary>
        private string mWorkEqpID = string.Empty;

        internal static HoldInspection Instance => mInstance;

        internal HoldInspection(Form pForm, string pJfileName, string pEqpID)
        {
            mForm = pForm;
            mJob = new(string.Empty);
            mInstance = this;

            // The instance is cleared when the form closes, so callers of Instance must handle
            // null after that. The shared judge labels outlive the form, so their clicks are
            // detached from it, and Proc ends once this is no longer the instance.
            mForm.FormClosing += (sender, e) =>
            {
                mInstance = null;
                LogicManagement.Instance.lblInspEndGood.Click -= LblInspEndGoodNG_Click;
                LogicManagement.Instance.lblInspEndNG.Click -= LblInspEndGoodNG_Click;
            };

            // Binds each public instance property (grdData and lblTotCount) to the first control
            // anywhere in the form tree with the same name; a property with no matching control
            // stays null.
            foreach (PropertyInfo controlInfo in GetType().GetProperties())
            {
                Control[]? controls = pForm?.Controls.Find(controlInfo.Name, true);
                if (controls?.Length > 0)
                {
                    controlInfo.SetValue(this, controls.First());
                    controls.First().DoubleBuffered(true);
                }
            }
            pForm.DoubleBuffered(true);

            Init();
            CreateEvent();

            // Runs the form's public InitGrid method, if it has one, before GetData fills the grid
            // by column name.
            MethodInfo? MI = pForm.GetType().GetMethod("InitGrid");
            MI?.Invoke(pForm, null);
            MI = null;

            // GetData fills the grid and selects row 0 before Proc starts, so the first row is
            // already loading when the polling begins.
            GetData(pJfileName, pEqpID);
            Task.Run(Proc);
        }

        /// <summary>
        /// Loads the newly selected row for judgement: builds the job message from its cells,
        /// downloads its image, fills the info grid and arms the judgement. Being async void,
        /// exceptions raised after the await are still caught by this method's own catch.
        /// </summary>
        private async void grdData_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Ignores the event while stopped, with no selection, or when the selected row is
                // already the loaded one, so a reselect does not download again.
                if (Memory.Instance.Mode == OperationMode.STOP || grdData.SelectedRows is null
                    || grdData.SelectedRows.Count <= 0 || mCurRow == grdData.SelectedRows[0].Index)
                {
                    return;
                }

                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                var zoomForm = Application.OpenForms.OfType<Form>()
                                   .Where(_f => _f is GALVEVIA.UI.FrmZoomImage && _f.Visible);

                // The click handler refuses judgements while a zoom window is visible, so it is
                // hidden first.
                if (zoomForm.Any())
                {
                    zoomForm.First().Hiding();
                }

                var row = grdData.SelectedRows[0];
                mCurRow = row.Index;

                // The message is a space-separated KEY=value list that starts with J_FILE_NAME=,
                // e.g. "J_FILE_NAME=a INSP_EQP_ID=b ... IMG_FILE=c"; Proc later sends it onward
                // from that key.
                string _j = $"J_FILE_NAME={row.Cells["j_file_name"].GetText()} INSP_EQP_ID={row.Cells["insp_eqp_id"].GetText()} IMG_CREATE_TIME={row.Cells["img_create_time"].GetText()} ";
                string _p = $"LOT_ID={row.Cells["lot_id"].GetText()} CELL_ID={row.Cells["cell_id"].GetText()} UUID={row.Cells["uuid"].GetText()} IMG_FILE={row.Cells["img_file"].GetText()}";
                mJob.Message = _j + _p;

                if (mWorkEqpID != row.Cells["insp_eqp_id"].GetText())
                {
                    LogicManagement.Instance.RefreshNGReason(row.Cells["insp_eqp_id"].GetText());
                }
                mWorkEqpID = row.Cells["insp_eqp_id"].GetText();

                LogicManagement.Instance.txtNGReason.SetText(string.Empty);
                LogicManagement.Instance.txtNGReasonWrite.SetText(string.Empty);

                // An empty img_file comes from GetData when the path could not be parsed; putting
                // an error in result[0] sends this row down the failure branch below without a
                // download.
                if (row.Cells["img_file"].GetText().Length <= 0)
                {
                    ProductManagement.Instance.result[0] = new($"'{row.Cells["cell_id"].GetText()}' Cell의 이미지 경로에 문제가 있습니다.");
                }
                else
                {
                    await LogicManagement.Instance.WaitImageDown(mJob);
                }
                Memory.Instance.StartSoundPlayer?.Play();

                LogicManagement.Instance.grdInfo[1, (int)InfoPosition.EqpID].SetText(row.Cells["insp_eqp_id"].GetText());
                LogicManagement.Instance.grdInfo[1, (int)InfoPosition.LotID].SetText(row.Cells["lot_id"].GetText());
                LogicManagement.Instance.grdInfo[1, (int)InfoPosition.CellID].SetText(row.Cells["cell_id"].GetText());

                // Any non-null entry in result counts as a download failure, and the first one
                // supplies the message that is logged and shown.
                if (ProductManagement.Instance.result.Any(_e => _e != null))
                {
                    ProductManagement.Instance.Clear();
                    LogicManagement.Instance.mFrmDispImage.Display();
                    string message = ProductManagement.Instance.result.Where(_e => _e != null).First().Message;
                    if (row.Cells["cloudName"].GetText().Length > 0)
                    {
                        LogicManagement.Instance.UpdateConnectState(row.Cells["cloudName"].GetText() + ":N");
                    }
                    LogManagement.Instance.ERROR("Hold Cell '" + row.Cells["cell_id"].GetText() + "' image download operation failed.\r\n" + message);

                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.Cursor = Cursors.Default;
                    ExternalMethods.ShowMessageBox(LogicManagement.Instance.MainForm
                            , "- " + row.Cells["cell_id"].GetText() + " -\r\n" +
                              "Failed to download product image\r\n" +
                              message
                            , "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);

                    // The judgement is still armed after a failure, so the labels accept a click
                    // for this row; mInspJudge is not reset on this path.
                    mIsInspComplete = false;
                }
                else
                {
                    LogicManagement.Instance.UpdateConnectState(row.Cells["cloudName"].GetText() + ":Y");

                    LogicManagement.Instance.mFrmDispImage.Display();
                    // Resetting the judge before arming keeps Proc waiting for a fresh label
                    // click.
                    mInspJudge = 0;
                    mIsInspComplete = false;
                }

                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// 폼/ 컨트롤 이벤트 정의
        /// </summary>
        private void CreateEvent()
        {
            mForm.KeyDown += (sender, e) =>
            {
            };
            // Both labels share one handler, which tells them apart by sender.
            LogicManagement.Instance.lblInspEndGood.Click += LblInspEndGoodNG_Click;
            LogicManagement.Instance.lblInspEndNG.Click += LblInspEndGoodNG_Click;

            grdData.SelectionChanged += grdData_SelectionChanged;
        }

        /// <summary>
        /// 레이블 - Good / No Good  이벤트 핸들러 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        internal void LblInspEndGoodNG_Click(object sender, EventArgs e)
        {
            // A click counts only when a row is loaded and waiting (flag false), no zoom window is
            // visible, no product processing is counted and the host is connected.
            if (Application.OpenForms.OfType<Form>().Where(_f => _f is GALVEVIA.UI.FrmZoomImage && _f.Visible).Any()
                || !mIsInspComplete.HasValue
                || mIsInspComplete.Value == true
                || Interlocked.Read(ref ProductManagement.Instance.IsProcessing) > 0
                || HostManagement.Instance.Connected == false)
            {
                return;
            }
            // The judge is set before the flag because Proc leaves its wait only when the flag is
            // true and the judge is Good or NG.
            mInspJudge = sender.Equals(LogicManagement.Instance.lblInspEndGood) ? (int)Define.eJudgeResult.Good : (int)Define.eJudgeResult.NG;
            mIsInspComplete = true;
        }

        /// <summary>
        /// DB에서 데이터 가져오기
        /// </summary>
        private void GetData(string pJFileName, string pEqpID)
        {
            try
            {
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;
                // Detaching the handler while rows are rebuilt stops the clears and fills from
                // starting image loads, and mCurRow = -1 makes the first selection afterwards
                // count as new.
                mCurRow = -1;
                grdData.SelectionChanged -= grdData_SelectionChanged;

                DBManagement.Instance.Init();
                if (DBManagement.Instance.IsOpen == false)
                {
                    grdData.Rows.Clear();
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.Cursor = Cursors.Default;
                    grdData.ClearSelection();
                    grdData.SelectionChanged += grdData_SelectionChanged;
                    ExternalMethods.ShowMessageBox(LogicManagement.Instance.MainForm,
                        "Database에 문제가 있어 처리할 수 없습니다. 관리자에게 문의 바랍니다.", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }

                // tryCnt is shared by every row and every pass: the first two malformed paths each
                // requery from scratch, and from the third on, malformed rows are kept with an
                // empty img_file and logged.
                int tryCnt = 3;

                for (; ; )
                {
                    grdData.Rows.Clear();
                    bool retry = false;

                    using (DataTable dt = DBManagement.Instance.GetData(Queries.SelectHoldData(pJFileName, pEqpID), 0))
                    {
                        if (dt != null && dt.Rows.Count > 0)
                        {
                            // Thousands separator, e.g. 1234 rows show as "1,234".
                            lblTotCount.Text = String.Format("{0:#,##0}", dt.Rows.Count);
                            grdData.RowCount = dt.Rows.Count;

                            for (int i = 0; i < dt.Rows.Count; i++)
                            {
                                // Shows insp_time without its first five characters, e.g. a
                                // 19-character value becomes its last 14.
                                grdData["insp_time", i].Value = dt.Rows[i]["insp_time"].ToString().Substring(5, dt.Rows[i]["insp_time"].ToString().Length - 5);
                                grdData["insp_eqp_id", i].Value = dt.Rows[i]["insp_eqp_id"].ToString();
                                grdData["cell_id", i].Value = dt.Rows[i]["cell_id"].ToString();
                                grdData["insp_judge", i].Value = dt.Rows[i]["insp_judge"].ToString();
                                grdData["insp_ng_cause", i].Value = dt.Rows[i]["insp_ng_cause"].ToString();
                                grdData["j_file_name", i].Value = dt.Rows[i]["j_file_name"].ToString();
                                grdData["img_create_time", i].Value = dt.Rows[i]["img_create_time"].ToString();
                                grdData["lot_id", i].Value = dt.Rows[i]["lot_id"].ToString();
                                grdData["uuid", i].Value = dt.Rows[i]["uuid"].ToString();

                                // The path is split at the segment starting with DFS_CLU: that
                                // segment becomes cloudName and the rest after its slash is
                                // appended to ftp_path. E.g. "x/DFS_CLU1/a/b.jpg" with ftp_path
                                // "f" gives cloudName "DFS_CLU1" and img_file "f/a/b.jpg".
                                var imgPath = $"{dt.Rows[i]["pathnname"]}";

                                int start = imgPath.IndexOf("DFS_CLU");
                                if (start >= 0)
                                {
                                    int end = imgPath.IndexOf("/", start);
                                    if (end >= 0)
                                    {
                                        var key = imgPath[start..end];
                                        grdData["img_file", i].Value = $"{dt.Rows[i]["ftp_path"]}/{imgPath[(end + 1)..]}";
                                        grdData["cloudName", i].Value = key;
                                    }
                                    else
                                    {
                                        tryCnt--;

                                        if (tryCnt > 0)
                                        {
                                            retry = true;
                                            break;
                                        }

                                        grdData["img_file", i].Value = string.Empty;
                                        grdData["cloudName", i].Value = string.Empty;
                                        LogManagement.Instance.ERROR("imgPath 값 이상 - " + imgPath);
                                    }
                                }
                                else
                                {
                                    tryCnt--;

                                    if (tryCnt > 0)
                                    {
                                        retry = true;
                                        break;
                                    }

                                    grdData["img_file", i].Value = string.Empty;
                                    grdData["cloudName", i].Value = string.Empty;
                                    LogManagement.Instance.ERROR("imgPath 값 이상 - " + imgPath);
                                }

                                // comp "N" with blue text marks a row not yet judged; Proc sets
                                // "Y" and restores the default colours.
                                grdData["comp", i].Value = "N";
                                grdData.Rows[i].DefaultCellStyle.ForeColor = Color.Blue;
                                grdData.Rows[i].DefaultCellStyle.SelectionForeColor = Color.Blue;
                            }

                            // A retry disposes this table, clears the grid and runs the query
                            // again from the first row.
                            if (retry)
                            {
                                continue;
                            }

                            // Reattaching before selecting row 0 makes that selection load the
                            // first row's image and arm the judgement.
                            grdData.ClearSelection();
                            grdData.SelectionChanged += grdData_SelectionChanged;
                            if (grdData.RowCount > 0)
                            {
                                grdData.Rows[0].Selected = true;
                            }
                        }

                        // Reached on success and when the query returns no rows; in the empty case
                        // the handler stays detached and lblTotCount keeps its old text.
                        break;
                    }
                }

                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
            }
            catch (SqlException ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                LogManagement.Instance.ERROR(ex);
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.Cursor = Cursors.Default;
                LogManagement.Instance.ERROR(ex);
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Runs on every path, including the early return when the database is not open.
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// 보류데이터 총 수량 가져오기
        /// </summary>
        /// <returns></returns>
        internal static (string, string, string, int) GetHoldCount(string pJFileName, string pEqpID)
        {
            try
            {
                DBManagement.Instance.Init();
                if (DBManagement.Instance.IsOpen == false)
                {
                    return (string.Empty, string.Empty, string.Empty, 0);
                }

                using (DataTable dt = DBManagement.Instance.GetData(Queries.SelectHoldCount(pJFileName, pEqpID), 0))
                {
                    if (dt is { Rows.Count: > 0 })
                    {
                        // The first element echoes pJFileName rather than a column of the result.
                        return (pJFileName, dt.Rows[0]["insp_eqp_id"].ToString(), dt.Rows[0]["flag"].ToString(), dt.Rows[0]["cnt"].ToString().Int32());
                    }
                    else
                    {
                        return (string.Empty, string.Empty, string.Empty, 0);
                    }
                }
            }
            catch (SqlException ex)
            {
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty, string.Empty, string.Empty, 0);
            }
            catch (Exception ex)
            {
                ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return (string.Empty, string.Empty, string.Empty, 0);
            }
            finally
            {
                DBManagement.Instance.Close();
            }
        }

        /// <summary>
        /// 각종 발생하는 이벤트에 대한 초기화면 등 초기 설정
        /// </summary>
        private void Init()
        {
        }

        /// <summary>
        ///
        /// Thread Proc
        ///
        /// </summary>
        private void Proc()
        {
            for (; ; )
            {
                if (mInstance != this)
                {
                    return;
                }
                // null means nothing is loaded for judgement, so the thread idles in 100 ms steps.
                if (mIsInspComplete.HasValue == false)
                {
                    Thread.Sleep(100);
                    continue;
                }

                try
                {
                    string ngCode;
                    string ngReason;

                    for (; ; )
                    {
                        // Connection state is compared against this snapshot so the label colours
                        // change only on a transition: gray while the host is down, green and red
                        // once it is back, in Preview systems only.
                        bool _isConnected = HostManagement.Instance.Connected;
                        // Waits in 10 ms steps until a click has set both a Good or NG judge and
                        // the flag.
                        while (mIsInspComplete.Value == false || (mInspJudge != (int)Define.eJudgeResult.Good && mInspJudge != (int)Define.eJudgeResult.NG))
                        {
                            if (mInstance != this)
                            {
                                return;
                            }
                            if (Memory.Instance.SystemType == (int)Define.eSystemType.Preview)
                            {
                                if (_isConnected == true && HostManagement.Instance.Connected == false)
                                {
                                    _isConnected = false;
                                    LogicManagement.Instance.lblInspEndGood.SetBackColor(Color.LightGray);
                                    LogicManagement.Instance.lblInspEndNG.SetBackColor(Color.LightGray);
                                }
                                else if (_isConnected == false && HostManagement.Instance.Connected == true)
                                {
                                    _isConnected = true;
                                    LogicManagement.Instance.lblInspEndGood.SetBackColor(Color.FromArgb(192, 255, 192));
                                    LogicManagement.Instance.lblInspEndNG.SetBackColor(Color.FromArgb(255, 192, 192));
                                }
                            }

                            Thread.Sleep(10);
                        }

                        ngCode = string.Empty;
                        ngReason = string.Empty;

                        if (mInspJudge == (int)Define.eJudgeResult.NG)
                        {
                            // txtNGReason holds a code, a dot and a reason: e.g. "E1.Crack" gives
                            // ngCode "E1" and ngReason "Crack". For the DIRT code the reason comes
                            // from the free-text box instead.
                            ngCode = LogicManagement.Instance.txtNGReason.GetText().Split('.')[0];
                            if (ngCode.Length > 0 && ngCode != "DIRT")
                            {
                                ngReason = LogicManagement.Instance.txtNGReason.GetText()[(ngCode.Length + 1)..];
                            }
                            else if (ngCode.Length > 0)
                            {
                                ngReason = LogicManagement.Instance.txtNGReasonWrite.GetText().Trim();
                            }

                            // An NG without a reason, including one with no code chosen, is
                            // refused: the judgement goes back to waiting and focus goes to the
                            // reason list, or to the free-text box for DIRT.
                            if (ngCode != "DIRT" && ngReason.Length <= 0)
                            {
                                LogicManagement.Instance.lstNGList.Parent.Invoke(() => LogicManagement.Instance.lstNGList.Parent.Visible = true);
                                LogicManagement.Instance.lstNGList.Invoke(() => LogicManagement.Instance.lstNGList.Focus());
                                mInspJudge = 0;
                                mIsInspComplete = false;
                                continue;
                            }
                            else if (ngCode == "DIRT" && ngReason.Length <= 0)
                            {
                                _ = LogicManagement.Instance.txtNGReasonWrite.SetFocus();
                                mInspJudge = 0;
                                mIsInspComplete = false;
                                continue;
                            }
                            else
                            {
                                break;
                            }
                        }
                        else
                        {
                            break;
                        }
                    }

                    // Marks the loaded row as judged on the UI thread, using mCurRow, the row set
                    // by the last selection.
                    void UpdateCurrentRow()
                    {
                        grdData["insp_judge", mCurRow].SetText(mInspJudge == (int)Define.eJudgeResult.Good ? "OK" : "NG");
                        grdData["insp_ng_cause", mCurRow].SetText(ngReason);
                        grdData["comp", mCurRow].SetText("Y");
                        grdData.Rows[mCurRow].DefaultCellStyle.ForeColor = grdData.DefaultCellStyle.ForeColor;
                        grdData.Rows[mCurRow].DefaultCellStyle.SelectionForeColor = grdData.DefaultCellStyle.SelectionForeColor;
                    }

                    if (grdData.InvokeRequired)
                    {
                        grdData.Invoke(new Action(UpdateCurrentRow));
                    }
                    else
                    {
                        UpdateCurrentRow();
                    }

                    // Counts judged rows from the top up to the first unjudged one, which becomes
                    // the next selection; e.g. comp values Y, Y, N, Y give cnt 2.
                    int cnt = 0;
                    for (int x = 0; x < grdData.RowCount; x++)
                    {
                        if (grdData["comp", x].GetText() != "Y")
                        {
                            break;
                        }
                        cnt++;
                    }

                    // The message begins with J_FILE_NAME=, so this normally slices from 0 and
                    // sends the whole message.
                    int msgStart = mJob.Message.IndexOf("J_FILE_NAME=");

                    // All rows judged: the last REND carries IS_HOLD=0, and breaking the outer
                    // loop leads to closing the form.
                    if (cnt >= grdData.RowCount)
                    {
                        // Clears the hold mark and the highlight from every row of the shared
                        // inspection history grid.
                        void ResetInspHist()
                        {
                            var grdInspHist = LogicManagement.Instance.grdInspHist;
                            for (int y = 0; y < grdInspHist.RowCount; y++)
                            {
                                grdInspHist.Rows[y].DefaultCellStyle.ForeColor = grdInspHist.DefaultCellStyle.ForeColor;
                                grdInspHist.Rows[y].DefaultCellStyle.SelectionForeColor = grdInspHist.DefaultCellStyle.SelectionForeColor;
                                grdInspHist["isHold", y].Value = "N";
                            }
                        }

                        if (LogicManagement.Instance.grdInspHist.InvokeRequired)
                        {
                            LogicManagement.Instance.grdInspHist.Invoke(new MethodInvoker(ResetInspHist));
                        }
                        else
                        {
                            ResetInspHist();
                        }

                        if (CultureInfo.CurrentCulture.Name.ToLower() == "ko-kr")
                        {
                            ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, "보류 데이터 처리 완료 하였습니다.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }
                        else
                        {
                            ExternalMethods.ShowMessageBox(Manager.Instance.MainForm, "Hold data processing completed.", "Confirm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        }

                        // E.g. "... IMG_FILE=c IS_HOLD=0 PRODUCT_JDG=G NG_CD= INSP_CAUSE=[]" for a
                        // Good judgement.
                        HostManagement.Instance.Request("REND", $"{mJob.Message[msgStart..]} IS_HOLD=0 PRODUCT_JDG={(mInspJudge == (int)Define.eJudgeResult.Good ? "G" : "N")} NG_CD={ngCode} INSP_CAUSE=[{ngReason}]", null, 0);
                        break;
                    }

                    // Rows remain, so this row's result goes out with IS_HOLD=1.
                    HostManagement.Instance.Request("REND", $"{mJob.Message[msgStart..]} IS_HOLD=1 PRODUCT_JDG={(mInspJudge == (int)Define.eJudgeResult.Good ? "G" : "N")} NG_CD={ngCode} INSP_CAUSE=[{ngReason}]", null, 0);
                    // Disarming before the next selection makes clicks ignored until
                    // SelectionChanged has loaded that row and set the flag to false.
                    mIsInspComplete = null;

                    grdData.Invoke(new Action(() =>
                    {
                        grdData.ClearSelection();
                        // Selecting row cnt raises SelectionChanged, which loads that row and arms
                        // the judgement again.
                        grdData.Rows[cnt].Selected = true;
                    }));
                }
                catch (Exception ex)
                {
                    // The exception is logged and the loop keeps polling with the flag as it was.
                    Console.WriteLine(ex.ToString());
                    LogManagement.Instance.ERROR(ex);
                }
            }

            // Reached only after the last row is judged; closing raises FormClosing, which clears
            // the instance and detaches the label handlers.
            mForm.Invoke(() => mForm.Close());
        }
    }
}
