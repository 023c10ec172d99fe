/*
 * Hosts a WPF TextBox inside a WinForms UserControl through an ElementHost docked to fill it, and
 * exposes its look and behaviour as designer properties. Colour properties keep a
 * System.Drawing.Color in a field for the getter and hand the box a new SolidColorBrush of the
 * same A, R, G and B; the constructor builds the first brushes from those same fields. InputType
 * chooses upper or lower casing, or a digits-only key filter in the preview handler. ReadOnly uses
 * the box's own IsReadOnly and also shifts the border colour. WPF key, focus and text events are
 * passed on to the WinForms side, and ToKeyEventArgs does the key conversion for WPFPasswordBox as
 * well.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    public partial class WPFTextBox:UserControl
    {
        /// <summary>
        /// The constructor builds the initial brushes from these fields, so changing a default here
        /// changes both the first look and the getters.
        /// </summary>
        Color mBackColor = Color.FromArgb(69, 69, 69);
        Color mSelectionBackColor = Color.FromArgb(169, 169, 169);
        Color mSelectionTextColor = Color.WhiteSmoke;
        Color mTextColor = Color.FromArgb(197, 197, 197);
        Color mCaretColor = Color.WhiteSmoke;
        Color mBorderColor = Color.FromArgb(195, 195, 195);
        /// <summary>
        /// Restore colour, saved when ReadOnly turns on.
        /// </summary>
        Color mResBorderColor = Color.FromArgb(195, 195, 195);

        private eInputType mInputType = eInputType.None;
        /// <summary>
        /// Only Upper and Lower map to a CharacterCasing. Number is enforced by
        /// TextBox_PreviewKeyDown alone, and None turns off both casing and filtering.
        /// </summary>
        public enum eInputType
        {
            None = 0,
            Number = 1,
            Upper = 2,
            Lower = 3
        };

        private bool mReadOnly = false;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Hides Control.TextChanged. Handlers attached through a WPFTextBox reference get the WPF
        /// TextChangedEventArgs, with this control as sender.
        /// </summary>
        public event System.Windows.Controls.TextChangedEventHandler TextChanged;


        /// <summary>
        /// Forwarded to the box; 0, the WPF default, means no limit.
        /// </summary>
        [Browsable(true)]
        public int MaxLength
        {
            get
            {
                return textBox.MaxLength;
            }
            set
            {
                textBox.MaxLength = value;
            }
        }

        [Browsable(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                // A change raises the WPF TextChanged, and so the event above.
                textBox.Text = value;
            }
        }

        [Browsable(true)]
        public double BorderThickness
        {
            get
            {
                // Only the left side is read; the setter and the constructor apply one uniform
                // value, so it stands for all four sides.
                return textBox.BorderThickness.Left;
            }
            set
            {
                textBox.BorderThickness = new System.Windows.Thickness(value);
                this.Invalidate();
            }
        }

        /// <summary>
        /// This sets TextAlignment, the alignment of text inside the box. The box's own
        /// HorizontalAlignment stays Left, as set in the constructor.
        /// </summary>
        [Browsable(true)]
        [Bindable(true)]
        public System.Windows.TextAlignment HorizontalAlignment
        {
            get
            {
                return textBox.TextAlignment;
            }
            set
            {
                textBox.TextAlignment = value;
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public eInputType InputType
        {
            get
            {
                return mInputType;
            }
            set
            {
                mInputType = value;

                // Number and None both leave casing Normal. The digit filter only acts on keys
                // pressed later, so text already in the box or set through Text is not checked.
                if (value == eInputType.Upper) { textBox.CharacterCasing = System.Windows.Controls.CharacterCasing.Upper; }
                else if (value == eInputType.Lower) { textBox.CharacterCasing = System.Windows.Controls.CharacterCasing.Lower; }
                else { textBox.CharacterCasing = System.Windows.Controls.CharacterCasing.Normal; }
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set
            {
                // Without this guard, setting true twice would save the shifted colour as the
                // restore colour and shift it again.
                if (mReadOnly == value) return;

                mReadOnly = value;
                // The box's own read-only mode blocks editing, so no key filtering is needed for
                // it here.
                textBox.IsReadOnly = value;

                if (mReadOnly)
                {
                    this.mResBorderColor = this.mBorderColor;
                    // The default 195,195,195 has lightness about 0.76, so it darkens to
                    // 145,145,145; each channel stops at 0.
                    if (this.BorderColor.GetBrightness() >= 0.5f)
                    {
                        this.BorderColor = System.Drawing.Color.FromArgb(Math.Max(0, this.BorderColor.R - 50)
                                                                            , Math.Max(0, this.BorderColor.G - 50)
                                                                            , Math.Max(0, this.BorderColor.B - 50));
                    }
                    else
                    {
                        // A dark border such as 30,30,30 becomes 80,80,80, and each channel stops
                        // at 255. FromArgb with three values gives alpha 255 in both branches.
                        this.BorderColor = System.Drawing.Color.FromArgb(Math.Min(255, this.BorderColor.R + 50)
                                                                            , Math.Min(255, this.BorderColor.G + 50)
                                                                            , Math.Min(255, this.BorderColor.B + 50));
                    }
                }
                else
                {
                    // Restores the colour saved on entry, so a BorderColor set while read-only is
                    // replaced here.
                    this.BorderColor = mResBorderColor;
                }

            }
        }

        [Browsable(true)]
        public override Color BackColor
        {
            get
            {
                return mBackColor;
            }
            set
            {
                // Stored in a field instead of base.BackColor, so the UserControl's own background
                // is unchanged; the docked host covers it.
                mBackColor = value;
                this.textBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public Color BorderColor
        {
            get
            {
                return mBorderColor;
            }
            set
            {
                mBorderColor = value;
                this.textBox.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        [Browsable(true)]
        [Bindable(true)]
        public Color CaretColor
        {
            get
            {
                return mCaretColor;
            }
            set
            {
                mCaretColor = value;
                this.textBox.CaretBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        /// <summary>
        /// Hidden from the designer and not passed to the box; the text colour comes from
        /// TextColor.
        /// </summary>
        [Browsable(false)]
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
            }
        }

        [Browsable(true)]
        public Color SelectionBackColor
        {
            get
            {
                return mSelectionBackColor;
            }
            set
            {
                mSelectionBackColor = value;
                this.textBox.SelectionBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public Color SelectionTextColor
        {
            get
            {
                return mSelectionTextColor;
            }
            set
            {
                mSelectionTextColor = value;
                this.textBox.SelectionTextBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        [Browsable(true)]
        public Color TextColor
        {
            get
            {
                return mTextColor;
            }
            set
            {
                mTextColor = value;
                this.textBox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(value.A, value.R, value.G, value.B));
                this.Invalidate();
            }
        }

        /// <summary>
        /// Sets the alignment of the content inside the box, not of the box within the host.
        /// </summary>
        [Browsable(true)]
        public System.Windows.VerticalAlignment VerticalAlignment
        {
            get
            {
                return textBox.VerticalContentAlignment;
            }
            set
            {
                textBox.VerticalContentAlignment = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Both are created with the object, before the constructor body runs.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();
        private System.Windows.Controls.TextBox textBox = new System.Windows.Controls.TextBox();
        static WPFTextBox()
        {
            // Class handlers act on every WPF TextBox in the process, not only on this control's
            // box, and are never removed, so they are registered once for all instances.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox), System.Windows.Controls.TextBox.PreviewMouseLeftButtonDownEvent, new System.Windows.Input.MouseButtonEventHandler(SelectivelyIgnoreMouseButton));
            // Focus from the keyboard or from SelectivelyIgnoreMouseButton ends here, so entering
            // the box selects all of its text.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox), System.Windows.Controls.TextBox.GotKeyboardFocusEvent, new System.Windows.RoutedEventHandler(SelectAllText));
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.TextBox), System.Windows.Controls.TextBox.MouseDoubleClickEvent, new System.Windows.RoutedEventHandler(SelectAllText));
        }

        public WPFTextBox()
        {
            InitializeComponent();
            // UserPaint with AllPaintingInWmPaint paints the control only in WM_PAINT, with no
            // separate background erase, and the double buffer draws off screen first.
            this.SetStyle(ControlStyles.DoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);

            this.textBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mBackColor.A, this.mBackColor.R, this.mBackColor.G, this.mBackColor.B));
            this.textBox.BorderThickness = new System.Windows.Thickness(1);
            this.textBox.BorderBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mBorderColor.A, this.mBorderColor.R, this.mBorderColor.G, this.mBorderColor.B));
            this.textBox.CaretBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mCaretColor.A, this.mCaretColor.R, this.mCaretColor.G, this.mCaretColor.B));
            this.textBox.Foreground = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mTextColor.A, this.mTextColor.R, this.mTextColor.G, this.mTextColor.B));
            this.textBox.SelectionBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mSelectionBackColor.A, this.mSelectionBackColor.R, this.mSelectionBackColor.G, this.mSelectionBackColor.B));
            // The selection brush is drawn at half opacity over the text.
            this.textBox.SelectionOpacity = 0.5;
            this.textBox.SelectionTextBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(this.mSelectionTextColor.A, this.mSelectionTextColor.R, this.mSelectionTextColor.G, this.mSelectionTextColor.B));
            // This is the value the HorizontalAlignment property reads back.
            this.textBox.TextAlignment = System.Windows.TextAlignment.Left;
            this.textBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.textBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Name = "elementHost";
            this.elementHost.Child = textBox;

            // Re-raised with this control as sender and the WPF args unchanged; the ?. skips the
            // call when nothing is subscribed.
            this.textBox.TextChanged += (s, e) => { TextChanged?.Invoke(this, e); };
            this.textBox.KeyDown += new System.Windows.Input.KeyEventHandler(TextBox_KeyDown);
            this.textBox.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(TextBox_PreviewKeyDown);
            this.textBox.LostFocus += (s, e) => { OnLostFocus(EventArgs.Empty); };
            // Forwarding both focus events lets WinForms GotFocus and LostFocus handlers on this
            // control fire when the inner box gains or loses focus.
            this.textBox.GotFocus += (s, e) => { OnGotFocus(EventArgs.Empty); };

            ExternalMethods.DoubleBuffered(this.elementHost, true);

            // Added last, once the host holds the configured box.
            this.Controls.Add(this.elementHost);
        }

        private static void SelectivelyIgnoreMouseButton(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // Walks up the visual tree to the enclosing TextBox. A source that is not a UIElement
            // starts the walk at null, and the click passes through.
            System.Windows.DependencyObject parent = e.OriginalSource as System.Windows.UIElement;
            while (parent != null && !(parent is System.Windows.Controls.TextBox))
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (System.Windows.Controls.TextBox)parent;
                // If the box already has focus, the click proceeds and places the caret. Otherwise
                // Focus fires the select-all handler, and marking the event handled keeps this
                // click from collapsing that selection.
                if (!textBox.IsKeyboardFocusWithin)
                {
                    textBox.Focus();
                    e.Handled = true;
                }
            }
        }

        private static void SelectAllText(object sender, System.Windows.RoutedEventArgs e)
        {
            // Acts only when the TextBox itself is the original source; an event from a part of
            // its template selects nothing.
            var textBox = e.OriginalSource as System.Windows.Controls.TextBox;
            if (textBox != null)
                textBox.SelectAll();
        }

        /// <summary>
        /// Raises the WinForms KeyDown with the key the WPF box received, so handlers written for
        /// WinForms keys (Enter, Escape, F4, Up, Down…) see it.
        /// </summary>
        private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The preview handler runs first, so a digit-mode key it refused never reaches this
            // handler.
            KeyEventArgs tArgs = ToKeyEventArgs(e);
            OnKeyDown(tArgs);
            // A WinForms handler that sets Handled marks the WPF event handled too, so handlers
            // later on its route skip it.
            e.Handled = tArgs.Handled;
        }

        /// <summary>
        /// In Number mode only digits are typed; editing, moving and function keys still pass.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // Every other mode returns here, so all keys pass unchanged.
            if (mInputType != eInputType.Number)
            {
                return;
            }
            System.Windows.Input.Key tKey = e.Key;
            // Shift is read from the current keyboard state. With it held, top-row digits give
            // symbols such as % and are refused, while NumPad digits pass either way.
            bool tShift = (System.Windows.Input.Keyboard.Modifiers & System.Windows.Input.ModifierKeys.Shift) != 0;
            bool tDigit = (tKey >= System.Windows.Input.Key.D0 && tKey <= System.Windows.Input.Key.D9 && !tShift)
                       || (tKey >= System.Windows.Input.Key.NumPad0 && tKey <= System.Windows.Input.Key.NumPad9);
            // Key.End through Key.Down covers End, Home and the four arrows, while PageUp and
            // PageDown fall outside that range. Key.System lets Alt combinations through.
            bool tControl = tKey == System.Windows.Input.Key.Back || tKey == System.Windows.Input.Key.Delete
                         || tKey == System.Windows.Input.Key.Tab || tKey == System.Windows.Input.Key.Enter
                         || tKey == System.Windows.Input.Key.Escape || tKey == System.Windows.Input.Key.System
                         || (tKey >= System.Windows.Input.Key.End && tKey <= System.Windows.Input.Key.Down)
                         || (tKey >= System.Windows.Input.Key.F1 && tKey <= System.Windows.Input.Key.F24);
            // Everything else is refused: minus, the decimal point, space and letters. Ctrl+C and
            // Ctrl+V are refused too, because C and V are neither digits nor listed keys.
            e.Handled = !tDigit && !tControl;
        }

        /// <summary>
        /// The WinForms form of a WPF key event, with the modifier keys held.
        /// </summary>
        internal static KeyEventArgs ToKeyEventArgs(System.Windows.Input.KeyEventArgs e)
        {
            // With Alt held, WPF reports Key.System and puts the real key in SystemKey. For
            // example, Alt+F4 arrives as Key.System with F4 in SystemKey, so without this swap
            // every Alt combination would map to the same key.
            System.Windows.Input.Key tKey = e.Key == System.Windows.Input.Key.System ? e.SystemKey : e.Key;
            // KeyInterop gives the Win32 virtual-key code, which equals the matching Keys member.
            // Control.ModifierKeys adds the Shift, Control and Alt keys held now, so Ctrl+S
            // becomes Keys.S | Keys.Control.
            return new KeyEventArgs((Keys)System.Windows.Input.KeyInterop.VirtualKeyFromKey(tKey) | Control.ModifierKeys);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes components when it is present; base.Dispose then disposes the child
            // controls, the host among them.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode None keeps the 247 by 42 size from being scaled by font or DPI.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyWPFTextBox
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "MyWPFTextBox";
            this.Size = new System.Drawing.Size(247, 42);
            this.ResumeLayout(false);
        }
    }
}
