using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

public partial class TOkno : IDisposable
{
	public Pen pen;

	public Pen penOsie;

	public Pen penSiatka;

	public Font fontOsie;

	public SolidBrush brushFont;

	public SolidBrush brushPunky;

	protected double Xp;

	protected double Xk;

	protected double Yp;

	protected double Yk;

	protected Graphics grafika;

	protected Graphics grafPBox;

	protected Graphics grafBMP;

	protected Bitmap bitmapa;

	protected int Width;

	protected int Height;

	private Color PenKolor;

	private Color BrushKolor;

	private bool skalowano;

	public bool klotka;

	public int podzN;

	public double ziaX;

	public double ziaY;

	public double Zakres;

	public double Xs;

	public double Ys;

	public int srodek;

	public int promien;

	private bool poprzedniaKlotka;

	private static int poprzedniX;

	private static int poprzedniY;

	private void ZwolnijZasoby()
	{
		if (penOsie != null)
		{
			penOsie.Dispose();
		}
		if (fontOsie != null)
		{
			fontOsie.Dispose();
		}
		if (brushFont != null)
		{
			brushFont.Dispose();
		}
		if (brushPunky != null)
		{
			brushPunky.Dispose();
		}
		if (pen != null)
		{
			pen.Dispose();
		}
		if (penSiatka != null)
		{
			penSiatka.Dispose();
		}
		if (grafBMP != null)
		{
			grafBMP.Dispose();
		}
		if (bitmapa != null)
		{
			bitmapa.Dispose();
		}
	}

	public double JednostkaX()
	{
		double result = Width / (Xk - Xp);
		return result;
	}

	//
	// Summary:
	//     Liczba pikseli na jednostkę w pionie.
	//
	// Returns:
	//     Jednostka.
	public double JednostkaY()
	{
		double result = Height / (Yk - Yp);
		return result;
	}

	public void UstawPromienX(double r)
	{
		// Converts a real length to a pixel radius using the horizontal scale.
		promien = (int)(r * Width / (Xk - Xp));
	}

	//
	// Summary:
	//     Przelicza współrzędną x rzeczywistą na ekranową.
	//
	// Parameters:
	//   x:
	//     Współrzędna x.
	//
	// Returns:
	//     Współrzędna x ekranowa.
	public int ex(double x)
	{
		// Maps Xp to pixel 0 and Xk to Width. With Xp=-2, Xk=2 and Width=400, x=1 gives 300.
		int result = ZakresInt((x - Xp) / (Xk - Xp) * Width);
		return result;
	}

	//
	// Summary:
	//     Przelicza współrzędną y rzeczywistą na ekranową.
	//
	// Parameters:
	//   y:
	//     Współrzędna y.
	//
	// Returns:
	//     Współrzędna y ekranowa.
	public int ey(double y)
	{
		// The y axis is flipped because screen rows grow downward: Yk maps to row 0 and Yp to
		// Height. With Yp=-2, Yk=2 and Height=400, y=1 gives 100.
		int result = ZakresInt((Yk - y) / (Yk - Yp) * Height);
		return result;
	}

	//
	// Summary:
	//     Przelicza współrzędną x ekranową na rzeczywistą.
	//
	// Parameters:
	//   x:
	//     Współrzędna x ekranowa.
	//
	// Returns:
	//     Współrzędna x rzeczywista.
	public double rx(int x)
	{
		double result = Xp + (Xk - Xp) * x / Width;
		return result;
	}

	//
	// Summary:
	//     Przelicza współrzędną y ekranową na rzeczywistą.
	//
	// Parameters:
	//   y:
	//     Współrzędna y ekranowa.
	//
	// Returns:
	//     Współrzędna y rzeczywista.
	public double ry(int y)
	{
		double result = Yk - (Yk - Yp) * y / Height;
		return result;
	}

	//
	// Summary:
	//     Kopiuje bitmapę zewnętrzną.
	public void Kopiuj()
	{
		// Copies the off-screen buffer to the window. Drawing after this call goes straight to the
		// window, not to the bitmap.
		grafPBox.DrawImage(bitmapa, 0, 0);
		grafika = grafPBox;
	}

	public double FunZiarna(double z, double r)
	{
		if (z > 0.0)
		{
			// Rounds r to the nearest multiple of z. With z=0.5 and r=1.3, Floor(3.1)=3, giving
			// 1.5. When z is zero or negative, r is returned unchanged.
			r = z * Math.Floor((r + 0.5 * z) / z);
		}
		double result = r;
		return result;
	}

	//
	// Summary:
	//     Ogranicza zakres do liczby całkowitej.
	//
	// Parameters:
	//   w:
	//     Wartość.
	//
	// Returns:
	//     Wartość.
	public int ZakresInt(double w)
	{
		// Clamps to ±200,000,000 so a point far outside the view still gives a finite pixel value.
		// Without it, the double-to-int cast could go out of range for huge coordinates.
		int num = 200000000;
		int result = (w > num) ? num : ((w < -num) ? (-num) : ((int)w));
		return result;
	}

	public TOkno()
	{
		Xp = -2.0;
		Xk = 2.0;
		Yp = -2.0;
		Yk = 2.0;
		podzN = 6;
		ziaX = 0.0;
		ziaY = 0.0;
		Zakres = 10.0;
		promien = 4;
		pen = new Pen(Color.Blue);
		penOsie = new Pen(Color.DimGray);
		penSiatka = new Pen(Color.Silver);
		fontOsie = new Font(FontFamily.GenericSansSerif, 8f, FontStyle.Regular);
		brushPunky = new SolidBrush(Color.Green);
		brushFont = new SolidBrush(Color.Black);
		PenKolor = pen.Color;
		BrushKolor = brushPunky.Color;
	}

	//
	// Summary:
	//     Inicjowanie /tworzenie bitmapy.
	//
	// Parameters:
	//   uchwyt:
	//     Uchwyt graficzny.
	public void Inicjuj(PaintEventArgs uchwyt)
	{
		Inicjuj(uchwyt, buforAktywny: true);
	}

	//
	// Summary:
	//     Inicjowanie /tworzenie bitmapy.
	//
	// Parameters:
	//   uchwyt:
	//     Uchwyt graficzny.
	//
	//   buforAktywny:
	//     Jest True, jeżeli rysuje bezpośrednio w oknie, False - do bitmapy.
	//
	// Returns:
	//     Jest True z powodu zmienionej rozdzielczości rysowania.
	public bool Inicjuj(PaintEventArgs uchwyt, bool buforAktywny)
	{
		bool flag = false;
		int width = Width;
		int height = Height;
		// A partial repaint clips the Graphics to the invalidated part, so the drawing size is read
		// with the clip lifted, and the clip is then put back.
		GraphicsState graphicsState = uchwyt.Graphics.Save();
		uchwyt.Graphics.ResetClip();
		RectangleF rectangleF = uchwyt.Graphics.VisibleClipBounds;
		Width = (int)rectangleF.Width;
		Height = (int)rectangleF.Height;
		uchwyt.Graphics.Restore(graphicsState);
		bool flag2 = Width != width || Height != height;
		grafPBox = uchwyt.Graphics;
		// poprzedniaKlotka keeps this window's previous klotka. Switching klotka on
		// rescales with the current Width and Height, which were updated just above.
		if (klotka && poprzedniaKlotka != klotka)
		{
			Skala(Xp, Xk, Yp, Yk);
		}
		poprzedniaKlotka = klotka;
		// The buffer is rebuilt on the first call, on a size change or after Skala. The old
		// Graphics is disposed together with its bitmap so it never points at a disposed image.
		if (bitmapa == null || flag2 || skalowano)
		{
			if (klotka && poprzedniaKlotka == klotka)
			{
				Skala(Xp, Xk, Yp, Yk);
			}
			if (bitmapa != null)
			{
				bitmapa.Dispose();
				if (grafBMP != null)
				{
					grafBMP.Dispose();
				}
			}
			bitmapa = new Bitmap(Width, Height);
			grafBMP = Graphics.FromImage(bitmapa);
			grafBMP.Clear(Color.White);
			skalowano = false;
			// A true result tells the caller that the buffer was recreated blank and has to be
			// redrawn.
			flag = true;
		}
		if (buforAktywny)
		{
			grafika = grafPBox;
		}
		else
		{
			grafika = grafBMP;
		}
		bool result = flag;
		return result;
	}

	//
	// Summary:
	//     Graficzny uchwyt bitmapy.
	//
	// Returns:
	//     Zwracany uchwyt do grafiki.
	public Graphics GraphicsBMP()
	{
		Graphics result = grafBMP;
		return result;
	}

	//
	// Summary:
	//     Czyszczenie bitmapy do białego.
	public void Czysc()
	{
		grafika.Clear(Color.White);
	}

	//
	// Summary:
	//     Skala okna.
	//
	// Parameters:
	//   px:
	//     Lewa krawędź.
	//
	//   kx:
	//     Prawa krawędź.
	//
	//   py:
	//     Dolna krawędź.
	//
	//   ky:
	//     Górna krawędź.
	public void Skala(double px, double kx, double py, double ky)
	{
		// Each axis is taken only when its end is greater than its start, so an empty or reversed
		// range keeps the previous bounds for that axis.
		if (kx > px)
		{
			Xp = px;
			Xk = kx;
		}
		if (ky > py)
		{
			Yp = py;
			Yk = ky;
		}
		// With klotka set, the visible area stays the same but its sides are reshaped to the pixel
		// aspect, so one unit has the same pixel length on both axes. A 4×4 range in an 800×400
		// window becomes about 5.66×2.83, the same 2:1 ratio.
		if (klotka)
		{
			double num = 0.5 * (Xk + Xp);
			double num2 = 0.5 * (Yk + Yp);
			double num3 = (Xk - Xp) * (Yk - Yp);
			double num4 = 0.5 * Math.Sqrt(num3 * Width / Height);
			double num5 = 0.5 * Math.Sqrt(num3 * Height / Width);
			Xp = num - num4;
			Yp = num2 - num5;
			Xk = num + num4;
			Yk = num2 + num5;
		}
		// Marks the bitmap as stale, so the next Inicjuj rebuilds it.
		skalowano = true;
	}

	//
	// Summary:
	//     Przywraca kolor pisaka lub wypełnienia.
	//
	// Parameters:
	//   i:
	//     Typ. i=0 Kolor pisaka, i=1 Kolor wypełnienia.
	public void Kolor(int i)
	{
		Kolor(i, Color.Black, zast: false);
	}

	//
	// Summary:
	//     Zmiana koloru pisaka lub wypełnienia.
	//
	// Parameters:
	//   i:
	//     Typ. i=0 Kolor pisaka, i=1 Kolor wypełnienia.
	//
	//   k:
	//     Nowy kolor.
	public void Kolor(int i, Color k)
	{
		Kolor(i, k, zast: true);
	}

	//
	// Summary:
	//     Zmiana lub przywrócenie koloru pisaka lub wypełnienia.
	//
	// Parameters:
	//   penBrush:
	//     Typ. 0 Kolor pisaka, 1 Kolor wypełnienia.
	//
	//   k:
	//     Nowy kolor.
	//
	//   zast:
	//     Jest True, jeżeli podstawia docelowy jest False przywraca.
	public void Kolor(int penBrush, Color k, bool zast)
	{
		// Only one previous colour is kept per pen or brush. A second replacement before a restore
		// overwrites the saved colour, so the calls must be paired.
		if (penBrush == 0 && zast)
		{
			PenKolor = pen.Color;
			pen.Color = k;
		}
		else if (penBrush == 0 && !zast)
		{
			pen.Color = PenKolor;
		}
		else if (penBrush == 1 && zast)
		{
			BrushKolor = brushPunky.Color;
			brushPunky.Color = k;
		}
		else if (penBrush == 1 && !zast)
		{
			brushPunky.Color = BrushKolor;
		}
	}

	//
	// Summary:
	//     Liniowa pionowa linia od dolnej krawędzi do górnej.
	//
	// Parameters:
	//   x0:
	//     Punkt pionowy.
	public void Pion(double x0)
	{
		grafika.DrawLine(pen, ex(x0), 0, ex(x0), Height);
	}

	//
	// Summary:
	//     Liniowa pozioma linia od lewej krawędzi do prawej.
	//
	// Parameters:
	//   y0:
	//     Punkt poziomy.
	public void Poziom(double y0)
	{
		grafika.DrawLine(pen, 0, ey(y0), Width, ey(y0));
	}

	public unsafe void Funkcja(delegate*<double, double> Fun, double A, double B, Color k)
	{
		Kolor(0, k);
		Funkcja(Fun, A, B);
		Kolor(0);
	}

	//
	// Summary:
	//     Rysuje funkcję podstawową
	//
	// Parameters:
	//   Fun:
	//     Wskaźnik na funkcję.
	//
	//   k:
	//     Kolor funkcji.
	public unsafe void Funkcja(delegate*<double, double> Fun, Color k)
	{
		Kolor(0, k);
		Funkcja(Fun, Xp, Xk);
		Kolor(0);
	}

	//
	// Summary:
	//     Rysuje funkcję podstawową.
	//
	// Parameters:
	//   Fun:
	//     Funkcja.
	public unsafe void Funkcja(delegate*<double, double> Fun)
	{
		Funkcja(Fun, Xp, Xk);
	}

	//
	// Summary:
	//     Przeliczanie pozycji rzeczywistej na piksele ekranowe.
	//
	// Parameters:
	//   xe:
	//     Pozycja pozioma w pikselach.
	//
	//   ye:
	//     Pozycja pionowa w pikselach.
	//
	//   xr:
	//     pozycja pozioma rzeczywista.
	//
	//   yr:
	//     Pozycja pionowa rzeczywista.
	public unsafe void Przelicznik(int* xe, int* ye, double xr, double yr)
	{
		int num = ex(xr);
		int num2 = ey(yr);
		// A null pointer skips that output, so a caller can request just one coordinate.
		if (xe != null)
		{
			*xe = num;
		}
		if (ye != null)
		{
			*ye = num2;
		}
	}

	//
	// Summary:
	//     Przeliczanie pozycji ekranowej na rzeczywistą.
	//
	// Parameters:
	//   xe:
	//     Pozycja pozioma w pikselach ekranowych.
	//
	//   ye:
	//     Pozycja pionowa w pikselach ekranowych.
	//
	//   xr:
	//     Pozycja pozioma rzeczywista.
	//
	//   yr:
	//     Pozycja pionowa rzeczywista.
	//
	// Returns:
	//     Współrzędna punktu.
	public unsafe WK2 Przelicznik(int xe, int ye, double* xr, double* yr)
	{
		WK2 wK = new WK2(rx(xe), ry(ye));
		if (xr != null)
		{
			*xr = wK.x;
		}
		if (yr != null)
		{
			*yr = wK.y;
		}
		return wK;
	}

	//
	// Summary:
	//     Przesuwanie i skalowanie okna myszą.
	//
	// Parameters:
	//   xi:
	//     Pozycja pozioma pikselowa.
	//
	//   yi:
	//     Pozycja pionowa pikselowa.
	//
	//   Co:
	//     0 zapamiętanie pozycji, 1 przesunięcie, 2 skalowanie.
	public void SkalaMouse(int xi, int yi, int Co)
	{
		// poprzedniX and poprzedniY are static, so all instances share one drag anchor. The anchor
		// has to be set with Co=0 on mouse down, before any move.
		double num3 = rx(xi) - rx(poprzedniX);
		double num4 = ry(yi) - ry(poprzedniY);
		if (Co == 1)
		{
			// Panning subtracts the drag, so the content follows the mouse.
			Skala(Xp - num3, Xk - num3, Yp - num4, Yk - num4);
		}
		else if (Co == 2)
		{
			// Zooming scales by 1 - 5·|drag/range|, inverted when the drag is negative. A drag of
			// 10% of the width gives 0.5 (zoom in) one way and 2 (zoom out) the other.
			double num5 = 1.0 - 5.0 * Math.Abs(num3 / (Xk - Xp));
			double num6 = 1.0 - 5.0 * Math.Abs(num4 / (Yk - Yp));
			num5 = Math.Pow(num5, (num3 < 0.0) ? (-1.0) : 1.0);
			num6 = Math.Pow(num6, (num4 < 0.0) ? (-1.0) : 1.0);
			double num7 = 0.5 * (Xp + Xk);
			double num8 = 0.5 * (Yp + Yk);
			// srodek selects the zoom centre: 0 is the origin, 2 is (Xs, Ys), and any other value
			// is the middle of the view.
			if (srodek == 0)
			{
				num7 = 0.0;
				num8 = 0.0;
			}
			else if (srodek == 2)
			{
				num7 = Xs;
				num8 = Ys;
			}
			Skala(num7 + (Xp - num7) * num5, num7 + (Xk - num7) * num5, num8 + (Yp - num8) * num6, num8 + (Yk - num8) * num6);
		}
		// The anchor is updated on every call, so each move scales or pans by the step since the
		// previous event.
		poprzedniX = xi;
		poprzedniY = yi;
	}

	public bool SkalaMouseDown(MouseEventArgs uchwyt)
	{
		// Equality means only Ctrl alone counts. Ctrl combined with Shift or Alt is not handled
		// here.
		bool flag = Control.ModifierKeys == Keys.Control;
		if (flag)
		{
			SkalaMouse(uchwyt.X, uchwyt.Y, 0);
		}
		bool result = flag;
		return result;
	}

	public void SkalaMouseDown(int mx, int my)
	{
		SkalaMouse(mx, my, 0);
	}

	//
	// Summary:
	//     Obsługa myszy z przyciśniętym klawiszem Ctrl: lewy przycisk skaluje, prawy przesuwa.
	//
	// Parameters:
	//   uchwyt:
	//     Dane zdarzenia myszy.
	//
	// Returns:
	//     Jest True, jeżeli zdarzenie obsłużono.
	public bool SkalaMouseMove(MouseEventArgs uchwyt)
	{
		bool flag = Control.ModifierKeys == Keys.Control;
		if (flag)
		{
			int num = 0;
			if (uchwyt.Button == MouseButtons.Left)
			{
				num = 2;
			}
			else if (uchwyt.Button == MouseButtons.Right)
			{
				num = 1;
			}
			else
			{
				// With any button other than left or right, the event is reported as unhandled and
				// the anchor is not moved.
				flag = false;
			}
			if (flag)
			{
				SkalaMouse(uchwyt.X, uchwyt.Y, num);
			}
		}
		bool result = flag;
		return result;
	}

	public unsafe bool KtoryPunkt(int* Nr, int xe, int ye, WK2[] P)
	{
		int num = -1;
		// Hit tolerance in pixels, at least 3 or the point radius if that is larger. It is checked
		// as a square, not a circle.
		int num2 = 3;
		if (num2 < promien)
		{
			num2 = promien;
		}
		for (int i = 0; i < P.Length; i++)
		{
			int num3 = Math.Abs(ex(P[i].x) - xe);
			int num4 = Math.Abs(ey(P[i].y) - ye);
			if (num3 <= num2 && num4 <= num2)
			{
				// No break here, so the last matching point wins, which is the one drawn on top.
				// Nr receives -1 when nothing is hit.
				num = i;
			}
		}
		if (Nr != null)
		{
			*Nr = num;
		}
		bool result = num != -1;
		return result;
	}

	public bool ZmienPunkt(MouseEventArgs e, WK2[] P)
	{
		bool result;
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
		{
			result = ZmienPunkt(e.X, e.Y, 1, P) != -1;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public bool WstawPunkt(MouseEventArgs e, ref WK2[] P)
	{
		bool result;
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Alt)
		{
			result = WstawPunkt(e.X, e.Y, ref P) >= 0;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public int WstawPunkt(int xe, int ye, ref WK2[] P)
	{
		WstawElement(ref P, new WK2(rx(xe), ry(ye)));
		// New points are always appended, so the new index is the last one.
		int result = P.Length - 1;
		return result;
	}

	public bool UsunPunkt(MouseEventArgs e, ref WK2[] P)
	{
		bool result;
		if (e.Button == MouseButtons.Right && Control.ModifierKeys == Keys.Alt)
		{
			result = UsunPunkt(e.X, e.Y, ref P) >= 0;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public bool UsunElement(ref WK2[] P, int nr)
	{
		bool result;
		// Out-of-range indices return false and leave the array
		// untouched.
		if (nr < 0 || nr >= P.Length)
		{
			result = false;
		}
		else
		{
			for (int i = nr + 1; i < P.Length; i++)
			{
				P[i - 1] = P[i];
			}
			// Array.Resize allocates a new array, so the caller's reference changes through ref.
			Array.Resize(ref P, P.Length - 1);
			result = true;
		}
		return result;
	}

	public void WstawElement(ref WK2[] P, WK2 w)
	{
		Array.Resize(ref P, P.Length + 1);
		P[P.Length - 1] = w;
	}

	public bool UchwycPunkt(MouseEventArgs e, WK2[] P)
	{
		bool result;
		if (e.Button == MouseButtons.Left && Control.ModifierKeys == Keys.Shift)
		{
			result = ZmienPunkt(e.X, e.Y, 0, P) != -1;
		}
		else
		{
			result = false;
		}
		return result;
	}

	public void Punkty(WK2[] P, Color k)
	{
		Kolor(1, k);
		Punkty(P);
		Kolor(1);
	}

	public void Punkty(WK2[] P)
	{
		// promien is the radius, so the bounding box is twice as wide and is offset by the radius
		// to centre it on the point.
		int num = promien * 2;
		for (int i = 0; i < P.Length; i++)
		{
			int num2 = ex(P[i].x);
			int num3 = ey(P[i].y);
			grafika.FillEllipse(brushPunky, num2 - promien, num3 - promien, num, num);
		}
	}

	public void DrawPunkty(WK2[] P, Color k)
	{
		Kolor(0, k);
		DrawPunkty(P);
		Kolor(0);
	}

	public void DrawPunkty(WK2[] P)
	{
		int num = promien * 2;
		for (int i = 0; i < P.Length; i++)
		{
			int num2 = ex(P[i].x);
			int num3 = ey(P[i].y);
			grafika.DrawEllipse(pen, num2 - promien, num3 - promien, num, num);
		}
	}

	public void Slupki(double[] P, Color k)
	{
		Kolor(0, k);
		Slupki(P);
		Kolor(0);
	}

	//
	// Summary:
	//     Rysuje słupki.
	//
	// Parameters:
	//   P:
	//     Wektor słupków.
	public void Slupki(double[] P)
	{
		if (P.Length > 0)
		{
			// The bars share the range 0..Zakres evenly. With Zakres=10 and 5 values, each bar is
			// 2 units wide.
			double num = Zakres / P.Length;
			int num2 = 0;
			int num3 = ex(0.0);
			int num4 = ey(0.0);
			for (; num2 < P.Length; num2++)
			{
				int num5 = num3;
				num3 = ex(num2 * num + num);
				int num6 = ey(P[num2]);
				// Each bar is an open outline: left side, top, right side, with no bottom line.
				grafika.DrawLine(pen, num5, num4, num5, num6);
				grafika.DrawLine(pen, num5, num6, num3, num6);
				grafika.DrawLine(pen, num3, num6, num3, num4);
			}
		}
	}

	public void SlupkiDys(double[] P, Color k)
	{
		Kolor(0, k);
		SlupkiDys(P);
		Kolor(0);
	}

	public void SlupkiDys(double[] P)
	{
		if (P.Length > 0)
		{
			double num = Zakres / P.Length;
			int num2 = ey(0.0);
			for (int i = 0; i < P.Length; i++)
			{
				// Impulses stand at the left edge of each slot, i·Zakres/n, so the last one is
				// short of Zakres.
				int num3 = ex(i * num);
				int num4 = ey(P[i]);
				grafika.DrawLine(pen, num3, num2, num3, num4);
			}
		}
	}

	public void SlupkiFun(double[] P, Color k)
	{
		Kolor(0, k);
		SlupkiFun(P);
		Kolor(0);
	}

	public void SlupkiFun(double[] P)
	{
		if (P.Length > 0)
		{
			double num = Zakres / P.Length;
			int num2 = 0;
			int num3 = ex(0.0);
			// Draws a step graph. Each vertical segment joins the previous level to the new one,
			// and the first step starts at its own height.
			int num4 = ey(P[0]);
			for (; num2 < P.Length; num2++)
			{
				int num5 = num3;
				num3 = ex(num2 * num + num);
				int num6 = ey(P[num2]);
				grafika.DrawLine(pen, num5, num4, num5, num6);
				grafika.DrawLine(pen, num5, num6, num3, num6);
				num4 = ey(P[num2]);
			}
		}
	}

	public void Linie(double[] P, Color k)
	{
		Kolor(0, k);
		Linie(P);
		Kolor(0);
	}

	public void Linie(double[] P)
	{
		if (P.Length > 1)
		{
			// n values give n-1 intervals, so the last point lands exactly on Zakres. At least two
			// values are needed.
			double num = Zakres / (P.Length - 1);
			int num2 = 1;
			int num3 = ex(0.0);
			int num4 = ey(P[0]);
			for (; num2 < P.Length; num2++)
			{
				int num5 = num3;
				int num6 = num4;
				num3 = ex(num2 * num);
				num4 = ey(P[num2]);
				grafika.DrawLine(pen, num5, num6, num3, num4);
			}
		}
	}

	public void Lamana(WK2[] P, Color k)
	{
		Kolor(0, k);
		Lamana(P);
		Kolor(0);
	}

	public void Lamana(WK2[] P)
	{
		if (P.Length > 1)
		{
			int num = 1;
			int num2 = ex(P[0].x);
			int num3 = ey(P[0].y);
			for (; num < P.Length; num++)
			{
				int num4 = num2;
				int num5 = num3;
				num2 = ex(P[num].x);
				num3 = ey(P[num].y);
				grafika.DrawLine(pen, num4, num5, num2, num3);
			}
		}
	}

	public void LiniePK(WK2[] P, WK2[] K, Color k)
	{
		Kolor(0, k);
		LiniePK(P, K);
		Kolor(0);
	}

	public void LiniePK(WK2[] P, WK2[] K)
	{
		int num = P.Length;
		// Only pairs present in both arrays are drawn; the extra entries of the longer array are
		// ignored.
		if (num > K.Length)
		{
			num = K.Length;
		}
		for (int i = 0; i < num; i++)
		{
			int num2 = ex(P[i].x);
			int num3 = ex(K[i].x);
			int num4 = ey(P[i].y);
			int num5 = ey(K[i].y);
			grafika.DrawLine(pen, num2, num4, num3, num5);
		}
	}

	public void LiniePW(WK2[] P, WK2[] K, Color k)
	{
		Kolor(0, k);
		LiniePW(P, K);
		Kolor(0);
	}

	public void LiniePW(WK2[] P, WK2[] K)
	{
		int num = P.Length;
		if (num > K.Length)
		{
			num = K.Length;
		}
		for (int i = 0; i < num; i++)
		{
			int num2 = ex(P[i].x);
			// K holds offsets here, not end points: each segment runs from P[i] to P[i]+K[i].
			int num3 = ex(P[i].x + K[i].x);
			int num4 = ey(P[i].y);
			int num5 = ey(P[i].y + K[i].y);
			grafika.DrawLine(pen, num2, num4, num3, num5);
		}
	}

	public void MoveTo(WK2[] P)
	{
		MoLiTo(P, true, null);
	}

	public void LineTo(WK2[] P, Color k)
	{
		Kolor(0, k);
		LineTo(P);
		Kolor(0);
	}

	public void LineTo(WK2[] P)
	{
		MoLiTo(P, false, null);
	}

	public void MoveToWyb(WK2[] P, bool[] Btab)
	{
		MoLiTo(P, true, Btab);
	}

	public void LineToWyb(WK2[] P, bool[] Btab)
	{
		MoLiTo(P, false, Btab);
	}

	//
	// Summary:
	//     Czyszczenie pamięci.
	//
	// Parameters:
	//   disposing:
	//     Jest True przy jawnym zwalnianiu zasobów.
	protected virtual void Dispose(bool disposing)
	{
		// Managed resources are released only on explicit Dispose. A finalizer call with false
		// does nothing.
		if (disposing)
		{
			ZwolnijZasoby();
		}
	}

	//
	// Summary:
	//     Czyszczenie pamięci.
	public void Dispose()
	{
		Dispose(disposing: true);
		GC.SuppressFinalize(this);
	}
}
