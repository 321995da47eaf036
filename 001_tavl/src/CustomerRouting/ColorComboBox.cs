/*
 * Lists Color values in a drop-down and draws each item itself as a filled swatch with a label.
 * FillItems builds the list, Extended rebuilds it while keeping the current choice, and the
 * SelectedColor setter finds a colour by its ARGB value or appends it. Every SelectedIndex change,
 * whether from the user or from code, is raised as ColorChanged with the colour then selected.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace tavl.CustomerRouting
{
    /// <summary>
    /// Carries the colour chosen in a <see cref="ColorComboBox"/>.
    /// </summary>
    public class ColorChangeArgs : EventArgs
    {
        public ColorChangeArgs(Color color)
        {
            Color = color;
        }

        public Color Color { get; private set; }
    }

    public delegate void ColorChangedHandler(object sender, ColorChangeArgs e);

    /// <summary>
    /// Drop-down list of colours, each drawn as a swatch with its name. Without Extended it offers
    /// the basic colours only; with it, every named colour.
    /// </summary>
    public class ColorComboBox : ComboBox
    {
        private static readonly Color[] BasicColors =
        {
            Color.Black, Color.White, Color.Red, Color.Green, Color.Blue, Color.Yellow, Color.Orange,
            Color.Purple, Color.Brown, Color.Gray, Color.Cyan, Color.Magenta, Color.Lime, Color.Navy,
            Color.Maroon, Color.Olive, Color.Teal, Color.Silver
        };

        /// <summary>
        /// Starts true, so a new box lists every opaque named colour until Extended is set to
        /// false.
        /// </summary>
        private bool _extended = true;

        public ColorComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            FillItems();
        }

        public event ColorChangedHandler ColorChanged;

        public bool Extended
        {
            get { return _extended; }
            set
            {
                if (_extended == value)
                    return;
                _extended = value;
                // Read before FillItems clears the list and reapplied after it, so a colour that
                // the new list lacks is appended instead of lost.
                Color selected = SelectedColor;
                FillItems();
                SelectedColor = selected;
            }
        }

        /// <summary>
        /// A colour that is not in the list is added to it, so any colour read back from a record
        /// can be shown.
        /// </summary>
        public Color SelectedColor
        {
            get { return SelectedItem is Color ? (Color)SelectedItem : Color.Empty; }
            set
            {
                // Comparing ToArgb lets Color.FromArgb(255, 0, 0) find the Red entry, which Color
                // equality would not do because it also compares the names.
                int index = Items.Cast<Color>().ToList().FindIndex(c => c.ToArgb() == value.ToArgb());
                if (index < 0)
                    index = Items.Add(value);
                SelectedIndex = index;
            }
        }

        private void FillItems()
        {
            Items.Clear();
            // The alpha test drops Transparent, the only named colour that is not fully opaque.
            var colors = _extended
                ? typeof(Color).GetProperties(BindingFlags.Public | BindingFlags.Static)
                               .Where(p => p.PropertyType == typeof(Color))
                               .Select(p => (Color)p.GetValue(null, null))
                               .Where(c => c.A == 255)
                : BasicColors;
            foreach (Color color in colors)
                Items.Add(color);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            var handler = ColorChanged;
            if (handler != null)
                handler(this, new ColorChangeArgs(SelectedColor));
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            // Index is -1 when there is no item to draw, for example in the closed box with
            // nothing selected, so only the background and the focus are drawn.
            if (e.Index >= 0)
            {
                var color = (Color)Items[e.Index];
                // With a 16-pixel item the swatch is 20 by 12, inset 2 pixels, and the text starts
                // at X + 26, 4 pixels past the swatch's right edge.
                var swatch = new Rectangle(e.Bounds.X + 2, e.Bounds.Y + 2, 20, e.Bounds.Height - 4);
                using (var brush = new SolidBrush(color))
                    e.Graphics.FillRectangle(brush, swatch);
                e.Graphics.DrawRectangle(Pens.Black, swatch);
                // Unnamed colours show their RGB parts, so FromArgb(10, 20, 30) is labelled
                // "10;20;30".
                string name = color.IsNamedColor ? color.Name : string.Format("{0};{1};{2}", color.R, color.G, color.B);
                using (var brush = new SolidBrush(e.ForeColor))
                    e.Graphics.DrawString(name, e.Font, brush, e.Bounds.X + 26, e.Bounds.Y + 1);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
