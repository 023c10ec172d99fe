using System.Drawing;
using System.Windows.Forms;

using GALVEVIA.MyControl;

namespace GALVEVIA.UI
{
    /// <summary>
    /// The dark look shared by the forms laid out in code (logins, users, review settings, key
    /// groups and the SPC windows): the grid styling, grid columns and the label, box and button
    /// factories. Every call makes a new control with its own Font.
    /// </summary>
    internal static class FormStyle
    {
        private const string FONT_NAME = "맑은 고딕";

        private static readonly Color TEXT = Color.FromArgb(217, 217, 217);
        private static readonly Color FORM_BACK = Color.FromArgb(64, 64, 64);
        private static readonly Color CONTROL_BACK = Color.FromArgb(89, 89, 89);
        private static readonly Color BOX_BORDER = Color.FromArgb(195, 195, 195);
        private static readonly Color BOX_CARET = Color.FromArgb(245, 245, 245);
        private static readonly Color BOX_SELECTION = Color.FromArgb(169, 169, 169);
        private static readonly Color BOX_TEXT = Color.FromArgb(197, 197, 197);

        /// <summary>
        /// The behaviour and look InitGrid gives a grid: no user edits, one full row selected,
        /// bold 30 px headers, 28 px rows, and the selection drawn in the form's text colour.
        /// </summary>
        /// <param name="foreColor">The form's ForeColor, used for the cell and header text and
        /// the selection background.</param>
        /// <param name="readOnly">True sets the grid ReadOnly; false leaves it as it is.</param>
        internal static void StyleGrid(DataGridView grid, Color foreColor, bool readOnly = true)
        {
            grid.DoubleBuffered(true);
            grid.ShowCellToolTips = false;
            grid.AllowUserToAddRows = false;
            grid.AllowUserToDeleteRows = false;
            grid.RowHeadersVisible = false;
            grid.AllowUserToOrderColumns = false;
            if (readOnly)
                grid.ReadOnly = true;
            grid.EditMode = DataGridViewEditMode.EditProgrammatically;
            grid.AllowUserToResizeColumns = true;
            grid.AllowUserToResizeRows = false;
            grid.EnableHeadersVisualStyles = false;
            grid.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            grid.MultiSelect = false;

            grid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            grid.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
            grid.ColumnHeadersDefaultCellStyle.Font = new Font(FONT_NAME, 12F, FontStyle.Bold);
            grid.ColumnHeadersDefaultCellStyle.BackColor = FORM_BACK;
            grid.ColumnHeadersDefaultCellStyle.ForeColor = foreColor;
            grid.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            grid.ColumnHeadersHeight = 30;

            grid.Font = new Font(FONT_NAME, 11F, FontStyle.Regular);
            grid.RowTemplate.Height = 28;
            grid.CellBorderStyle = DataGridViewCellBorderStyle.Single;
            grid.DefaultCellStyle.BackColor = CONTROL_BACK;
            grid.DefaultCellStyle.ForeColor = foreColor;
            grid.DefaultCellStyle.SelectionBackColor = foreColor;
            grid.DefaultCellStyle.SelectionForeColor = CONTROL_BACK;
            grid.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
        }

        /// <summary>
        /// The grid's place and frame as InitializeComponent sets it: grey background and lines,
        /// no border.
        /// </summary>
        internal static void PlaceGrid(DataGridView grid, string name, Point location, Size size, int tabIndex)
        {
            grid.BackgroundColor = CONTROL_BACK;
            grid.BorderStyle = BorderStyle.None;
            grid.GridColor = Color.FromArgb(126, 126, 126);
            grid.Location = location;
            grid.Name = name;
            grid.Size = size;
            grid.TabIndex = tabIndex;
        }

        /// <summary>
        /// A text column that cannot be sorted. Visible and ReadOnly are only set when they differ
        /// from a new column's.
        /// </summary>
        internal static DataGridViewTextBoxColumn Column(string name, string header, int width, bool visible = true, bool readOnly = false)
        {
            var column = new DataGridViewTextBoxColumn
            {
                Name = name,
                HeaderText = header,
                Width = width,
                SortMode = DataGridViewColumnSortMode.NotSortable,
            };
            if (!visible)
                column.Visible = false;
            if (readOnly)
                column.ReadOnly = true;
            return column;
        }

        /// <summary>
        /// A bold caption in the text colour.
        /// </summary>
        /// <param name="tabIndex">Negative leaves TabIndex unset, so Controls.Add numbers it.</param>
        internal static Label Label(string name, string text, Point location, Size size,
            float fontSize = 12F, ContentAlignment align = ContentAlignment.MiddleRight, int tabIndex = -1)
        {
            var label = new Label
            {
                Font = new Font(FONT_NAME, fontSize, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = TEXT,
                Location = location,
                Name = name,
                Size = size,
                Text = text,
                TextAlign = align,
            };
            if (tabIndex >= 0)
                label.TabIndex = tabIndex;
            return label;
        }

        /// <summary>
        /// A left-aligned, vertically centred WPF text box, 29 px high.
        /// </summary>
        internal static WPFTextBox TextBox(string name, Point location, int width, WPFTextBox.eInputType inputType, bool readOnly, int tabIndex)
        {
            return new WPFTextBox
            {
                BorderColor = BOX_BORDER,
                BorderThickness = 1D,
                CaretColor = BOX_CARET,
                Font = new Font(FONT_NAME, 12F, FontStyle.Regular, GraphicsUnit.Point),
                HorizontalAlignment = System.Windows.TextAlignment.Left,
                InputType = inputType,
                Location = location,
                MaxLength = 0,
                Name = name,
                ReadOnly = readOnly,
                SelectionBackColor = BOX_SELECTION,
                SelectionTextColor = BOX_CARET,
                Size = new Size(width, 29),
                TabIndex = tabIndex,
                TextColor = BOX_TEXT,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
        }

        /// <summary>
        /// A vertically centred WPF password box, 29 px high, styled like TextBox.
        /// </summary>
        internal static WPFPasswordBox PasswordBox(string name, Point location, int width, int tabIndex)
        {
            return new WPFPasswordBox
            {
                BorderColor = BOX_BORDER,
                BorderThickness = 1D,
                CaretColor = BOX_CARET,
                Font = new Font(FONT_NAME, 12F, FontStyle.Regular, GraphicsUnit.Point),
                Location = location,
                MaxLength = 0,
                Name = name,
                ReadOnly = false,
                SelectionBackColor = BOX_SELECTION,
                SelectionTextColor = BOX_CARET,
                Size = new Size(width, 29),
                TabIndex = tabIndex,
                TextColor = BOX_TEXT,
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
        }

        /// <summary>
        /// A flat grey button with a bold caption and the hand cursor.
        /// </summary>
        internal static Button Button(string name, string text, Point location, Size size, int tabIndex)
        {
            return new Button
            {
                BackColor = CONTROL_BACK,
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = new Font(FONT_NAME, 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = TEXT,
                Location = location,
                Name = name,
                Size = size,
                TabIndex = tabIndex,
                Text = text,
                UseVisualStyleBackColor = false,
            };
        }

        /// <summary>
        /// The usual 117 x 29 button.
        /// </summary>
        internal static Button Button(string name, string text, Point location, int tabIndex)
        {
            return Button(name, text, location, new Size(117, 29), tabIndex);
        }

        /// <summary>
        /// The hidden drop-down list of groups under a group box: a padded panel filled by a
        /// borderless list. The caller adds the panel to the form and calls
        /// panel.ResumeLayout(false) once its own layout is done, as the panel is returned with
        /// its layout suspended.
        /// </summary>
        internal static Panel DropDownList(string panelName, string listName, Point location, Size size, int tabIndex, out ListBox list)
        {
            var panel = new Panel();
            list = new ListBox();
            panel.SuspendLayout();
            panel.Controls.Add(list);
            panel.Location = location;
            panel.Name = panelName;
            panel.Padding = new Padding(1);
            panel.Size = size;
            panel.TabIndex = tabIndex;
            panel.Visible = false;

            list.BackColor = Color.FromArgb(44, 44, 44);
            list.BorderStyle = BorderStyle.None;
            list.Dock = DockStyle.Fill;
            list.Font = new Font(FONT_NAME, 12F, FontStyle.Regular, GraphicsUnit.Point);
            list.ForeColor = Color.WhiteSmoke;
            list.FormattingEnabled = true;
            list.IntegralHeight = false;
            list.ItemHeight = 21;
            list.Location = new Point(1, 1);
            list.Name = listName;
            list.Size = new Size(size.Width - 2, size.Height - 2);
            list.TabIndex = 0;
            list.TabStop = false;
            return panel;
        }
    }
}
