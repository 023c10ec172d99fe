/*
 * Sets up a borderless query form for transaction history, with EQP, LOT, TRAY and PRODUCT ID
 * filters, a period picker and a result grid. The constructor builds the designer controls first
 * and then passes the form to a GALVEVIA.Processor.UI.TransHist instance, which is released again
 * when the form closes. InitGrid styles the grid and defines its columns.
 */
using System;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    public partial class FrmTransHist : Form
    {
        /// <summary>
        /// Logic object bound to this form; it is created in the constructor and set back to null
        /// in OnClosed.
        /// </summary>
        GALVEVIA.Processor.UI.TransHist mLogic = null;

        public FrmTransHist()
        {
            // Must run before the logic object is created, because that object receives this form
            // and its controls already exist only after this call.
            InitializeComponent();
            this.mLogic = new GALVEVIA.Processor.UI.TransHist(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Runs after base.OnClosed, so any Closed event handlers still see the logic object
            // before the reference is dropped.
            this.mLogic = null;
        }

    
        #region "Grid Init"

        /// <summary>
        /// Applies the dark theme and appends the 13 result columns; each call appends another full
        /// set, so calling it twice doubles the columns.
        /// </summary>
        public void InitGrid()
        {
            ExternalMethods.DoubleBuffered(grdData, true);
            grdData.ShowCellToolTips = false;
            grdData.AllowUserToAddRows = false;
            grdData.RowHeadersVisible = false;
            grdData.AllowUserToOrderColumns = false;
            // Cells cannot be edited by typing or clicking, only by code that explicitly begins an
            // edit.
            grdData.EditMode = DataGridViewEditMode.EditProgrammatically;
            grdData.AllowUserToResizeColumns = true;
            grdData.AllowUserToResizeRows = false;
            grdData.EnableHeadersVisualStyles = false;

            // Replaces the designer's AutoSize setting so the fixed 50-pixel height below takes
            // effect; that height leaves room for the two-line "Inspection Start\r\nTime" headers.
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdData.ColumnHeadersDefaultCellStyle.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point);
            grdData.ColumnHeadersDefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(64, 64, 64);
            grdData.ColumnHeadersDefaultCellStyle.ForeColor = this.ForeColor;
            grdData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdData.ColumnHeadersHeight = 50;

            grdData.Font = new System.Drawing.Font("맑은 고딕", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point);
            grdData.RowTemplate.Height = 28;
            grdData.CellBorderStyle = DataGridViewCellBorderStyle.Single;

            grdData.DefaultCellStyle.BackColor = System.Drawing.Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.ForeColor = this.ForeColor;
            // Selection swaps the normal colours: a selected cell shows light background with the
            // dark cell colour as its text.
            grdData.DefaultCellStyle.SelectionBackColor = this.ForeColor;
            grdData.DefaultCellStyle.SelectionForeColor = System.Drawing.Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;

            // 1. 컬럼 추가
            DataGridViewTextBoxColumn[] arrCol =
            {
                new DataGridViewTextBoxColumn { Width = 60, Name = "seq", HeaderText = "No.", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 180, Name = "req_time", HeaderText = "Request Time.", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 180, Name = "insp_time", HeaderText = "Inspection Start\r\nTime", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 180, Name = "comp_time", HeaderText = "Inspection End\r\nTime", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 120, Name = "eqp_id", HeaderText = "EQP ID", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 120, Name = "lot_id", HeaderText = "LOT ID", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 120, Name = "tray_id", HeaderText = "TRAY ID", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 220, Name = "product_id", HeaderText = "PRODUCT ID", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 150, Name = "model", HeaderText = "Model", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 160, Name = "ng_cat_qty", HeaderText = "No of NG Category", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 100, Name = "end_code", HeaderText = "Error Code", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 120, Name = "judge", HeaderText = "Reviewer Judge", SortMode = DataGridViewColumnSortMode.NotSortable },
                new DataGridViewTextBoxColumn { Width = 140, Name = "user_id", HeaderText = "Reviewer ID", SortMode = DataGridViewColumnSortMode.NotSortable }
            };

            foreach (var col in arrCol)
            {
                // Binds each column to the data field with the same name, for example "lot_id", so
                // bound rows fill the matching columns without any further mapping.
                col.DataPropertyName = col.Name;
            }

            this.grdData.Columns.AddRange(arrCol);


        }

        #endregion
    }
}
