using System.Drawing;
using System.Windows.Forms;
using GALVEVIA.MyControl;

namespace GALVEVIA.UI.UHD
{
    /// <summary>
    /// Turns an FHD dialog into its large-display twin: twice the size, with the fonts also brought
    /// to their 96-DPI pixel size, as the UHD forms do.
    /// </summary>
    internal static class UhdLayout
    {
        private const float SCALE = 2f;

        internal static void Enlarge(Form pForm)
        {
            pForm.Scale(new SizeF(SCALE, SCALE));
            float tFactor;
            using (Graphics tGraphics = pForm.CreateGraphics())
            {
                tFactor = SCALE * 96f / tGraphics.DpiX;
            }
            EnlargeChildren(pForm, tFactor);
            pForm.Font = Scaled(pForm.Font, tFactor);
        }

        /// <summary>
        /// Children first, so that a control whose font comes from its parent is scaled once.
        /// </summary>
        private static void EnlargeChildren(Control pParent, float pFactor)
        {
            foreach (Control tControl in pParent.Controls)
            {
                if (!(tControl is WPFTextBox) && !(tControl is WPFPasswordBox))
                {
                    EnlargeChildren(tControl, pFactor);
                }
                if (tControl is ListBox tList)
                {
                    tList.ItemHeight = (int)(tList.ItemHeight * SCALE);
                }
                else if (tControl is DataGridView tGrid)
                {
                    tGrid.ColumnHeadersHeight = (int)(tGrid.ColumnHeadersHeight * SCALE);
                    tGrid.RowTemplate.Height = (int)(tGrid.RowTemplate.Height * SCALE);
                    foreach (DataGridViewColumn tColumn in tGrid.Columns)
                    {
                        tColumn.Width = (int)(tColumn.Width * SCALE);
                    }
                    tGrid.DefaultCellStyle.Font = Scaled(tGrid.DefaultCellStyle.Font ?? tGrid.Font, pFactor);
                    tGrid.ColumnHeadersDefaultCellStyle.Font = Scaled(tGrid.ColumnHeadersDefaultCellStyle.Font ?? tGrid.Font, pFactor);
                }
                tControl.Font = Scaled(tControl.Font, pFactor);
            }
        }

        private static Font Scaled(Font pFont, float pFactor)
        {
            return new Font(pFont.FontFamily, pFont.Size * pFactor, pFont.Style, pFont.Unit);
        }
    }
}
