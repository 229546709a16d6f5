using System;
using System.Windows.Forms;

namespace CLCDesignerTool
{
  public class Bubble : PICControl
  {
    public PictureBox pbLine;
    public PictureBox pbBubble;
    public PictureBox pbHigh;

    /// <summary>
    /// Constructor Bubble class
    /// </summary>
    /// <param name="BubblePicture">The PictureBox control with the negated-true picture</param>
    /// <param name="LinePicture">The PictureBox control with the true picture</param>
    /// <param name="HighPicture">The PictureBox control with the false picture</param>
    /// <param name="Location">The site 0..3, 0 is upper left etc.</param>
    public Bubble(PictureBox BubblePicture, PictureBox LinePicture, PictureBox HighPicture, int Location, int Size) : base (Location, Size)
    {
      pbBubble = BubblePicture;
      pbLine = LinePicture;
      pbHigh = HighPicture;    
      pbBubble.Click += new EventHandler(pbBubble_Click);
      pbLine.Click += new EventHandler(pbLine_Click);
      pbHigh.Click += new EventHandler(pbHigh_Click);
    } //Bubble

    /// <summary>
    /// Constructor for EXOR and EXNOR class
    /// </summary>
    /// <param name="BubblePicture">The PictureBox control with the negated-true picture</param>
    /// <param name="LinePicture">The PictureBox control with the true picture</param>
    /// <param name="Location">The site 0..3, 0 is upper left etc.</param>
    public Bubble(PictureBox BubblePicture, PictureBox LinePicture, int Location) 
      : base(Location)
    //pbHigh is not initialized here.
    {
      pbBubble = BubblePicture;
      pbLine = LinePicture;
      pbBubble.Click += new EventHandler(pbBubble_Click);
      pbLine.Click += new EventHandler(pbLine_Click);
    } //Bubble

    /// <summary>
    /// Clicks cycle the input: off (high picture), then true (line), then negated (bubble), then
    /// off again. Each handler hides its own picture, shows the next one and stores the matching
    /// value.
    /// </summary>
    private void pbHigh_Click(object sender, EventArgs e)
    {
      pbHigh.Visible = false; pbLine.Visible = true; SetValueToTrue();
    } //pbHigh_Click

    private void pbLine_Click(object sender, EventArgs e)
    {
      pbLine.Visible = false; pbBubble.Visible = true; SetValueToNegated();
    } //pbLine_Click

    public virtual void pbBubble_Click(object sender, EventArgs e)
    {
      pbBubble.Visible = false; pbHigh.Visible = true; SetValueToOff();
    } //pbBubble_Click

    public override void SetControl(int Value)
    //Handles the values 0, 1 and any other value
    {
      // All three pictures are hidden first so that exactly one stays visible, whatever was shown
      // before.
      pbBubble.Visible = false; pbLine.Visible = false; pbHigh.Visible = false;
      switch (Value)
      {
        case 0: pbHigh.Visible = true; SetValueToOff(); break;
        case 1: pbBubble.Visible = true; SetValueToNegated(); break;
        // Any value other than 0 or 1, such as 2 or 7, shows the true picture and stores 2.
        default: pbLine.Visible = true; SetValueToTrue(); break;
      } //switch
    } //SetControl()

    /// <summary>
    /// BitValue holds 0 for off, 1 for negated and 2 for true. SetControl takes the same numbers.
    /// </summary>
    public virtual void SetValueToOff()
    {
      BitValue = 0;
    } //SetValueToOff()

    public virtual void SetValueToNegated()
    {
      BitValue = 1;
    } //SetValueToNegated()

    public virtual void SetValueToTrue()
    {
      BitValue = 2;
    } //SetValueToTrue()
  } //class Bubble
} //namespace
