/*
 * Windows Forms controls with their own look. Some only set Appearance and colours in their
 * constructor. Others override OnPaint and draw everything themselves: a bordered, labelled panel,
 * a round radio mark, a half-shaded checked mute button and a rounded button. UpDownBox wraps
 * DomainUpDown so that a string list can be bound and its selection read and set as an index.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;

namespace renbeRen.lmUI.Controls
{
    public enum lmLabelLayout { TopLeft, TopCenter }

    /// <summary>
    /// Used by lmRdoButton: with BoxText the round mark comes before the text, and with TextBox the
    /// text comes first.
    /// </summary>
    public enum DisplayOrder { BoxText, TextBox }

    /// <summary>
    /// A Panel that draws its right and bottom border lines, and its Text at LabelLayout.
    /// </summary>
    public class lmPanelWithLabel : Panel
    {
        public bool borderVisibleRight { get; set; }

        public bool borderVisibleBottom { get; set; }

        public bool isShowLabel { get; set; }

        public lmLabelLayout LabelLayout { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderVisibleRight)
            {
                // Width - 1 is the last pixel column inside the panel, so the line stays visible.
                e.Graphics.DrawLine(Pens.Gray, Width - 1, 0, Width - 1, Height - 1);
            }
            if (borderVisibleBottom)
            {
                e.Graphics.DrawLine(Pens.Gray, 0, Height - 1, Width - 1, Height - 1);
            }
            if (isShowLabel)
            {
                // TopCenter centres the measured text; text wider than the panel gives a negative
                // x and is clipped on both sides. TopLeft uses a 3 px inset.
                int x = LabelLayout == lmLabelLayout.TopCenter ? (Width - TextRenderer.MeasureText(Text, Font).Width) / 2 : 3;
                TextRenderer.DrawText(e.Graphics, Text, Font, new Point(x, 3), ForeColor);
            }
        }
    }

    /// <summary>
    /// A RadioButton in button look.
    /// </summary>
    public class lmRdo : RadioButton
    {
        public lmRdo()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            // FlatAppearance colours apply only when FlatStyle is Flat.
            FlatAppearance.CheckedBackColor = Color.LightSkyBlue;
        }
    }

    public class MICGroupARdo : lmRdo
    {
    }

    public class MICGroupBRdo : lmRdo
    {
    }

    /// <summary>
    /// A read-only DomainUpDown over a bound list.
    /// </summary>
    public class UpDownBox : DomainUpDown
    {
        public event EventHandler<EventArgs> SelectedIndexChanged;

        public UpDownBox()
        {
            // ReadOnly means the value can be changed only by choosing one of the items.
            ReadOnly = true;
            // The base SelectedItemChanged event is raised again as SelectedIndexChanged, with
            // this control as the sender.
            SelectedItemChanged += delegate (object sender, EventArgs e)
            {
                if (SelectedIndexChanged != null)
                {
                    SelectedIndexChanged(this, e);
                }
            };
        }

        public void BindingList(IList<string> list)
        {
            // Binding replaces every earlier item.
            Items.Clear();
            Items.AddRange(list.ToArray());
        }

        public int currIndex
        {
            get { return SelectedIndex; }
            set { SelectedIndex = value; }
        }
    }

    /// <summary>
    /// A RadioButton that paints a round mark of MaxRadius, with a dot of MinRadius when checked.
    /// </summary>
    public class lmRdoButton : RadioButton
    {
        public DisplayOrder DisplayOrder { get; set; }

        public int MaxRadius { get; set; } = 8;

        public int MinRadius { get; set; } = 4;

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The whole surface is painted here without base.OnPaint, so it is cleared first.
            g.Clear(BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int textWidth = TextRenderer.MeasureText(Text, Font).Width;
            bool textFirst = DisplayOrder == DisplayOrder.TextBox;
            // Worked example with MaxRadius 8: box first gives cx 9, and text first with textWidth
            // 40 gives cx 49. The extra 1 px keeps the circle's stroke from being clipped at the
            // edge.
            int cx = textFirst ? textWidth + MaxRadius + 1 : MaxRadius + 1;
            int cy = Height / 2;
            g.DrawEllipse(Pens.Gray, cx - MaxRadius, cy - MaxRadius, MaxRadius * 2, MaxRadius * 2);
            if (Checked)
            {
                g.FillEllipse(Brushes.DodgerBlue, cx - MinRadius, cy - MinRadius, MinRadius * 2, MinRadius * 2);
            }
            // With the defaults, box-first text starts at x 20, while the circle spans 1 to 17,
            // which leaves a 3 px gap.
            Rectangle text = new Rectangle(textFirst ? 0 : MaxRadius * 2 + 4, 0, textWidth, Height);
            TextRenderer.DrawText(g, Text, Font, text, ForeColor, TextFormatFlags.VerticalCenter);
        }
    }

    public class lmComboBox : ComboBox
    {
    }

    /// <summary>
    /// A CheckBox in button look; isMute is its Checked.
    /// </summary>
    public class ChkMute : CheckBox
    {
        public ChkMute()
        {
            Appearance = Appearance.Button;
            TextAlign = ContentAlignment.MiddleCenter;
            FlatAppearance.CheckedBackColor = Color.IndianRed;
        }

        public bool isMute
        {
            get { return Checked; }
            set { Checked = value; }
        }

        /// <summary>
        /// Mono paints no CheckedBackColor for a flat button with a background image, so a checked one is shaded here.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (Checked)
            {
                // Alpha 128 shades the button half-way, so its background image stays visible
                // under the colour.
                using (Brush brush = new SolidBrush(Color.FromArgb(128, FlatAppearance.CheckedBackColor)))
                {
                    pevent.Graphics.FillRectangle(brush, ClientRectangle);
                }
            }
        }

        public void RegisterCheckedChangedHandler(EventHandler handler)
        {
            // Handlers are added, so several can be registered.
            CheckedChanged += handler;
        }
    }

    /// <summary>
    /// A Button painted with its corners rounded by CornerRadius.
    /// </summary>
    public class lmButton : Button
    {
        public int CornerRadius { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            // The areas outside the rounded path show the parent's colour, so the corners look cut
            // away.
            g.Clear(Parent == null ? BackColor : Parent.BackColor);
            g.SmoothingMode = SmoothingMode.AntiAlias;
            // d is the arc diameter. Max with 1 keeps AddArc from getting a zero size when
            // CornerRadius is 0. Example: CornerRadius 6 gives d 12.
            int d = Math.Max(CornerRadius * 2, 1);
            using (GraphicsPath path = new GraphicsPath())
            {
                path.AddArc(0, 0, d, d, 180, 90);
                // The -1 keeps the right and bottom arcs inside the client area, so the border is
                // not clipped.
                path.AddArc(Width - d - 1, 0, d, d, 270, 90);
                path.AddArc(Width - d - 1, Height - d - 1, d, d, 0, 90);
                path.AddArc(0, Height - d - 1, d, d, 90, 90);
                path.CloseFigure();
                // A focused button is filled light blue, and any other button grey.
                g.FillPath(Focused ? Brushes.LightSkyBlue : Brushes.Gainsboro, path);
                g.DrawPath(Pens.Gray, path);
            }
            TextRenderer.DrawText(g, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }
    }
}
