/*
 * Tool window for drawing straight lines and polygon outlines in the colour shown in its swatch.
 * Its buttons switch the main form's mouse mode, and its internal methods take bitmap coordinates
 * to start, preview, finish or close a shape. StartPoint holds the first point of the shape in
 * progress, with Point.Empty meaning none, and RoutePoint holds the last polygon vertex. Segments
 * are painted into MainForm.DIBData, so each goes onto its undo stack, while LineObject is only an
 * on-screen preview.
 */
using System;
using System.Windows.Forms;
using DllPicture;
using System.Drawing;

namespace BitMapEditor {
    public partial class CLine : Form {
        private readonly CMainForm MainForm;
        private CPictureObject LineObject;
        private PointF StartPoint;
        private PointF RoutePoint;
        public CLine(CMainForm _MainForm) {
            InitializeComponent();
            MainForm = _MainForm;
        }

        /// <summary>
        /// Leaves any line-related mouse mode and clears the main form's reference to this window.
        /// </summary>
        private void CLine_FormClosed(object sender, FormClosedEventArgs e) {
            switch(MainForm.GetMouseMode()) {
                case TagMouseModes.MM_LINE_COLOR: case TagMouseModes.MM_LINE_PAINT:
                case TagMouseModes.MM_POLYGON_PAINT:
                MainForm.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
                break;
            }
            MainForm.LineDlg = null;
        }

        /// <summary>
        /// Passes the swatch colour to the main form's border, fill or normal-fill colour,
        /// depending on the current mouse mode; other modes do nothing.
        /// </summary>
        private void PB_ライン色_Click(object sender, EventArgs e) {
            switch (MainForm.m_eMouseMode) {
                case TagMouseModes.MM_BORDER_COLOR:
                    MainForm.BorderColorSet(PB_ライン色.BackColor);
                    break;
                case TagMouseModes.MM_FIELD_COLOR:
                    MainForm.EncloseColorSet(PB_ライン色.BackColor);
                    break;
                case TagMouseModes.MM_NORMAL_FIELD_COLOR:
                    MainForm.NormalEncloseColorSet(PB_ライン色.BackColor);
                    break;
            }
        }

        /// <summary>
        /// Leaves any pick or draw mode before the colour dialog opens. The swatch changes only
        /// when the dialog returns OK.
        /// </summary>
        private void B_編集_Click(object sender, EventArgs e) {
            MainForm.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
            using(ColorDialog CD = new ColorDialog()) {
                if(CD.ShowDialog() == DialogResult.OK) {
                    LineColorSet(CD.Color);
                }
            }
        }

        private void B_ライン選択_Click(object sender, EventArgs e) {
            MainForm.MouseModeSet(TagMouseModes.MM_LINE_COLOR);
        }

        private void B_ライン_Click(object sender, EventArgs e) {
            // Drops any half-made line so the next click begins a new one.
            CancelLine();
            MainForm.MouseModeSet(TagMouseModes.MM_LINE_PAINT);
        }

        private void B_多角形開始_Click(object sender, EventArgs e) {
            // Clearing the start makes the next click the first vertex of a new polygon.
            StartPoint = System.Drawing.Point.Empty;
            MainForm.MouseModeSet(TagMouseModes.MM_POLYGON_PAINT);
        }

        private void B_多角形終了_Click(object sender, EventArgs e) {
            if(MainForm.GetMouseMode() == TagMouseModes.MM_POLYGON_PAINT) {
                PolygonEnd();
            }
        }

        internal void LineColorSet(Color LineColor) {
            PB_ライン色.BackColor = LineColor;
        }

        /// <summary>
        /// Calls alternate: the first records the start and builds the preview, and the next paints
        /// from the start to this point, refreshes the picture and clears the start.
        /// </summary>
        internal void LineStart(PointF BitMapPoint) {
            if(StartPoint == Point.Empty) {
                SetLineObject(BitMapPoint);
                StartPoint = BitMapPoint;
            } else {
                MainForm.PB_Picture.ClearPictureObjects();
                MainForm.DIBData.PaintLine(StartPoint, BitMapPoint, PB_ライン色.BackColor);
                MainForm.PB_Picture.ChangeStream();
                StartPoint = Point.Empty;
            }
        }

        /// <summary>
        /// Moves the preview's end point. SetLineObject must have run first, or LineObject is null.
        /// </summary>
        internal CPictureObject LineDraw(PointF BitMapPoint ) {
            LineObject.Point2 = BitMapPoint;
            return LineObject;
        }

        /// <summary>
        /// Paints from StartPoint to the given point but neither refreshes the picture nor clears
        /// StartPoint.
        /// </summary>
        internal void LineEnd(System.Drawing.Point BitMapPoint) {
            MainForm.PB_Picture.ClearPictureObjects();
            MainForm.DIBData.PaintLine(StartPoint, BitMapPoint, PB_ライン色.BackColor);
        }

        /// <summary>
        /// Returns true when a segment was painted. The first vertex only records the start, and
        /// each later one paints from the previous vertex; clicks at A, B and C paint A-B and then
        /// B-C.
        /// </summary>
        internal bool PolygonPaint(PointF BitMapPoint) {
            SetLineObject(BitMapPoint);
            bool bDrawFlag = false;
            if(StartPoint == Point.Empty) {
                StartPoint = BitMapPoint;
            } else {
                MainForm.DIBData.PaintLine(RoutePoint, BitMapPoint, PB_ライン色.BackColor);
                bDrawFlag = true;
            }
            RoutePoint = BitMapPoint;
            return bDrawFlag;
        }

        /// <summary>
        /// Closes the outline by painting from the last vertex back to StartPoint. The picture is
        /// refreshed only when that segment was actually painted.
        /// </summary>
        internal void PolygonEnd() {
            MainForm.PB_Picture.ClearPictureObjects();
            if(PolygonPaint(StartPoint)) {
                MainForm.PB_Picture.ChangeStream();
            }
            StartPoint = Point.Empty;
        }

        /// <summary>
        /// True while a line or polygon is in progress.
        /// </summary>
        internal bool ChkStart() {
            return StartPoint != Point.Empty;
        }

        private void SetLineObject(PointF BitMapPoint) {
            LineObject = new CPictureObject {
                Type = OBJECT_TYPE.OBJECT_LINE,
                Point1 = BitMapPoint,
                LabelLineColor = ColorTranslator.ToWin32(PB_ライン色.BackColor)
            };
        }

        private void B_OFF_Click(object sender, EventArgs e) {
            if(MainForm.GetMouseMode() == TagMouseModes.MM_POLYGON_PAINT || MainForm.GetMouseMode() == TagMouseModes.MM_LINE_PAINT) {
                CancelLine();
            }
            MainForm.MouseModeSet(TagMouseModes.MM_TOOLBAR_SELECT);
        }
        /// <summary>
        /// Removes the preview and the start point and repaints the picture box, leaving the DIB
        /// unchanged.
        /// </summary>
        public void CancelLine() {
            MainForm.PB_Picture.ClearPictureObjects();
            StartPoint = Point.Empty;
            MainForm.PB_Picture.Refresh();
        }
    }
}
