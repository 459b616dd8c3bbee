/*
 * Exposes a packed color integer as an ARGB value. The state variable keeps red in the low byte,
 * green next and blue in the third byte. Alpha is dropped on write and reported as 255 on read.
 */
namespace DalleVex.FenmeVio.UserModel
{
    using System.Drawing;
    using DalleVex.Om.Common;

    public class ARGBColorSetting : IntSetting
    {
        public ARGBColorSetting(IIntKind_ReadWrite sv) : base(sv)
        {
        }

        private static int MakeRGB(Color color)
        {
            return color.R | (color.G << 8) | (color.B << 16);
        }

        /// <summary>
        /// Color representation in an integer
        /// </summary>
        /// <value>
        /// ARGB color representation
        /// </value>
        public override int Value
        {
            get
            {
                int value = base.Value;
                // For a stored 0x332211, red is 0x11, green 0x22 and blue 0x33, so the getter
                // returns the ARGB int 0xFF112233; setting that value stores 0x332211 again.
                Color retVal = Color.FromArgb(255, (value & 0x000000FF), (value & 0x0000FF00) >> 8,
                    (value & 0x00FF0000) >> 16);
                return retVal.ToArgb();
            }

            set
            {
                base.Value = MakeRGB(Color.FromArgb(value));
            }
        }
    }
}
