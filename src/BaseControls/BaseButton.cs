/*
 * An owner-drawn button base with a transparent background. It tracks hover and press state from
 * mouse events, invalidates on each change, and paints through one of three drawing delegates that
 * subclasses assign. OnPaint first clears to the parent's back color, then chooses a delegate:
 * pressed before hover, hover before normal. In the designer, with no normal delegate, it draws
 * the bracketed Text. Subclasses build their delegates in Init, which runs from OnCreateControl
 * and not from the constructor.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class BaseButton : Control
    {
        /// <summary>
        /// These stay null until a subclass assigns them. A null delegate for the current state
        /// leaves only the cleared background; nothing else is drawn.
        /// </summary>
        protected Action<Graphics> DrawMouseNormal;
        protected Action<Graphics> DrawMouseOver;
        protected Action<Graphics> DrawMouseDown;

        private bool isMouseOver;
        private bool isMouseDown;

        public BaseButton()
        {
            // With Opaque set, the base class paints no background, so OnPaint has to cover the
            // whole surface itself, which Clear does.
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            SetStyle(ControlStyles.Opaque, true);
            BackColor = Color.Transparent;
            DoubleBuffered = true;
        }

        protected override CreateParams CreateParams
        {
            get
            {
                var param = base.CreateParams;
                param.ExStyle |= 0x20; // WS_EX_TRANSPARENT
                return param;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            UtilityHelper.SetGraphicsDefaultStyle(g);
            // Transparency is imitated by filling with the parent's back color, so painting
            // requires the control to have a Parent.
            g.Clear(Parent.BackColor);
            // Pressed is checked first. While the button is held the pointer is normally also over
            // it, and this order keeps the pressed look.
            if (isMouseDown)
            {
                DrawMouseDown?.Invoke(g);
            }
            else if (isMouseOver)
            {
                DrawMouseOver?.Invoke(g);
            }
            else if (DrawMouseNormal != null)
            {
                DrawMouseNormal.Invoke(g);
            }
            else if (DesignMode)
            {
                using (Brush b = new SolidBrush(this.ForeColor))
                {
                    g.DrawString("[" + Text + "]", this.Font, b, new PointF(10, 10));
                }
            }

            base.OnPaint(e);
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            base.OnMouseEnter(e);
            isMouseOver = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            isMouseOver = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            isMouseDown = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            isMouseDown = false;
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
            // After the base handles it, message 0x2CC also marks the button pressed and forces a
            // repaint.
            if (m.Msg == 0x2CC)
            {
                isMouseDown = true;
                Invalidate();
            }
        }

        protected override void OnLocationChanged(EventArgs e)
        {
            base.OnLocationChanged(e);
            // Repaints so the background filled from the parent is redrawn at the new position.
            Invalidate();
        }

        protected override void OnClick(EventArgs e)
        {
            // Focus comes before the base raises Click, so Click handlers already see this button
            // focused.
            Focus();
            base.OnClick(e);
        }

        protected override void OnParentBackColorChanged(EventArgs e)
        {
            base.OnParentBackColorChanged(e);
            Invalidate();
        }

        protected override void OnParentBackgroundImageChanged(EventArgs e)
        {
            base.OnParentBackgroundImageChanged(e);
            Invalidate();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            Invalidate();
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            // Init runs only after the base finishes creating the control, so it is the hook for
            // subclass setup.
            Init();
        }

        protected virtual void Init()
        {

        }
    }
}
