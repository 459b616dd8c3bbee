using System.Drawing;

namespace DalleVex.Common.Controls
{
    /// <summary>
    /// The program's shared images and icons. The art is not part of this source: each image is
    /// a blank (transparent) placeholder of its size, and the icons are the system's
    /// application and warning icons.
    /// </summary>
    public static class StaticResources
    {
        public static Icon AppIcon => SystemIcons.Application;

        public static Icon Warning => SystemIcons.Warning;

        public static Bitmap SeriousWarning { get; } = Blank(16);

        public static Bitmap ResultWarning { get; } = Blank(16);

        public static Bitmap InvalidMeasurement { get; } = Blank(16);

        public static Bitmap TriangleWarning { get; } = Blank(16);

        public static Bitmap TriangleFail { get; } = Blank(16);

        public static Bitmap PassSmall { get; } = Blank(16);

        public static Bitmap FailSmall { get; } = Blank(16);

        public static Bitmap PassLarge { get; } = Blank(48);

        public static Bitmap FailLarge { get; } = Blank(48);

        public static Bitmap BlankSequencePassFail { get; } = Blank(48);

        public static Bitmap SignMonOn2 { get; } = Blank(16);

        public static Bitmap SignMonOff2 { get; } = Blank(16);

        public static Bitmap ContextMenuFlyOut { get; } = Blank(8);

        public static Bitmap ContextMenuFlyOutHighlight { get; } = Blank(8);

        public static Bitmap RegulationPoint { get; } = Blank(9);

        public static Bitmap TimeoutPoint { get; } = Blank(9);

        private static Bitmap Blank(int size)
        {
            return new Bitmap(size, size);
        }
    }
}
