/*
 * Shows a hue–saturation picker panel at a fixed luminance and lets the user pick hue and
 * saturation by dragging with the left mouse button. State is three integers h, s and l on the div
 * scale; SetHSL and UpdateColor change them and raise ColorChanged, while GetHSL and GetColor read
 * them back. Each redraw builds a bitmap through GetImage, which converts every pixel with
 * HSL2RGB, then marks the point given by GetPoint with a cross. A mouse press captures the mouse
 * and clips the cursor to the panel, and the release frees both, so drags stay inside. RGB2HSL is
 * a static converter the panel itself does not call.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;


namespace RalteTec.MapEditor
{
	/// <summary>
	/// HSControl  色调――饱和度面板。
	/// </summary>
	public class HSControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Scale for the stored integers: h is kept in 0..239 and s and l in 0..240, and each is
		/// divided by div to get the 0..1 fractions HSL2RGB expects.
		/// </summary>
		public const int div = 240;

		/// <summary>
		/// Starts at h 160 and l 120, i.e. fractions 0.667 and 0.5; with s at 0 the first color is
		/// a mid gray (127,127,127).
		/// </summary>
		int h = 160; // hue
		int s; // saturation
		int l = 120; // luminance
		public event System.EventHandler ColorChanged;

		public HSControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Values are folded into range by modulus and sign, e.g. h 250 becomes 10, h -5 becomes 5
		/// and s 241 becomes 0. ColorChanged fires only when at least one stored value differs, but
		/// the panel is redrawn either way, since a new l changes every pixel.
		/// </summary>
		public void SetHSL(int h, int s, int l)
		{
			bool changed = false;

			int temp = this.h;
			this.h = Math.Abs(h % div);
			if (temp != this.h && !changed)
				changed = true;

			temp = this.s;
			this.s = Math.Abs(s % (div + 1));
			if (temp != this.s && !changed)
				changed = true;

			temp = this.l;
			this.l = Math.Abs(l % (div + 1));
			if (temp != this.l && !changed)
				changed = true;

			if (ColorChanged != null)
			{
				if (changed)
					ColorChanged(this, new System.EventArgs());
			}
			
			DrawImage(true);
		}

		public void GetHSL(out int h, out int s, out int l)
		{
			h = this.h;
			s = this.s;
			l = this.l;
		}

		public Color GetColor()
		{
			return HSL2RGB((double)h / div, (double)s / div, (double)l / div);
		}

		// 重画
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
		{
			base.OnPaint (e);

			DrawImage(true);
		}

		// 响应Mouse事件

		protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseDown (e);
			
			// Repainting without the cross wipes the old marker before the drag starts.
			if(e.Button == MouseButtons.Left)
				DrawImage(false);
			
			// Capture and clipping keep the drag inside the panel, so UpdateColor only gets points
			// within the control; both are set for any button and undone in OnMouseUp.
			InterAPI.SetCapture(new System.Runtime.InteropServices.HandleRef(this, this.Handle));
			System.Windows.Forms.Cursor.Clip = new Rectangle(
				PointToScreen(new Point(0, 0)),
				new Size(this.Size.Width ,this.Size.Height + 1));

			if(e.Button == MouseButtons.Left)
				UpdateColor(e.Location);
		}

		protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseMove (e);

			if(e.Button == MouseButtons.Left)
				UpdateColor(e.Location);
		}
		
		protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			base.OnMouseUp (e);
			// The cross is drawn only at release, so the panel stays unmarked during the drag.
			if(e.Button == MouseButtons.Left)
				DrawCross(e.Location);
			
			InterAPI.ReleaseCapture();
			// An empty rectangle lifts the cursor clip.
			System.Windows.Forms.Cursor.Clip = new Rectangle();
		}

		// 画面板

		/// <summary>
		/// 画色调―饱和度面板
		/// </summary>
		/// <param name="bDrawCross">True为画十字叉,False为不画十字叉 </param>
		private void DrawImage(bool bDrawCross)
		{
			// Paints straight onto the window handle, so mouse handlers can call it outside a
			// paint cycle; the bitmap is rebuilt on every call.
			Graphics graphics =  Graphics.FromHwnd(this.Handle);

			// 画面板
			Image image = GetImage(this.Size);
			graphics.DrawImage(image, 0, 0);
			image.Dispose();
			if(bDrawCross)
			{
				// 画十字叉
				Point point = GetPoint();
				Pen pen = new Pen(Color.Black, 3);
				// Three-pixel lines from -5 to +6 around the point form the cross marker.
				graphics.DrawLine(pen, 
					new Point(point.X - 5, point.Y),
					new Point(point.X + 6, point.Y));
				graphics.DrawLine(pen, 
					new Point(point.X, point.Y - 5),
					new Point(point.X, point.Y + 6));
				pen.Dispose();
			}

            graphics.Dispose();
		}
		private void DrawCross(Point pt)
		{
			Pen pen = new Pen(Color.Black, 3);
			Graphics graphics =  Graphics.FromHwnd(this.Handle);

				graphics.DrawLine(pen, 
					new Point(pt.X - 5, pt.Y),
					new Point(pt.X + 6, pt.Y));
				graphics.DrawLine(pen, 
					new Point(pt.X, pt.Y - 5),
					new Point(pt.X, pt.Y + 6));

            graphics.Dispose();
		}

		/// <summary>
		/// 更新控件颜色及位置
		/// </summary>
		/// <param name="pt"></param>
		private void UpdateColor(Point pt)
		{
			// The horizontal fraction, held in dSaturation, becomes h, and the inverted vertical
			// fraction, held in dLuminance, becomes s; l is untouched. Comparing the resulting RGB
			// colors rather than the integers skips the event when a move lands on the same color.
			double dSaturation; // 色调
			double dLuminance;	// 饱和度
			dSaturation = (double)pt.X / this.Width;
			dLuminance = (double)(this.Height - pt.Y) / this.Height;

			// 检验是否需要更新颜色
			Color colorOld, colorNew;
			colorOld = HSL2RGB((double)h / div, (double)s / div, (double)l / div);
			colorNew = HSL2RGB(dSaturation, dLuminance, (double)l / div);

			if (colorOld != colorNew)
			{
				// Truncation: x 115 on a 231-wide panel gives 0.498 and h 119.
				h = (int)(dSaturation * div);
				s = (int)(dLuminance * div);

				if (ColorChanged != null)
					this.ColorChanged(this, new System.EventArgs());
			}

		}

		/// <summary>
		/// 按指定大小画一个面板
		/// </summary>
		/// <param name="size">图片大小 </param>
		/// <returns></returns>
		private Image GetImage(Size size)
		{
			Bitmap bitmap = new Bitmap(size.Width, size.Height);

			// 画色调―饱和度面板 

			double Luminance;
								    
			// Only l is fixed across the panel; hue varies along x and saturation along y, with
			// saturation highest at the top row.
			Luminance = (double)l / div;

			for (int x = 0; x < bitmap.Width; x++)
			{
				for (int y = 0; y < bitmap.Height; y++)
				{
					// One SetPixel per pixel: the default 231 by 153 size means 35,343 conversions
					// and writes per redraw.
					bitmap.SetPixel(
						x, y, 
						HSL2RGB((double)x / size.Width, 
						(double)(bitmap.Height - y) / size.Height,
						Luminance));
				}
			}

			return bitmap;
		}

		/// <summary>
		/// 从h,s，获取在图片中对应的点
		/// </summary>
		/// <returns></returns>
		private Point GetPoint()
		{
			// Inverse of the mapping in GetImage: h 120 on width 231 gives x 115, and s 240 gives
			// y 0.
			return new Point(
				(int)((double)h / div * this.Width),
				(int)(this.Height - (double)s / div * this.Height));
		}

		/// <summary>
		/// h,s,l转换成RGB颜色
		/// </summary>
		/// <param name="h"></param>
		/// <param name="s"></param>
		/// <param name="l"></param>
		/// <returns></returns>
		public static Color HSL2RGB(double h, double s, double l)
		{
			Color color = Color.White;

			double R = l; // default to gray
			double G = l;
			double B = l;

			double tempByR = 0;

			// tempByR becomes the largest channel and tempByS, below, the smallest; for h 0, s 1,
			// l 0.5 they are 1 and 0, giving pure red (255,0,0).
			if (l <= 0.5)
			{
				tempByR = l * (1 + s);
			}
			else
			{
				tempByR = l + s - l * s;		
			}

			// When l is 0, tempByR is 0 and the gray default, black, stays.
			if (tempByR > 0)
			{
				double tempByS = l + l - tempByR;
				double tempByH = (tempByR - tempByS) / tempByR;
				// Scaling by 6 picks one of six 60-degree sectors; fract is the position inside
				// it, where mid1 rises and mid2 falls between the two extremes. A hue of 1.0 gives
				// sector 6, which no case matches, leaving gray.
				h *= 6.0;

				int i = (int)h;

				double fract = h - i;
				double vsf = tempByR * tempByH * fract;
				double mid1 = tempByS + vsf;
				double mid2 = tempByR - vsf;

				switch (i)
				{
					case 0:
						R = tempByR;
						G = mid1;
						B = tempByS;
						break;
					case 1:
						R = mid2;
						G = tempByR;
						B = tempByS;
						break;
					case 2:
						R = tempByS;
						G = tempByR;
						B = mid1;
						break;
					case 3:
						R = tempByS;
						G = mid2;
						B = tempByR;
						break;
					case 4:
						R = mid1;
						G = tempByS;
						B = tempByR;
						break;
					case 5:
						R = tempByR;
						G = tempByS;
						B = mid2;
						break;
					default:
						break;
				}
			}
			// Channels in 0..1 are truncated to 0..255.
			color = Color.FromArgb((int)(R * 255), (int)(G * 255), (int)(B * 255));
			return color;
		}

		/// <summary>
		/// 颜色转换到HSL颜色
		/// </summary>
		/// <param name="color"></param>
		/// <param name="h"></param>
		/// <param name="s"></param>
		/// <param name="l"></param>
		public static void RGB2HSL(Color color, out double h, out double s, out double l)
		{
			// Hue is found in degrees from whichever channel is largest, the +360 branch keeping
			// red-dominant colors with G below B positive; saturation uses the lower- or
			// upper-half formula by lightness. Outputs are 0..1 fractions, not the integer scale
			// of SetHSL; e.g. (255,0,0) gives h 0, s 1, l 0.5.
			h = s = l = 0;

			double R = (double)(color.R) / 255;
			double G = (double)(color.G) / 255;
			double B = (double)(color.B) / 255;

			
			double cmax = Math.Max(R, Math.Max(G, B));
			double cmin = Math.Min(R, Math.Min(G, B));

			if (cmax == cmin)
			{
				h = 0.0;
			}
			else if ((cmax == R) && (G >= B))
			{
				h = 60.0 * (G - B) / (cmax - cmin);
			}
			else if ((cmax == R) && (G < B))
			{
				h = 60.0 * (G - B) / (cmax - cmin) + 360.0;
			}
			else if (cmax == G)
			{
				h = 60.0 * (B - R) / (cmax - cmin) + 120.0;
			}
			else if (cmax == B)
			{
				h = 60.0 * (R - G) / (cmax - cmin) + 240.0;
			}

			l = (cmax + cmin) / 2.0;
			
			if (l == 0 || (cmax == cmin))
			{
				s = 0;
			}
			else if ((0 < l) && (l <= 0.5))
			{
				s = (cmax - cmin) / (cmax + cmin);
			}
			else if (l > 0.5)
			{
				s = (cmax - cmin) / (2.0 - (cmax + cmin));
			}

			 
			// Clamping and then dividing by 360 turns degrees into a 0..1 fraction.
			h = (h > 360.0) ? 360.0 : ((h < 0) ? 0 : h) ;
			h /= 360;
			s = (s > 1.0) ? 1.0 : ((s < 0) ? 0 : s) ;
			l = (l > 1.0) ? 1.0 : ((l < 0) ? 0 : l) ;
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// ESControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Name = "ESControl";
			this.Size = new System.Drawing.Size(231, 153);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
