/*
 * Holds an image as a width-by-height array of colours in Win32 0x00BBGGRR form, indexed [x, y],
 * and converts between that array and GDI+ bitmaps. Both directions go through LockPixels, which
 * locks the whole bitmap as 32bpp ARGB and moves it through one row-major int buffer. SwapRB
 * reorders the colour bytes on the way. Alpha is dropped on reading, and every pixel is opaque on
 * writing.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;

namespace DllPicture
{
    /// <summary>画像データ: 画素ごとに ColorTranslator.ToWin32 の値 (0x00BBGGRR)</summary>
    public class CDIBData
    {
        public uint[,] DIB;
        public int DIBWidth;
        public int DIBHeight;

        /// <summary>画像ストリームから読み込む</summary>
        public void SetDIBData( Stream _Stream )
        {
            using (Bitmap Image = new Bitmap( _Stream ))
            {
                SetDIBData( Image );
            }
        }

        /// <summary>ビットマップから読み込む</summary>
        public void SetDIBData( Bitmap _Image )
        {
            DIBWidth = _Image.Width;
            DIBHeight = _Image.Height;
            DIB = new uint[DIBWidth, DIBHeight];
            // At 32 bits per pixel rows need no padding, so the locked data copies straight into a
            // Width*Height buffer in row-major order.
            int[] Pixels = LockPixels( _Image, ImageLockMode.ReadOnly, (Data, Buffer) => Marshal.Copy( Data.Scan0, Buffer, 0, Buffer.Length ) );
            for (int y = 0; y < DIBHeight; y++)
            {
                for (int x = 0; x < DIBWidth; x++)
                {
                    DIB[x, y] = (uint)SwapRB( Pixels[y * DIBWidth + x] );
                }
            }
        }

        /// <summary>現在の画像データをビットマップにする</summary>
        public Bitmap GetBitmap()
        {
            Bitmap Image = new Bitmap( DIBWidth, DIBHeight, PixelFormat.Format32bppArgb );
            LockPixels( Image, ImageLockMode.WriteOnly, (Data, Buffer) =>
            {
                for (int y = 0; y < DIBHeight; y++)
                {
                    for (int x = 0; x < DIBWidth; x++)
                    {
                        // Forces alpha to 0xFF so the resulting bitmap is fully opaque.
                        Buffer[y * DIBWidth + x] = unchecked((int)0xFF000000) | SwapRB( (int)DIB[x, y] );
                    }
                }
                Marshal.Copy( Buffer, 0, Data.Scan0, Buffer.Length );
            } );
            return Image;
        }

        /// <summary>0xAARRGGBB と 0x00BBGGRR の間の変換 (赤と青を入れ替え、透明度は捨てる)</summary>
        private static int SwapRB( int _Color )
        {
            // For example, 0xFF112233 (R 0x11, G 0x22, B 0x33) becomes 0x00332211, and applying
            // the function to that gives 0x00112233, so one function serves both directions. The
            // mask after >> 16 drops sign-extended bits.
            return ((_Color & 0xFF) << 16) | (_Color & 0xFF00) | ((_Color >> 16) & 0xFF);
        }

        /// <summary>画像全体を 32bpp ARGB で一度に読み書きする</summary>
        private static int[] LockPixels( Bitmap _Image, ImageLockMode _Mode, Action<BitmapData, int[]> _Action )
        {
            BitmapData Data = _Image.LockBits( new Rectangle( 0, 0, _Image.Width, _Image.Height ), _Mode, PixelFormat.Format32bppArgb );
            try
            {
                int[] Buffer = new int[_Image.Width * _Image.Height];
                // In read mode the action fills the buffer from the bitmap. In write mode it fills
                // the bitmap from the buffer, and the returned buffer goes unused.
                _Action( Data, Buffer );
                return Buffer;
            }
            finally
            {
                // Unlocking in finally leaves the bitmap usable even when the action throws.
                _Image.UnlockBits( Data );
            }
        }

        /// <summary>点の下の画素の色 (画像の外は端の画素)</summary>
        public Color GetColor( PointF _Point )
        {
            // The cast truncates toward zero and the clamp pins the point to the nearest edge. For
            // example, (50, 5) on a 40-wide image reads column 39.
            int x = Math.Min( Math.Max( (int)_Point.X, 0 ), DIBWidth - 1 );
            int y = Math.Min( Math.Max( (int)_Point.Y, 0 ), DIBHeight - 1 );
            return ColorTranslator.FromWin32( (int)DIB[x, y] );
        }
    }
}
