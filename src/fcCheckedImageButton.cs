/*
 * Draws a two-state image button. Each paint picks the normal or checked image from the Checked
 * flag. It builds the background, the centred image and, while the mouse is held down, a pressed
 * look in a reusable offscreen bitmap, then copies that bitmap to the screen in one call. Mouse
 * down and up only set the pushed flag and invalidate, so all drawing happens in OnPaint. Setting
 * Checked repaints at once, while setting Image or ImageChecked shows only at the next repaint.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;

namespace SpeedStatPC
{
    public class fcCheckedImageButton : Control
    {
        private Image img = null;
        private Image imgChecked = null;
        private bool bChecked;
        private bool bPushed;

        /// <summary>
        /// The offscreen bitmap and gxOff are kept between paints and replaced together whenever
        /// the client size no longer matches.
        /// </summary>
        private Bitmap m_bmpOffscreen;

        private int imageLeft;
        private int imageTop;
        private Graphics gxOff;
        private Rectangle imgRect;
        private Brush backBrush;

        public fcCheckedImageButton()
        {
            this.bPushed = false;
            base.Size = new System.Drawing.Size(16, 48);
        }

        public bool Checked
        {
            get
            {
                return this.bChecked;
            }
            set
            {
                this.bChecked = value;
                Refresh();
            }
        }

        public Image Image
        {
            get { return this.img; }
            set { this.img = value; }
        }

        public Image ImageChecked
        {
            get { return this.imgChecked; }
            set { this.imgChecked = value; }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image imgCurrent;
            // When the chosen image is null, only the background, and the border while pushed, are
            // drawn.
            imgCurrent = this.bChecked ? imgChecked : img;

            // The offscreen bitmap is made at the client size, and made again after a resize.
            if (this.m_bmpOffscreen == null || this.m_bmpOffscreen.Size != this.ClientSize)
            {
                this.m_bmpOffscreen = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
                this.gxOff = Graphics.FromImage(this.m_bmpOffscreen);
            }
            gxOff.Clear(BackColor);

            // if pressed fill background with light grey to that visually button is pressed in
            if (bPushed)
            {
                // The pushed state fills light grey; otherwise the parent's colour is used so the
                // control blends into its container.
                backBrush = new System.Drawing.SolidBrush(Color.LightGray);
            }
            else
            {
                // paint the parent background colour into the control
                backBrush = new SolidBrush(this.Parent.BackColor);
            }

            gxOff.FillRectangle(backBrush, this.ClientRectangle);
            backBrush.Dispose();

            // draw image
            if (imgCurrent != null)
            {
                // The image is centred with integer division, so an odd gap rounds down: width 16
                // with a 13-pixel image gives left 1.
                this.imageLeft = (this.Width - imgCurrent.Width) / 2;
                this.imageTop = (this.Height - imgCurrent.Height) / 2;

                if (bPushed)
                {
                    // While pushed, the image is shifted one pixel right and down to look pressed
                    // in.
                    this.imgRect = new Rectangle(this.imageLeft + 1, this.imageTop + 1, imgCurrent.Width, imgCurrent.Height);
                }
                else
                {
                    this.imgRect = new Rectangle(this.imageLeft, this.imageTop, imgCurrent.Width, imgCurrent.Height);
                }

                ImageAttributes imgAttr = new ImageAttributes();
                // The colour of the image's top-left pixel is keyed out, and only that exact
                // colour becomes transparent because both bounds are equal.
                imgAttr.SetColorKey(BackgroundImageColor(imgCurrent), BackgroundImageColor(imgCurrent));
                gxOff.DrawImage(imgCurrent, imgRect, 0, 0, imgCurrent.Width, imgCurrent.Height, GraphicsUnit.Pixel, imgAttr);
                imgAttr.Dispose();
            }

            // draw border
            if (bPushed)
            {
                Rectangle borderRect = this.ClientRectangle;
                // DrawRectangle covers width+1 by height+1 pixels, so shrinking by one keeps the
                // right and bottom edges inside the control.
                borderRect.Width -= 1;
                borderRect.Height -= 1;
                using (Pen borderPen = new Pen(Color.Black)) gxOff.DrawRectangle(borderPen, borderRect);
            }

            // Copying the finished bitmap in one call avoids the flicker of drawing each layer on
            // screen.
            e.Graphics.DrawImage(this.m_bmpOffscreen, 0, 0);
            base.OnPaint(e);
        }

        /// <summary>
        /// Left empty so the base class does not erase the background before OnPaint, which covers
        /// the whole client area anyway.
        /// </summary>
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // Invalidate only queues a repaint, and OnPaint then reads bPushed.
            this.bPushed = true;
            Invalidate();
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            this.bPushed = false;
            Invalidate();
        }

        // Return background colour (from top left pixel of image)
        private Color BackgroundImageColor(Image img)
        {
            // Copying to a Bitmap allows GetPixel on any Image, and the copy is disposed right
            // after the read.
            using (Bitmap bmp = new Bitmap(img)) return bmp.GetPixel(0, 0);
        }
    }
}
