/*
 * A label that shows the part of Text starting at the " (组合" marker in red on a white patch. If
 * the marker is missing or at index 0, it paints as a normal label. Otherwise it draws the whole
 * text in black and measures where each suffix character landed. It groups characters on the same
 * line into rectangles, fills those with white, and redraws each suffix character in red at its
 * measured spot.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace WindowsPack.BaseControls
{
    public class CombineNameLabel : Label
    {
        static StringFormat format;
        static CombineNameLabel()
        {
            format = new StringFormat();
            format.Alignment = StringAlignment.Near;
            format.LineAlignment = StringAlignment.Center;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            var g = e.Graphics;
            UtilityHelper.SetGraphicsDefaultStyle(g);
            // n is -1 for null or empty text. Because the test is n <= 0, a marker at index 0 also
            // falls back, so some text must come before it.
            var n = string.IsNullOrEmpty(Text) ? -1 : Text.IndexOf(" (组合");
            if (n <= 0)
            {
                base.OnPaint(e);
                return;
            }
            var suffix = Text.Substring(n);
            var ranges = new CharacterRange[suffix.Length];
            var bounds = new RectangleF[suffix.Length];

            // For Text "Box (组合1)", n is 3 and the suffix " (组合1)" has 6 characters, so the ranges
            // cover indexes 3 through 8.
            for (int i = 0, index = n, length = suffix.Length; i < length; i++)
            {
                // Ranges are indexes into the whole Text, not into suffix, so they start at n.
                ranges[i] = new CharacterRange(index, 1);
                index++;
            }

            var rect = DisplayRectangle;

            //绘制文本
            g.DrawString(Text, Font, Brushes.Black, rect, format);
            //获取系统文本绘制的区域
            // The shared static format is mutated here, so every instance's ranges are overwritten
            // on each paint; painting stays on the UI thread. GDI+ measures at most 32 ranges at a
            // time, so a longer suffix is measured 32 characters at a time.
            var regions = new Region[ranges.Length];
            for (int k = 0; k < ranges.Length; k += 32)
            {
                format.SetMeasurableCharacterRanges(ranges.Skip(k).Take(32).ToArray());
                // CopyTo writes each batch at offset k, keeping regions[i] aligned with ranges[i].
                // For a 40-character suffix the loop measures 0–31, then 32–39.
                e.Graphics.MeasureCharacterRanges(Text, Font, rect, format).CopyTo(regions, k);
            }

            var rectList = new List<RectangleF>();
            var start = default(RectangleF);
            var end = default(RectangleF);

            // A change in Y means wrapping onto a new line: the finished line's patch is recorded
            // and a new run begins at this box.
            for (int i = 0; i < ranges.Length; i++)
            {
                var current = regions[i].GetBounds(g);
                regions[i].Dispose();
                bounds[i] = current;
                if(i == 0)
                {
                    start = current;
                    end = current;
                }
                else if(current.Y != end.Y)
                {
                    rectList.Add(new RectangleF(start.X, start.Y, end.Right, start.Height));
                    start = current;
                    end = current;
                }
                else
                {
                    end = current;
                }
            }

            // The last line is still open after the loop. A single-character line keeps its own
            // box; a longer run is widened by 2 on the left and by 4 in width.
            if(start == end)
            {
                rectList.Add(end);
            }
            else
            {
                rectList.Add(new RectangleF(start.X - 2, start.Y, end.Right + 4, start.Height));
            }

            foreach (var patch in rectList)
            {
                // The white patches cover the black suffix glyphs drawn earlier, so only the red
                // redraw shows there.
                g.FillRectangle(Brushes.White, patch);
            }
            
            for (int i = 0; i < ranges.Length; i++)
            {
                var rec = bounds[i];
                // n + i maps the suffix index back into Text, matching the ranges. The character
                // is drawn at its box's top-left corner without the StringFormat.
                g.DrawString(Text[n + i].ToString(), Font, Brushes.Red, rec.X, rec.Y);
            }
        }
    }
}
