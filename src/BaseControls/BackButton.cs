/*
 * Draws a text button that can show a left-pointing arrow before its caption, in three colour
 * states: normal, mouse over and mouse down. Init builds one pen and one brush per state and
 * assigns three drawing delegates (DrawMouseNormal, DrawMouseOver, DrawMouseDown) on the base
 * class. Each delegate reads the current pens, brushes, Text, Font and hasArrow at paint time. The
 * property setters therefore only swap those objects and invalidate, and the next paint picks them
 * up. The pressed drawing is shifted slightly right and down.
 */
using System.Drawing;
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BackButton : BaseButton
    {
        /// <summary>
        /// Shared by all three states; only vertical centring is set, so text keeps the default
        /// left alignment inside its rectangle.
        /// </summary>
        private StringFormat stringFormat;
        /// <summary>
        /// Arrow pens are 4 px wide in every state. The over and down pens and brushes can be the
        /// very same objects as the normal ones after their colour is reset to Empty or
        /// Transparent.
        /// </summary>
        private Pen arrowPenNormal;
        private Pen arrowPenOver;
        private Pen arrowPenDown;
        private Brush textBrushNormal;
        private Brush textBrushOver;
        private Brush textBrushDown;
        /// <summary>
        /// Read by the drawing delegates on each paint, so toggling it needs only a repaint.
        /// </summary>
        private bool hasArrow = false;

        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // Repaints so the new caption is drawn at once.
                this.Invalidate();
            }
        }

        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                // Only the normal-state brush and pen are replaced here; the over and down objects
                // are left as they are.
                textBrushNormal = new SolidBrush(value);
                arrowPenNormal = new Pen(value, 4);
                base.ForeColor = value;
            }
        }

        public Color xMouseOverForeColor
        {
            get
            {
                // Returns Empty until a hover brush exists. Every brush this class creates is a
                // SolidBrush, so the cast yields its colour.
                if (textBrushOver != null)
                {
                    return (textBrushOver as SolidBrush).Color;
                }
                return Color.Empty;
            }
            set
            {
                // Empty or Transparent means "same as normal": the state then shares the normal
                // brush and pen objects.
                if (value == Color.Empty || value == Color.Transparent)
                {
                    textBrushOver = textBrushNormal;
                    arrowPenOver = arrowPenNormal;
                }
                else
                {
                    textBrushOver = new SolidBrush(value);

                    arrowPenOver = new Pen(value, 4);
                }
                this.Invalidate();
            }
        }

        public Color xMouseDownForeColor
        {
            get
            {
                if (textBrushDown != null)
                {
                    return (textBrushDown as SolidBrush).Color;
                }
                return Color.Empty;
            }
            set
            {
                // Same rule as the hover colour: Empty or Transparent makes the pressed state
                // reuse the normal brush and pen.
                if (value == Color.Empty || value == Color.Transparent)
                {
                    textBrushDown = textBrushNormal;
                    arrowPenDown = arrowPenNormal;
                }
                else
                {
                    textBrushDown = new SolidBrush(value);

                    arrowPenDown = new Pen(value, 4);
                }
                this.Invalidate();
            }
        }

        public bool xHasArrow
        {
            get
            {
                return hasArrow;
            }
            set
            {
                this.hasArrow = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Builds all pens and brushes from ForeColor. The hover and pressed colours come from
        /// their properties only if those already hold a brush, otherwise from ForeColor. It then
        /// installs the three painters.
        /// </summary>
        protected override void Init()
        {
            stringFormat = new StringFormat();
            stringFormat.LineAlignment = StringAlignment.Center;
            arrowPenNormal = new Pen(ForeColor, 4);
            // An unset hover or pressed colour reads as Empty; as in the setters, it means the
            // normal colour.
            var overColor = xMouseOverForeColor == Color.Empty ? ForeColor : xMouseOverForeColor;
            var downColor = xMouseDownForeColor == Color.Empty ? ForeColor : xMouseDownForeColor;
            arrowPenOver = new Pen(overColor, 4);
            arrowPenDown = new Pen(downColor, 4);

            textBrushNormal = new SolidBrush(this.ForeColor);
            textBrushOver = new SolidBrush(overColor);
            textBrushDown = new SolidBrush(downColor);

            // Arrow geometry, with Font.Size 10 giving arrowSize 8. The upper stroke runs
            // (18,10)→(9,19), the lower stroke (9,17)→(18,26) and the shaft (10,18)→(26,18). The
            // -1/+1 offsets make the two strokes overlap at the tip. The text rectangle starts at
            // x = 10 + 8×2.5 = 30.
            DrawMouseNormal = (g) =>
            {
                if (hasArrow)
                {
                    int x = 10;
                    int y = 10;
                    float arrowSize = Font.Size * 0.8f;
                    g.DrawLine(arrowPenNormal, x + arrowSize, y, x - 1, y + arrowSize + 1);
                    g.DrawLine(arrowPenNormal, x - 1, y + arrowSize - 1, x + arrowSize, y + arrowSize * 2);

                    g.DrawLine(arrowPenNormal, x, y + arrowSize, x + arrowSize * 2, y + arrowSize);
                    // The arrow scales with the font but is placed at a fixed 10 px from the
                    // top-left, whatever the button height.
                    g.DrawString(Text, Font, textBrushNormal, new Rectangle((int)(x + arrowSize * 2.5), 0, Width, Height), stringFormat);
                }
                else
                {
                    g.DrawString(Text, Font, textBrushNormal, new Rectangle(0, 0, Width, Height), stringFormat);
                }
            };
            DrawMouseOver = (g) =>
            {
                if (hasArrow)
                {
                    int x = 10;
                    int y = 10;
                    float arrowSize = Font.Size * 0.8f;
                    g.DrawLine(arrowPenOver, x + arrowSize, y, x - 1, y + arrowSize + 1);
                    g.DrawLine(arrowPenOver, x - 1, y + arrowSize - 1, x + arrowSize, y + arrowSize * 2);

                    g.DrawLine(arrowPenOver, x, y + arrowSize, x + arrowSize * 2, y + arrowSize);
                    g.DrawString(Text, Font, textBrushOver, new Rectangle((int)(x + arrowSize * 2.5), 0, Width, Height), stringFormat);
                }
                else
                {
                    g.DrawString(Text, Font, textBrushOver, new Rectangle(0, 0, Width, Height), stringFormat);
                }
            };
            // Pressed look: the arrow origin moves to 11, and the text rectangle moves down by 2
            // with the arrow or by 1,1 without it.
            DrawMouseDown = (g) =>
            {
                if (hasArrow)
                {
                    int x = 11;
                    int y = 11;
                    float arrowSize = Font.Size * 0.8f;
                    g.DrawLine(arrowPenDown, x + arrowSize, y, x - 1, y + arrowSize + 1);
                    g.DrawLine(arrowPenDown, x - 1, y + arrowSize - 1, x + arrowSize, y + arrowSize * 2);

                    g.DrawLine(arrowPenDown, x, y + arrowSize, x + arrowSize * 2, y + arrowSize);
                    g.DrawString(Text, Font, textBrushDown, new Rectangle((int)(x + arrowSize * 2.5), 2, Width, Height), stringFormat);
                }
                else
                {
                    g.DrawString(Text, Font, textBrushDown, new Rectangle(1, 1, Width, Height), stringFormat);
                }
            };
        }
    }
}
