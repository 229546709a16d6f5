using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CLCDesignerTool.Example
{
    /// <summary>
    /// A caller of the library: the four input selectors of a gate's data-select register and the
    /// four output polarities of a polarity register. Plain coloured pictures stand in for the art:
    /// grey for off, green for the line, red for the bubble.
    /// </summary>
    public class ExampleForm : Form
    {
        private readonly Bubble[] Inputs = new Bubble[4];
        private readonly PolarityOutputControl[] Polarities = new PolarityOutputControl[4];

        /// <summary>
        /// Builds the controls, loads them from the two registers and shows the registers.
        /// </summary>
        /// <param name="DataSelect">The starting value of the data-select register</param>
        /// <param name="Polarity">The starting value of the polarity register</param>
        public ExampleForm(int DataSelect, int Polarity)
        {
            ClientSize = new Size(250, 110);
            for (int i = 0; i < 4; i++)
            {
                Inputs[i] = new Bubble(AddPicture(Color.Red, i, 0), AddPicture(Color.Green, i, 0),
                                       AddPicture(Color.Gray, i, 0), 2 * i, 2);
                Inputs[i].SetFromRegister(DataSelect);
                Polarities[i] = new PolarityOutputControl(AddPicture(Color.Red, i, 1),
                                                          AddPicture(Color.Green, i, 1), i);
                Polarities[i].SetFromRegister(Polarity);
            }
            // Hooked after the controls, so that a click is handled by its control first.
            foreach (Control Picture in Controls)
                Picture.Click += new EventHandler(ShowRegisters);
            ShowRegisters(this, EventArgs.Empty);
        } //ExampleForm

        /// <summary>
        /// Adds a coloured picture to the spot of one control, all of whose pictures lie on top of
        /// each other.
        /// </summary>
        private PictureBox AddPicture(Color Colour, int Column, int Row)
        {
            PictureBox Picture = new PictureBox();
            Picture.BackColor = Colour;
            Picture.SetBounds(10 + 60 * Column, 10 + 50 * Row, 40, 40);
            Controls.Add(Picture);
            return Picture;
        } //AddPicture()

        /// <summary>
        /// Rebuilds both registers from the controls and writes them to the title and standard output.
        /// </summary>
        private void ShowRegisters(object sender, EventArgs e)
        {
            int DataSelect = 0, Polarity = 0;
            for (int i = 0; i < 4; i++)
            {
                DataSelect |= Inputs[i].ControlValue;
                Polarity |= Polarities[i].ControlValue;
            }
            Text = string.Format("GLS=0x{0:X2} POL=0x{1:X2}", DataSelect, Polarity);
            Console.WriteLine(Text);
        } //ShowRegisters()

        /// <summary>
        /// Starts the form. The optional hex arguments are the starting data-select and polarity
        /// registers, 0 when left out.
        /// </summary>
        [STAThread]
        public static void Main(string[] Args)
        {
            int DataSelect = Args.Length > 0 ? int.Parse(Args[0], NumberStyles.HexNumber) : 0;
            int Polarity = Args.Length > 1 ? int.Parse(Args[1], NumberStyles.HexNumber) : 0;
            Application.Run(new ExampleForm(DataSelect, Polarity));
        } //Main()
    } //class ExampleForm
} //namespace
