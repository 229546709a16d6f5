/*
 * Maps one bit field of a register word to a value: SetFromRegister extracts the field into
 * BitValue through the overridable SetControl, and ControlValue shifts it back to its position.
 */
namespace CLCDesignerTool
{
    public class PICControl
    {
        public int BitValue;
        private int _Location;

        public int ControlValue
        {
            get
            {
                return BitValue << _Location;
            }
            set
            {
                // Takes an unshifted field value, unlike the getter.
                this.BitValue = value;
            }
        }
        private int Mask
        {
            get
            {
                int Total = 0;
                // Builds a mask of _Size low ones, e.g. size 3 gives 0b111 = 7; size zero or less
                // gives 0.
                for (int i = _Size; i > 0; i--)
                    Total = (Total << 1) | 1;
                return Total;
            }
        }

        private int _Size = 1;

        public PICControl()
        { }

        public PICControl(int Location)
        {
            _Location = Location;
        }

        public PICControl(int Location, int Size)
        {
            this.SetParameters(Location, Size);
        }

        public void SetParameters(int Location, int Size)
        {
            this._Location = Location;
            this._Size = Size;
        }

        public virtual void SetControl(int Value)
        {
            BitValue = Value;
        }

        public void SetFromRegister(int Value)
        {
            SetControl((Value >> _Location) & Mask);
        }
    }

}
