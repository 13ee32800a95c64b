// Stand-in for WPS Presentation (the host program): a shape's text, one string with a colour per
// character. Paragraphs end with "\r"; text set with "\r\n" or "\n" is stored with "\r".
// With ppAutoSizeShapeToFitText the shape takes the size of its text with fixed plain metrics:
// every character is CharWidth wide, every line LineHeight high, one line per paragraph (or per
// wrapped line when WordWrap is on), plus the margins.
using System;
using System.Collections.Generic;
using System.Linq;

namespace PowerPoint
{
    internal class TextHolder
    {
        internal const float CharWidth = 10, LineHeight = 20;
        internal readonly Shape Owner;
        internal string Text = "";
        internal List<int> Colors = new List<int>();
        internal List<ActionSetting> Links = new List<ActionSetting>();

        internal TextHolder(Shape owner) { Owner = owner; }

        /// <summary>Replaces length characters from start (0-based); new ones take the colour before them.</summary>
        internal void Replace(int start, int length, string text)
        {
            text = text.Replace("\r\n", "\r").Replace("\n", "\r");
            int color = Colors.Count == 0 ? 0 : Colors[Math.Max(0, Math.Min(start, Colors.Count) - 1)];
            Text = Text.Substring(0, start) + text + Text.Substring(start + length);
            Colors.RemoveRange(start, length);
            Colors.InsertRange(start, Enumerable.Repeat(color, text.Length));
            int delta = text.Length - length;
            foreach (ActionSetting link in Links.ToList())
            {
                if (link.Start >= start + length) { link.Start += delta; }
                else if (link.Start + link.Length > start) { link.Length = Math.Max(0, Math.Min(link.Length + delta, Text.Length - link.Start)); }
                if (link.Length == 0) { Links.Remove(link); }
            }
            Owner.TextFrame.Fit();
        }
    }

    public class TextFrame
    {
        internal readonly TextHolder Holder;
        private PpAutoSize autoSize = PpAutoSize.ppAutoSizeNone;
        private MsoTriState wordWrap = MsoTriState.msoTrue;

        internal TextFrame(Shape shape)
        {
            Holder = new TextHolder(shape);
            MarginLeft = MarginRight = 7.2f;
            MarginTop = MarginBottom = 3.6f;
        }

        public MsoTriState HasText { get { return Holder.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }

        public TextRange TextRange { get { return new TextRange(Holder, 0, -1); } }

        public float MarginLeft { get; set; }

        public float MarginRight { get; set; }

        public float MarginTop { get; set; }

        public float MarginBottom { get; set; }

        public MsoTriState WordWrap
        {
            get { return wordWrap; }
            set { wordWrap = value; Fit(); }
        }

        public PpAutoSize AutoSize
        {
            get { return autoSize; }
            set { autoSize = value; Fit(); }
        }

        public void DeleteText() { Holder.Replace(0, Holder.Text.Length, ""); }

        /// <summary>With ppAutoSizeShapeToFitText the shape takes the size of its text.</summary>
        internal void Fit()
        {
            if (autoSize != PpAutoSize.ppAutoSizeShapeToFitText) { return; }
            string[] paragraphs = Holder.Text.Split('\r');
            Shape shape = Holder.Owner;
            if (wordWrap == MsoTriState.msoTrue)
            {
                // Lines break after any character, not at spaces as the host wraps. For example, a
                // 25-character paragraph in a shape 114.4 wide gives (114.4 - 7.2 - 7.2) / 10 = 10
                // characters per line, so 3 lines, and a height of 3 * 20 + 3.6 + 3.6 = 67.2.
                int perLine = Math.Max(1, (int)Math.Floor((shape.Width - MarginLeft - MarginRight) / TextHolder.CharWidth));
                int lines = paragraphs.Sum(p => Math.Max(1, (p.Length + perLine - 1) / perLine));
                shape.Height = lines * TextHolder.LineHeight + MarginTop + MarginBottom;
            }
            else
            {
                shape.Width = paragraphs.Max(p => p.Length) * TextHolder.CharWidth + MarginLeft + MarginRight;
                shape.Height = paragraphs.Length * TextHolder.LineHeight + MarginTop + MarginBottom;
            }
        }

        internal void CopyFrom(TextFrame other)
        {
            Holder.Text = other.Holder.Text;
            Holder.Colors = other.Holder.Colors.ToList();
            foreach (ActionSetting link in other.Holder.Links)
            {
                ActionSetting copy = new ActionSetting(link.When) { Owner = Holder, Start = link.Start, Length = link.Length };
                copy.CopyFrom(link);
                Holder.Links.Add(copy);
            }
            MarginLeft = other.MarginLeft;
            MarginRight = other.MarginRight;
            MarginTop = other.MarginTop;
            MarginBottom = other.MarginBottom;
            wordWrap = other.wordWrap;
            autoSize = other.autoSize;
        }
    }

    /// <summary>A run of a shape's characters; length -1 runs to the end of the text.</summary>
    public class TextRange
    {
        internal readonly TextHolder Holder;
        private readonly int start, length;

        internal TextRange(TextHolder holder, int start, int length)
        {
            Holder = holder;
            this.start = start;
            this.length = length;
        }

        internal int Start { get { return Math.Min(start, Holder.Text.Length); } }

        internal int Length { get { return length < 0 ? Holder.Text.Length - Start : Math.Max(0, Math.Min(length, Holder.Text.Length - Start)); } }

        public string Text
        {
            get { return Holder.Text.Substring(Start, Length); }
            set { Holder.Replace(Start, Length, value); }
        }

        /// <summary>1-based; a length of -1 means one character.</summary>
        public TextRange Characters(int Start, int Length)
        {
            return new TextRange(Holder, this.Start + Start - 1, Length == -1 ? 1 : Length);
        }

        public Font Font { get { return new Font(this); } }

        /// <summary>The link of that activation over the range's first character, or a new one for the range.</summary>
        public ActionSettings ActionSettings
        {
            get
            {
                return new ActionSettings(when => Holder.Links.FirstOrDefault(l => l.When == when && l.Start <= Start && Start < l.Start + l.Length)
                    ?? new ActionSetting(when) { Owner = Holder, Start = Start, Length = Length });
            }
        }

        public void Select()
        {
            Holder.Owner.Slide.Presentation.App.ActiveWindow.Select(PpSelectionType.ppSelectionText, new Shape[0], new Slide[0], this);
        }
    }

    public class Font
    {
        internal Font(TextRange range)
        {
            Color = new ColorFormat(
                () => range.Length == 0 ? 0 : range.Holder.Colors[range.Start],
                v => { for (int i = range.Start; i < range.Start + range.Length; i++) { range.Holder.Colors[i] = v; } });
        }

        /// <summary>Get: the first character's colour; set: every character in the range.</summary>
        public ColorFormat Color { get; private set; }
    }

    public class TextFrame2
    {
        private readonly TextHolder holder;

        internal TextFrame2(TextHolder holder) { this.holder = holder; }

        public MsoTriState HasText { get { return holder.Text.Length > 0 ? MsoTriState.msoTrue : MsoTriState.msoFalse; } }

        public TextRange2 TextRange { get { return new TextRange2(holder, 0, holder.Text.Length, 1); } }
    }

    public class TextRange2
    {
        private readonly TextHolder holder;
        private readonly int start, length;

        internal TextRange2(TextHolder holder, int start, int length, int count)
        {
            this.holder = holder;
            this.start = start;
            this.length = length;
            Count = count;
        }

        public string Text { get { return holder.Text.Substring(start, length); } }

        /// <summary>The number of items (paragraphs) in the range.</summary>
        public int Count { get; private set; }

        /// <summary>The paragraphs from Start, each with its "\r"; -1, -1 gives all of them.</summary>
        public TextRange2 this[int Start, int Length]
        {
            get
            {
                List<int> starts = new List<int> { 0 };
                for (int i = 0; i < length; i++) { if (holder.Text[start + i] == '\r' && i + 1 < length) { starts.Add(i + 1); } }
                if (Start == -1) { Start = 1; Length = starts.Count; }
                int first = Start - 1, last = Math.Min(first + Length, starts.Count);
                int from = starts[first], to = last < starts.Count ? starts[last] : length;
                return new TextRange2(holder, start + from, to - from, last - first);
            }
        }

        /// <summary>1-based.</summary>
        public TextRange2 get_Characters(int Start, int Length)
        {
            int from = Math.Min(start + Start - 1, start + length);
            return new TextRange2(holder, from, Math.Min(Length, start + length - from), 1);
        }

        public void Delete() { holder.Replace(start, length, ""); }
    }
}
