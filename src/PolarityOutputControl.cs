/*
 * Ties a polarity bit to two picture boxes: a bubble shown when the bit is 1 (negated) and a plain
 * line shown when it is 0 (true). Clicking the bubble hides it and clears the bit, while
 * SetControl picks which image is visible from an incoming value.
 */
using System;

namespace CLCDesignerTool
{

    public class PolarityOutputControl : Bubble
    {
        public PolarityOutputControl(System.Windows.Forms.PictureBox pbBubble,
                                     System.Windows.Forms.PictureBox pbLine,
                                     int Location)
            : base(pbBubble, pbLine, Location)
        { }

        public override void pbBubble_Click(object sender, EventArgs e)
        {
            pbBubble.Visible = false;
            pbLine.Visible = true;
            SetValueToTrue();
        }

        public override void SetValueToNegated()
        {
            BitValue = 1;
        }

        public override void SetValueToTrue()
        {
            BitValue = 0;
        }

        public override void SetControl(int Value)
        {
            switch (Value)
            {
                case 0:

                    {
                        pbBubble.Visible = false;
                        pbLine.Visible = true;
                        SetValueToTrue();
                        break;
                    }

                // Any nonzero value, not just 1, counts as negated and stores 1.
                default:

                    {
                        pbBubble.Visible = true;
                        pbLine.Visible = false;
                        SetValueToNegated();
                        break;
                    }
            }
        }

    }

}
