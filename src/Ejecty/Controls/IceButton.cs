/*
 * Paints a flat button by hand: a white face with a two-step shadow, an active-colored frame while
 * hovered, a shifted grey face while pressed, and an optional image above a bottom-anchored
 * caption. Mouse overrides flip the hovered and pressed flags and invalidate, and OnPaint reads
 * those flags on each paint to pick brushes, pens and a 2-pixel offset for pressed content. The
 * content area is an inset rectangle recomputed on each resize. The image and text rectangles are
 * laid out inside it, text first, so the image can be limited to the space left above the caption.
 * Pens, brushes and the string format are created in the constructor, kept in sync by the color
 * properties and overrides, and released in Dispose.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;

namespace Ejecty.Controls
{
    public class IceButton : Button
    {
        /// <summary>
        /// Set by the mouse overrides and read only while painting; pressed content is drawn 2
        /// pixels right and down.
        /// </summary>
        bool StatePressed, StateHovered;
        /// <summary>
        /// Content area inside the frame, recomputed on each resize: for an 85 by 73 button it is
        /// 3,3 sized 77 by 65.
        /// </summary>
        Rectangle area;

        SolidBrush brushSurfaceNormal;
        SolidBrush brushSurfacePressed;

        Pen penActive;
        Pen penActiveSemi;
        Pen penNormal;
        Pen penNormalMEdge;
        Pen penNormalOEdge;
        Pen penDisabled;

        StringFormat strfmtText;
        SolidBrush brushTextNormal;
        SolidBrush brushTextActive;

        /// <summary>
        /// Layout offsets in pixels: spaceText lifts the caption off the area's bottom, and
        /// spaceImage pushes the image down from the area's top.
        /// </summary>
        int spaceText;
        int spaceImage;

        public IceButton() : base()
        {
            // UserPaint with AllPaintingInWmPaint hands all drawing to OnPaint, double buffering
            // avoids flicker, and ResizeRedraw repaints on every size change, since the whole
            // layout depends on the size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);

            StatePressed = false;
            StateHovered = false;

            area = new Rectangle();

            // Follows BackColor through OnBackColorChanged and fills the margin around the face.
            brushSurfaceNormal = new SolidBrush(BackColor);

            penNormal = new Pen(Color.FromArgb(193, 193, 193));
            penNormalMEdge = new Pen(Color.FromArgb(209, 209, 209));
            penNormalOEdge = new Pen(Color.FromArgb(239, 239, 239));

            brushSurfacePressed = new SolidBrush(Color.FromArgb(239, 239, 239));

            penActive = new Pen(Color.FromArgb(255, 194, 14));
            // Derived from penActive's color, so it must be created after penActive.
            penActiveSemi = new Pen(PreparePenActiveSemi());
            penDisabled = new Pen(Color.FromArgb(209, 209, 209));

            strfmtText = new StringFormat();
            strfmtText.LineAlignment = StringAlignment.Center;
            strfmtText.Alignment = StringAlignment.Center;

            // Starts black whatever ForeColor is; OnForeColorChanged replaces the color with
            // ForeColor on the first change.
            brushTextNormal = new SolidBrush(Color.Black);
            brushTextActive = new SolidBrush(Color.FromArgb(244, 122, 0));

            spaceImage = 0;
            spaceText = 0;
        }

        /// <summary>
        /// Releases every pen, brush and the string format created in the constructor.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                brushSurfaceNormal.Dispose();
                brushSurfacePressed.Dispose();

                penNormal.Dispose();
                penNormalMEdge.Dispose();
                penNormalOEdge.Dispose();
                penActive.Dispose();
                penActiveSemi.Dispose();
                penDisabled.Dispose();

                strfmtText.Dispose();
                brushTextActive.Dispose();
                brushTextNormal.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Space distance of text from bottom
        /// </summary>
        [System.ComponentModel.Category("Aspect")]
        [System.ComponentModel.Description("Space distance of text from bottom")]
        public int SpaceText
        {
            get
            {
                return spaceText;
            }
            set
            {
                // An equal value returns early so no repaint is queued; any change invalidates
                // because the layout reads this value on every paint.
                if (spaceText == value)
                {
                    return;
                }

                spaceText = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Space distance of image from top
        /// </summary>
        [System.ComponentModel.Category("Aspect")]
        [System.ComponentModel.Description("Space distance of image from top")]
        public int SpaceImage
        {
            get
            {
                return spaceImage;
            }
            set
            {
                // Same early return as SpaceText; a change repaints because the image position
                // depends on it.
                if (spaceImage == value)
                {
                    return;
                }

                spaceImage = value;
                Invalidate();
            }
        }

        /// <summary>
        /// Color for active and mouse hover state
        /// </summary>
        [System.ComponentModel.Category("Aspect")]
        [System.ComponentModel.Description("Color for active and mouse hover state")]
        public Color ActiveColor
        {
            get
            {
                return penActive.Color;
            }
            set
            {
                // The color is stored in penActive itself, and the translucent pen is rebuilt from
                // it so both hover rings follow the new color.
                if (value == penActive.Color)
                {
                    return;
                }

                penActive.Color = value;
                penActiveSemi.Color = PreparePenActiveSemi();
                Invalidate();
            }
        }

        /// <summary>
        /// Color for active and mouse hover font color
        /// </summary>
        [System.ComponentModel.Category("Aspect")]
        [System.ComponentModel.Description("Color for active and mouse hover font color")]
        public Color ActiveFontColor
        {
            get
            {
                return brushTextActive.Color;
            }
            set
            {
                if (value == brushTextActive.Color)
                {
                    return;
                }

                // Stored directly in the brush used for the caption while hovered.
                brushTextActive.Color = value;
                Invalidate();
            }
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            // Hover only changes the look, so a repaint is all that is needed.
            StateHovered = true;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            StateHovered = false;
            Invalidate();
        }

        protected override void OnMouseDown(MouseEventArgs mevent)
        {
            // The flag is set before the base call so the next paint shows the pressed face, while
            // the base class keeps its own click handling.
            StatePressed = true;
            Invalidate();

            base.OnMouseDown(mevent);
        }

        protected override void OnMouseUp(MouseEventArgs mevent)
        {
            StatePressed = false;
            Invalidate();

            base.OnMouseUp(mevent);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            // The 3-pixel left and top inset clears the frame and hover rings, and subtracting 8
            // leaves 5 pixels on the right and bottom for the shadow lines and the 2-pixel pressed
            // shift.
            area = new Rectangle(ClientRectangle.Left + 3, ClientRectangle.Top + 3, ClientRectangle.Width - 8, ClientRectangle.Height - 8);
        }

        protected override void OnForeColorChanged(EventArgs e)
        {
            brushTextNormal.Color = ForeColor;
            base.OnForeColorChanged(e);
        }

        protected override void OnBackColorChanged(EventArgs e)
        {
            brushSurfaceNormal.Color = BackColor;
            base.OnBackColorChanged(e);
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            pevent.Graphics.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;

            // The whole client is filled with the back color first, so everything outside the face
            // takes the BackColor.
            pevent.Graphics.FillRectangle(brushSurfaceNormal,
                ClientRectangle);

            // The face is white at 1,1 normally and light grey at 3,3 when pressed, both sized
            // width-4 by height-4; for an 85 by 73 button that is 81 by 69.
            pevent.Graphics.FillRectangle(StatePressed ? brushSurfacePressed : Brushes.White,
                ClientRectangle.Left + (StatePressed ? 3 : 1), ClientRectangle.Top + (StatePressed ? 3 : 1),
                ClientRectangle.Width - 4, ClientRectangle.Height - 4);

            if (!StatePressed)
            {
                DrawingNormal(pevent.Graphics);
            }
            else
            {
                DrawingPressed(pevent.Graphics);
            }

            Rectangle textrect;

            // Without an image the caption gets the whole area, centered both ways by strfmtText.
            if (Image == null)
            {
                textrect = new Rectangle(area.Left + (StatePressed ? 2 : 0),
                    area.Top + (StatePressed ? 2 : 0),
                    area.Width,
                    area.Height);
            }
            else
            {
                // Text is laid out before the image because the image height is limited to what
                // the caption leaves.
                SizeF textsize = pevent.Graphics.MeasureString(Text, Font);
                textrect = CalculateTextRectangle(textsize);
                pevent.Graphics.DrawImage(Image, CalculateImageRectangle(textrect.Height));
            }

            // Disabled buttons use gray text; enabled ones switch to the active font color while
            // hovered, pressed or not.
            if (Enabled)
            {
                pevent.Graphics.DrawString(Text, Font,
                    StateHovered ? brushTextActive : brushTextNormal,
                    textrect, strfmtText);
            }
            else
            {
                pevent.Graphics.DrawString(Text, Font, Brushes.Gray,
                    textrect, strfmtText);
            }
        }

        Color PreparePenActiveSemi()
        {
            // Same hue as the active pen at alpha 64 of 255, about a quarter opacity, used for the
            // outer hover ring.
            return Color.FromArgb(64, penActive.Color.R, penActive.Color.G, penActive.Color.B);
        }

        void DrawingNormal(Graphics g)
        {
            if (Enabled)
            {
                // The border covers x 0 to width-3; a mid-grey line at width-2 and height-2 and a
                // lighter one at width-1 and height-1 then give two shades of shadow on the right
                // and bottom.
                g.DrawRectangle(penNormal,
                    ClientRectangle.Left, ClientRectangle.Top,
                    ClientRectangle.Width - 3, ClientRectangle.Height - 3);
            }
            else
            {
                g.DrawRectangle(penDisabled,
                    ClientRectangle.Left, ClientRectangle.Top,
                    ClientRectangle.Width - 3, ClientRectangle.Height - 3);
            }

            g.DrawLine(penNormalMEdge, ClientRectangle.Width - 2, ClientRectangle.Top + 1,
                ClientRectangle.Width - 2, ClientRectangle.Height - 2);

            g.DrawLine(penNormalMEdge, ClientRectangle.Left + 1, ClientRectangle.Height - 2,
                ClientRectangle.Width - 3, ClientRectangle.Height - 2);

            g.DrawLine(penNormalOEdge, ClientRectangle.Width - 1, ClientRectangle.Top + 2,
                ClientRectangle.Width - 1, ClientRectangle.Height - 1);

            g.DrawLine(penNormalOEdge, ClientRectangle.Left + 2, ClientRectangle.Height - 1,
                ClientRectangle.Width - 2, ClientRectangle.Height - 1);

            if (StateHovered)
            {
                // Hover adds a solid ring at offset 2, just inside the border, and a translucent
                // one at offset 1 between them.
                g.DrawRectangle(penActive, ClientRectangle.Left + 2, ClientRectangle.Top + 2,
                    ClientRectangle.Width - 7, ClientRectangle.Height - 7);
                g.DrawRectangle(penActiveSemi, ClientRectangle.Left + 1, ClientRectangle.Top + 1,
                    ClientRectangle.Width - 5, ClientRectangle.Height - 5);
            }
        }

        void DrawingPressed(Graphics g)
        {
            // Only one border, shifted by 2 like the content and without shadow lines, so the face
            // looks pushed in.
            g.DrawRectangle(penNormal, ClientRectangle.Left + 2, ClientRectangle.Top + 2,
                ClientRectangle.Width - 3, ClientRectangle.Height - 3);
        }

        Rectangle CalculateImageRectangle(int maxheight)
        {
            Rectangle imgrect = new Rectangle();

            // maxheight is the caption rectangle's height; the image is centered horizontally when
            // narrower than the area and otherwise stretched to the area width.
            if (Image.Width < area.Width)
            {
                imgrect.X = area.Left + area.Width / 2 - Image.Width / 2 + (StatePressed ? 2 : 0);
                imgrect.Width = Image.Width;
            }
            else
            {
                imgrect.X = area.Left + (StatePressed ? 2 : 0);
                imgrect.Width = area.Width;
            }

            if (!String.IsNullOrWhiteSpace(Text))
            {
                // Height left for the image above the caption. Example: an area height of 65, both
                // spacings 0 and a 16-pixel caption leave 49, so a 48-pixel image keeps its height
                // and a 64-pixel one is drawn 49 tall.
                int freeh = area.Height - SpaceImage - (maxheight + SpaceText);

                imgrect.Y = area.Top + SpaceImage + (StatePressed ? 2 : 0);
                imgrect.Height = Image.Height > freeh ? freeh : Image.Height;
            }
            else if (Image.Height < area.Height)
            {
                // With no visible text (null, empty or whitespace) the image is centered
                // vertically, or fills the area height when it is at least as tall.
                imgrect.Y = area.Top + area.Height / 2 - Image.Height / 2 + (StatePressed ? 2 : 0);
                imgrect.Height = Image.Height;
            }
            else
            {
                imgrect.Y = area.Top + (StatePressed ? 2 : 0);
                imgrect.Height = area.Height;
            }

            return imgrect;
        }

        Rectangle CalculateTextRectangle(SizeF textSize)
        {
            // Sizes the caption rectangle for wrapping and anchors its bottom SpaceText pixels
            // above the area's bottom.
            var rectHeightFix = 0;

            if (textSize.Width > area.Width)
            {
                // Estimates the wrapped line count as the measured width divided by the area
                // width, rounded up. Example: 150 pixels of text in a 77-pixel area gives 2 lines,
                // so a 16-pixel line height becomes 32.
                rectHeightFix = (int)Math.Ceiling(textSize.Width / area.Width) * (int)textSize.Height;
            }
            else
            {
                rectHeightFix = (int)textSize.Height;
            }

            // With the area at 3,3 sized 77 by 65, SpaceText 0 and a height of 16, the rectangle
            // starts at y=52 and ends at the area bottom, 68; pressed adds 2 to both x and y.
            return new Rectangle(area.Left + (StatePressed ? 2 : 0),
                area.Top + area.Height - SpaceText - rectHeightFix + (StatePressed ? 2 : 0),
                area.Width, rectHeightFix);
        }
    }
}
