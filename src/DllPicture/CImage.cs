/*
 * Reads a whole image file into a memory stream so that no file handle stays open while the image
 * is used.
 */
using System.IO;

namespace DllPicture
{
    /// <summary>画像ファイル</summary>
    public static class CImage
    {
        /// <summary>ファイルをメモリに読み込む (ファイルは開いたままにしない)</summary>
        public static Stream GetImageStream( string _FileName )
        {
            return new MemoryStream( File.ReadAllBytes( _FileName ) );
        }
    }
}
