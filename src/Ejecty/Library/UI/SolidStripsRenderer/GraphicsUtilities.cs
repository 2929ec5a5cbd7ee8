using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;

namespace Ejecty.Library.UI.SolidStripsRenderer
{
	public sealed class UseAntiAlias : IDisposable
	{
		private Graphics _g;
		private SmoothingMode _old;

		/// <summary>
		/// Use in a using block; Dispose restores the mode saved here.
		/// </summary>
		public UseAntiAlias(Graphics g)
		{
			_g = g;
			_old = _g.SmoothingMode;
			_g.SmoothingMode = SmoothingMode.AntiAlias;
		}

		public void Dispose()
		{
			_g.SmoothingMode = _old;
		}
	}

	public sealed class UseClearTypeGridFit : IDisposable
	{
		private Graphics _g;
		private TextRenderingHint _old;

		public UseClearTypeGridFit(Graphics g)
		{
			_g = g;
			_old = _g.TextRenderingHint;
			_g.TextRenderingHint =
				System.Drawing.Text.TextRenderingHint.ClearTypeGridFit;
		}

		public void Dispose()
		{
			_g.TextRenderingHint = _old;
		}
	}

	public sealed class UseClipping : IDisposable
	{
		private Graphics _g;
		private Region _old;

		/// <summary>
		/// Graphics.Clip hands back a copy and takes one; the new clip is its intersection with
		/// path, so it can only narrow, and Dispose puts the saved copy back and releases it.
		/// </summary>
		public UseClipping(Graphics g, GraphicsPath path)
		{
			_g = g;
			_old = g.Clip;
			Region region = _old.Clone();
			region.Intersect(path);
			_g.Clip = region;
			region.Dispose();
		}

		public UseClipping(Graphics g, Region region)
		{
			_g = g;
			_old = g.Clip;
			Region reg = _old.Clone();
			reg.Intersect(region);
			_g.Clip = reg;
			reg.Dispose();
		}

		public void Dispose()
		{
			_g.Clip = _old;
			_old.Dispose();
		}
	}
}
