// Stand-in for the RJ Code Advance custom controls library (RJTextBox, RJButton), which is not
// served by any package registry. Only the members the forms use, drawn with plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace RJControls
{
}

namespace RJCodeAdvance.RJControls
{
}

namespace CustomControls.RJControls
{
    /// <summary>Rounded button: a Button with extra colour and border properties.</summary>
    public class RJButton : Button
    {
        public int BorderSize { get; set; }
        public int BorderRadius { get; set; }
        public Color BorderColor { get; set; }

        public Color BackgroundColor
        {
            get { return BackColor; }
            set { BackColor = value; }
        }

        public Color TextColor
        {
            get { return ForeColor; }
            set { ForeColor = value; }
        }
    }

    /// <summary>
    /// Text box with border and placeholder: a UserControl around a TextBox. The text is in
    /// Texts; PasswordChar is a switch.
    /// </summary>
    [DefaultEvent("_TextChanged")]
    public class RJTextBox : UserControl
    {
        private readonly TextBox caja = new TextBox();
        private bool passwordChar;
        private bool mostrandoPlaceholder;
        private string placeholderText = "";

        public event EventHandler _TextChanged;

        public RJTextBox()
        {
            caja.BorderStyle = BorderStyle.None;
            caja.Dock = DockStyle.Fill;
            caja.TextChanged += (s, e) => { if (!mostrandoPlaceholder) _TextChanged?.Invoke(this, e); };
            caja.Click += (s, e) => OnClick(e);
            caja.MouseClick += (s, e) => OnMouseClick(e);
            // On GotFocus, not Enter: the focus coming back to the box (after a message box,
            // through OnGotFocus) raises no Enter, and a placeholder put while it was away would
            // stay under the typed text.
            caja.GotFocus += (s, e) => QuitarPlaceholder();
            caja.Leave += (s, e) => PonerPlaceholder();
            caja.KeyDown += (s, e) => OnKeyDown(e);
            caja.KeyPress += (s, e) => OnKeyPress(e);
            Padding = new Padding(7);
            Controls.Add(caja);
        }

        public Color BorderColor { get; set; } = Color.MediumSlateBlue;
        public Color BorderFocusColor { get; set; } = Color.HotPink;
        public int BorderSize { get; set; } = 2;
        public int BorderRadius { get; set; }
        public bool UnderlinedStyle { get; set; }
        public Color PlaceholderColor { get; set; } = Color.DarkGray;

        public bool PasswordChar
        {
            get { return passwordChar; }
            set { passwordChar = value; if (!mostrandoPlaceholder) caja.UseSystemPasswordChar = value; }
        }

        public bool Multiline
        {
            get { return caja.Multiline; }
            set { caja.Multiline = value; }
        }

        public string PlaceholderText
        {
            get { return placeholderText; }
            set { placeholderText = value; caja.Text = ""; PonerPlaceholder(); }
        }

        public string Texts
        {
            get { return mostrandoPlaceholder ? "" : caja.Text; }
            set { QuitarPlaceholder(); caja.Text = value; PonerPlaceholder(); }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { base.ForeColor = value; if (!mostrandoPlaceholder) caja.ForeColor = value; }
        }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { base.BackColor = value; caja.BackColor = value; }
        }

        public override Font Font
        {
            get { return base.Font; }
            set { base.Font = value; caja.Font = value; }
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            caja.Focus();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(caja.Focused ? BorderFocusColor : BorderColor, BorderSize))
            {
                if (UnderlinedStyle)
                    e.Graphics.DrawLine(pen, 0, Height - 1, Width, Height - 1);
                else
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
        }

        private void PonerPlaceholder()
        {
            if (caja.Text != "" || placeholderText == "" || caja.Focused) return;
            mostrandoPlaceholder = true;
            caja.UseSystemPasswordChar = false;
            caja.Text = placeholderText;
            caja.ForeColor = PlaceholderColor;
        }

        private void QuitarPlaceholder()
        {
            if (!mostrandoPlaceholder) return;
            caja.Text = "";
            mostrandoPlaceholder = false;
            caja.ForeColor = ForeColor;
            caja.UseSystemPasswordChar = passwordChar;
        }
    }
}
