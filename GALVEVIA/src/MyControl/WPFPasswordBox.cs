/*
 * Hosts a WPF PasswordBox inside a WinForms UserControl through an ElementHost docked to fill it,
 * so a WinForms form gets a masked input box with brush-based colours. Most properties forward to
 * the hosted box. Colour setters keep a System.Drawing.Color in a field for the getter and give
 * the box a new SolidColorBrush built from the same A, R, G and B, while Text reads and writes the
 * password. Key presses reach the WinForms KeyDown through WPFTextBox.ToKeyEventArgs. Read-only
 * mode is kept by refusing keys in the preview handler and shifting the border colour. Static
 * class handlers select the whole password when the box gains focus or is double-clicked.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace GALVEVIA.MyControl
{
    public partial class WPFPasswordBox : UserControl
    {
        /// <summary>
        /// The getters return these fields, but the constructor sets the box's brushes to the same
        /// values directly, so a changed default here must be matched there.
        /// </summary>
        Color mBackColor = Color.FromArgb(64, 64, 64);
        Color mSelectionBackColor = Color.FromArgb(169, 169, 169);
        Color mSelectionTextColor = Color.WhiteSmoke;
        Color mTextColor = Color.WhiteSmoke;
        Color mCaretColor =  Color.WhiteSmoke;
        Color mBorderColor = Color.WhiteSmoke;
        /// <summary>
        /// Border colour saved when ReadOnly turns on and put back when it turns off.
        /// </summary>
        Color mResBorderColor = Color.WhiteSmoke;
        /// <summary>
        /// Read by TextBox_PreviewKeyDown on every key press, so a change takes effect at the next
        /// key.
        /// </summary>
        private bool mReadOnly = false;
        private System.ComponentModel.IContainer components = null;

        [Browsable(true)]
        public double BorderThickness
        {
            // Only the left side is read; the setter and the constructor here apply one uniform
            // value, so it stands for all four sides.
            get
            {
                return textBox.BorderThickness.Left;
            }
            set
            {
                textBox.BorderThickness = new System.Windows.Thickness(value);
                this.Invalidate();
            }
        }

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
                // The value comes from the hosted box, not from Control.Text; with serialization
                // Visible, the designer writes whatever is set here into the form's code.
                return this.textBox.Password;
            }
            set
            {
                // Setting it raises PasswordChanged, which the constructor turns into this
                // control's TextChanged.
                textBox.Password = value;
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set
            {
                // Without this guard, setting true twice would save the already shifted colour as
                // the restore colour and shift it again.
                if (mReadOnly == value) return;

                mReadOnly = value;

                // Leaving read-only restores the colour saved on entry, so a BorderColor set while
                // read-only is replaced at this point.
                if (!mReadOnly)
                {
                    this.BorderColor = mResBorderColor;
                    return;
                }

                // Saved before the shift, because the shifted value goes through BorderColor and
                // overwrites mBorderColor.
                this.mResBorderColor = this.mBorderColor;

                // GetBrightness is HSL lightness from 0 to 1. Light borders get darker and dark
                // ones lighter, so the change shows on either. The default WhiteSmoke, 245,245,245,
                // gives about 0.96, so it becomes 195,195,195.
                if (this.BorderColor.GetBrightness() >= 0.5f)
                {
                    // Each channel stops at 0. For example, 240,30,30 has lightness (240+30)/2/255
                    // ≈ 0.53, so it darkens to 190,0,0.
                    this.BorderColor = System.Drawing.Color.FromArgb(Math.Max(0, this.BorderColor.R - 50)
                                                                        , Math.Max(0, this.BorderColor.G - 50)
                                                                        , Math.Max(0, this.BorderColor.B - 50));
                }
                else
                {
                    // A dark border such as 64,64,64 (lightness 0.25) becomes 114,114,114, and
                    // each channel stops at 255. FromArgb with three values gives alpha 255, so a
                    // translucent border turns opaque in either branch.
                    this.BorderColor = System.Drawing.Color.FromArgb(Math.Min(255, this.BorderColor.R + 50)
                                                                        , Math.Min(255, this.BorderColor.G + 50)
                                                                        , Math.Min(255, this.BorderColor.B + 50));
                }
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

        [Browsable(true)]
        public override Color BackColor
        {
            get
            {
                return mBackColor;
            }
            // Stored in a field instead of base.BackColor, so the UserControl's own background is
            // left as it was; the docked host covers it.
            set
            {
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
        /// Both are created with the object, before the constructor body runs, so the property
        /// setters can reach them once construction has started.
        /// </summary>
        private System.Windows.Forms.Integration.ElementHost elementHost = new System.Windows.Forms.Integration.ElementHost();
        private System.Windows.Controls.PasswordBox textBox = new System.Windows.Controls.PasswordBox();
        static WPFPasswordBox()
        {
            // Class handlers act on every WPF PasswordBox in the process, not only on the one inside
            // this control, and are never removed, so they are registered once for all instances.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.PasswordBox), System.Windows.Controls.PasswordBox.PreviewMouseLeftButtonDownEvent, new System.Windows.Input.MouseButtonEventHandler(SelectivelyIgnoreMouseButton));
            // Focus from the keyboard or from SelectivelyIgnoreMouseButton both lead here, so
            // entering the box selects the whole password.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.PasswordBox), System.Windows.Controls.PasswordBox.GotKeyboardFocusEvent, new System.Windows.RoutedEventHandler(SelectAllText));
            // A double-click selects all as well.
            System.Windows.EventManager.RegisterClassHandler(typeof(System.Windows.Controls.PasswordBox), System.Windows.Controls.PasswordBox.MouseDoubleClickEvent, new System.Windows.RoutedEventHandler(SelectAllText));
        }

        public WPFPasswordBox()
        {
            // Sets the name and the 247 by 42 size first; the host added at the end fills that
            // area.
            InitializeComponent();

            this.DoubleBuffered = true;

            this.textBox.Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 64, 64, 64));
            this.textBox.BorderThickness = new System.Windows.Thickness(1.5);
            this.textBox.BorderBrush = System.Windows.Media.Brushes.WhiteSmoke;
            this.textBox.CaretBrush = System.Windows.Media.Brushes.WhiteSmoke;
            this.textBox.Foreground = System.Windows.Media.Brushes.WhiteSmoke;
            this.textBox.SelectionBrush = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(255, 169, 169, 169));
            // The selection brush is drawn at half opacity over the masked characters.
            this.textBox.SelectionOpacity = 0.5;
            this.textBox.SelectionTextBrush = System.Windows.Media.Brushes.WhiteSmoke;
            this.textBox.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
            // Left keeps the box at its desired width instead of stretching it across the host;
            // the content alignment is a separate setting.
            this.textBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
            this.textBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;

            this.elementHost.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost.Name = "elementHost";
            // The box becomes the host's child before the host joins Controls.
            this.elementHost.Child = textBox;
            
            // PasswordChanged has no WinForms counterpart, so it raises this control's TextChanged
            // with empty args, and handlers read the password back through Text.
            this.textBox.PasswordChanged += (s, e) => { OnTextChanged(EventArgs.Empty); };
            this.textBox.KeyDown += new System.Windows.Input.KeyEventHandler(TextBox_KeyDown);
            // The preview handler runs before KeyDown. A key it marks handled skips the KeyDown
            // handler above, so in read-only mode refused keys never reach the WinForms KeyDown.
            this.textBox.PreviewKeyDown += new System.Windows.Input.KeyEventHandler(TextBox_PreviewKeyDown);
            this.textBox.LostFocus += (s, e) => { OnLostFocus(EventArgs.Empty); };

            // Added last, once the host holds the configured box.
            this.Controls.Add(this.elementHost);
        }
        
        /// <summary>
        /// This runs on the preview mouse-down, before the box places its caret. It walks up from
        /// the clicked element to the enclosing PasswordBox. A source that is not a UIElement starts
        /// the walk at null, and the click passes through.
        /// </summary>
        private static void SelectivelyIgnoreMouseButton(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            System.Windows.DependencyObject parent = e.OriginalSource as System.Windows.UIElement;
            while (parent != null && !(parent is System.Windows.Controls.PasswordBox))
                parent = System.Windows.Media.VisualTreeHelper.GetParent(parent);

            if (parent != null)
            {
                var textBox = (System.Windows.Controls.PasswordBox)parent;
                // If the box already has focus, the click proceeds and places the caret. Otherwise
                // Focus fires the select-all handler, and marking the event handled stops this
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
            // OriginalSource must itself be the PasswordBox. An element inside its template does
            // not trigger SelectAll.
            var textBox = e.OriginalSource as System.Windows.Controls.PasswordBox;
            if (textBox != null)
                textBox.SelectAll();
        }

        /// <summary>
        /// Raises the WinForms KeyDown with the key the WPF box received.
        /// </summary>
        private void TextBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // The conversion maps the WPF key and adds the modifier keys held at this moment.
            KeyEventArgs tArgs = WPFTextBox.ToKeyEventArgs(e);
            OnKeyDown(tArgs);
            // A WinForms handler that sets Handled marks the WPF event handled too, so handlers
            // later on its route skip it.
            e.Handled = tArgs.Handled;
        }

        /// <summary>
        /// A PasswordBox has no read-only mode, so a read-only box takes no key here but those that
        /// move on or close: Tab, Enter and Escape.
        /// </summary>
        private void TextBox_PreviewKeyDown(object sender, System.Windows.Input.KeyEventArgs e)
        {
            // For example, Backspace in read-only mode is handled here, so the password is left as
            // it is, while Tab still moves focus.
            e.Handled = mReadOnly
                     && e.Key != System.Windows.Input.Key.Tab
                     && e.Key != System.Windows.Input.Key.Enter
                     && e.Key != System.Windows.Input.Key.Escape;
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
