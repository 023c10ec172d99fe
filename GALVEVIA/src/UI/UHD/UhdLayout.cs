using System.Drawing;
using System.Windows.Forms;
using GALVEVIA.MyControl;

namespace GALVEVIA.UI.UHD
{
    /// <summary>
    /// Turns an FHD dialog into its large-display twin: twice the size, with the fonts also brought
    /// to their 96-DPI pixel size, as the UHD forms do. Shrink makes an FHD twin of a UHD form,
    /// whose fonts already have that size.
    /// </summary>
    internal static class UhdLayout
    {
        internal static void Enlarge(Form pForm)
        {
            float tDpi;
            using (Graphics tGraphics = pForm.CreateGraphics())
            {
                tDpi = tGraphics.DpiX;
            }
            Rescale(pForm, 2f, 2f * 96f / tDpi);
        }

        internal static void Shrink(Form pForm)
        {
            Rescale(pForm, 0.5f, 0.5f);
        }

        private static void Rescale(Form pForm, float pScale, float pFontFactor)
        {
            pForm.Scale(new SizeF(pScale, pScale));
            ScaleChildren(pForm, pScale, pFontFactor);
            pForm.Font = Scaled(pForm.Font, pFontFactor);
        }

        /// <summary>
        /// Children first, so that a control whose font comes from its parent is scaled once.
        /// </summary>
        private static void ScaleChildren(Control pParent, float pScale, float pFactor)
        {
            foreach (Control tControl in pParent.Controls)
            {
                if (!(tControl is WPFTextBox) && !(tControl is WPFPasswordBox))
                {
                    ScaleChildren(tControl, pScale, pFactor);
                }
                if (tControl is ListBox tList)
                {
                    tList.ItemHeight = (int)(tList.ItemHeight * pScale);
                }
                else if (tControl is DataGridView tGrid)
                {
                    tGrid.ColumnHeadersHeight = (int)(tGrid.ColumnHeadersHeight * pScale);
                    tGrid.RowTemplate.Height = (int)(tGrid.RowTemplate.Height * pScale);
                    foreach (DataGridViewRow tRow in tGrid.Rows)
                    {
                        tRow.Height = (int)(tRow.Height * pScale);
                    }
                    foreach (DataGridViewColumn tColumn in tGrid.Columns)
                    {
                        tColumn.Width = (int)(tColumn.Width * pScale);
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
