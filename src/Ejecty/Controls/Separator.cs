/*
 * Draws a horizontal line SeparatorHeight pixels thick, centred vertically in the control. The
 * line is either one solid ForeColor bar or two halves that fade from BackColor to ForeColor and
 * back. Every paint first recomputes the rectangles in PrepareArea and then rebuilds the brushes
 * in PrepareBrushes, which needs those rectangles as gradient bounds, so that order must hold.
 * Brushes stay in fields between paints and are released at the next paint or on Dispose. Several
 * inherited properties are hidden from the property grid and report fixed values through this
 * type.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Ejecty.Controls
{
    public class Separator : Control
    {
        #region Internal Fields
        /// <summary>
        /// Left half of the line, used only in gradient mode.
        /// </summary>
        private Rectangle recStart;
        /// <summary>
        /// Right half of the line in gradient mode, or the full width in solid mode.
        /// </summary>
        private Rectangle recFinish;
        /// <summary>
        /// Line thickness in pixels; it starts at zero, yet at least one pixel row is still drawn
        /// because PrepareArea raises it to one.
        /// </summary>
        private Int16 separatorHeight;
        /// <summary>
        /// Both brushes are recreated on every paint from the current colours and rectangles.
        /// </summary>
        private Brush brushStart;
        private Brush brushFinish;
        private Boolean gradientMode;
        #endregion

        #region Constructor
        public Separator()
        {
            // Double buffering with full user painting avoids flicker, and ResizeRedraw repaints
            // on resize because the geometry depends on the control size.
            SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            SetStyle(ControlStyles.UserPaint, true);
            SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            SetStyle(ControlStyles.ResizeRedraw, true);
            // Not selectable, so the control never takes focus.
            SetStyle(ControlStyles.Selectable, false);

            this.recStart = new Rectangle();
            this.recFinish = new Rectangle();
            this.separatorHeight = 0;
            this.gradientMode = true;
        }
        #endregion

        #region Destructor
        protected override void Dispose(Boolean disposing)
        {
            // Brushes are managed objects, so they are released only on an explicit Dispose and
            // not from the finalizer path.
            if (disposing)
            {
                this.DisposeResources();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Properties
        [System.ComponentModel.Category("Aspect"),
        System.ComponentModel.Description("Set and get Height of line")]
        public Int16 SeparatorHeight
        {
            get
            {
                return this.separatorHeight;
            }
            set
            {
                // Repaints only when the value actually changes.
                if (this.separatorHeight != value)
                {
                    this.separatorHeight = value;
                    this.Invalidate();
                }
            }
        }

        [System.ComponentModel.Category("Aspect"),
        System.ComponentModel.Description("Set and get Mode")]
        public Boolean GradientMode
        {
            get
            {
                return this.gradientMode;
            }
            set
            {
                if (this.gradientMode != value)
                {
                    this.gradientMode = value;
                    this.Invalidate();
                }
            }
        }
        #endregion

        #region Controled Properties
        /// <summary>
        /// These hiding members are only hidden from the designer grid; the base values still exist
        /// and apply through base-typed references.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public new System.Windows.Forms.RightToLeft RightToLeft
        {
            get
            {
                return base.RightToLeft;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new String Text
        {
            get
            {
                return String.Empty;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Image BackgroundImage
        {
            get
            {
                return null;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new System.Windows.Forms.ImageLayout BackgroundImageLayout
        {
            get
            {
                return base.BackgroundImageLayout;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Font Font
        {
            get
            {
                return null;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new Cursor Cursor
        {
            get
            {
                return null;
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new Boolean TabStop
        {
            get
            {
                return false;
            }
            // Assignments are ignored, so TabStop always reads false through this type.
            set
            {
            }
        }
        [System.ComponentModel.Browsable(false)]
        public new Int32 TabIndex
        {
            get
            {
                return Int32.MaxValue;
            }
            // Assignments are ignored and the index always reads Int32.MaxValue through this type.
            set
            {
            }
        }
        #endregion

        #region Methods Overrided
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);

            // The area must be computed before the brushes, because the gradient brushes take
            // these rectangles as their bounds.
            this.PrepareArea();
            this.PrepareBrushes();
            e.Graphics.FillRectangle(this.brushFinish, this.recFinish);

            if (gradientMode == true)
            {
                // The start half is painted last and overlaps the finish half by two columns,
                // hiding any seam; with a width of 100, start covers x 0 to 50 and finish starts
                // at x 49.
                e.Graphics.FillRectangle(this.brushStart, this.recStart);
            }
        }
        #endregion

        #region Auxiliar Methods
        private void DisposeResources()
        {
            if (this.brushStart != null)
            {
                this.brushStart.Dispose();
            }
            if (this.brushFinish != null)
            {
                this.brushFinish.Dispose();
            }
        }

        private void PrepareArea()
        {
            // Height is halved with integer division, then half the thickness is subtracted after
            // rounding down; with Height 20 and thickness 3 this gives 10 - 1 = 9, so the line
            // fills rows 9 to 11.
            Int32 positionY = (Int32)((this.Height / 2)
                - (Math.Floor(this.separatorHeight / 2d)));
            // A line thicker than the control would give a negative top, so it is pinned to the
            // top edge.
            if (positionY < 0)
            {
                positionY = 0;
            }

            if (this.gradientMode == true)
            {
                this.recStart.X = 0;
                this.recStart.Y = positionY;
                this.recStart.Width = (this.Width / 2) + 1;
                this.recStart.Height = this.separatorHeight;
            }

            if (this.gradientMode == true)
            {
                this.recFinish.X = (this.Width / 2) - 1;
                this.recFinish.Width = this.Width / 2;
            }
            else
            {
                this.recFinish.X = 0;
                this.recFinish.Width = this.Width;
            }
            this.recFinish.Y = positionY;
            this.recFinish.Height = this.separatorHeight;

            if (this.gradientMode == true)
            {
                // Each size is kept at least one pixel, so a tiny control or a zero thickness
                // never yields an empty rectangle, which LinearGradientBrush rejects.
                if (this.recStart.Width < 1)
                {
                    this.recStart.Width = 1;
                }
                if (this.recStart.Height < 1)
                {
                    this.recStart.Height = 1;
                }
            }
            if (this.recFinish.Width < 1)
            {
                this.recFinish.Width = 1;
            }
            if (this.recFinish.Height < 1)
            {
                this.recFinish.Height = 1;
            }
        }
        private void PrepareBrushes()
        {
            // Old brushes are released before new ones are made, so repeated paints do not pile up
            // GDI handles.
            this.DisposeResources();
            if (this.gradientMode == true)
            {
                // Start fades BackColor to ForeColor and finish fades back, so the line is
                // strongest at the centre.
                this.brushStart = new LinearGradientBrush(this.recStart,
                    this.BackColor, this.ForeColor, LinearGradientMode.Horizontal);
                this.brushFinish = new LinearGradientBrush(this.recFinish,
                    this.ForeColor, this.BackColor, LinearGradientMode.Horizontal);
            }
            else
            {
                this.brushFinish = new SolidBrush(this.ForeColor);
            }
        }
        #endregion
    }
}
