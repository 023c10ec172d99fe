/*
 * Drives a review-settings dialog in which five shortcut keys, two time limits and a start-alarm
 * sound are edited and then sent to the host. The constructor binds controls by name, fills them
 * from the shared Memory values and saves each value in the control's Tag. Each Tag is the
 * baseline that btnSave_Click and Execute compare against to find what changed. Save validates the
 * input, asks for an admin login when a time limit or the sound changed, then calls Execute.
 * Execute sends an RVIF request, waits for the reply and, on success, writes the new values back
 * to Memory and refreshes the Tags.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Media;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using System.Windows.Forms;

using GALVEVIA.MyControl;
using GALVEVIA.Tools;
using GALVEVIA.UI.FHD;
using GALVEVIA.UI.UHD;
using TaskScheduler = System.Threading.Tasks.TaskScheduler;

namespace GALVEVIA.Processor.UI
{
    /// <summary>
    /// Controller for one settings form; it is not a control itself and reaches the form only
    /// through mForm.
    /// </summary>
    internal class SetReviewInfo
    {
        #region Variables
        /// <summary>
        /// The hosted form whose controls, events, cursor and message boxes this class drives.
        /// </summary>
        private Form mForm;
        #endregion

        #region Common Declaration
        /// <summary>
        /// These public properties are filled by reflection in the constructor from controls with
        /// the same Name; a property with no matching control stays null.
        /// </summary>
        public WPFTextBox txtShortcutKey_Side1 { get; set; }
        public WPFTextBox txtShortcutKey_Side2 { get; set; }
        public WPFTextBox txtShortcutKey_Top { get; set; }
        public WPFTextBox txtShortcutKey_Bottom { get; set; }
        public WPFTextBox txtShortcutKey_InspEnd { get; set; }
        public WPFTextBox txtTimeLimit_Judge { get; set; }
        public WPFTextBox txtTimeLimit_Confirm { get; set; }
        public WPFTextBox txtJudgementStartAlarm { get; set; }

        public Button btnJudgementStartAlarmSel { get; set; }
        public Button btnJudgementStartAlarmPlay { get; set; }
        public Button btnSave { get; set; }
        public Button btnCancel { get; set; }

        public Button btnSelectKeyGroup { get; set; }
        #endregion

        /// <summary>
        /// Background colour of the Side1 box, read once in the constructor after binding.
        /// </summary>
        private Color mSourceColor = Color.Empty;

        #region Constructor

        /// <summary>
        /// Wiring order matters here: properties are bound first, then Init reads Memory into them,
        /// then CreateEvent attaches handlers.
        /// </summary>
        internal SetReviewInfo(Form pForm)
        {
            mForm = pForm;
            // On close, the shared database connection is closed only when the main form hosts
            // none of the forms named below, matched by Name.
            mForm.FormClosing += (sender, e) =>
            {
                if (LogicManagement.Instance.MainForm.Controls.OfType<Form>().Where(delegate (Form _frm)
                {
                    string name = _frm.Name;
                    return ((name == "FrmInspectionHist" || name == "FrmUserRegistration") ? true :
                    ((name == "FrmTransHist") ? true :
                    ((name == "FrmSetDispatch") ? true : ((name == "FrmTransHist") ? true : false))));
                }).Count() <= 0)
                {
                    DBManagement.Instance.Close();
                }
            };

            // Each public property is matched by name against a recursive search of the form's
            // controls, and the first match is assigned; a property with no match stays unset.
            foreach (var _Property in GetType().GetProperties())
            {
                if (pForm?.Controls.Find(_Property.Name, true) is Control[] findControls && findControls.Length > 0)
                {
                    _Property.SetValue(this, findControls.First());
                }
            }

            pForm.DoubleBuffered(true);
            // Reads from a bound property, so this line depends on the binding loop above having
            // found a control named txtShortcutKey_Side1.
            mSourceColor = txtShortcutKey_Side1.BackColor;

            Init();
            CreateEvent();

            // Prepares the shared database manager; the FormClosing handler above is the matching
            // close.
            DBManagement.Instance.Init();

            mForm.Paint += mForm_Paint;

            // The Load handler records the designed size and collapses the form, and Shown starts
            // this one-shot 100 ms timer to restore that size.
            var afterSize = Size.Empty;
            System.Timers.Timer tmr = new System.Timers.Timer(100);
            tmr.Elapsed += (sender, e) =>
            {
                tmr.Stop();
                // Elapsed fires on a thread-pool thread because no SynchronizingObject is set, so
                // the resize is marshalled to the UI thread with Invoke.
                mForm.Invoke(new Action(() =>
                {
                    mForm.Size = afterSize;
                }));
            };
            mForm.Load += (sender, e) =>
            {
                afterSize = mForm.Size;
                mForm.Size = Size.Empty;
            };

            mForm.Shown += (sender, e) =>
            {
                tmr.Start();
                btnJudgementStartAlarmPlay.Focus();
            };
        }
        #endregion

        #region Event Handlers
        /// <summary>
        /// Draws a 2-pixel frame: light grey on the top and left edges, darker grey on the right
        /// and bottom edges.
        /// </summary>
        private void mForm_Paint(object sender, PaintEventArgs e)
        {
            // paint border of picture form
            using (Pen pen = new Pen(Color.FromArgb(200, 200, 200), 2))
            {
                // left top
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(mForm.Width - (int)pen.Width, 0));
                e.Graphics.DrawLine(pen, new Point(0, 0), new Point(0, mForm.Height - (int)pen.Width));
                // right bottom
                pen.Color = Color.FromArgb(127, 127, 127);
                // Edge coordinates are pulled in by the pen width so the line stays inside the
                // form; for a 400-pixel-wide form the right edge is drawn at x = 398.
                e.Graphics.DrawLine(pen, new Point(mForm.Width - (int)pen.Width, 0), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
                e.Graphics.DrawLine(pen, new Point(0, mForm.Height - (int)pen.Width), new Point(mForm.Width - (int)pen.Width, mForm.Height - (int)pen.Width));
            }

        }

        /// <summary>
        /// Plays the chosen sound, or the stored player when the text is not an existing path.
        /// </summary>
        private void btnJudgementStartAlarmPlay_Click(object sender, EventArgs e)
        {
            // An empty or blank path does nothing, not even the stored sound.
            if (txtJudgementStartAlarm.Text.Trim().Length <= 0)
            {
                return;
            }
            // After a save the box holds only the file name, so unless that name resolves from the
            // working directory, the stored Memory player is played instead.
            if (File.Exists(txtJudgementStartAlarm.Text.Trim()))
            {
                using (SoundPlayer _SoundPlayer = new SoundPlayer(txtJudgementStartAlarm.Text.Trim()))
                {
                    _SoundPlayer.Play();
                }
            }
            else
            {
                Memory.Instance.StartSoundPlayer?.Play();
            }
        }

        /// <summary>
        /// Lets the user pick a .wav file; only the text changes here, and saving is what picks up
        /// the new path through the Tag comparison.
        /// </summary>
        private void btnJudgementStartAlarmSel_Click(object sender, EventArgs e)
        {
            using (var _OpenFileDialog = new OpenFileDialog())
            {
                _OpenFileDialog.Filter = "wav files (*.wav)|*.wav";
                _OpenFileDialog.RestoreDirectory = true;

                if (_OpenFileDialog.ShowDialog() == DialogResult.OK)
                {
                    txtJudgementStartAlarm.Text = _OpenFileDialog.FileName;
                }
            }

        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure shows a message, focuses the
        /// offending box and stops.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtShortcutKey_Side1.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'SIDE1' correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtShortcutKey_Side1.Focus();
                return;
            }
            if (txtShortcutKey_Side2.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'SIDE2' correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtShortcutKey_Side2.Focus();
                return;
            }
            if (txtShortcutKey_Top.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'TOP' correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtShortcutKey_Top.Focus();
                return;
            }
            if (txtShortcutKey_Bottom.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'BOTTOM' correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtShortcutKey_Bottom.Focus();
                return;
            }
            if (txtShortcutKey_InspEnd.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the shortcut Key 'Inspection End' correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtShortcutKey_InspEnd.Focus();
                return;
            }
            if (txtTimeLimit_Judge.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the judgement time correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtTimeLimit_Judge.Focus();
                return;
            }
            // The judge time must be a whole number of at least 100 in steps of 100: 250 is
            // rejected and 300 passes; text with separators such as "1,000" fails TryParse.
            if (!int.TryParse(txtTimeLimit_Judge.Text, out int _TimeLimitJudgeValue) || _TimeLimitJudgeValue < 100 || _TimeLimitJudgeValue % 100 != 0)
            {
                mForm.ShowMessageBox("Please enter 100 or more in 100 units.", "Input Error", icon: MessageBoxIcon.Error);
                txtTimeLimit_Judge.Focus();
                return;
            }
            if (txtTimeLimit_Confirm.Text.Length <= 0)
            {
                mForm.ShowMessageBox("Enter the confirm time correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtTimeLimit_Confirm.Focus();
                return;
            }
            // The confirm time only has to parse as a positive integer.
            if (!int.TryParse(txtTimeLimit_Confirm.Text, out int _TimeLimitConfirmValue) || _TimeLimitConfirmValue <= 0)
            {
                mForm.ShowMessageBox("Enter the confirm time correctly.", "Input Error", icon: MessageBoxIcon.Error);
                txtTimeLimit_Confirm.Focus();
                return;
            }
            // _NeedSave tracks any change; _NeedAdmin tracks only changes to the time limits or
            // the sound, which require the admin login below.
            var _NeedAdmin = false;
            var _NeedSave = false;

            // Every pair of the five keys is compared once (ten comparisons), and the first box of
            // a clashing pair gets focus.
            var _arrShortcutKey = new WPFTextBox[] { txtShortcutKey_Side1, txtShortcutKey_Side2, txtShortcutKey_Top, txtShortcutKey_Bottom, txtShortcutKey_InspEnd };
            for (int i = 0; i < _arrShortcutKey.Length; i++)
            {
                for (int j = i + 1; j < _arrShortcutKey.Length; j++)
                {
                    if (_arrShortcutKey[i].Text == _arrShortcutKey[j].Text)
                    {
                        mForm.ShowMessageBox("Duplicate values exist.", "Input Error", icon: MessageBoxIcon.Error);
                        _arrShortcutKey[i].Focus();
                        return;
                    }
                }
                // A shortcut key that differs from its Tag baseline needs saving but does not need
                // admin rights.
                if (_arrShortcutKey[i].Tag.ToString() != _arrShortcutKey[i].Text)
                {
                    _NeedSave = true;
                }
            }

            if (txtTimeLimit_Judge.Tag.ToString() != txtTimeLimit_Judge.Text)
            {
                _NeedSave = true; _NeedAdmin = true;
            }

            if (txtTimeLimit_Confirm.Tag.ToString() != txtTimeLimit_Confirm.Text)
            {
                _NeedSave = true; _NeedAdmin = true;
            }
            // A changed sound path must name an existing file of at most 1,024,000 bytes before
            // anything is saved.
            if (txtJudgementStartAlarm.Tag.ToString() != txtJudgementStartAlarm.Text)
            {
                // The size check runs only when a new sound path was chosen, and only on a file
                // that exists.
                if (!File.Exists(txtJudgementStartAlarm.Text))
                {
                    mForm.ShowMessageBox("The sound file does not exist.", "File Error", icon: MessageBoxIcon.Error);
                    btnJudgementStartAlarmSel.Focus();
                    return;
                }
                FileInfo _FInfo = new FileInfo(txtJudgementStartAlarm.Text);
                if (_FInfo.Length > 1024000)
                {
                    mForm.ShowMessageBox("Sound files cannot exceed 10KB in size.", "FIle Size Error", icon: MessageBoxIcon.Error);
                    btnJudgementStartAlarmSel.Focus();
                    return;
                }
                _NeedSave = true; _NeedAdmin = true;
            }

            // When nothing differs from the Tag baselines, Save does nothing and shows no message.
            if (!_NeedSave) return;

            if (_NeedAdmin)
            {
                // The form's namespace picks the FHD or UHD variant of the login dialog; any
                // result other than OK cancels the save.
                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (var _FrmLoginAdmin = new GALVEVIA.UI.FHD.FrmLoginAdmin())
                    {
                        _FrmLoginAdmin.Owner = mForm;
                        if (_FrmLoginAdmin.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
                else
                {
                    using (var _FrmLoginAdmin = new GALVEVIA.UI.UHD.FrmLoginAdmin())
                    {
                        _FrmLoginAdmin.Owner = mForm;
                        if (_FrmLoginAdmin.ShowDialog() != DialogResult.OK)
                        {
                            return;
                        }
                    }
                }
            }

            // Execute runs as async void, so this handler returns before the host replies.
            Execute();
        }

        private void ShortcutKey_GotFocus(object sender, EventArgs e)
        {
            // Hands the focused key box to LogicManagement.ChangeIME when it gains focus.
            LogicManagement.ChangeIME((WPFTextBox)sender);
        }

        /// <summary>
        /// A key press replaces the box text with KeyboardChar.ConvertShort of the key code cast to
        /// a byte, while Escape leaves the box unchanged.
        /// </summary>
        private void ShortcutKey_KeyDown(object sender, KeyEventArgs e)
        {
            if (sender == null || e.KeyCode == Keys.Escape)
                return;

            if (e.KeyCode == Keys.Escape)
                return;

            ((WPFTextBox)sender).Text = KeyboardChar.ConvertShort((byte)e.KeyCode);
        }
        #endregion

        #region Functions

        /// <summary>
        /// Attaches the key, focus and button handlers; it must run after the properties are bound,
        /// or these subscriptions hit null.
        /// </summary>
        private void CreateEvent()
        {
            txtShortcutKey_Side1.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Side2.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Top.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_Bottom.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);
            txtShortcutKey_InspEnd.KeyDown += new KeyEventHandler(ShortcutKey_KeyDown);

            txtShortcutKey_Side1.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Side2.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Top.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_Bottom.GotFocus += new EventHandler(ShortcutKey_GotFocus);
            txtShortcutKey_InspEnd.GotFocus += new EventHandler(ShortcutKey_GotFocus);

            btnJudgementStartAlarmSel.Click += new EventHandler(btnJudgementStartAlarmSel_Click);
            btnJudgementStartAlarmPlay.Click += new EventHandler(btnJudgementStartAlarmPlay_Click);

            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.Click += (s, e) => { mForm.Close(); };

            // The five current keys are passed to the key-group dialog through the static
            // SetKeyGroup fields and copied back only when the dialog returns OK.
            btnSelectKeyGroup.Click += (s, e) =>
            {
                SetKeyGroup.Key1 = txtShortcutKey_Side1.Text;
                SetKeyGroup.Key2 = txtShortcutKey_Side2.Text;
                SetKeyGroup.Key3 = txtShortcutKey_Top.Text;
                SetKeyGroup.Key4 = txtShortcutKey_Bottom.Text;
                SetKeyGroup.Key5 = txtShortcutKey_InspEnd.Text;

                if (mForm.GetType().Namespace.Contains("FHD"))
                {
                    using (var _FrmSetKeyGroup = new GALVEVIA.UI.FHD.FrmSetKeyGroup())
                    {
                        _FrmSetKeyGroup.Owner = mForm;
                        if (_FrmSetKeyGroup.ShowDialog() != DialogResult.OK) return;
                    }
                }
                else
                {
                    using (var _FrmSetKeyGroup = new GALVEVIA.UI.UHD.FrmSetKeyGroup())
                    {
                        _FrmSetKeyGroup.Owner = mForm;
                        // On cancel the boxes keep their values.
                        if (_FrmSetKeyGroup.ShowDialog() != DialogResult.OK)
                        {
                            txtJudgementStartAlarm.Focus();
                            return;
                        }
                    }
                }

                txtShortcutKey_Side1.Text = SetKeyGroup.Key1;
                txtShortcutKey_Side2.Text = SetKeyGroup.Key2;
                txtShortcutKey_Top.Text = SetKeyGroup.Key3;
                txtShortcutKey_Bottom.Text = SetKeyGroup.Key4;
                txtShortcutKey_InspEnd.Text = SetKeyGroup.Key5;

                txtJudgementStartAlarm.Focus();
            };
        }

        /// <summary>
        /// Sends the settings to the host, waits for the reply and applies the saved values
        /// locally; every exit path resets both wait cursors.
        /// </summary>
        private async void Execute()
        {
            try
            {
                Manager.Instance.MainForm.Cursor = Cursors.WaitCursor;
                mForm.Cursor = Cursors.WaitCursor;

                // Builds a space-separated request; with judge 300 and confirm 5 it starts
                // "LIMIT_TIME=300,5 SHORTCUT_KEY=" followed by the five key bytes from
                // KeyboardChar.ConvertByte.
                string _Param = $"LIMIT_TIME={txtTimeLimit_Judge.Text.Replace(",", "")},{txtTimeLimit_Confirm.Text.Replace(",", "")} " +
                    $"SHORTCUT_KEY={KeyboardChar.ConvertByte(txtShortcutKey_Side1.Text)},{KeyboardChar.ConvertByte(txtShortcutKey_Side2.Text)},{KeyboardChar.ConvertByte(txtShortcutKey_Top.Text)},{KeyboardChar.ConvertByte(txtShortcutKey_Bottom.Text)},{KeyboardChar.ConvertByte(txtShortcutKey_InspEnd.Text)}";
                // Sound data goes out only when the path changed, with the file name cut to its
                // first 50 characters.
                if (txtJudgementStartAlarm.Tag.ToString() != txtJudgementStartAlarm.Text)
                {
                    var _FileName = Path.GetFileName(txtJudgementStartAlarm.Text);
                    if (_FileName.Length > 50)
                    {
                        _FileName = _FileName.Substring(0, 50);
                    }
                    _Param += $" SOUND_NAME=[{_FileName}] SOUND_DATA=";
                    using (FileStream _FileStream = new FileStream(txtJudgementStartAlarm.Text, FileMode.Open, FileAccess.Read))
                    {
                        var _Value = new byte[_FileStream.Length];
                        _FileStream.Read(_Value, 0, _Value.Length);
                        // Each byte becomes two hex digits with the dashes removed, so bytes 0x0A,
                        // 0xFF append "0AFF" and a 1,024,000-byte file adds 2,048,000 characters.
                        _Param += BitConverter.ToString(_Value).Replace("-", string.Empty);
                        _Value = null;
                    }
                }

                var rcvMsg = string.Empty;
                Action<string> OnResponse = (msg) => { rcvMsg = msg; };
                // OnResponse stores the reply text in rcvMsg, which the polling loop below
                // watches.
                HostManagement.Instance.Request("RVIF", _Param, OnResponse, 5);

                // Polls every 100 ms off the UI thread until a reply arrives or the host
                // connection drops; there is no other exit condition.
                await Task.Run(() =>
                {
                    while (HostManagement.Instance.Connected && rcvMsg.Length <= 0)
                    {
                        try
                        {
                            Thread.Sleep(100);
                        }
                        catch (TaskCanceledException)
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
                });
                // An empty reply, or one starting with "RVIF ", is reported as an unresponsive
                // host and nothing is applied.
                if (rcvMsg.Length <= 0 || rcvMsg.StartsWith("RVIF "))
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox("The host is unresponsive.", "Timeout", icon: MessageBoxIcon.Error);
                    return;
                }
                // A reply field RTN_CD other than "0" is treated as a failure, and its ERR_DESC
                // text is shown.
                if (rcvMsg.Parsing("RTN_CD") != "0")
                {
                    mForm.Cursor = Cursors.Default;
                    Manager.Instance.MainForm.Cursor = Cursors.Default;
                    mForm.ShowMessageBox(rcvMsg.Parsing("ERR_DESC"), "Error", icon: MessageBoxIcon.Error);
                    return;
                }

                // These parses cannot fail here because btnSave_Click already validated both
                // texts.
                Memory.Instance.InspectTimeout = int.Parse(txtTimeLimit_Judge.Text);

                Memory.Instance.InspectCompKeepTime = int.Parse(txtTimeLimit_Confirm.Text);

                // The box order matches Memory.Instance.ShortCutKeys indexes 0 to 4 as filled by
                // Init, and only changed keys are written and re-baselined.
                var _Keys = new WPFTextBox[] { txtShortcutKey_Side1, txtShortcutKey_Side2, txtShortcutKey_Top, txtShortcutKey_Bottom, txtShortcutKey_InspEnd };
                for (int i = 0; i < _Keys.Length; i++)
                {
                    if (_Keys[i].Tag.ToString() != _Keys[i].Text)
                    {
                        Memory.Instance.ShortCutKeys[i] = KeyboardChar.ConvertByte(_Keys[i].Text);
                        _Keys[i].Tag = _Keys[i].Text;
                    }
                }

                // The comparison must run before the Tag is updated, because the timeout progress
                // bar is re-ranged and reset only when the judge time really changed.
                if (txtTimeLimit_Judge.Tag.ToString() != txtTimeLimit_Judge.Text)
                {
                    LogicManagement.Instance.prgTimeout.SetReserveMaximum(Memory.Instance.InspectTimeout);
                    LogicManagement.Instance.prgTimeout.Reset();
                    txtTimeLimit_Judge.Tag = txtTimeLimit_Judge.Text;
                }

                txtTimeLimit_Confirm.Tag = txtTimeLimit_Confirm.Text;

                // The old player and its stream are disposed before a new player is built from the
                // full path and loaded at once.
                if (txtJudgementStartAlarm.Tag.ToString() != txtJudgementStartAlarm.Text)
                {
                    if (Memory.Instance.StartSoundPlayer is not null)
                    {
                        Memory.Instance.StartSoundPlayer.Stream?.Dispose();
                        Memory.Instance.StartSoundPlayer.Stream = null;
                        Memory.Instance.StartSoundPlayer.Dispose();
                    }
                    Memory.Instance.StartSoundPlayer = null;
                    Memory.Instance.StartSoundFIleName = Path.GetFileName(txtJudgementStartAlarm.Text);
                    Memory.Instance.StartSoundPlayer = new SoundPlayer(txtJudgementStartAlarm.Text);
                    Memory.Instance.StartSoundPlayer.Load();
                    // From here on the box shows the file name alone, and the Tag matches it, so
                    // reopening or saving again sees no change.
                    txtJudgementStartAlarm.Text = Memory.Instance.StartSoundFIleName;
                    txtJudgementStartAlarm.Tag = txtJudgementStartAlarm.Text;
                }

                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;

                LogicManagement.Instance.UpdateInspectionEndText();

                Manager.Instance.MainForm.Invalidate();

                mForm.ShowMessageBox("The task is complete.", "Confirm", icon: MessageBoxIcon.Information);

                // Closes the form through the Cancel button's handler once the success message is
                // dismissed.
                btnCancel.PerformClick();
            }
            catch (SqlException ex)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.ShowMessageBox(ex.Message, "DB Error", icon: MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                mForm.Cursor = Cursors.Default;
                Manager.Instance.MainForm.Cursor = Cursors.Default;
                mForm.ShowMessageBox(ex.Message, "Error", icon: MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Copies the current Memory values into the boxes and stores each text in its Tag as the
        /// baseline for change detection.
        /// </summary>
        private void Init()
        {
            txtShortcutKey_Side1.Text = KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[0]);
            txtShortcutKey_Side2.Text = KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[1]);
            txtShortcutKey_Top.Text = KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[2]);
            txtShortcutKey_Bottom.Text = KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[3]);
            txtShortcutKey_InspEnd.Text = KeyboardChar.ConvertShort(Memory.Instance.ShortCutKeys[4]);

            txtTimeLimit_Judge.Text = Memory.Instance.InspectTimeout.ToString();
            txtTimeLimit_Confirm.Text = Memory.Instance.InspectCompKeepTime.ToString();

            txtJudgementStartAlarm.Text = Memory.Instance.StartSoundFIleName;

            // The baselines are taken after the texts are set, so every box starts unchanged.
            txtShortcutKey_Side1.Tag = txtShortcutKey_Side1.Text;
            txtShortcutKey_Side2.Tag = txtShortcutKey_Side2.Text;
            txtShortcutKey_Top.Tag = txtShortcutKey_Top.Text;
            txtShortcutKey_Bottom.Tag = txtShortcutKey_Bottom.Text;
            txtShortcutKey_InspEnd.Tag = txtShortcutKey_InspEnd.Text;
            txtTimeLimit_Judge.Tag = txtTimeLimit_Judge.Text;
            txtTimeLimit_Confirm.Tag = txtTimeLimit_Confirm.Text;
            txtJudgementStartAlarm.Tag = txtJudgementStartAlarm.Text;
        }
        #endregion
    }
}
