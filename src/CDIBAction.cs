/*
 * Draws lines and flood fills straight into the DIB pixel grid inherited from CDIBData, and keeps
 * an undo stack of the pixels each operation changed. Each drawing method builds one
 * CTurnBackDataList holding the x, y and old value of every pixel it writes, then pushes it onto
 * TBDLList once the change is complete. BackData pops the newest record and writes the old values
 * back. Both fills use the bits above the 24-bit colour as a visited mark while they run, then a
 * final pass strips that mark from the whole image.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Drawing;
using DllPicture;
namespace BitMapEditor
{
    internal class CDIBAction : CDIBData
    {
        /// <summary>
        /// Undo stack with the newest record last; each entry holds every pixel one call changed,
        /// so one BackData call reverts exactly one line or fill.
        /// </summary>
        readonly List<CTurnBackDataList> TBDLList = [];
        internal void PaintLine(PointF _StartPoint, PointF _EndPoint, Color _LineColor)
        {
            CTurnBackDataList TBDLData = new();
            // ToWin32 gives a packed 0x00BBGGRR value, which is the form pixels are written and
            // compared in throughout this class.
            int LineColor = ColorTranslator.ToWin32(_LineColor);
            float Cx = _EndPoint.X - _StartPoint.X;
            float Cy = _EndPoint.Y - _StartPoint.Y;
            float Line = Math.Max(Math.Abs(Cx), Math.Abs(Cy));
            float Sx = Cx / Line;
            float Sy = Cy / Line;
            PointF CoordinatePoint = new(_StartPoint.X, _StartPoint.Y);
            for (int n = 0; n <= Line; n++)
            {
                // Off-image positions are skipped but stepping goes on, so a line that starts or
                // runs off the image still draws its visible part.
                if (CoordinatePoint.X >= 0 && CoordinatePoint.Y >= 0 &&CoordinatePoint.X < DIBWidth && CoordinatePoint.Y < DIBHeight)
                {
                    // The old value is recorded before the overwrite so BackData can put it back.
                    TBDLData.AddData((int)CoordinatePoint.X, (int)CoordinatePoint.Y, DIB[(int)CoordinatePoint.X, (int)CoordinatePoint.Y]);
                    DIB[(int)CoordinatePoint.X, (int)CoordinatePoint.Y] = (uint)LineColor;
                }
                CoordinatePoint.X += Sx;
                CoordinatePoint.Y += Sy;
            }
            // The record is pushed even if no pixel fell inside the image; undoing it then changes
            // nothing.
            TBDLList.Add(TBDLData);
        }
        /// <summary>
        /// Fills the 4-connected area around the clicked pixel, stopping at pixels exactly equal to
        /// the border colour or at the image edge. Pixels are taken from CoordinateList first in,
        /// first out.
        /// </summary>
        internal void PaintEnclose(PointF _Point, Color _BorderColor, Color _EncloseColor)
        {
            Point Coordinate = new((int)_Point.X, (int)_Point.Y);

            CTurnBackDataList TBDLData = new();
            int BorderColor = ColorTranslator.ToWin32(_BorderColor);
            int EncloseColor = ColorTranslator.ToWin32(_EncloseColor);
            if (Coordinate.X >= 0 && Coordinate.X < DIBWidth && Coordinate.Y >= 0 && Coordinate.Y < DIBHeight)
            {
                List<Point> CoordinateList = new()
                {
                    Coordinate
                };
                while (CoordinateList.Count > 0)
                {
                    Point Label = CoordinateList[0];
                    CoordinateList.RemoveAt(0);
                    TBDLData.AddData(Label.X, Label.Y, DIB[Label.X, Label.Y]);
                    // Adding 0x1000000 lifts the value above the 24-bit range so neighbour checks
                    // treat this pixel as done; without the mark, filled pixels that are not the
                    // border colour would be queued again endlessly.
                    DIB[Label.X, Label.Y] = (uint)(0x1000000 + EncloseColor);
                    // A neighbour is queued only if its value is below 0x1000000 (neither filled
                    // nor queued yet) and not the border colour. It is marked at once so another
                    // neighbour cannot queue it a second time.
                    if (Label.Y > 0 && DIB[Label.X, Label.Y - 1] < 0x1000000 && DIB[Label.X, Label.Y - 1] != BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X, Label.Y - 1));
                        DIB[Label.X, Label.Y - 1] += 0x1000000;
                    }
                    if (Label.Y + 1 < DIBHeight && DIB[Label.X, Label.Y + 1] < 0x1000000 && DIB[Label.X, Label.Y + 1] != BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X, Label.Y + 1));
                        DIB[Label.X, Label.Y + 1] += 0x1000000;
                    }
                    if (Label.X > 0 && DIB[Label.X - 1, Label.Y] < 0x1000000 && DIB[Label.X - 1, Label.Y] != BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X - 1, Label.Y));
                        DIB[Label.X - 1, Label.Y] += 0x1000000;
                    }
                    if (Label.X + 1 < DIBWidth && DIB[Label.X + 1, Label.Y] < 0x1000000 && DIB[Label.X + 1, Label.Y] != BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X + 1, Label.Y));
                        DIB[Label.X + 1, Label.Y] += 0x1000000;
                    }
                }
                // Clears the mark from every pixel of the image, leaving filled pixels at the
                // plain fill colour.
                for(int y = 0; y < DIBHeight; y++)
                {
                    for(int x = 0; x < DIBWidth; x++)
                    {
                        DIB[x, y] = 0xFFFFFF & DIB[x, y];
                    }
                }
                TBDLList.Add(TBDLData);
            }
            else MessageBox.Show("画像の範囲外を選択しています。");
        }
        /// <summary>
        /// Fills the 4-connected area whose pixels equal the clicked pixel's colour, using the same
        /// queue and marks as PaintEnclose but with the colour test reversed.
        /// </summary>
        internal void NormalPaintEnclose(PointF _Point, Color _EncloseColor)
        {
            Point Coordinate = new((int)_Point.X, (int)_Point.Y);

            CTurnBackDataList TBDLData = new();
            int EncloseColor = ColorTranslator.ToWin32(_EncloseColor);
            if (_Point.X >= 0 && _Point.X < DIBWidth && _Point.Y >= 0 && _Point.Y < DIBHeight)
            {
                // The clicked pixel's own colour is the one spread over. If it already equals the
                // fill colour, the marks still stop the loop from revisiting pixels.
                int BorderColor = (int)DIB[Coordinate.X, Coordinate.Y];
                List<Point> CoordinateList = new()
                {
                    Coordinate
                };
                while (CoordinateList.Count > 0)
                {
                    Point Label = CoordinateList[0];
                    CoordinateList.RemoveAt(0);
                    // Pixels reached as neighbours are recorded with the 0x1000000 mark already
                    // added; BackData masks it off when restoring.
                    TBDLData.AddData(Label.X, Label.Y, DIB[Label.X, Label.Y]);
                    DIB[Label.X, Label.Y] = (uint)(0x1000000 + EncloseColor);
                    if (Label.Y > 0 && DIB[Label.X, Label.Y - 1] < 0x1000000 && DIB[Label.X, Label.Y - 1] == BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X, Label.Y - 1));
                        DIB[Label.X, Label.Y - 1] += 0x1000000;
                    }
                    if (Label.Y + 1 < DIBHeight && DIB[Label.X, Label.Y + 1] < 0x1000000 && DIB[Label.X, Label.Y + 1] == BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X, Label.Y + 1));
                        DIB[Label.X, Label.Y + 1] += 0x1000000;
                    }
                    if (Label.X > 0 && DIB[Label.X - 1, Label.Y] < 0x1000000 && DIB[Label.X - 1, Label.Y] == BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X - 1, Label.Y));
                        DIB[Label.X - 1, Label.Y] += 0x1000000;
                    }
                    if (Label.X + 1 < DIBWidth && DIB[Label.X + 1, Label.Y] < 0x1000000 && DIB[Label.X + 1, Label.Y] == BorderColor)
                    {
                        CoordinateList.Add(new Point(Label.X + 1, Label.Y));
                        DIB[Label.X + 1, Label.Y] += 0x1000000;
                    }
                }
                for (int y = 0; y < DIBHeight; y++)
                {
                    for (int x = 0; x < DIBWidth; x++)
                    {
                        DIB[x, y] = 0xFFFFFF & DIB[x, y];
                    }
                }
                TBDLList.Add(TBDLData);
            }
            else MessageBox.Show("画像の範囲外を選択しています。");
        }
        /// <summary>
        /// Reverts the most recent line or fill, and does nothing when the stack is empty.
        /// </summary>
        internal void BackData()
        {
            if (TBDLList.Count > 0)
            {
                CTurnBackDataList TBDLData = TBDLList[TBDLList.Count - 1];
                TBDLList.RemoveAt(TBDLList.Count - 1);
                for(int n = 0; n < TBDLData.Data.Count; n++)
                {
                    // The mask removes any visited mark in a fill record, so the pixel gets back
                    // its colour from before the fill.
                    DIB[TBDLData.Data[n].X, TBDLData.Data[n].Y] = 0xFFFFFF & TBDLData.Data[n].Data;
                }
            }
        }
    }
}
