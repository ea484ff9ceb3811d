/*
 * Static bitmap helpers: one crops a bitmap into a circle, one turns any Drawable into a Bitmap,
 * and one downloads an image, blurs it and scales it. The only state they share is the static
 * output field, which getRoundedBitmap replaces on each call.
 */
using System;
using System.Linq;
using Android.Graphics;
using Android.Graphics.Drawables;
using System.Net;
using System.Threading.Tasks;

namespace NorreNex {
	public class ImageMasker {
		static Bitmap output;
		/// <summary>
		/// The square side is the smaller source dimension, so a 300x200 bitmap gives 200x200. A
		/// filled circle is drawn first, then SrcIn paints the source only where the circle has
		/// pixels. Source and destination use the same rect, so the top-left square of the source
		/// is kept, not its centre.
		/// </summary>
		public static Bitmap getRoundedBitmap(Bitmap bitmap) {
			int width = 0;
			if (bitmap.Width > bitmap.Height) {
				width = bitmap.Height;
			} else {
				width = bitmap.Width;
			}
			output = Bitmap.CreateBitmap(width, width, Bitmap.Config.Argb8888);
			GC.Collect ();
			Canvas canvas = new Canvas(output);

			var color = Android.Graphics.Color.Blue;
			var paint = new Paint();
			var rect = new Rect(0, 0, output.Width, output.Height);
			var rectF = new RectF(rect);

			paint.AntiAlias = true;
			canvas.DrawARGB(0, 0, 0, 0);
			paint.Color = color;
			canvas.DrawCircle(output.Width / 2,
												output.Height / 2, width / 2, paint);
			paint.SetXfermode(new PorterDuffXfermode(PorterDuff.Mode.SrcIn));
			canvas.DrawBitmap(bitmap, rect, rect, paint);
			return output;
		}
		/// <summary>
		/// A BitmapDrawable hands back its own bitmap with no new one made; any other drawable is
		/// drawn onto a new bitmap of its intrinsic size.
		/// </summary>
		public static Bitmap drawableToBitmap(Drawable drawable) {
			if (drawable is BitmapDrawable) {
				return ((BitmapDrawable)drawable).Bitmap;
			}

			Bitmap bitmap = Bitmap.CreateBitmap(drawable.IntrinsicWidth, drawable.IntrinsicHeight, Bitmap.Config.Argb8888);
			Canvas canvas = new Canvas(bitmap);
			drawable.SetBounds(0, 0, canvas.Width, canvas.Height);
			drawable.Draw(canvas);

			return bitmap;
		}

		/// <summary>
		/// Downloads an image, blurs it with a separable box filter of 2*radius+1 pixels, and
		/// scales it to finalwidth keeping the aspect ratio. The download blocks the calling
		/// thread. A URL that cannot be fetched, or gives no image, gives null.
		/// </summary>
		public async static Task<Bitmap> GetBlurredBitmapFromURL(string url, int radius, int finalwidth){
			var finalheight = 0;
			byte[] data;
			Bitmap bitmap = null;
			using (var webClient = new WebClient()) {
				try {
					data = webClient.DownloadData (url);
				} catch (Exception) {
					return null;
				}
				if(data != null && data.Length > 0) {
					bitmap = BitmapFactory.DecodeByteArray(data, 0, data.Length);
				}
				if (bitmap == null) {
					return null;
				}
				// Keeps the aspect ratio with integer division: a 400x300 image at finalwidth 200
				// gives height 150.
				finalheight = (bitmap.Height * finalwidth) / bitmap.Width;
			}
			// Checked only after the download, so an invalid radius throws once the image has been
			// fetched.
			if (radius < 1){
				throw new ArgumentOutOfRangeException("radius", "Radius must be > =1.");
			}

			int width = bitmap.Width;
			int height = bitmap.Height;
			int w1 = width - 1;
			int h1 = height - 1;
			int wh = width * height;
			int div = radius + radius + 1;
			int[] stackR = new int[wh];
			int[] stackG = new int[wh];
			int[] stackB = new int[wh];
			int[] r1 = new int[Math.Max (width, height)];
			int[] r2 = new int[Math.Max (width, height)];
			// Lookup table that turns a channel sum over div pixels into their average: with
			// radius 2, div is 5 and blur[1000] is 200.
			int[] blur = new int[256 * div];
			int yw, x, y, p, rbs;
			for (int i = 0; i < (256 * div); i++){
				blur[i] = (i / div);
			}

			int[] blurredBitmap = new int[wh];
			// Pixel data
			bitmap.GetPixels(blurredBitmap, 0, width, 0, 0, width, height);
			p = 0;
			yw = 0;
			int pk;
			int sumpr, sumpg, sumpb, idxp, pr, pg;
			// Horizontal pass: a running sum per channel slides along each row, adding the pixel
			// that enters the window and removing the one that leaves. Indices are clamped to the
			// row, so edge pixels count several times. Results go to stackR, stackG and stackB.
			for (y = 0; y < height; ++y) {
				sumpr = 0;
				sumpg = 0;
				sumpb = 0;
				for (int i = -radius; i <= radius; ++i){
					idxp = blurredBitmap[p + Math.Min(w1, Math.Max(i, 0))];
					sumpr += (idxp & 0xff0000) >> 16;
					sumpg += (idxp & 0xff00) >> 8;
					sumpb += (idxp & 255);
				}
				for (x = 0; x < width; ++x){
					stackR[p] = blur[sumpr];
					stackG[p] = blur[sumpg];
					stackB[p] = blur[sumpb];
					// The entering and leaving columns depend only on x, so they are computed
					// during the first row and reused for every later row.
					if (y == 0){
						r1[x] = Math.Min(x + radius + 1, w1);
						r2[x] = Math.Max(x - radius, 0);
					}
					pr = blurredBitmap[yw + r1[x]];
					pg = blurredBitmap[yw + r2[x]];
					sumpr += ((pr & 0xff0000) - (pg & 0xff0000)) >> 16;
					sumpg += ((pr & 0xff00) - (pg & 0xff00)) >> 8;
					sumpb += (pr & 255) - (pg & 255);
					p++;
				}
				yw += width;
			}
			// Vertical pass: the same sliding sum runs down each column over the horizontal
			// results, and each averaged pixel is written back with full alpha.
			for (x = 0; x < width; ++x){
				sumpr = 0;
				sumpg = 0;
				sumpb = 0;
				pk = -(radius) * width;
				for (int i = -radius; i <= radius; i++){
					p = Math.Min(h1 * width, Math.Max(0, pk)) + x;
					sumpr += stackR[p];
					sumpg += stackG[p];
					sumpb += stackB[p];
					pk += width;
				}
				p = x;
				for (y = 0; y < height; y++){
					blurredBitmap[p] = (int)((uint)(0xff000000L | (uint)(blur[sumpr] << 16) | (uint)(blur[sumpg] << 8) | (uint)blur[sumpb]));
					if (x == 0){
						r1[y] = Math.Min(y + radius + 1, h1) * width;
						r2[y] = Math.Max(y - radius, 0) * width;
					}
					rbs = x + r1[y];
					pr = x + r2[y];
					sumpr += stackR[rbs] - stackR[pr];
					sumpg += stackG[rbs] - stackG[pr];
					sumpb += stackB[rbs] - stackB[pr];
					p += width;
				}
			}

			// The download and both passes run on the calling thread; only building and scaling
			// the final Rgb565 bitmap is moved to the thread pool.
			return await Task.Run(() => {
				return Bitmap.CreateScaledBitmap(Bitmap.CreateBitmap(blurredBitmap, width, height, Bitmap.Config.Rgb565), finalwidth, finalheight, true);
			});


		}
	}
}
