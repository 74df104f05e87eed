/*
 * Callbacks through which CPicture passes mouse input, already converted to bitmap coordinates,
 * plus zoom and image-change notices, to its owner. The two bool methods let the owner claim an
 * event before the control scrolls.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DllPicture
{
    /// <summary>CPicture が所有者に知らせるイベント</summary>
    public interface IPicture
    {
        /// <summary>
        /// Src is the click in control coordinates, which PictureZoom takes as the fixed point.
        /// </summary>
        void Picture_MouseClick( PointF BitMapPoint, Point Src, MouseButtons button );
        void Picture_MouseDown( MouseEventArgs e, PointF BitMapPoint );
        /// <summary>false の時、移動モードならドラッグで画像を動かす</summary>
        bool Picture_MouseMove( MouseEventArgs e, PointF BitMapPoint );
        void Picture_MouseUp( MouseEventArgs e, PointF BitMapPoint, MouseButtons button );
        void Picture_ScaleChange( PointF BitMapPoint );
        void Picture_PictureChange();
        /// <summary>false の時、ホイールで表示をスクロールする</summary>
        bool Picture_MouseWheel( MouseEventArgs e, PointF bitMapPoint );
    }
}
