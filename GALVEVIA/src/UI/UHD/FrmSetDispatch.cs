/*
 * Sets up the dispatch settings screen, which has an equipment list, a list of review PCs and a
 * grid of review PCs dispatched to an equipment. The constructor shrinks every designer font by 96
 * / screen DPI and then creates the SetDispatch logic object, handing it this form. InitGrid
 * styles the three grids and adds their columns, each bound to a data field of the same name.
 * OnClosed clears the logic reference. InitGrid appends a new set of columns on each call, so it
 * is meant to run once per form.
 */
using GALVEVIA.Processor;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.UHD
{
    public partial class FrmSetDispatch : Form
    {
        /// <summary>
        /// Set as the last step of the constructor and cleared in OnClosed, so it is null after the
        /// form has closed.
        /// </summary>
        public Processor.UI.SetDispatch Logic;
        /// <summary>
        /// The form uses AutoScaleMode.None, so point sizes are divided by DPI/96 to keep the pixel
        /// height seen at 96 dpi. Example at 144 dpi: 24 pt becomes 24 * 96 / 144 = 16 pt, which
        /// renders as 16 * 144 / 72 = 32 px, the same as 24 pt at 96 dpi (24 * 96 / 72 = 32).
        /// </summary>
        public FrmSetDispatch()
        {
            InitializeComponent();
            // CreateGraphics reads the DPI of the form's own screen surface, and the using block
            // disposes the Graphics object once the value is read.
            using (Graphics g = CreateGraphics())
            {
                float dpiX = g.DpiX;
                foreach (Control ctrl in Controls)
                {
                    // Date-time pickers of this type are left at their designer font.
                    if (ctrl is MyControl.OrderDateTImePicker) continue;
                    ctrl.Font = new Font(ctrl.Font.Name, ctrl.Font.Size * 96 / dpiX, ctrl.Font.Style);
                    // Only one level of children is scaled, which covers the text boxes and labels
                    // inside the group boxes. Deeper controls keep their designer size, and the
                    // WPF text boxes' own children are not walked. A child without a font of its
                    // own already shows the parent's scaled font, so it is left as it is.
                    if (ctrl.HasChildren && ctrl is not MyControl.WPFTextBox && ctrl is not MyControl.WPFPasswordBox)
                    {
                        foreach (Control xctrl in ctrl.Controls)
                        {
                            // After the parent's font is replaced, a child that inherits its font
                            // returns the very same object. Scaling that child again would apply
                            // the factor twice, for example 24 pt becoming 10.7 pt at 144 dpi.
                            if (ReferenceEquals(xctrl.Font, ctrl.Font)) continue;
                            xctrl.Font = new Font(xctrl.Font.Name, xctrl.Font.Size * 96 / dpiX, xctrl.Font.Style);
                        }
                    }
                }
                // Runs after the loop. By then every top-level control holds its own explicit
                // font, so changing the form font no longer cascades onto them. It only affects
                // controls that still read the ambient font.
                Font = new Font(Font.Name, Font.Size * 96 / dpiX, Font.Style);

                // Created after all fonts are final, so the logic object receives a fully laid-out
                // form.
                Logic = new Processor.UI.SetDispatch(this);
            }
        }

        protected override void OnClosed(EventArgs e)
        {
            // The base call raises Closed first, so Closed handlers can still reach Logic before
            // it is cleared.
            base.OnClosed(e);
            Logic = null;
        }

        /// <summary>
        /// Uses the same 96 / DPI factor as the constructor. Here the fonts are built from a fixed
        /// 24 pt rather than from each control's current size. Row heights, header heights and
        /// column widths are raw pixels and are not scaled.
        /// </summary>
        public void InitGrid()
        {
            using (Graphics g = CreateGraphics())
            {
                float dpiX = g.DpiX;
                #region EQP Grid
                ExternalMethods.DoubleBuffered(grdEqp, true);
                grdEqp.ShowCellToolTips = false;
                grdEqp.AllowUserToAddRows = false;
                grdEqp.RowHeadersVisible = false;
                grdEqp.AllowUserToOrderColumns = false;
                // Cells cannot be edited by the user; their values change only from code or from
                // the bound data.
                grdEqp.EditMode = DataGridViewEditMode.EditProgrammatically;
                grdEqp.AllowUserToResizeColumns = true;
                grdEqp.AllowUserToResizeRows = false;
                grdEqp.EnableHeadersVisualStyles = false;
                grdEqp.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grdEqp.MultiSelect = false;
                //헤더 설정
                grdEqp.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grdEqp.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                grdEqp.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Bold, GraphicsUnit.Point);
                grdEqp.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
                grdEqp.ColumnHeadersDefaultCellStyle.ForeColor = ForeColor;
                grdEqp.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdEqp.ColumnHeadersHeight = 60;

                // 내용 셀 설정
                grdEqp.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Regular, GraphicsUnit.Point);
                grdEqp.RowTemplate.Height = 56;
                grdEqp.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                grdEqp.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
                grdEqp.DefaultCellStyle.ForeColor = ForeColor;
                // Selection inverts the normal colours: the selected row gets a light background
                // with dark grey text.
                grdEqp.DefaultCellStyle.SelectionBackColor = ForeColor;
                grdEqp.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
                grdEqp.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                DataGridViewTextBoxColumn[] arrTxt = new DataGridViewTextBoxColumn[]
                {
                    new DataGridViewTextBoxColumn() {
                        // The widths add up to 240 + 580 + 788 = 1608 px, which fits inside the
                        // grid's designer width of 1678 px without a horizontal scrollbar.
                        Width = 240,
                        Name = "eqp_id",
                        HeaderText = "EQP ID",
                        SortMode = DataGridViewColumnSortMode.NotSortable },
                    new DataGridViewTextBoxColumn() {
                        Width = 580,
                        Name = "ftp_path",
                        HeaderText = "NAS Address",
                        SortMode = DataGridViewColumnSortMode.NotSortable },
                    new DataGridViewTextBoxColumn() {
                        Width = 788,
                        Name = "comment",
                        HeaderText = "Memo",
                        SortMode = DataGridViewColumnSortMode.NotSortable }
                };
                // Each column binds to the data field whose name equals the column Name. So a data
                // source needs fields eqp_id, ftp_path and comment for these cells to fill.
                foreach (DataGridViewTextBoxColumn col in arrTxt)
                    col.DataPropertyName = col.Name;
                grdEqp.Columns.AddRange(arrTxt);
                // Must come after AddRange, because the name lookup only finds columns that are
                // already in the collection.
                grdEqp.Columns["comment"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion

                #region Dispatching PC
                ExternalMethods.DoubleBuffered(grdDispatching, true);
                grdDispatching.ShowCellToolTips = false;
                grdDispatching.AllowUserToAddRows = false;
                grdDispatching.RowHeadersVisible = false;
                grdDispatching.AllowUserToOrderColumns = false;
                grdDispatching.EditMode = DataGridViewEditMode.EditProgrammatically;
                grdDispatching.AllowUserToResizeColumns = true;
                grdDispatching.AllowUserToResizeRows = false;
                grdDispatching.EnableHeadersVisualStyles = false;
                // Unlike the other two grids, this one keeps the default SelectionMode. With row
                // headers hidden, a click therefore selects a single cell rather than a whole row.
                grdDispatching.MultiSelect = false;
                //헤더 설정
                grdDispatching.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grdDispatching.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                grdDispatching.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Bold, GraphicsUnit.Point);
                grdDispatching.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
                grdDispatching.ColumnHeadersDefaultCellStyle.ForeColor = ForeColor;
                grdDispatching.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdDispatching.ColumnHeadersHeight = 60;

                // 내용 셀 설정
                grdDispatching.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Regular, GraphicsUnit.Point);
                grdDispatching.RowTemplate.Height = 56;
                grdDispatching.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                grdDispatching.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
                grdDispatching.DefaultCellStyle.ForeColor = ForeColor;
                grdDispatching.DefaultCellStyle.SelectionBackColor = ForeColor;
                grdDispatching.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
                grdDispatching.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                arrTxt = new DataGridViewTextBoxColumn[]
                {
                    new DataGridViewTextBoxColumn() {
                        // The widths add up to 160 + 360 = 520 px, inside the grid's 570 px.
                        Width = 160,
                        Name = "id",
                        HeaderText = "ID",
                        SortMode=DataGridViewColumnSortMode.NotSortable},
                    new DataGridViewTextBoxColumn() {
                        Width = 360,
                        Name = "review_pc_ip",
                        HeaderText = "Review PC IP",
                        SortMode=DataGridViewColumnSortMode.NotSortable }
                };
                // The columns are named id and review_pc_ip, the same as the first two columns of
                // the review PC grid. Rows with the same field names therefore bind to both grids.
                foreach (DataGridViewTextBoxColumn col in arrTxt)
                    col.DataPropertyName = col.Name;
                grdDispatching.Columns.AddRange(arrTxt);
                #endregion

                #region Review PC List
                ExternalMethods.DoubleBuffered(grdRPC, true);
                grdRPC.ShowCellToolTips = false;
                grdRPC.AllowUserToAddRows = false;
                grdRPC.RowHeadersVisible = false;
                grdRPC.AllowUserToOrderColumns = false;
                grdRPC.EditMode = DataGridViewEditMode.EditProgrammatically;
                grdRPC.AllowUserToResizeColumns = true;
                grdRPC.AllowUserToResizeRows = false;
                grdRPC.EnableHeadersVisualStyles = false;
                grdRPC.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                grdRPC.MultiSelect = false;
                //헤더 설정
                grdRPC.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                grdRPC.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;

                grdRPC.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Bold, GraphicsUnit.Point);
                grdRPC.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
                grdRPC.ColumnHeadersDefaultCellStyle.ForeColor = ForeColor;
                grdRPC.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                grdRPC.ColumnHeadersHeight = 60;

                // 내용 셀 설정
                grdRPC.Font = new System.Drawing.Font("맑은 고딕", 24f * 96 / dpiX, FontStyle.Regular, GraphicsUnit.Point);
                grdRPC.RowTemplate.Height = 56;
                grdRPC.CellBorderStyle = DataGridViewCellBorderStyle.Single;
                grdRPC.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
                grdRPC.DefaultCellStyle.ForeColor = ForeColor;
                grdRPC.DefaultCellStyle.SelectionBackColor = ForeColor;
                grdRPC.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
                grdRPC.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

                arrTxt = new DataGridViewTextBoxColumn[]
                {
                    new DataGridViewTextBoxColumn() {
                        // The widths add up to 160 + 360 + 628 = 1148 px, inside the grid's
                        // designer width of 1204 px.
                        Width = 160,
                        Name = "id",
                        HeaderText = "ID",
                        SortMode=DataGridViewColumnSortMode.NotSortable},
                    new DataGridViewTextBoxColumn() {
                        Width = 360,
                        Name = "review_pc_ip",
                        HeaderText = "Review PC IP",
                        SortMode=DataGridViewColumnSortMode.NotSortable },
                    new DataGridViewTextBoxColumn() {
                        Width = 628,
                        Name = "comment",
                        HeaderText = "Memo",
                        SortMode=DataGridViewColumnSortMode.NotSortable }
                };
                foreach (DataGridViewTextBoxColumn col in arrTxt)
                    col.DataPropertyName = col.Name;
                grdRPC.Columns.AddRange(arrTxt);
                // The memo is left-aligned, as in the equipment grid, while every other cell stays
                // centred from DefaultCellStyle.
                grdRPC.Columns["comment"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                #endregion
            }
        }
    }
}
