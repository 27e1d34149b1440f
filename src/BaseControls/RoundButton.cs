/*
 * A rounded-rectangle button built on BaseButton. Init creates the string format, text brush,
 * border pen, three background brushes and the rounded border path, then sets the three BaseButton
 * drawing delegates, which differ only in the background brush. Each color property replaces its
 * brush or pen when set; Empty or Transparent leaves it null, which means no fill or no border.
 * The hover, pressed and border getters read the color back from the current brush or pen.
 * Resizing rebuilds the path, and xShowCircle adds a small red dot near the top-right corner.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace WindowsPack.BaseControls
{
    /// <summary>
    /// 圆形按钮
    /// </summary>
    public class RoundButton : BaseButton
    {
        /// <summary>
        /// Used as the width and height of each corner's arc box, so the corner curve radius is
        /// half of this.
        /// </summary>
        int borderRadius = 11;
        StringFormat stringFormat;
        Brush textBrush;
        Pen borderPen;
        Brush backBrushNormal;
        Brush backBrushOver;
        Brush backBrushDown;
        GraphicsPath borderGraphPath;

        [System.ComponentModel.Category("Appearance")]
        public override string Text
        {
            get
            {
                return base.Text;
            }
            set
            {
                base.Text = value;
                // The delegates read Text on every paint, so invalidating is enough to show new
                // text.
                Invalidate();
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
                // Setting ForeColor replaces textBrush; the delegates read the field each time, so
                // they use the new brush on their next paint.
                textBrush?.Dispose();
                textBrush = new SolidBrush(value);
                base.ForeColor = value;
            }
        }

        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                backBrushNormal?.Dispose();
                // Empty or Transparent sets the brush to null, and DrawMouseNormal then skips the
                // fill entirely.
                if (value == Color.Empty || value == Color.Transparent)
                {
                    backBrushNormal = null;
                }
                else
                {
                    backBrushNormal = new SolidBrush(value);
                }
                base.BackColor = value;
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public Color xMouseOverBackColor
        {
            get
            {
                if(backBrushOver != null)
                {
                    // The cast holds because every assignment to backBrushOver creates a
                    // SolidBrush.
                    return ((SolidBrush)backBrushOver).Color;
                }
                return default(Color);
            }
            set
            {
                backBrushOver?.Dispose();
                if (value == Color.Empty || value == Color.Transparent)
                {
                    backBrushOver = null;
                }
                else
                {
                    backBrushOver = new SolidBrush(value);
                }
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public Color xMouseDownBackColor
        {
            get
            {
                if (backBrushDown != null)
                {
                    return ((SolidBrush)backBrushDown).Color;
                }
                return default(Color);
            }
            set
            {
                backBrushDown?.Dispose();
                if (value == Color.Empty || value == Color.Transparent)
                {
                    backBrushDown = null;
                }
                else
                {
                    backBrushDown = new SolidBrush(value);
                }
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public Color xBorderColor
        {
            get
            {
                if (borderPen != null)
                {
                    return borderPen.Color;
                }
                return default(Color);
            }
            set
            {
                borderPen?.Dispose();
                if (value == Color.Empty || value == Color.Transparent)
                {
                    borderPen = null;
                }
                else
                {
                    borderPen = new Pen(value);
                }
                Invalidate();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        public bool xShowCircle { get; set; }

        protected override void Init()
        {
            stringFormat = new StringFormat();
            stringFormat.Alignment = StringAlignment.Center;
            stringFormat.LineAlignment = StringAlignment.Center;

            // Rebuilds every brush and pen from the current property values and replaces what the
            // setters made earlier. An unset color becomes a non-null brush or pen of the default
            // color, not null.
            textBrush = new SolidBrush(ForeColor);
            borderPen = new Pen(xBorderColor);
            backBrushNormal = new SolidBrush(BackColor);
            backBrushOver = new SolidBrush(xMouseOverBackColor);
            backBrushDown = new SolidBrush(xMouseDownBackColor);
            // Built from the current size; OnSizeChanged rebuilds it whenever the size changes
            // later.
            borderGraphPath = GetRoundPath(new RectangleF(0, 0, Width, Height), borderRadius);

            // Created once per Init and shared by all three delegates.
            var circleBrush = new SolidBrush(System.Drawing.Color.Red);

            // The order is fill, then border over it, then centered text, then the optional dot on
            // top.
            DrawMouseNormal = g =>
            {
                if (backBrushNormal != null)
                {
                    g.FillPath(backBrushNormal, borderGraphPath);
                }
                if(borderPen != null)
                {
                    g.DrawPath(borderPen, borderGraphPath);
                }
                g.DrawString(Text, Font, textBrush, new Rectangle(0, 0, Width, Height), stringFormat);

                if(xShowCircle)
                {
                    // A 10×10 dot 8 px from the top whose left edge is 20 px from the right. On a
                    // button 100 wide it spans x 80 to 90.
                    g.FillEllipse(circleBrush, new RectangleF(Width - 20, 8, 10, 10));
                }
            };
            DrawMouseOver = g =>
            {
                if (backBrushOver != null)
                {
                    g.FillPath(backBrushOver, borderGraphPath);
                }
                if (borderPen != null)
                {
                    g.DrawPath(borderPen, borderGraphPath);
                }
                g.DrawString(Text, Font, textBrush, new Rectangle(0, 0, Width, Height), stringFormat);
                if (xShowCircle)
                {
                    g.FillEllipse(circleBrush, new RectangleF(Width - 20, 8, 10, 10));
                }
            };
            DrawMouseDown = g =>
            {
                if (backBrushDown != null)
                {
                    g.FillPath(backBrushDown, borderGraphPath);
                }
                if (borderPen != null)
                {
                    g.DrawPath(borderPen, borderGraphPath);
                }
                g.DrawString(Text, Font, textBrush, new Rectangle(0, 0, Width, Height), stringFormat);
                if (xShowCircle)
                {
                    g.FillEllipse(circleBrush, new RectangleF(Width - 20, 8, 10, 10));
                }
            };
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // Disposes the old path before replacing it. Before Init it is null and a path is
            // still built here.
            borderGraphPath?.Dispose();
            borderGraphPath = GetRoundPath(new RectangleF(0, 0, Width, Height), borderRadius);
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Traces the outline clockwise from the top-left corner: each 90-degree arc is joined to
        /// the next by a straight edge, and CloseFigure ends the shape. Both callers pass a
        /// rectangle at the origin, which the edges depend on because they use Width and Height as
        /// right and bottom coordinates.
        /// </summary>
        GraphicsPath GetRoundPath(RectangleF Rect, int radius)
        {
            // d is the corner curve radius. With radius 11, d is 5.5, and on a 100×30 button the
            // top edge runs from x 5.5 to 94.5.
            float d = radius / 2f;
            //绘制一个圓角（橢圓）
            GraphicsPath roundArc = new GraphicsPath();//创建长方形边框的椭圆path
            roundArc.AddArc(Rect.X, Rect.Y, radius, radius, 180, 90);
            roundArc.AddLine(Rect.X + d, Rect.Y, Rect.Width - d, Rect.Y);
            // The arc box's left side is Width minus radius; for width 100 that is 89, so the
            // curve meets the top edge at 94.5.
            roundArc.AddArc(Rect.X + Rect.Width - radius, Rect.Y,
            radius, radius, 270, 90);
            roundArc.AddLine(Rect.Width, Rect.Y + d, Rect.Width, Rect.Height - d);
            roundArc.AddArc(Rect.X + Rect.Width - radius, Rect.Y + Rect.Height - radius,
            radius, radius, 0, 90);
            roundArc.AddLine(Rect.Width - d, Rect.Height, Rect.X + d, Rect.Height);
            roundArc.AddArc(Rect.X, Rect.Y + Rect.Height - radius, radius, radius, 90, 90);
            roundArc.AddLine(Rect.X, Rect.Height - d, Rect.X, Rect.Y + d);
            roundArc.CloseFigure();
            return roundArc;
        }
    }
}
