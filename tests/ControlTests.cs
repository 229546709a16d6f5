/*
 * Tests check that register-backed controls read their field from a register byte and give it back
 * in place, and that clicks on gate pictures step through their states. Each test builds a control
 * over the shared pictures, then loads values or raises clicks. It compares the visible picture,
 * through Shown, together with BitValue and ControlValue.
 */
using System;
using System.Windows.Forms;
using Xunit;

namespace CLCDesignerTool.Tests
{
    /// <summary>
    /// A PictureBox whose click can be raised by a test, so that the handlers the controls wire run.
    /// </summary>
    public class ClickablePictureBox : PictureBox
    {
        /// <summary>
        /// Raises the Click event as a user's click would.
        /// </summary>
        public void PerformClick()
        {
            // OnClick raises Click to every handler the control under test has attached, with no
            // window or user needed.
            OnClick(EventArgs.Empty);
        } //PerformClick()
    } //class ClickablePictureBox

    public class ControlTests
    {
        /// <summary>
        /// xUnit creates a new ControlTests for each test, so these pictures start fresh in every
        /// test.
        /// </summary>
        private readonly ClickablePictureBox BubblePicture = new ClickablePictureBox();
        private readonly ClickablePictureBox LinePicture = new ClickablePictureBox();
        private readonly ClickablePictureBox HighPicture = new ClickablePictureBox();

        /// <summary>
        /// Names the pictures that are visible, so that a test sees that exactly one is shown.
        /// </summary>
        private string Shown()
        {
            // Each name ends in a space so the names join into one string, and two visible
            // pictures can never match a single expected name.
            return (HighPicture.Visible ? "high " : "") + (LinePicture.Visible ? "line " : "") + (BubblePicture.Visible ? "bubble " : "");
        } //Shown()

        [Fact]
        public void RegisterFieldLoadsItsBitsAndGivesThemBackInPlace()
        {
            PICControl Field = new PICControl(4, 2);
            // 0x35 is 0011 0101, and its two bits from bit 4 up are 11, so the expected value is 3
            // and 0x30 is 3 shifted left by 4.
            Field.SetFromRegister(0x35);
            Assert.Equal(3, Field.BitValue);
            Assert.Equal(0x30, Field.ControlValue);

            PICControl Empty = new PICControl(4, 0);
            Empty.SetFromRegister(0xFF);
            Assert.Equal(0, Empty.BitValue);
        } //RegisterFieldLoadsItsBitsAndGivesThemBackInPlace()

        [Fact]
        public void GateInputCyclesOffTrueNegatedOnClicksAndLoadsFromRegister()
        {
            Bubble Input = new Bubble(BubblePicture, LinePicture, HighPicture, 2, 2);
            Input.SetFromRegister(0x00);
            Assert.Equal(Tuple.Create("high ", 0), Tuple.Create(Shown(), Input.BitValue));

            // 0x08 is the value 2 shifted left by 2 into the field's place.
            HighPicture.PerformClick();
            Assert.Equal(Tuple.Create("line ", 2, 0x08), Tuple.Create(Shown(), Input.BitValue, Input.ControlValue));
            LinePicture.PerformClick();
            Assert.Equal(Tuple.Create("bubble ", 1), Tuple.Create(Shown(), Input.BitValue));
            BubblePicture.PerformClick();
            Assert.Equal(Tuple.Create("high ", 0), Tuple.Create(Shown(), Input.BitValue));

            // 0x04 sets only bit 2, which the test expects to load as the negated state, value 1.
            Input.SetFromRegister(0x04);
            Assert.Equal(Tuple.Create("bubble ", 1), Tuple.Create(Shown(), Input.BitValue));
            Input.SetFromRegister(0x0C);
            Assert.Equal(Tuple.Create("line ", 2), Tuple.Create(Shown(), Input.BitValue));
        } //GateInputCyclesOffTrueNegatedOnClicksAndLoadsFromRegister()

        [Fact]
        public void OutputPolarityTogglesOnClicksAndLoadsFromValue()
        {
            PolarityOutputControl Polarity = new PolarityOutputControl(BubblePicture, LinePicture, 2);
            HighPicture.Visible = false; // this control has no high picture
            Polarity.SetControl(0);
            Assert.Equal(Tuple.Create("line ", 0), Tuple.Create(Shown(), Polarity.BitValue));

            // 0x04 is the value 1 at bit 2.
            LinePicture.PerformClick();
            Assert.Equal(Tuple.Create("bubble ", 1, 0x04), Tuple.Create(Shown(), Polarity.BitValue, Polarity.ControlValue));
            BubblePicture.PerformClick();
            Assert.Equal(Tuple.Create("line ", 0), Tuple.Create(Shown(), Polarity.BitValue));

            Polarity.SetControl(5);
            Assert.Equal(Tuple.Create("bubble ", 1), Tuple.Create(Shown(), Polarity.BitValue));
        } //OutputPolarityTogglesOnClicksAndLoadsFromValue()
    } //class ControlTests
} //namespace
