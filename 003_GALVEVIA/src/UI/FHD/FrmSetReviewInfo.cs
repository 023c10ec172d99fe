using System;
using System.Drawing;
using System.Windows.Forms;

using GALVEVIA.MyControl;

namespace GALVEVIA.UI.FHD
{
    /// <summary>
    /// Review settings: the five shortcut keys, the two time limits and the judgement start
    /// sound. A borderless child window; the opener sets TopLevel to false and adds it to the main
    /// form. All behaviour is in Processor.UI.SetReviewInfo, which binds the controls below by
    /// Name.
    /// </summary>
    public class FrmSetReviewInfo : Form
    {
        private Processor.UI.SetReviewInfo mLogic;

        private System.ComponentModel.IContainer components = null;

        public Label lblShortcutKey_Side1;
        public Label lblShortcutKey_Side2;
        public Label lblShortcutKey_Top;
        public Label lblShortcutKey_Bottom;
        public Label lblShortcutKey_InspEnd;
        public Label lblTimeLimit_Judge;
        public Label lblTimeLimit_Confirm;
        public Label lblJudgementStartAlarm;

        public WPFTextBox txtShortcutKey_Side1;
        public WPFTextBox txtShortcutKey_Side2;
        public WPFTextBox txtShortcutKey_Top;
        public WPFTextBox txtShortcutKey_Bottom;
        public WPFTextBox txtShortcutKey_InspEnd;
        public WPFTextBox txtTimeLimit_Judge;
        public WPFTextBox txtTimeLimit_Confirm;
        public WPFTextBox txtJudgementStartAlarm;

        public Button btnSelectKeyGroup;
        public Button btnJudgementStartAlarmSel;
        public Button btnJudgementStartAlarmPlay;
        public Button btnSave;
        public Button btnCancel;

        public FrmSetReviewInfo()
        {
            InitializeComponent();

            // Created last, so every control it binds by name already exists.
            mLogic = new Processor.UI.SetReviewInfo(this);
        }

        protected override void OnClosed(EventArgs e)
        {
            base.OnClosed(e);
            mLogic = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            // Captions on the left, boxes at x 190; one row every 35 px.
            lblShortcutKey_Side1 = NewLabel("lblShortcutKey_Side1", "Side 1", 15);
            lblShortcutKey_Side2 = NewLabel("lblShortcutKey_Side2", "Side 2", 50);
            lblShortcutKey_Top = NewLabel("lblShortcutKey_Top", "Top", 85);
            lblShortcutKey_Bottom = NewLabel("lblShortcutKey_Bottom", "Bottom", 120);
            lblShortcutKey_InspEnd = NewLabel("lblShortcutKey_InspEnd", "Inspection End", 155);
            lblTimeLimit_Judge = NewLabel("lblTimeLimit_Judge", "Judge Time (ms)", 205);
            lblTimeLimit_Confirm = NewLabel("lblTimeLimit_Confirm", "Confirm Time (s)", 240);
            lblJudgementStartAlarm = NewLabel("lblJudgementStartAlarm", "Start Alarm", 290);

            // The key boxes take a key press, not typing: SetReviewInfo writes the key's name on
            // KeyDown, so the boxes are read-only to keep the typed character out.
            txtShortcutKey_Side1 = NewTextBox("txtShortcutKey_Side1", 13, 150, WPFTextBox.eInputType.Upper, true, 0);
            txtShortcutKey_Side2 = NewTextBox("txtShortcutKey_Side2", 48, 150, WPFTextBox.eInputType.Upper, true, 1);
            txtShortcutKey_Top = NewTextBox("txtShortcutKey_Top", 83, 150, WPFTextBox.eInputType.Upper, true, 2);
            txtShortcutKey_Bottom = NewTextBox("txtShortcutKey_Bottom", 118, 150, WPFTextBox.eInputType.Upper, true, 3);
            txtShortcutKey_InspEnd = NewTextBox("txtShortcutKey_InspEnd", 153, 150, WPFTextBox.eInputType.Upper, true, 4);
            txtTimeLimit_Judge = NewTextBox("txtTimeLimit_Judge", 203, 150, WPFTextBox.eInputType.Number, false, 6);
            txtTimeLimit_Confirm = NewTextBox("txtTimeLimit_Confirm", 238, 150, WPFTextBox.eInputType.Number, false, 7);
            // The path comes from the file dialog (btnJudgementStartAlarmSel).
            txtJudgementStartAlarm = NewTextBox("txtJudgementStartAlarm", 288, 280, WPFTextBox.eInputType.None, true, 8);

            btnSelectKeyGroup = NewButton("btnSelectKeyGroup", "Key Group", new Point(350, 13), new Size(117, 29), 5);
            btnJudgementStartAlarmSel = NewButton("btnJudgementStartAlarmSel", "...", new Point(475, 288), new Size(40, 29), 9);
            btnJudgementStartAlarmPlay = NewButton("btnJudgementStartAlarmPlay", "Play", new Point(520, 288), new Size(60, 29), 10);
            btnSave = NewButton("btnSave", "Save", new Point(340, 345), new Size(117, 29), 11);
            btnCancel = NewButton("btnCancel", "Cancel", new Point(463, 345), new Size(117, 29), 12);

            SuspendLayout();
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(64, 64, 64);
            ForeColor = Color.FromArgb(217, 217, 217);
            ClientSize = new Size(594, 390);
            Controls.AddRange(new Control[]
            {
                lblShortcutKey_Side1, txtShortcutKey_Side1, btnSelectKeyGroup,
                lblShortcutKey_Side2, txtShortcutKey_Side2,
                lblShortcutKey_Top, txtShortcutKey_Top,
                lblShortcutKey_Bottom, txtShortcutKey_Bottom,
                lblShortcutKey_InspEnd, txtShortcutKey_InspEnd,
                lblTimeLimit_Judge, txtTimeLimit_Judge,
                lblTimeLimit_Confirm, txtTimeLimit_Confirm,
                lblJudgementStartAlarm, txtJudgementStartAlarm, btnJudgementStartAlarmSel, btnJudgementStartAlarmPlay,
                btnSave, btnCancel
            });
            FormBorderStyle = FormBorderStyle.None;
            Name = "FrmSetReviewInfo";
            ShowInTaskbar = false;
            Text = "FrmSetReviewInfo";
            ResumeLayout(false);
        }

        private static Label NewLabel(string name, string text, int y)
        {
            return new Label
            {
                Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = new Point(10, y),
                Name = name,
                Size = new Size(175, 26),
                Text = text,
                TextAlign = ContentAlignment.MiddleRight,
            };
        }

        private static WPFTextBox NewTextBox(string name, int y, int width, WPFTextBox.eInputType inputType, bool readOnly, int tabIndex)
        {
            return new WPFTextBox
            {
                BorderColor = Color.FromArgb(195, 195, 195),
                BorderThickness = 1D,
                CaretColor = Color.FromArgb(245, 245, 245),
                Font = new Font("맑은 고딕", 12F, FontStyle.Regular, GraphicsUnit.Point),
                HorizontalAlignment = System.Windows.TextAlignment.Left,
                InputType = inputType,
                Location = new Point(190, y),
                MaxLength = 0,
                Name = name,
                ReadOnly = readOnly,
                SelectionBackColor = Color.FromArgb(169, 169, 169),
                SelectionTextColor = Color.FromArgb(245, 245, 245),
                Size = new Size(width, 29),
                TabIndex = tabIndex,
                TextColor = Color.FromArgb(197, 197, 197),
                VerticalAlignment = System.Windows.VerticalAlignment.Center,
            };
        }

        private static Button NewButton(string name, string text, Point location, Size size, int tabIndex)
        {
            return new Button
            {
                BackColor = Color.FromArgb(89, 89, 89),
                Cursor = Cursors.Hand,
                FlatStyle = FlatStyle.Flat,
                Font = new Font("맑은 고딕", 12F, FontStyle.Bold, GraphicsUnit.Point),
                ForeColor = Color.FromArgb(217, 217, 217),
                Location = location,
                Name = name,
                Size = size,
                TabIndex = tabIndex,
                Text = text,
                UseVisualStyleBackColor = false,
            };
        }
    }
}
