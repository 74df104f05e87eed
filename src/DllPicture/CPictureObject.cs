/*
 * Describes the overlay shapes that CPicture paints over the image on each repaint. Only a line
 * kind exists, drawn from Point1 to Point2.
 */
using System.Drawing;

namespace DllPicture
{
    /// <summary>画像の上に描く図形の種類</summary>
    public enum OBJECT_TYPE
    {
        OBJECT_LINE
    }

    /// <summary>画像の上に描く図形 (座標はビットマップ座標)</summary>
    public class CPictureObject
    {
        public OBJECT_TYPE Type;
        public PointF Point1;
        public PointF Point2;
        /// <summary>線の色 (ColorTranslator.ToWin32 の値)</summary>
        public int LabelLineColor;
    }
}
