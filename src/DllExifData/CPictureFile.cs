/*
 * Saves an image to disk, choosing the encoding from the given format or, if none is given, from
 * the file extension. The image is encoded into memory first. For JPEG output with a stored Exif
 * segment, the bytes are spliced so that the segment follows the two-byte start marker, and only
 * then is the file written in one call. Any exception is shown in a message box and turned into a
 * false result.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;

namespace DllExifData
{
    /// <summary>画像ファイルの保存</summary>
    public static class CPictureFile
    {
        /// <summary>
        /// 画像をファイルに保存する。形式は _Format、null の時はファイルの拡張子で決める。
        /// JPEG で Exif データがある時は、その Exif セグメントを SOI の直後に入れる。
        /// </summary>
        public static bool FileSave( string _FileName, ImageFormat _Format, CFileData _FileData, Image _Image )
        {
            try
            {
                // Unknown extensions, and a name with no extension, fall back to BMP.
                ImageFormat Format = _Format ?? GetFormat( _FileName );
                using (MemoryStream Stream = new MemoryStream())
                {
                    _Image.Save( Stream, Format );
                    byte[] Data = Stream.ToArray();
                    if (Format.Equals( ImageFormat.Jpeg ) && _FileData != null && _FileData.ExifSegment != null)
                    {
                        // The layout is the first two bytes of the encoding (its SOI marker), then
                        // the whole stored segment from its FF E1 marker, then the rest of the
                        // encoding. For example, a 1000-byte encoding and a 30-byte segment give
                        // 1030 bytes.
                        byte[] Jpeg = new byte[Data.Length + _FileData.ExifSegment.Length];
                        Array.Copy( Data, 0, Jpeg, 0, 2 );
                        Array.Copy( _FileData.ExifSegment, 0, Jpeg, 2, _FileData.ExifSegment.Length );
                        Array.Copy( Data, 2, Jpeg, 2 + _FileData.ExifSegment.Length, Data.Length - 2 );
                        Data = Jpeg;
                    }
                    File.WriteAllBytes( _FileName, Data );
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show( "ファイルを保存できません。\n" + ex.Message );
                return false;
            }
        }

        /// <summary>拡張子の形式</summary>
        private static ImageFormat GetFormat( string _FileName )
        {
            // The match ignores case, so .JPG and .Jpeg both map to JPEG.
            switch (Path.GetExtension( _FileName ).ToLowerInvariant())
            {
                case ".jpg":
                case ".jpeg":
                    return ImageFormat.Jpeg;
                case ".gif":
                    return ImageFormat.Gif;
                case ".tif":
                case ".tiff":
                    return ImageFormat.Tiff;
                case ".png":
                    return ImageFormat.Png;
                default:
                    return ImageFormat.Bmp;
            }
        }
    }
}
