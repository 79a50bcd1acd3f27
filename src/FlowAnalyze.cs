/*
 * Tracks labels and the branches that refer to them in a row-indexed listing, and draws their
 * vertical flow lines with GDI+. AddLabel records a label's definition row and AddIfs a branch
 * row; whichever sees a name first creates its entry with the next column depth, and both widen
 * the label's row span. The draw methods then test each row against those spans. Clear resets the
 * labels and the column counter between listings.
 */
using System;
using System.Collections.Generic;

namespace OblaRio
{
    /// <summary>
    /// Holds one label's definition row, the rows that reference it, and the span between them;
    /// Pos_top and Pos_bottom are only valid after CalculationPos runs.
    /// </summary>
    public class FlowLabelItem
    {
        public string LabelName;
        public int Position;
        public int Depth;
        public List<int> ifs;
        public int Pos_top;
        public int Pos_bottom;

        public FlowLabelItem() 
        {
            LabelName = "";
            Position =0;
            Depth =0;
            ifs = new List<int>();
        }

        public void AddIf(int position)
        {
            ifs.Add(position);
            CalculationPos();
        }

        /// <summary>
        /// Sets the span to the minimum and maximum of Position and every ifs entry; the else-if
        /// suffices because top never exceeds bottom. With Position -1 the top stays -1, so ifs [5]
        /// gives a span of -1..5 until the label is defined.
        /// </summary>
        public void CalculationPos()
        {
            int top, bottom;

            top = Position;
            bottom = Position;

            for (int v=0; v<ifs.Count; v++) 
            { 
                if( ifs[v] > bottom) { bottom = ifs[v]; }
                else if(ifs[v] < top) { top = ifs[v]; }
            }

            Pos_bottom = bottom;
            Pos_top = top;
        }
    }

    public class FlowAnalyze
    {
        List<FlowLabelItem> labels;
        /// <summary>
        /// Next column index handed to a new label, so labels get columns 0, 1, 2 in order of first
        /// appearance, whether defined or referenced.
        /// </summary>
        public int CurrentDepth;

        public FlowAnalyze() 
        {
            labels = new List<FlowLabelItem>();
        }

        public void Clear()
        {
            labels.Clear();
            CurrentDepth = 0;
        }

        /// <summary>
        /// Returns -1 when no label has this name; the same linear lookup is repeated in the two
        /// methods below.
        /// </summary>
        public int GetLabelDepth(string Name)
        {
            int find = -1;
            for (int c = 0; c < labels.Count; c++)
            {
                if (labels[c].LabelName == Name) { find = c; break; }
            }

            if(find >=0) { return labels[find].Depth; }
            return -1;
        }

        /// <summary>
        /// A label seen only as a branch target also yields -1 here, so -1 alone does not mean the
        /// name is missing.
        /// </summary>
        public int GetLabelTop(string Name)
        {
            int find = -1;
            for (int c = 0; c < labels.Count; c++)
            {
                if (labels[c].LabelName == Name) { find = c; break; }
            }

            if (find >= 0) { return labels[find].Pos_top; }
            return -1;
        }

        public int GetLabelBottom(string Name)
        {
            int find = -1;
            for (int c = 0; c < labels.Count; c++)
            {
                if (labels[c].LabelName == Name) { find = c; break; }
            }

            if (find >= 0) { return labels[find].Pos_bottom; }
            return -1;
        }

        public void AddLabel(string Name, int Position)
        {
            int findedIndex = -1;
            // Empty names are ignored, so rows without a label add no entries.
            if (Name == "") { return; }

            for (int c=0; c< labels.Count; c++)
            {
                if (labels[c].LabelName == Name) { findedIndex = c; break; }
            }

            // A label first seen as a branch target had Position -1; the definition row is set
            // before it is also added as a branch, so the recalculated span covers that row and
            // the branches, and no longer -1.
            if (findedIndex >=0 ) 
            {
                labels[findedIndex].Position = Position;
                labels[findedIndex].AddIf(Position);
                return;
            }

            FlowLabelItem item = new FlowLabelItem();
            item.LabelName = Name;
            item.Position = Position;
            item.Depth = CurrentDepth++;
            item.CalculationPos();

            labels.Add(item);
        }

        public void AddIfs(string Name, int Position)
        {
            int findedIndex = -1;
            if (Name == "") { return; }

            for (int c = 0; c < labels.Count; c++)
            {
                if (labels[c].LabelName == Name) { findedIndex = c; break; }
            }

            if (findedIndex >= 0)
            {
                labels[findedIndex].AddIf(Position);
                return;
            }

            FlowLabelItem item = new FlowLabelItem();
            item.LabelName = Name;
            // The definition row is not known yet, so Position is -1 until AddLabel supplies it.
            item.Position = -1;
            item.Depth = CurrentDepth++;
            item.AddIf(Position);

            labels.Add(item);
        }

        /// <summary>
        /// Collects, in label order, the depth of every label whose span includes the row. Spans
        /// 2..5 at depth 0 and 4..9 at depth 1 give [0,1] for row 4. A row that no span covers gets
        /// the single-element array [-1], which DrawFlowVertialLineWithDepth treats as nothing to
        /// draw.
        /// </summary>
        public int[] GetLineDepth(int itemIndex)
        {            
            int[] Depths = new int[64];
            int Length=0;

            foreach (var label in labels)
            {
                if (itemIndex >= label.Pos_top && itemIndex <= label.Pos_bottom)
                {
                    Depths[Length] = label.Depth;
                    Length++;
                }
            }

            if (Length>0)
            {
                Array.Resize(ref Depths, Length);
            }
            else
            {
                Array.Resize(ref Depths, 1);
                Depths[0] = -1;
            }

            return Depths;
        }

        /// <summary>
        /// Draws one 5-pixel black line per covering label at x = Bounds.X + 25 + depth*16, so
        /// depth 2 sits 57 px in. On a span's top row the line starts near mid-height, and on its
        /// bottom row it ends near mid-height. Other rows get a full-height line, so the lines form
        /// a bracket. A one-row span takes the top case.
        /// </summary>
        public void DrawFlowVertialLine(int inIndex, System.Drawing.Graphics g, System.Drawing.Rectangle Bounds)
        {
            int[] Depths = new int[64];
            int Length = 0;

            Array.Clear(Depths, 0, Depths.Length);

            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 5);

            foreach (var label in labels)
            {
                if (inIndex >= label.Pos_top && inIndex <= label.Pos_bottom)
                {
                    Depths[Length] = label.Depth;

                    if(inIndex == label.Pos_top)
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height/2-2, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height);
                    }
                    else if (inIndex == label.Pos_bottom) 
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height/2+3);
                    }
                    else 
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height);
                    }
                    Length++; 
                }                
            }
            p.Dispose();

            if (Length > 0)
            {
                Array.Resize(ref Depths, Length);
            }
            else
            {
                Array.Resize(ref Depths, 1);
                Depths[0] = -1;
            }
        }

        /// <summary>
        /// Same as the method above, except that the end rows are trimmed by only 3 pixels instead
        /// of half the row height.
        /// </summary>
        public void DrawFlowVertialLineLong(int inIndex, System.Drawing.Graphics g, System.Drawing.Rectangle Bounds)
        {
            int[] Depths = new int[64];
            int Length = 0;

            Array.Clear(Depths, 0, Depths.Length);

            System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 5);

            foreach (var label in labels)
            {
                if (inIndex >= label.Pos_top && inIndex <= label.Pos_bottom)
                {
                    Depths[Length] = label.Depth;

                    if (inIndex == label.Pos_top)
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y + 3, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height);
                    }
                    else if (inIndex == label.Pos_bottom)
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height-3);
                    }
                    else
                    {
                        g.DrawLine(p, Bounds.X + 25 + label.Depth * 16, Bounds.Y, Bounds.X + 25 + label.Depth * 16, Bounds.Y + Bounds.Height);
                    }
                    Length++;
                }
            }
            p.Dispose();

            if (Length > 0)
            {
                Array.Resize(ref Depths, Length);
            }
            else
            {
                Array.Resize(ref Depths, 1);
                Depths[0] = -1;
            }
        }

        /// <summary>
        /// Draws plain full-height lines for depths already gathered by GetLineDepth, with no end
        /// shaping. A leading -1 skips drawing, and the array must be non-empty because Depths[0]
        /// is read.
        /// </summary>
        public void DrawFlowVertialLineWithDepth(int[] Depths, System.Drawing.Graphics g, System.Drawing.Rectangle Bounds)
        {
            if (Depths[0] >= 0)
            {
                System.Drawing.Pen p = new System.Drawing.Pen(System.Drawing.Color.Black, 5);

                foreach (var depth in Depths)
                {
                    g.DrawLine(p, Bounds.X + 25 + depth * 16, Bounds.Y, Bounds.X + 25 + depth * 16, Bounds.Y + Bounds.Height);
                }

                p.Dispose();
            }
        }
    }
    
}
