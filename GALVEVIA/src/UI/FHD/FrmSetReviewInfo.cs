/*
 * Lays out the review settings panel: five key boxes with a Key Group button beside the first, two
 * numeric time-limit boxes, and an alarm file path box with select and play buttons. Save and
 * Cancel sit at the bottom. SetReviewInfo is made after InitializeComponent and reads and writes
 * these controls by their Names.
 */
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

        /// <summary>
        /// Tab index 5 goes to the Key Group button, so Tab leaves the five key boxes (0 to 4) for
        /// it. It then reaches the time limits (6, 7), the alarm row (8 to 10), and Save and Cancel
        /// (11, 12).
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();

            // Captions on the left, boxes at x 190; one row every 35 px.
            lblShortcutKey_Side1 = FormStyle.Label("lblShortcutKey_Side1", "Side 1", new Point(10, 15), new Size(175, 26));
            lblShortcutKey_Side2 = FormStyle.Label("lblShortcutKey_Side2", "Side 2", new Point(10, 50), new Size(175, 26));
            lblShortcutKey_Top = FormStyle.Label("lblShortcutKey_Top", "Top", new Point(10, 85), new Size(175, 26));
            lblShortcutKey_Bottom = FormStyle.Label("lblShortcutKey_Bottom", "Bottom", new Point(10, 120), new Size(175, 26));
            lblShortcutKey_InspEnd = FormStyle.Label("lblShortcutKey_InspEnd", "Inspection End", new Point(10, 155), new Size(175, 26));
            lblTimeLimit_Judge = FormStyle.Label("lblTimeLimit_Judge", "Judge Time (ms)", new Point(10, 205), new Size(175, 26));
            lblTimeLimit_Confirm = FormStyle.Label("lblTimeLimit_Confirm", "Confirm Time (s)", new Point(10, 240), new Size(175, 26));
            lblJudgementStartAlarm = FormStyle.Label("lblJudgementStartAlarm", "Start Alarm", new Point(10, 290), new Size(175, 26));

            // The key boxes take a key press, not typing: SetReviewInfo writes the key's name on
            // KeyDown, so the boxes are read-only to keep the typed character out.
            txtShortcutKey_Side1 = FormStyle.TextBox("txtShortcutKey_Side1", new Point(190, 13), 150, WPFTextBox.eInputType.Upper, true, 0);
            txtShortcutKey_Side2 = FormStyle.TextBox("txtShortcutKey_Side2", new Point(190, 48), 150, WPFTextBox.eInputType.Upper, true, 1);
            txtShortcutKey_Top = FormStyle.TextBox("txtShortcutKey_Top", new Point(190, 83), 150, WPFTextBox.eInputType.Upper, true, 2);
            txtShortcutKey_Bottom = FormStyle.TextBox("txtShortcutKey_Bottom", new Point(190, 118), 150, WPFTextBox.eInputType.Upper, true, 3);
            txtShortcutKey_InspEnd = FormStyle.TextBox("txtShortcutKey_InspEnd", new Point(190, 153), 150, WPFTextBox.eInputType.Upper, true, 4);
            txtTimeLimit_Judge = FormStyle.TextBox("txtTimeLimit_Judge", new Point(190, 203), 150, WPFTextBox.eInputType.Number, false, 6);
            txtTimeLimit_Confirm = FormStyle.TextBox("txtTimeLimit_Confirm", new Point(190, 238), 150, WPFTextBox.eInputType.Number, false, 7);
            // The path comes from the file dialog (btnJudgementStartAlarmSel).
            txtJudgementStartAlarm = FormStyle.TextBox("txtJudgementStartAlarm", new Point(190, 288), 280, WPFTextBox.eInputType.None, true, 8);

            btnSelectKeyGroup = FormStyle.Button("btnSelectKeyGroup", "Key Group", new Point(350, 13), 5);
            btnJudgementStartAlarmSel = FormStyle.Button("btnJudgementStartAlarmSel", "...", new Point(475, 288), new Size(40, 29), 9);
            btnJudgementStartAlarmPlay = FormStyle.Button("btnJudgementStartAlarmPlay", "Play", new Point(520, 288), new Size(60, 29), 10);
            btnSave = FormStyle.Button("btnSave", "Save", new Point(340, 345), 11);
            btnCancel = FormStyle.Button("btnCancel", "Cancel", new Point(463, 345), 12);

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
    }
}
