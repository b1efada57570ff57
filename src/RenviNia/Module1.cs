using System;

namespace RenviNia
{
	// Funkcje pomocnicze: losowanie, działania na wektorach WK2 i rozkład Maxwella rysowany
	// nad histogramem.
	public static class Module1
	{
		private static Random los = new Random();

		public static double Trm = 0.05;  // <- temperatura krzywej, suwak Trm

		public static void srand(uint ziarno)
		{
			los = new Random((int)ziarno);
		}

		public static int rand()
		{
			return los.Next(32768);
		}

		// Bieżący czas w sekundach
		public static long time(int t)
		{
			return DateTimeOffset.UtcNow.ToUnixTimeSeconds();
		}

		public static WK2 dodaj(ref WK2 a, ref WK2 b)
		{
			return new WK2(a.x + b.x, a.y + b.y);
		}

		public static WK2 odejmij(ref WK2 a, ref WK2 b)
		{
			return new WK2(a.x - b.x, a.y - b.y);
		}

		public static WK2 pomnoz(double s, ref WK2 a)
		{
			return new WK2(s * a.x, s * a.y);
		}

		public static WK2 pomnoz(ref WK2 a, double s)
		{
			return pomnoz(s, ref a);
		}

		public static double MSk(ref WK2 a, ref WK2 b)
		{
			return a.x * b.x + a.y * b.y;
		}

		public static double sumakw(ref WK2 a)
		{
			return MSk(ref a, ref a);
		}

		public static double modul(ref WK2 a)
		{
			return Math.Sqrt(sumakw(ref a));
		}

		// Gęstość rozkładu Maxwella prędkości w 2-D w temperaturze Trm
		public static double rozkladMaxwella(double v)
		{
			return v / Trm * Math.Exp(-v * v / (2 * Trm));
		}
	}
}
