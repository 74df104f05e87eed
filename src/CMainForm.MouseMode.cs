/*
 * Switches the form's mouse mode and the matching cursor. MouseModeSet ignores a repeat of the
 * current mode. Otherwise it saves the old mode, lets the picture be dragged only in select mode,
 * and builds the new mode's cursor from embedded resource bytes. CursorSet installs that cursor
 * and disposes the one it replaces unless the old one is Cursors.Default.
 */
using System.Windows.Forms;
using System.IO;
using DllPicture;
using DllExifData;
using DllShare;

namespace BitMapEditor
{
    /// <summary>図形編集クラス</summary>
    public partial class CMainForm : DllPicture.IPicture
    {
        /// <summary>マウスモードを変更する</summary>
        internal void MouseModeSet( TagMouseModes MouseMode )
        {
            // モードが違っている時だけ設定
            if (m_eMouseMode != MouseMode)
            {
                // マウスモードを退避
                m_eOldMouseMode = m_eMouseMode;

                // マウスモードを更新
                m_eMouseMode = MouseMode;

                // 図形の移動可能のとき
                PB_Picture.SetPictureMoveMode( m_eMouseMode == TagMouseModes.MM_TOOLBAR_SELECT );

                // A mode with no case here keeps whatever cursor was already set.
                switch (m_eMouseMode)
                {
                    case TagMouseModes.MM_TOOLBAR_ZOOMIN:
                        // Each switch builds a fresh Cursor from the resource bytes; CursorSet
                        // disposes it when a later mode replaces it, so repeated switching does
                        // not keep old cursors alive.
                        CursorSet( new Cursor( new System.IO.MemoryStream( Properties.Resources.CursorZoomIn ) ));
                        break;

                    case TagMouseModes.MM_TOOLBAR_SELECT:
                        CursorSet(Cursors.Default);
                        break;

                    case TagMouseModes.MM_LINE_COLOR:
                    case TagMouseModes.MM_BORDER_COLOR:
                    case TagMouseModes.MM_FIELD_COLOR:
                    case TagMouseModes.MM_NORMAL_FIELD_COLOR:
                        // All four colour-pick modes share one eyedropper-style cursor resource.
                        CursorSet( new Cursor( new System.IO.MemoryStream( Properties.Resources.CursorGetColor ) ));
                        break;

                    case TagMouseModes.MM_LINE_PAINT:
                        CursorSet( new Cursor( new System.IO.MemoryStream( Properties.Resources.CursorLine ) ));
                        break;

                    case TagMouseModes.MM_POLYGON_PAINT:
                        CursorSet( new Cursor( new System.IO.MemoryStream( Properties.Resources.CursorPolygon ) ));
                        break;

                    case TagMouseModes.MM_FIELD_PAINT:
                    // Both fill modes share one cursor resource, even though they call different
                    // fill routines.
                    case TagMouseModes.MM_NORMAL_FIELD_PAINT:
                        CursorSet( new Cursor( new System.IO.MemoryStream( Properties.Resources.CursorPaintBottle ) ));
                        break;
                }
            }
        }
        /// <summary>カーソルを変更する</summary>
        internal void CursorSet( Cursor _Cursor )
        {
            // The old cursor is captured before assignment so it can be released after the new one
            // is in place.
            Cursor OldCursor = this.Cursor;
            // Assigning before disposing keeps the form from ever holding a disposed cursor.
            this.Cursor = _Cursor;

            // A cursor built from the resources is released once it is replaced; the default one is shared.
            if (OldCursor != Cursors.Default)
            {
                OldCursor.Dispose();
            }
        }
    }
}
