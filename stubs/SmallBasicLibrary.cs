// Stand-in for the Small Basic runtime library, on Windows Forms.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
    public delegate void SmallBasicCallback();

    public struct Primitive
    {
        private string text;

        public static implicit operator Primitive(string text) => new Primitive { text = text };

        public static implicit operator Primitive(double number) => number.ToString();

        /// <summary>
        /// Always joins the two texts, unlike Small Basic, which adds them as numbers when both are
        /// numeric.
        /// </summary>
        public static Primitive operator +(Primitive left, Primitive right) => left.text + right.text;

        public static Primitive operator -(Primitive left, Primitive right) => left.ToNumber() - right.ToNumber();

        public static bool operator ==(Primitive left, Primitive right) => left.ToString() == right.ToString();

        public static bool operator !=(Primitive left, Primitive right) => !(left == right);

        public override string ToString() => text ?? "";

        /// <summary>
        /// Throws on empty or non-numeric text and truncates fractions, unlike Small Basic, which
        /// reads such text as 0.
        /// </summary>
        internal int ToNumber() => (int)double.Parse(text);
    }

    public static class Text
    {
        public static Primitive GetCharacter(Primitive code) => ((char)code.ToNumber()).ToString();

        public static Primitive GetLength(Primitive text) => text.ToString().Length;

        public static Primitive GetSubText(Primitive text, Primitive start, Primitive length) => string.Concat(text.ToString().Skip(start.ToNumber() - 1).Take(length.ToNumber()));
    }

    public static class GraphicsWindow
    {
        internal static readonly Form Window = new Form { ClientSize = new Size(640, 480) };
        internal static readonly List<(Rectangle At, string Text, Font Font, Brush Brush)> Texts = new List<(Rectangle, string, Font, Brush)>();
        private static Brush brush;
        private static string fontName;
        private static int fontSize;

        static GraphicsWindow()
        {
            Window.Paint += (sender, e) => Texts.ForEach(t =>
            {
                e.Graphics.FillRectangle(t.Brush, t.At);
                e.Graphics.DrawString(t.Text, t.Font, t.Brush, t.At.Location);
            });
        }

        public static Primitive BackgroundColor { set => Window.BackColor = Color.FromName(value.ToString()); }

        public static Primitive BrushColor { set => brush = new SolidBrush(Color.FromName(value.ToString())); }

        public static Primitive FontName { set => fontName = value.ToString(); }

        public static Primitive FontSize { set => fontSize = value.ToNumber(); }

        public static Primitive Width => Window.ClientSize.Width;

        public static Primitive Height => Window.ClientSize.Height;

        public static void DrawText(Primitive x, Primitive y, Primitive text) => FillRectangle(x, y, 0, 0, text.ToString());

        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height, string text = "")
        {
            Texts.Add((new Rectangle(x.ToNumber(), y.ToNumber(), width.ToNumber(), height.ToNumber()), text, new Font(fontName, fontSize), brush));
            Window.Invalidate();
        }
    }

    public static class Controls
    {
        public static event SmallBasicCallback ButtonClicked;

        public static Primitive AddTextBox(Primitive left, Primitive top) => Add(new TextBox(), left, top);

        public static Primitive AddButton(Primitive caption, Primitive left, Primitive top)
        {
            var button = new Button { Text = caption.ToString() };
            button.Click += (sender, e) => ButtonClicked?.Invoke();
            return Add(button, left, top);
        }

        public static void SetSize(Primitive name, Primitive width, Primitive height) => GraphicsWindow.Window.Controls[name.ToNumber()].Size = new Size(width.ToNumber(), height.ToNumber());

        public static Primitive GetTextBoxText(Primitive name) => GraphicsWindow.Window.Controls[name.ToNumber()].Text;

        private static Primitive Add(Control control, Primitive left, Primitive top)
        {
            control.Location = new Point(left.ToNumber(), top.ToNumber());
            GraphicsWindow.Window.Controls.Add(control);
            // Returns the control's index in the form as its name, unlike Small Basic, which
            // returns names such as TextBox1.
            return GraphicsWindow.Window.Controls.Count - 1;
        }
    }

    public static class TextWindow
    {
        /// <summary>
        /// Does nothing here, while Small Basic waits for a key while its text window is shown.
        /// </summary>
        public static void PauseIfVisible()
        {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal
{
    public static class SmallBasicApplication
    {
        public static void BeginProgram()
        {
        }

        public static void EndProgram() => Application.Run(GraphicsWindow.Window);
    }
}
