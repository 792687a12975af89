/*
 * Maps world coordinates to pixels for screen drawing and to page units for printing. SetScale
 * fixes the world window and computes world units per pixel from the current map size, so the map
 * size must be set first, and every drawing method divides by those factors. The G_ methods draw
 * on G; the P_ methods draw on ev.Graphics with the P_ pen, font, brush and alignment, shifted by
 * the print offsets, so those fields must be assigned before the matching calls.
 */
using System;
using System.Drawing;

namespace SpeedStatPC

{
    public class clsScalePlot
    {
        /// <summary>
        /// World units per pixel on each axis; only SetScale computes them, so changing the map
        /// size later does not update them.
        /// </summary>
        double mFactorX;
        double mFactorY;
        double mMapHeight;
        double mMapWidth;
        double mOffsetX;
        double mOffsetY;
        double mScaleLeft;
        double mScaleHeight;
        double mScaleTop;
        double mScaleWidth;
        SolidBrush MyBrush = new SolidBrush(Color.Black);
        Font MyFont = new Font("Tahoma", 8, FontStyle.Regular);
        Pen MyBlackPen = new Pen(Color.Black);

        /// <summary>
        /// Must be set before any P_ call; P_DrawLine and P_DrawText draw on its Graphics.
        /// </summary>
        public System.Drawing.Printing.PrintPageEventArgs ev;
        public System.Drawing.Graphics G;
        public SolidBrush P_brushtext;
        public ContentAlignment P_textalignment;
        public Font P_font;
        public Pen P_pen;
        
        #region "Properties"

        /// <summary>
        /// Shares mMapHeight with PrintHeight; reading rounds a fractional size up, so 99.2 gives
        /// 100.
        /// </summary>
        public int BitmapHeight
        {
            get { return Convert.ToInt32(Math.Ceiling(this.mMapHeight)); }
            set { this.mMapHeight = Convert.ToDouble(value); }
        }

        public int BitmapWidth
        {
            get { return Convert.ToInt32(Math.Ceiling(this.mMapWidth)); }
            set { this.mMapWidth = Convert.ToDouble(value); }
        }

        public double PrintOffsetX
        {
            get { return mOffsetX; }
            set { mOffsetX = value; }
        }

        public double PrintOffsetY
        {
            get { return mOffsetY; }
            set { mOffsetY = value; }
        }

        public double PrintHeight
        {
            get { return mMapHeight; }
            set { mMapHeight = value; }
        }

        public double PrintWidth
        {
            get { return mMapWidth; }
            set { mMapWidth = value; }
        }

        public double ScaleFactorX
        {
            get { return mFactorX; }
        }

        public double ScaleFactorY
        {
            get { return mFactorY; }
        }

        public double ScaleLeft
        {
            get { return mScaleLeft; }
            set { mScaleLeft = value; }
        }

        public double ScaleHeight
        {
            get { return mScaleHeight; }
            set { mScaleHeight = value; }
        }

        public double ScaleTop
        {
            get { return mScaleTop; }
            set { mScaleTop = value; }
        }

        public double ScaleWidth
        {
            get { return mScaleWidth; }
            set { mScaleWidth = value; }
        }

        #endregion
        #region "Methods"
        /// <summary>
        /// The X window is widened by half a unit on each side so integer positions fall inside the
        /// edges. Example: SetScale(0, 10, 0, 100) with a map 220 wide gives left -0.5, width 11
        /// and factor 0.05, so X 0 maps to pixel 10 and X 10 to pixel 210. Y is not widened and
        /// grows downward; a negative ScaleHeight makes larger values go up.
        /// </summary>
        public void SetScale(double ScaleLeft, double ScaleWidth, double ScaleTop, double ScaleHeight)
        {

            mScaleLeft = ScaleLeft - 0.5;
            mScaleWidth = ScaleWidth + 1;
            mScaleTop = ScaleTop;
            mScaleHeight = ScaleHeight;
            mFactorX = mScaleWidth / mMapWidth;
            mFactorY = mScaleHeight / mMapHeight;

        }


        /// <summary>
        /// Convert.ToInt32 rounds to the nearest pixel, sending halves to the even neighbour.
        /// </summary>
        public int GetPixelX(double X)
        {
            return Convert.ToInt32((X - mScaleLeft)/mFactorX);
        }

        public int GetPixelY(double Y)
        {
            return Convert.ToInt32((Y - mScaleTop) / mFactorY);
        }

        // THE GRAPHICS OBJECTS. WE'RE USING GRAPHIC FROM THE SENDING FORM.
        #region "G drawing"

        public void G_DrawLine(Pen pPen, double X1, double Y1, double X2, double Y2)
        {
            int Xfrom = Convert.ToInt32((X1 - mScaleLeft) / mFactorX);
            int Xto = Convert.ToInt32((X2 - mScaleLeft) / mFactorX);
            int Yfrom = Convert.ToInt32((Y1 - mScaleTop) / mFactorY);
            int Yto = Convert.ToInt32((Y2 - mScaleTop) / mFactorY);
            G.DrawLine(pPen, Xfrom, Yfrom, Xto, Yto);
        }

        public void G_DrawCircle(Pen pPen, double X, double Y)
        {
            // Steps back one pixel so the 3 by 3 ellipse sits roughly centred on the point.
            int Xfrom = Convert.ToInt32((X - mScaleLeft) / mFactorX)-1;
            int Yfrom = Convert.ToInt32((Y - mScaleTop) / mFactorY)-1;

            G.DrawEllipse(pPen, Xfrom, Yfrom, 3, 3);

        }

        /// <summary>
        /// Unlike the other G_ methods, draws at raw pixel coordinates on the Graphics passed in,
        /// not through the scale and not on G.
        /// </summary>
        public void G_DrawText(ref Graphics G, string Caption, Single X, Single Y)
        {
            G.DrawString(Caption, MyFont, MyBrush, X, Y);
        }

        #endregion

        // THE PRINTER GRAPHICS OBJECTS.

        #region "P drawing"

        private float PScaleX(double X)
        {
            // Same mapping as GetPixelX, but kept in floating point and shifted by the print
            // offset.
            return (float)((X - mScaleLeft)/mFactorX + mOffsetX);
        }

        private float PScaleY(double Y)
        {
            return (float)((Y - mScaleTop)/mFactorY + mOffsetY);
        }

        /// <summary>
        /// The endpoints are world units even though they are typed as float; they are mapped the
        /// same way as PScaleX and PScaleY.
        /// </summary>
        public void P_DrawLine(float Xfrom, float Yfrom, float Xto, float Yto)
        {
            float px1 = (float)((Xfrom - mScaleLeft)/mFactorX + mOffsetX);
            float px2 = (float)((Xto - mScaleLeft)/mFactorX + mOffsetX);
            float py1 = (float)((Yfrom - mScaleTop)/mFactorY + mOffsetY);
            float py2 = (float)((Yto - mScaleTop)/mFactorY + mOffsetY);
            ev.Graphics.DrawLine(P_pen,px1, py1, px2, py2);
        }

        public void P_DrawText(string Caption, float X, float Y)
        {
            double tX = PScaleX(X);
            double tY = PScaleY(Y);
            // Moves the anchor so the given point becomes the named corner or edge of the measured
            // text box. Example: BottomCenter with text 40 by 12 at mapped point (100, 200) draws
            // from (80, 188); TopLeft leaves the point unchanged.
            switch (P_textalignment)
            {
                case ContentAlignment.BottomCenter:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width / 2;
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height;
                    break;
                case ContentAlignment.BottomLeft:
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height;
                    break;
                case ContentAlignment.BottomRight:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width;
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height;
                    break;
                case ContentAlignment.MiddleCenter:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width / 2;
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height / 2;
                    break;
                case ContentAlignment.MiddleLeft:
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height / 2;
                    break;
                case ContentAlignment.MiddleRight:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width;
                    tY = tY - ev.Graphics.MeasureString(Caption, P_font).Height / 2;
                    break;
                case ContentAlignment.TopCenter:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width / 2;
                    break;
                case ContentAlignment.TopLeft:
                    break;
                case ContentAlignment.TopRight:
                    tX = tX - ev.Graphics.MeasureString(Caption, P_font).Width;
                    break;
            }

            ev.Graphics.DrawString(Caption, P_font, P_brushtext, (float)tX, (float)tY);
        }

        #endregion

        #endregion
    }

}
