/*
 * Hosts the inspection-history query screen, which has filter inputs for period, EQP, lot, tray
 * and product IDs, Query and Cancel buttons, a total-count label and a result grid. The
 * constructor creates a Processor.UI.InspectionHist and passes it the form, and the designer
 * exposes the buttons, labels and grid as public fields. InitGrid sets the grid's appearance and
 * its six text columns. Each column's data property name matches its column name, so a bound
 * source fills the columns by field name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace GALVEVIA.UI.FHD
{
    public partial class FrmInspectionHist : Form
    {
        /// <summary>
        /// Logic object for the screen, created in the constructor and cleared when the form
        /// closes.
        /// </summary>
        Processor.UI.InspectionHist mLogic;

        public FrmInspectionHist()
        {
            InitializeComponent();
            mLogic = new Processor.UI.InspectionHist(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            // Clears the reference so the closed form no longer holds the logic object.
            mLogic = null;
        }

        public void InitGrid()
        {
            grdData.DoubleBuffered(true);
            grdData.ShowCellToolTips = false;
            grdData.AllowUserToAddRows = false;
            grdData.RowHeadersVisible = false;
            grdData.AllowUserToOrderColumns = false;
            // Cells can change only through code, so users cannot edit the grid even though
            // ReadOnly is not set.
            grdData.EditMode = DataGridViewEditMode.EditProgrammatically;
            grdData.AllowUserToResizeColumns = true;
            grdData.AllowUserToResizeRows = false;
            grdData.EnableHeadersVisualStyles = false;
            grdData.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grdData.MultiSelect = false;

            // Turns off the designer's AutoSize header mode, because while it is active the
            // 30-pixel ColumnHeadersHeight set below is ignored.
            grdData.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grdData.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grdData.ColumnHeadersDefaultCellStyle.Font = new Font("맑은 고딕", 12F, FontStyle.Bold);
            grdData.ColumnHeadersDefaultCellStyle.BackColor = Color.FromArgb(64, 64, 64);
            grdData.ColumnHeadersDefaultCellStyle.ForeColor = ForeColor;
            grdData.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grdData.ColumnHeadersHeight = 30;

            grdData.Font = new Font("맑은 고딕", 11F, FontStyle.Regular);
            grdData.RowTemplate.Height = 28;

            grdData.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            grdData.DefaultCellStyle.BackColor = Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.ForeColor = ForeColor;
            // Selection swaps the normal colors: the selected row uses the form's light foreground
            // as its background and the cell gray as its text.
            grdData.DefaultCellStyle.SelectionBackColor = ForeColor;
            grdData.DefaultCellStyle.SelectionForeColor = Color.FromArgb(89, 89, 89);
            grdData.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            DataGridViewTextBoxColumn[] columns = new DataGridViewTextBoxColumn[]
            {
                new DataGridViewTextBoxColumn()
                {
                    // The visible widths total 160+100+180+50+80 = 570 pixels, which fits the
                    // grid's 593-pixel designer width. The hidden Message column takes no space.
                    Width = 160,
                    Name="insp_time",
                    HeaderText="Inspection Time",
                    SortMode = DataGridViewColumnSortMode.NotSortable
                },
                        new DataGridViewTextBoxColumn()
                        {
                            Width = 100,
                            Name="eqp_id",
                            HeaderText="EQP ID",
                            SortMode=DataGridViewColumnSortMode.NotSortable
                        },
                        new DataGridViewTextBoxColumn()
                        {
                            Width = 180,
                            Name="product_id",
                            HeaderText="PRODUCT ID",
                            SortMode=DataGridViewColumnSortMode.NotSortable
                        },
                        new DataGridViewTextBoxColumn()
                        {
                            Width = 50,
                            Name="judge",
                            HeaderText="Judge",
                            SortMode=DataGridViewColumnSortMode.NotSortable
                        },
                        new DataGridViewTextBoxColumn()
                        {
                            Width = 80,
                            Name="user_id",
                            HeaderText="USER ID",
                            SortMode=DataGridViewColumnSortMode.NotSortable
                        },
                        new DataGridViewTextBoxColumn()
                        {
                            Width = 100,
                            Name="message",
                            HeaderText="Message",
                            SortMode=DataGridViewColumnSortMode.NotSortable,
                            Visible=false
                        }
            };

            // Copying each Name into DataPropertyName binds columns by field name, so a source
            // needs the fields insp_time, eqp_id, product_id, judge, user_id and message.
            foreach (DataGridViewColumn column in columns)
                column.DataPropertyName = column.Name;

            // Columns are appended, not replaced, so a second call would add another six.
            grdData.Columns.AddRange(columns);
        }

    }
}
