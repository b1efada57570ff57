/*
 * Checks TOkno's mapping between real and pixel coordinates, its square-unit scaling and its point
 * picking, each test on a window set up over a 400 × 200 bitmap.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace RenviNia.Tests
{
	public class TOknoTests
	{
		// A TOkno drawing into a 400 × 200 picture, real range −2..2 on both axes.
		static TOkno Okno(bool klotka = false)
		{
			TOkno o = new TOkno();
			using(Bitmap b = new Bitmap(400, 200))
			using(Graphics g = Graphics.FromImage(b))
				o.Inicjuj(new PaintEventArgs(g, new Rectangle(0, 0, 400, 200)), true);
			o.klotka = klotka;
			o.Skala(-2, 2, -2, 2);
			return o;
		}

		[Fact]
		public void Mapping_RealToScreenFlipsYAndRadiusUsesTheHorizontalScale()
		{
			TOkno o = Okno();
			// 400 pixels for 4 units gives 100 per unit across, and 200 for 4 gives 50 down, with
			// y counted from the top.
			Assert.Equal(300, o.ex(1));
			Assert.Equal(50, o.ey(1));
			Assert.Equal(1.0, o.rx(300), 9);
			Assert.Equal(1.0, o.ry(50), 9);
			o.UstawPromienX(1);
			Assert.Equal(100, o.promien);
		}

		[Fact]
		public void Skala_WithKlotkaKeepsAreaAndMakesUnitsSquare()
		{
			TOkno o = Okno(true);
			Assert.Equal(o.JednostkaX(), o.JednostkaY(), 9);
			// An area of 16 on a 2:1 picture with square units gives 4√2 by 2√2, so x starts at
			// -2√2 and y at √2.
			Assert.Equal(-2 * System.Math.Sqrt(2), o.rx(0), 9);
			Assert.Equal(System.Math.Sqrt(2), o.ry(0), 9);
		}

		[Fact]
		public unsafe void KtoryPunkt_HitsWithinRadiusSquareAndTheLastHitWins()
		{
			TOkno o = Okno();
			WK2[] P = { new WK2(0, 0), new WK2(o.rx(202), 0) };
			int nr;
			// Pixel 201 is 1 from both points, at 200 and 202, and the later one, 1, wins.
			Assert.True(o.KtoryPunkt(&nr, 201, 100, P));
			Assert.Equal(1, nr);
			// 4 pixels off each way from point 0 still hits, while 5 off at 195 misses.
			Assert.True(o.KtoryPunkt(&nr, 196, 96, P));
			Assert.Equal(0, nr);
			Assert.False(o.KtoryPunkt(&nr, 195, 100, P));
			Assert.Equal(-1, nr);
		}
	}
}
