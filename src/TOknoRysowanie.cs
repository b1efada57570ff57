using System;

public partial class TOkno
{
	private WK2[] pozycjePiora = new WK2[0];

	private int wybranyPunkt = -1;

	//
	// Summary:
	//     Położenie i-tego z podzN równych podziałów zakresu p..k, zaokrąglone do ziarna.
	private double Podzial(double zia, double p, double k, int i)
	{
		double result = FunZiarna(zia, p + (k - p) * i / podzN);
		return result;
	}

	//
	// Summary:
	//     Rysuje siatkę w podzN równych odstępach na każdej osi.
	public void Siatka()
	{
		for (int i = 0; i <= podzN; i++)
		{
			int num = ex(Podzial(ziaX, Xp, Xk, i));
			int num2 = ey(Podzial(ziaY, Yp, Yk, i));
			grafika.DrawLine(penSiatka, num, 0, num, Height);
			grafika.DrawLine(penSiatka, 0, num2, Width, num2);
		}
	}

	//
	// Summary:
	//     Rysuje osie przez punkt (0, 0) z wartościami siatki.
	public void Osie()
	{
		int num = ex(0.0);
		int num2 = ey(0.0);
		grafika.DrawLine(penOsie, num, 0, num, Height);
		grafika.DrawLine(penOsie, 0, num2, Width, num2);
		for (int i = 1; i < podzN; i++)
		{
			double num3 = Podzial(ziaX, Xp, Xk, i);
			double num4 = Podzial(ziaY, Yp, Yk, i);
			grafika.DrawString(num3.ToString("G3"), fontOsie, brushFont, ex(num3), num2);
			grafika.DrawString(num4.ToString("G3"), fontOsie, brushFont, num, ey(num4));
		}
	}

	//
	// Summary:
	//     Rysuje wykres y = Fun(x) dla x od A do B, jeden punkt na kolumnę pikseli.
	//
	// Parameters:
	//   Fun:
	//     Funkcja.
	//
	//   A:
	//     Początek przedziału.
	//
	//   B:
	//     Koniec przedziału.
	public unsafe void Funkcja(delegate*<double, double> Fun, double A, double B)
	{
		int num = Math.Max(ex(A), 0);
		int num2 = Math.Min(ex(B), Width);
		int num3 = 0;
		for (int i = num; i <= num2; i++)
		{
			int num4 = ey(Fun(Math.Max(A, Math.Min(B, rx(i)))));
			if (i > num)
			{
				grafika.DrawLine(pen, i - 1, num3, i, num4);
			}
			num3 = num4;
		}
	}

	//
	// Summary:
	//     Przesuwa pióro punktów lub rysuje linie od ich poprzednich pozycji.
	//
	// Parameters:
	//   P:
	//     Punkty.
	//
	//   move:
	//     Jest True przy przesunięciu, False przy rysowaniu linii.
	//
	//   Btab:
	//     Znaczniki wybranych punktów, null - wszystkie.
	protected void MoLiTo(WK2[] P, bool move, bool[] Btab)
	{
		int num = pozycjePiora.Length;
		if (num < P.Length)
		{
			Array.Resize(ref pozycjePiora, P.Length);
		}
		for (int i = 0; i < P.Length; i++)
		{
			if (Btab == null || (i < Btab.Length && Btab[i]))
			{
				// A point with no remembered position only takes its current one.
				if (!move && i < num)
				{
					grafika.DrawLine(pen, ex(pozycjePiora[i].x), ey(pozycjePiora[i].y), ex(P[i].x), ey(P[i].y));
				}
				pozycjePiora[i] = P[i];
			}
		}
	}

	//
	// Summary:
	//     Chwytanie lub przesuwanie punktu.
	//
	// Parameters:
	//   xe:
	//     Pozycja pozioma w pikselach.
	//
	//   ye:
	//     Pozycja pionowa w pikselach.
	//
	//   Co:
	//     0 chwycenie punktu, 1 przesunięcie chwyconego.
	//
	// Returns:
	//     Numer punktu, -1 gdy brak.
	public unsafe int ZmienPunkt(int xe, int ye, int Co, WK2[] P)
	{
		int num = -1;
		if (Co == 0)
		{
			KtoryPunkt(&num, xe, ye, P);
			wybranyPunkt = num;
		}
		else if (Co == 1 && wybranyPunkt != -1 && wybranyPunkt < P.Length)
		{
			P[wybranyPunkt] = new WK2(rx(xe), ry(ye));
			num = wybranyPunkt;
		}
		int result = num;
		return result;
	}

	//
	// Summary:
	//     Usuwa punkt spod pozycji ekranowej.
	//
	// Returns:
	//     Numer usuniętego punktu, -1 gdy nic nie usunięto.
	public unsafe int UsunPunkt(int xe, int ye, ref WK2[] P)
	{
		int num = -1;
		if (KtoryPunkt(&num, xe, ye, P) && !UsunElement(ref P, num))
		{
			num = -1;
		}
		int result = num;
		return result;
	}
}
