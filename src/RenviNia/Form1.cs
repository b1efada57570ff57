/*
 * Runs an interactive two-dimensional molecular dynamics simulation of discs in a rectangle and
 * shows a histogram of their speeds. Form1_Load sets the parameters and creates the particle
 * arrays. Each timer tick then runs a batch of velocity Verlet steps, each followed by wall
 * handling, a rebuild of the edge lists and elastic pair collisions. The parallel arrays R, V, Ap
 * and Ak must keep one length, and ZmienRozmiarTablic maintains that whenever the particle count
 * changes. After the steps the tick rescales dt from the kinetic energy, applies the optional
 * cooling, heating and momentum removal, and accumulates speeds into D, which becomes percentages
 * in Diag drawn by OknoW.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace RenviNia
{
	public partial class Form1 : Form
	{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.HScrollBar SBarH;
		private System.Windows.Forms.Label labH;
		private System.Windows.Forms.HScrollBar SBarN;
		private System.Windows.Forms.Label labN;
		private System.Windows.Forms.HScrollBar SBarR;
		private System.Windows.Forms.Label labR;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.CheckBox checkBox1;
		private System.Windows.Forms.CheckBox chBoxChlodz;
		private System.Windows.Forms.CheckBox chBoxGrzanie;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.CheckBox checkBox2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.CheckBox checkBoxTraj;
		private System.Windows.Forms.HScrollBar SBarL;
		private System.Windows.Forms.Label labL;
		private System.Windows.Forms.Label LabelTv;
		private System.Windows.Forms.Label LabelT;
		private System.Windows.Forms.HScrollBar ScrollBar1;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Button button4;
		private System.Windows.Forms.CheckBox checkBox3;
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Okno draws the particle box on pictureBox1 and OknoW draws the histogram on pictureBox2;
		/// both are disposed in Dispose.
		/// </summary>
		private readonly TOkno Okno;
		private readonly TOkno OknoW;

		/// <summary>
		/// Acceleration given to every particle before any pair forces are added; Form1_Load sets
		/// it to zero.
		/// </summary>
		private WK2 Fg;    // przyspieszenie stale
		private WK2[] R;   // <- pozycje czastek
		private WK2[] V;   // <- szybkości
		private WK2[] Ap;  // <- przyspieszenia poprzednie
		private WK2[] Ak;  // <- przyspieszenia końcowe
		/// <summary>
		/// PudloP[k] and PudloK[k] are the start and end points of the two box edges drawn by each
		/// LiniePK call.
		/// </summary>
		private WK2[] PudloP;
		private WK2[] PudloK;
		/// <summary>
		/// Set when a periodic wrap moves a particle across the box, and cleared after the next
		/// trajectory paint.
		/// </summary>
		private bool[] Bmove; // <- wektor: znaczniki ruchu cząstek
		/// <summary>
		/// D counts speed samples per bin of width 0.01; Diag holds those counts as percentages of
		/// all samples and is what pictureBox2 draws.
		/// </summary>
		private int[] D;
		private double[] Diag;

		private double rf;  // <- promień cząstek
		private double t;   // <- chwila t
		private double dt;
		/// <summary>
		/// Half height and half width: the box spans [-Lpol, Lpol] by [-Hpol, Hpol].
		/// </summary>
		private double Hpol;
		private double Lpol;
		/// <summary>
		/// Number of integration steps run per timer tick.
		/// </summary>
		private int LiczbaPowtorzen;
		private bool twardeKule;
		private bool ukladPeriod;
		/// <summary>
		/// Set by button4 so that the next tick also resets the static histogram counters.
		/// </summary>
		private bool DopelnijZerowanieDiagramu;

		/// <summary>
		/// Counts of valid entries in NrZLewej and NrZPrawej, the indices of particles near the
		/// left and right edges whose shifted images take part in collisions and drawing.
		/// </summary>
		private int DodZLew;
		private int DodZPraw;
		private int[] NrZLewej;
		private int[] NrZPrawej;

		// Dane histogramu zachowywane pomiędzy wywołaniami timera
		private static double sumac = 0;
		/// <summary>
		/// iksac and sumac average the kinetic energy per particle over 20 ticks; ik counts ticks
		/// from -200, so speeds are not binned during the first 200 ticks.
		/// </summary>
		private static int iksac = 0;
		private static int ik = -200;

		public Form1()
		{
			// Okna rysunkowe muszą istnieć przed InitializeComponent, bo układ kontrolek wywołuje już pictureBox1_Resize
			Okno = new TOkno();
			OknoW = new TOkno();
			InitializeComponent();
		}

		// ------------------
		//  Form1_Load
		// ------------------
		private unsafe void Form1_Load(System.Object sender, System.EventArgs e)
		{
			// Seeds Module1.rand, which ZmienRozmiarTablic uses for random start positions and
			// velocities.
			Module1.srand((uint)Module1.time(0)); // generator losowy zainicjowany

			Fg = new WK2(0.0, 0.0);
			rf = 2;  // przykladowa wartość promienia cząstek
			t = 0; // początkowy czas t = 0
			dt = 0.0005;
			LiczbaPowtorzen = 100;
			Hpol = 15;
			Lpol = 20;  // Połowa szerokości wielokąta

			DodZLew = 0;
			DodZPraw = 0;

			R = new WK2[1];
			Bmove = new bool[1];
			V = new WK2[1];
			Ap = new WK2[1];
			Ak = new WK2[1];
			PudloP = new WK2[2];
			PudloK = new WK2[2];
			NrZLewej = new int[0];
			NrZPrawej = new int[0];
			twardeKule = true;

			// Must follow the assignments to rf, Lpol, Hpol and twardeKule, because new particles
			// are placed within Lpol - rf and Hpol - rf and accelerations are computed at the end.
			ZmienRozmiarTablic(10);

			D = new int[600];
			Diag = new double[600];

			SBarN.Value = V.Length;
			// Inverse of rf = 0.05 * SBarR.Value in SBarAll_Scroll: rf = 2 gives 40.
			SBarR.Value = (int)(rf / 0.05);
			this.pictureBox1.Invalidate();
			double PoleSZ;
			// Vertical half-extent that matches the picture's aspect ratio so the box is not
			// stretched; the 1.1 factor leaves a 10% margin around it.
			PoleSZ = Lpol * pictureBox1.Height / pictureBox1.Width;
			Okno.Skala(-1.1 * Lpol, 1.1 * Lpol, -1.1 * PoleSZ, 1.1 * PoleSZ);
			Okno.klotka = true;
		}

		// Całkowita energia kinetyczna, masa jednostkowa
		private double EnergiaKinetyczna()
		{
			int i;
			double Suma = 0;
			for(i = 0; i < V.Length; i++)
				Suma = Suma + 0.5 * Module1.sumakw(ref V[i]);
			return Suma;
		}

		/// <summary>
		/// Returns the mean of all velocities, or zero when there are no particles.
		/// </summary>
		private WK2 SredniaPredkosc()
		{
			int i;
			WK2 Suma = new WK2(0.0, 0.0);
			WK2 Pp;
			for(i = 0; i < V.Length; i++)
			{
				Suma = Module1.dodaj(ref Suma, ref V[i]);
			}
			Pp = new WK2(0.0, 0.0);
			if(V.Length > 0)
				Pp = Module1.pomnoz(1.0 / V.Length, ref Suma);
			return Pp;
		}

		// Ustawia średnią prędkość wszystkich kulek na taka jaka jest zadana
		private void UstawSredniaPredkoscKulki(WK2 Vsr)
		{
			int i;
			WK2 skalow;
			WK2 SredniaAktualna = SredniaPredkosc();
			// Adding the same difference to every particle moves the mean to Vsr and keeps
			// relative velocities; a mean of (1,0) with target (0,0) subtracts (1,0) from each.
			skalow = Module1.odejmij(ref Vsr, ref SredniaAktualna);
			for(i = 0; i < V.Length; i++)
			{
				V[i] = Module1.dodaj(ref V[i], ref skalow);
			}
		}
		
		/// <summary>
		/// Collects the indices of particles within 3*rf of the left or right edge; with Lpol = 20
		/// and rf = 2 the threshold is 14, so a particle at x = -15 goes into NrZLewej. The arrays
		/// are first grown to the particle count, which bounds how many entries fit, then trimmed
		/// to the counts found. It must run after any change to positions or particle count,
		/// because OdbijajMiedzySoba and pictureBox1_Paint index R through these lists.
		/// </summary>
		private void IndeksyPeriodzcynych()
		{
			int i;
			double dist;
			
			dist = Lpol - 3.0 * rf;
			
			DodZLew = 0;
			Array.Resize(ref NrZLewej, R.Length);// Dostosuj tablice do aktualnej liczby cząstek!
			DodZPraw = 0;
			Array.Resize(ref NrZPrawej, R.Length);// Dostosuj tablice do aktualnej liczby cząstek!

			for(i = 0; i < V.Length; i++)
			{
				if(R[i].x <= -dist)
				{
					NrZLewej[DodZLew] = i;
					DodZLew = DodZLew + 1;
				}
				if(R[i].x >= dist)
				{
					NrZPrawej[DodZPraw] = i;
					DodZPraw = DodZPraw + 1;
				}
			}

			Array.Resize(ref NrZLewej, DodZLew);
			Array.Resize(ref NrZPrawej, DodZPraw);
		}

		/// <summary>
		/// A velocity component is flipped only while it points outward, so a particle that still
		/// overlaps a wall on the next step is not turned back into it.
		/// </summary>
		private void OdbijajOdScian() // z zachowaniem energii
		{
			bool WersjaPetliPomiedzyDwomaScianami = true;
			int i, j, n, k;
			double lewaKraw, prawaKraw;
			
			double dist;

			// The disc touches the top or bottom wall when the centre's |y| reaches Hpol - rf.
			dist = Hpol - rf;
			lewaKraw = Lpol;
			prawaKraw = Lpol - rf;

			//   1.   y    >=   (H-r)   przy ruchu w górę, czyli  Vy  >  0
			//   2.   y    <=   (-(H-r))   przy ruchu w dół, czyli  Vy  <  0
			for(j = 0; j < V.Length; j++)
				if((R[j].y >= dist) && (V[j].y > 0))
					V[j].y = -V[j].y;
			// drugi warunek
			for(k = 0; k < V.Length; k++)
				if((R[k].y <= -dist) && (V[k].y < 0))
					V[k].y = -V[k].y;
			//---------------------------------------------

			if(ukladPeriod == WersjaPetliPomiedzyDwomaScianami)
			{
				// =====KONSTRUKCJA PETLI=========================================================================
				//  Gdy gdy wychodzenie poza okno wielokąta to nastąpi  przeniesienie cząstki na lewą lub prawa krawędź
				for(n = 0; n < V.Length; n++)
				{
					// Shifting by 2*Lpol brings x back inside the box; with Lpol = 20, x = 20.3
					// becomes -19.7. Bmove records the jump for the trajectory drawing.
					if(R[n].x > lewaKraw)
					{
						R[n].x = R[n].x - 2 * lewaKraw;
						Bmove[n] = true;
					}
					if(R[n].x < -lewaKraw)
					{
						R[n].x = R[n].x + 2 * lewaKraw;
						Bmove[n] = true;
					}
				}
				// ===============================================================================================
			}
			else
			{
				//   3.   x    >=   (L-r)   przy ruchu w prawo, czyli  Vx  >  0
				//   4.   x    <=   (-(L-r))   przy ruchu w lewo, czyli  Vx  <  0
				for(i = 0; i < V.Length; i++)
				{
					if((R[i].x >= prawaKraw) && (V[i].x > 0))
						V[i].x = -V[i].x;
					// drugi warunek
					if((R[i].x <= -prawaKraw) && (V[i].x < 0))
						V[i].x = -V[i].x;
				}
				//---------------------------------------------
			}
		}

		// ---------------------------------------------------------
		// Analizuje dane o odległości dwóch cząstek, i zmienia kierunek szybkości gdy jest potrzeba odbicia
		//    wywolanie: OdbijanieIndywidualne(R [a]  ,  R [b]  ,  V[a]  ,  V[b]  );
		//
		private void OdbijanieIndywidualne(WK2 Ri, WK2 Rj, ref WK2 Vi, ref WK2 Vj)
		{
			double modul;
			// x points from particle i to particle j; the pair is handled only when the centre
			// distance is below 2*rf, that is, when the discs overlap.
			WK2 x = Module1.odejmij(ref Rj, ref Ri);
			modul = Module1.modul(ref x);
			if(modul < 2 * rf)
			{
				WK2 vv1m, vv2m, vvrm;
				WK2 tmpU, Temp; // zmienne tymczasowe w operacjach
				// Unit normal along the line of centres; vv1m and vv2m are each velocity's
				// component along it.
				tmpU = Module1.pomnoz(1.0 / modul, ref x);
				vv1m = Module1.pomnoz(Module1.MSk(ref Vi, ref tmpU), ref tmpU);
				vv2m = Module1.pomnoz(Module1.MSk(ref Vj, ref tmpU), ref tmpU);
				vvrm = Module1.odejmij(ref vv1m, ref vv2m);

				// A positive relative normal velocity means the pair is closing; pairs that
				// overlap but already separate are left alone, so they are not swapped back.
				if(Module1.MSk(ref vvrm, ref tmpU) > 0) // jezeli szybkości zbliżają się do siebie
				{
					// Swapping the normal components gives the elastic collision of equal masses:
					// the tangential parts stay and momentum and kinetic energy are conserved. If
					// i moves at (1,0) into a resting j along x, i stops and j leaves at (1,0).
					Temp = Module1.odejmij(ref Vi, ref vv1m);
					Vi = Module1.dodaj(ref Temp, ref vv2m); // nowe szybkości

					Temp = Module1.odejmij(ref Vj, ref vv2m);
					Vj = Module1.dodaj(ref Temp, ref vv1m);
				}
			}
		}

		// ---------------------------------------------------------
		// Szuka cząstek które się zderzają i zmienia kierunek szybkości
		//
		private void OdbijajMiedzySoba() // z zachowaniem energii
		{
			// Checks every unordered pair once, then tests each particle against the edge
			// particles' images shifted by plus or minus 2*Lpol. A collision with an image changes
			// that edge particle's own V[g].
			int i, j, g;// <- numery czastek
			int sOdg, lewa, prawa, S;
			WK2 Rjm; // współrz zderzającej się cząstki
			WK2 nowe;

			// Uporządkowane badanie wszystkich możliwych odbić:
			for(sOdg = 0; sOdg < V.Length; sOdg++)
				for(i = sOdg + 1; i < V.Length; i++)
					OdbijanieIndywidualne(R[sOdg], R[i], ref V[sOdg], ref V[i]);
			// Wszystkie odbicia z obrazami cząstek poza prostokątem symulacyjnym
			for(S = 0; S < V.Length; S++)
			for(lewa = 0; lewa < DodZLew; lewa++)
			{
				g = NrZLewej[lewa];
				// The image of a left-edge particle lies 2*Lpol to the right, beyond the right
				// boundary; the image of a right-edge particle lies 2*Lpol to the left.
				nowe = new WK2(2 * Lpol, 0.0); // lewa
				Rjm = Module1.dodaj(ref R[g], ref nowe);
				OdbijanieIndywidualne(R[S], Rjm, ref V[S], ref V[g]);
			}					
			for(j = 0; j < V.Length; j++)
			for(prawa = 0; prawa < DodZPraw; prawa++)
			{
				g = NrZPrawej[prawa];
				nowe = new WK2(2 * Lpol, 0.0); // prawa
				Rjm = Module1.odejmij(ref R[g], ref nowe);
				OdbijanieIndywidualne(R[j], Rjm, ref V[j], ref V[g]);
			}
		}
		
		/// <summary>
		/// Hard discs feel no force between collisions, so every particle gets only the constant
		/// acceleration Fg.
		/// </summary>
		private void ObliczPrzyspKonc_TwardeKule()
		{
			int i;
			for(i = 0; i < Ak.Length; i++)
				Ak[i] = Fg;
		}

		/// <summary>
		/// Adds Lennard-Jones forces with unit well depth and size parameter rf to Fg for every
		/// pair inside a cutoff of 2.5*rf, with equal and opposite contributions so momentum is
		/// conserved.
		/// </summary>
		private void ObliczPrzyspKonc_Lennarda_Jonesa()
		{
			int p, k;
			double dd, rd, r0, R2;
			double rr, tddp3, uddp4;
			WK2 rrr, tmp;

			r0 = rf * rf * rf * rf * rf * rf; // np rf = 0.2, powinna byc r0 = 0.2 ** 6
			// Compared with the squared distance, so distant pairs need no square root; rf = 2
			// gives a cutoff of 5 and R2 = 25.
			R2 = Math.Pow(2.5 * rf, 2);
			rr = R2;

			for(p = 0; p < Ak.Length; p++)
				Ak[p] = Fg;
			for(k = 0; k < Ak.Length; k++)
			{
				for(p = k + 1; p < Ak.Length; p++)
				{
					rrr = Module1.odejmij(ref R[k], ref R[p]);
					dd = Module1.sumakw(ref rrr);
					if(dd > rr)
						continue;
					rd = 1 / Module1.modul(ref rrr);
					// tddp3 = 1/r^2 and uddp4 = 1/r^6, so the factor below is 48*rf^12/r^14 -
					// 24*rf^6/r^8; times the separation vector it is the force on k, repulsive
					// when r < 2^(1/6)*rf.
					tddp3 = rd * rd;
					uddp4 = tddp3 * tddp3 * tddp3;

					tmp = Module1.pomnoz(48 * r0 * r0 * uddp4 * uddp4 * tddp3 - 24 * r0 * uddp4 * tddp3, ref rrr);
					Ak[k].op_AdditionAssignment(ref tmp);
					WK2 tmpN = tmp.op_UnaryNegation();
					Ak[p].op_AdditionAssignment(ref tmpN);
				}
			}
		}

		// a[i] = (1/m)*F(i,otoczenie)
		private void AlgorytmEulera()
		{
			// Positions advance with the old velocities before the velocities take the
			// accelerations, which are computed from the positions at the start of the step.
			int i;
			WK2 tmp;

			if(twardeKule == true)
				ObliczPrzyspKonc_TwardeKule();
			else
				ObliczPrzyspKonc_Lennarda_Jonesa();
			for(i = 0; i < R.Length; i++)
			{
				tmp = Module1.pomnoz(ref V[i], dt);
				R[i].op_AdditionAssignment(ref tmp);
			}
			for(i = 0; i < R.Length; i++)
			{
				tmp = Module1.pomnoz(ref Ak[i], dt);
				V[i].op_AdditionAssignment(ref tmp);
			}
			t = t + dt;
		}

		/// <summary>
		/// Ak must hold the accelerations for the current positions on entry. They are saved in Ap,
		/// positions move using Ap, Ak is recomputed at the new positions, and velocities use the
		/// mean of Ap and Ak.
		/// </summary>
		private void AlgorytmVerletaPredkosciowy()
		{
			int i;
// Przechowanie starych przyspieszeń
			for(i = 0; i < Ak.Length; i++)
				Ap[i] = Ak[i];
// -- Krok z równaniem pozycji  -------------------------
			for(i = 0; i < V.Length; i++)
			{
				// r = r + v*dt + a*dt*dt/2
				WK2 t4 = Module1.pomnoz(0.5, ref Ap[i]);
				WK2 t3a = Module1.pomnoz(ref t4, dt);
				WK2 t3 = Module1.pomnoz(ref t3a, dt);
				WK2 t2 = Module1.pomnoz(ref V[i], dt);
				WK2 t1 = Module1.dodaj(ref R[i], ref t2);
				R[i] = Module1.dodaj(ref t1, ref t3);
			}
			// -- Obliczenie przyśpieszeń końcowych -------------------------
			if(twardeKule == true)
				ObliczPrzyspKonc_TwardeKule();
			else
				ObliczPrzyspKonc_Lennarda_Jonesa();
// -- Krok z równaniem V = V + (a+A)*dt/2 ------------------
			for(i = 0; i < V.Length; i++)
			{ // Vx + Vy:
				WK2 t5 = Module1.dodaj(ref Ap[i], ref Ak[i]);
				WK2 t4 = Module1.pomnoz(0.5, ref t5);
				WK2 t3 = Module1.pomnoz(ref t4, dt);
				V[i] = Module1.dodaj(ref V[i], ref t3);
			}
			t = t + dt;
		}

		// ---------------------------------------------------------
		private void ZmienRozmiarTablic(int nowy)
		{
			bool WersjaTwardychKul = true;
			int i;
			double rx, ry;
			// Read before resizing so that only new slots are filled; Array.Resize keeps existing
			// elements and drops the highest indices when shrinking. When the caller has already
			// resized R, as pictureBox1_MouseDown does, both lengths match and no random values
			// are written.
			int StaryRozmiar = this.R.Length;

			Array.Resize(ref R, nowy);
			Array.Resize(ref Bmove, nowy);
			Array.Resize(ref V, nowy);
			Array.Resize(ref Ap, nowy);
			Array.Resize(ref Ak, nowy);

			for(i = StaryRozmiar; i < nowy; i++)
			{

				// rand() % 1000 gives 0..999, so rx and ry lie in [-1, 0.998]. Scaling by Lpol -
				// rf keeps each centre at least rf from a side wall: with Lpol = 20 and rf = 2, x
				// lies in [-18, 17.964].
				rx = 0.002 * (Module1.rand() % 1000) - 1;
				ry = 0.002 * (Module1.rand() % 1000) - 1;

				R[i] = new WK2((Lpol - rf) * rx, (Hpol - rf) * ry);
				// The starting velocity components lie in [-1, 0.998].
				rx = 0.002 * (Module1.rand() % 1000) - 1;
				ry = 0.002 * (Module1.rand() % 1000) - 1;
				V[i] = new WK2(rx, ry);
			}

			// Refreshes Ak for the new set of particles, as AlgorytmVerletaPredkosciowy expects on
			// entry.
			if(twardeKule == WersjaTwardychKul)
				ObliczPrzyspKonc_TwardeKule();
			else
				ObliczPrzyspKonc_Lennarda_Jonesa();
		}

		private unsafe void pictureBox2_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			OknoW.Zakres = 6.0;
			OknoW.Inicjuj(e);
			OknoW.Czysc();
			OknoW.Siatka();
			OknoW.Osie();
			OknoW.SlupkiFun(Diag, Color.Green);
			// Passes the Maxwell curve as a function pointer over [0, 20], which needs the unsafe
			// context.
			OknoW.Funkcja(&Module1.rozkladMaxwella, 0.0, 20.0, Color.Black);
		}

		private void pictureBox1_Paint(System.Object sender, System.Windows.Forms.PaintEventArgs e)
		{
			int i;

			WK2[] NPZ = null;
			WK2[] NPP = null;

			// With the trajectory box unchecked the canvas is cleared on every paint; when it is
			// checked Czysc is not called here and LineTo draws toward the current positions.
			if(checkBoxTraj.Checked == false)
			{
				Okno.Inicjuj(e);
				Okno.Czysc();
			}
			if(checkBoxTraj.Checked == true)
			{
				Okno.Inicjuj(e, false);
				// Hands the wrap flags to MoveToWyb, then clears them so each wrap is reported to
				// one paint only.
				if(ukladPeriod == true)
					Okno.MoveToWyb(R, Bmove);
				Okno.LineTo(R);
				for(i = 0; i < Bmove.Length; i++)
					Bmove[i] = false;
				Okno.Kopiuj();
			}

			WK2 t1;
			PudloP[0] = new WK2(-Lpol, -Hpol);
			PudloK[0] = new WK2(-Lpol, Hpol);
			PudloP[1] = new WK2(Lpol, -Hpol);
			PudloK[1] = new WK2(Lpol, Hpol);
			// In periodic mode the side edges are dashed and the top and bottom walls are drawn
			// with Poziom; otherwise all four sides are solid.
			if(ukladPeriod == true)
				Okno.pen.DashStyle = DashStyle.DashDotDot;
			else
				Okno.pen.DashStyle = DashStyle.Solid;
			Okno.LiniePK(PudloP, PudloK);
			Okno.pen.DashStyle = DashStyle.Solid;
			if(ukladPeriod == true)
			{
				Okno.Poziom(-Hpol);
				Okno.Poziom(Hpol);
			}
			else
			{
				PudloP[0] = new WK2(-Lpol, -Hpol);
				PudloK[0] = new WK2(Lpol, -Hpol);
				PudloP[1] = new WK2(-Lpol, Hpol);
				PudloK[1] = new WK2(Lpol, Hpol);
				Okno.LiniePK(PudloP, PudloK);
			}
			// Disc radius in pixels: the screen distance between world x = 0 and x = rf.
			Okno.promien = Okno.ex(rf) - Okno.ex(0.0);
			Okno.pen.Color = Color.Black;
			Okno.DrawPunkty(R);
			if(ukladPeriod == true)
			{
				// Images shifted by plus or minus 2*Lpol, the same positions OdbijajMiedzySoba
				// collides with, drawn dashed outside the box.
				NPP = new WK2[NrZLewej.Length];
				for(i = 0; i < NrZLewej.Length; i++)
				{
					t1 = new WK2(2 * Lpol, 0.0); // lewa
					NPP[i] = Module1.dodaj(ref R[NrZLewej[i]], ref t1);
				}
				NPZ = new WK2[NrZPrawej.Length];

				for(i = 0; i < NrZPrawej.Length; i++)
				{
					t1 = new WK2(2 * Lpol, 0.0); // prawa
					NPZ[i] = Module1.odejmij(ref R[NrZPrawej[i]], ref t1);
				}
				Okno.pen.DashStyle = DashStyle.DashDotDot;
				Okno.DrawPunkty(NPP);
				NPP = null;
				Okno.DrawPunkty(NPZ);
				NPZ = null;
			}
		}

		private void pictureBox1_Resize(System.Object sender, System.EventArgs e)
		{
			toolStripStatusLabel1.Text = "rozmiar = ( " + Width.ToString() + "; " + Height.ToString() + ")";
			// Clears the bitmap only if one exists; checkBoxTraj is wired to this handler too, so
			// toggling trajectories wipes earlier paths.
			Okno.GraphicsBMP()?.Clear(Color.White);
			this.pictureBox1.Invalidate();
		}

		private void pictureBox1_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Okno may grab, insert or remove a point in R; the other particle arrays are then
			// brought to R's length and the edge lists rebuilt before repainting.
			Okno.SkalaMouseDown(e);
			Okno.UchwycPunkt(e, R);		// Info dla MouseMove
			Okno.WstawPunkt(e, ref R);
			Okno.UsunPunkt(e, ref R);
			ZmienRozmiarTablic(R.Length);
			IndeksyPeriodzcynych();
			this.pictureBox1.Invalidate();
		}   //  Mouse Down   ================================

		private void pictureBox1_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool MovePunkt;
			bool PanPic;

			// Ctrl plus left drag pans the view; otherwise the drag may move a particle, which
			// needs the edge lists rebuilt.
			if(e.Button == MouseButtons.Left && Keys.Control == Control.ModifierKeys)
				PanPic = true;
			else
				PanPic = false;
			if(PanPic == true)		//   Lewy + Control   -> PrzesunOkno
				Okno.SkalaMouse(e.X, e.Y, 2);
			MovePunkt = PanPic;
			if(PanPic == false)
			{
				MovePunkt = Okno.ZmienPunkt(e, R);
				if(MovePunkt == true)
					IndeksyPeriodzcynych();
			}
			if(MovePunkt == true)
				this.pictureBox1.Invalidate();
		}   //  Mouse Move   ================================

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			Form f2 = new Form2();   // Form luźny ale Modal
			f2.ShowDialog();
			f2.Dispose();
		}

		// ========================================================
		//  OGOLNY Z WIELU SUWAKOW
		private void SBarAll_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// N resizes the particle arrays; the other sliders scale their value. H = 0.3*value,
			// so 50 gives Hpol = 15 and a label of 30 (the full height). L = 0.4*value gives Lpol
			// = 20 at 50, and R = 0.05*value gives rf = 2 at 40.
			if(sender == SBarN)
			{
				ZmienRozmiarTablic(SBarN.Value);
				labN.Text = "N =" + SBarN.Value.ToString();
				IndeksyPeriodzcynych();
			}
			else if(sender == SBarH)
			{
				Hpol = 0.3 * SBarH.Value;
				labH.Text = "H =" + (Hpol * 2).ToString();
			}
			else if(sender == SBarL)
			{
				Lpol = 0.4 * SBarL.Value;
				labL.Text = "L =" + (Lpol * 2).ToString();
			}
			else if(sender == SBarR)
			{
				rf = 0.05 * SBarR.Value;
				labR.Text = "R =" + rf.ToString();
			}
			this.pictureBox1.Invalidate();
		}

		private void timer1_Tick(System.Object sender, System.EventArgs e)
		{
			int i, n, C, k, j, lb;
			double sr, ee, temp;

			// Kroki symulacji
			for(i = 0; i < LiczbaPowtorzen; i++)
			{
				// Order matters: integrate, handle walls and wrapping, rebuild the edge lists from
				// the wrapped positions, then resolve collisions by changing velocities only.
				AlgorytmVerletaPredkosciowy();
				t = t + dt;
				OdbijajOdScian();
				IndeksyPeriodzcynych();
				OdbijajMiedzySoba();
			}
			// Obsluga dt, poprzez temperature
			if(R.Length > 0)
				dt = 0.005 * rf * Math.Sqrt(1 / (1 + 2 * EnergiaKinetyczna() / R.Length));
			
			// A factor of 0.95 per tick removes about 9.75% of the kinetic energy and 1.05 adds
			// about 10.25%; both boxes act independently.
			if(chBoxChlodz.Checked == true) // Obsluga chlodzenia
			{
				for(k = 0; k < V.Length; k++)
					V[k] = Module1.pomnoz(0.95, ref V[k]);
			}
			if(chBoxGrzanie.Checked == true) // Obsluga podgrzewania
			{
				for(j = 0; j < V.Length; j++)
					V[j] = Module1.pomnoz(1.05, ref V[j]);
			}
			this.pictureBox1.Invalidate();
			// --- Usuwanie wypadkowego pędu w kierunku X
			if(ukladPeriod == true && this.checkBox3.Checked == true)
			{
				// Subtracts the mean x velocity from each particle so the total x momentum becomes
				// zero; velocities 1 and 3 become -1 and 1.
				C = R.Length;
				sr = 0;
				for(n = 0; n < C; n++)
					sr = sr + V[n].x;
				sr = sr / C;
				for(n = 0; n < C; n++)
					V[n].x = V[n].x - sr;
			}
			// ---

			// *************************
			//  Obsluga histogramu
			// *************************
			if(DopelnijZerowanieDiagramu == true) // przeslane z Button4
			{
				// Counters are reset here rather than in button4_Click, so ik restarts at -200 and
				// the warm-up is repeated.
				iksac = 0;
				sumac = 0;
				ik = -200;
				DopelnijZerowanieDiagramu = false; // zrobione, można zerować od nowa
			}

			{ lb = R.Length; iksac = iksac + 1; ik = ik + 1; sumac = sumac + EnergiaKinetyczna() / lb; }
			if(ik > 0) // poczekaj aż wychwycisz chw. t = 0
			{
				for(i = 0; i < lb; i++)
				{
					// Speeds are rounded into bins of width 0.01: |v| = 1.234 gives bin 123.
					// Speeds from about 5.995 upward fall outside the 600 bins and are dropped.
					ee = Math.Floor(100 * Module1.modul(ref V[i]) + 0.5); //prędkość 100 razy większa !!!
					if(ee < D.Length)
						D[(int)ee] = D[(int)ee] + 1; 
				}
			}
			if(iksac == 20) // wypisz poniżej uśredniona wartość z 20 pomiarów temp
			{                                                        
				// Mean kinetic energy per particle over the last 20 ticks, shown as the
				// temperature.
				temp = sumac / iksac;
				LabelT.Text = "T= " + temp.ToString("F6");
				iksac = 0;
				sumac = 0;
			}
			// Every 200 counted ticks Diag becomes the percentage of all samples in each bin:
			// after ik ticks with lb particles there are ik*lb samples, so 50 hits out of 200*10
			// gives 2.5.
			if(ik > 0 && ik % 200 == 0)
			{
				for(j = 0; j < Diag.Length; j++)
					Diag[j] = 100.0 * D[j] / (ik * lb);
				this.pictureBox2.Invalidate();
			}
		} // TIMER --- TIMER --- TIMER --- TIMER --- TIMER --- TIMER --- TIMER --- TIMER ---

		private void checkBox1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			timer1.Enabled = checkBox1.Checked;
		}

		private void checkBox2_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Momentum removal is offered only in periodic mode, matching the ukladPeriod check in
			// timer1_Tick.
			this.ukladPeriod = checkBox2.Checked;
			this.pictureBox1.Invalidate();
			checkBox3.Enabled = ukladPeriod;
		}

		private void button2_Click(System.Object sender, System.EventArgs e) // Strzał
		{
			if(R.Length > 0)
			{
				// Places particle 0 at 80% of the half sizes, near the top-right corner, moving at
				// (-2, 2.5) with a small dt; the next tick recomputes dt after its steps.
				R[0] = new WK2(0.8 * Lpol, 0.8 * Hpol);
				V[0] = new WK2(-2, 2.5);
				dt = 0.00005;
			}
		}

		private void radioButton1_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			// Both radio buttons share this handler, and reading radioButton1 gives the right mode
			// whichever one raised the event.
			this.twardeKule = radioButton1.Checked;
		}

		private void button3_Click(System.Object sender, System.EventArgs e)
		{
			Okno.GraphicsBMP().Clear(Color.White);
			this.pictureBox1.Invalidate();
		}

		private void Form1_Resize(System.Object sender, System.EventArgs e)
		{
		}

		private void pictureBox2_Resize(System.Object sender, System.EventArgs e)
		{
			this.pictureBox2.Invalidate();
		}

		private void ScrollBar1_Scroll(System.Object sender, System.Windows.Forms.ScrollEventArgs e)
		{
			// ScrollBar1 ranges over 1..6000, so Trm spans 0.001..6; the histogram panel is
			// repainted after the change.
			Module1.Trm = 0.001 * ScrollBar1.Value;
			LabelTv.Text = "Trm= " + Module1.Trm.ToString();
			this.pictureBox2.Invalidate();
		}

		private void pictureBox2_MouseDown(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			OknoW.SkalaMouseDown(e);
			this.pictureBox2.Invalidate();
		}

		private void pictureBox2_MouseMove(System.Object sender, System.Windows.Forms.MouseEventArgs e)
		{
			bool pp;
			pp = OknoW.SkalaMouseMove(e);
			if(pp == true)
				this.pictureBox2.Invalidate();
		}

		private void button4_Click(System.Object sender, System.EventArgs e)
		{
			int i;
			// Bins are zeroed at once, while the static counters are reset on the next tick
			// through DopelnijZerowanieDiagramu.
			for(i = 0; i < Diag.Length; i++)
			{
				Diag[i] = 0;
				D[i] = 0;
			}
			DopelnijZerowanieDiagramu = true;
			this.pictureBox2.Invalidate();
		}

		// GENERATED CODE
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			panel1 = new System.Windows.Forms.Panel();
			groupBox2 = new System.Windows.Forms.GroupBox();
			radioButton2 = new System.Windows.Forms.RadioButton();
			radioButton1 = new System.Windows.Forms.RadioButton();
			groupBox1 = new System.Windows.Forms.GroupBox();
			button4 = new System.Windows.Forms.Button();
			LabelTv = new System.Windows.Forms.Label();
			LabelT = new System.Windows.Forms.Label();
			ScrollBar1 = new System.Windows.Forms.HScrollBar();
			SBarL = new System.Windows.Forms.HScrollBar();
			labL = new System.Windows.Forms.Label();
			button3 = new System.Windows.Forms.Button();
			checkBoxTraj = new System.Windows.Forms.CheckBox();
			button2 = new System.Windows.Forms.Button();
			checkBox2 = new System.Windows.Forms.CheckBox();
			chBoxChlodz = new System.Windows.Forms.CheckBox();
			chBoxGrzanie = new System.Windows.Forms.CheckBox();
			checkBox1 = new System.Windows.Forms.CheckBox();
			SBarH = new System.Windows.Forms.HScrollBar();
			labH = new System.Windows.Forms.Label();
			SBarN = new System.Windows.Forms.HScrollBar();
			labN = new System.Windows.Forms.Label();
			SBarR = new System.Windows.Forms.HScrollBar();
			labR = new System.Windows.Forms.Label();
			button1 = new System.Windows.Forms.Button();
			pictureBox1 = new System.Windows.Forms.PictureBox();
			pictureBox2 = new System.Windows.Forms.PictureBox();
			statusStrip1 = new System.Windows.Forms.StatusStrip();
			toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			timer1 = new System.Windows.Forms.Timer(components);
			splitter1 = new System.Windows.Forms.Splitter();
			checkBox3 = new System.Windows.Forms.CheckBox();
			panel1.SuspendLayout();
			groupBox2.SuspendLayout();
			groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).BeginInit();
			statusStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			panel1.Controls.Add(groupBox2);
			panel1.Controls.Add(groupBox1);
			panel1.Controls.Add(button1);
			panel1.Dock = System.Windows.Forms.DockStyle.Left;
			panel1.Location = new System.Drawing.Point(0, 0);
			panel1.Name = "panel1";
			panel1.Size = new System.Drawing.Size(202, 411);
			panel1.TabIndex = 0;
			// 
			// groupBox2
			// 
			groupBox2.Controls.Add(radioButton2);
			groupBox2.Controls.Add(radioButton1);
			groupBox2.Location = new System.Drawing.Point(12, 31);
			groupBox2.Name = "groupBox2";
			groupBox2.Size = new System.Drawing.Size(184, 54);
			groupBox2.TabIndex = 3;
			groupBox2.TabStop = false;
			groupBox2.Text = "Potencjał";
			// 
			// radioButton2
			// 
			radioButton2.AutoSize = true;
			radioButton2.Location = new System.Drawing.Point(15, 32);
			radioButton2.Name = "radioButton2";
			radioButton2.Size = new System.Drawing.Size(107, 17);
			radioButton2.TabIndex = 1;
			radioButton2.Text = "Lennarda-Jonesa";
			radioButton2.UseVisualStyleBackColor = true;
			radioButton2.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// radioButton1
			// 
			radioButton1.AutoSize = true;
			radioButton1.Checked = true;
			radioButton1.Location = new System.Drawing.Point(15, 15);
			radioButton1.Name = "radioButton1";
			radioButton1.Size = new System.Drawing.Size(85, 17);
			radioButton1.TabIndex = 0;
			radioButton1.TabStop = true;
			radioButton1.Text = "twardych kul";
			radioButton1.UseVisualStyleBackColor = true;
			radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
			// 
			// groupBox1
			// 
			groupBox1.Controls.Add(checkBox3);
			groupBox1.Controls.Add(button4);
			groupBox1.Controls.Add(LabelTv);
			groupBox1.Controls.Add(LabelT);
			groupBox1.Controls.Add(ScrollBar1);
			groupBox1.Controls.Add(SBarL);
			groupBox1.Controls.Add(labL);
			groupBox1.Controls.Add(button3);
			groupBox1.Controls.Add(checkBoxTraj);
			groupBox1.Controls.Add(button2);
			groupBox1.Controls.Add(checkBox2);
			groupBox1.Controls.Add(chBoxChlodz);
			groupBox1.Controls.Add(chBoxGrzanie);
			groupBox1.Controls.Add(checkBox1);
			groupBox1.Controls.Add(SBarH);
			groupBox1.Controls.Add(labH);
			groupBox1.Controls.Add(SBarN);
			groupBox1.Controls.Add(labN);
			groupBox1.Controls.Add(SBarR);
			groupBox1.Controls.Add(labR);
			groupBox1.Location = new System.Drawing.Point(12, 87);
			groupBox1.Name = "groupBox1";
			groupBox1.Size = new System.Drawing.Size(185, 320);
			groupBox1.TabIndex = 2;
			groupBox1.TabStop = false;
			groupBox1.Text = "Parametry";
			// 
			// button4
			// 
			button4.Location = new System.Drawing.Point(67, 289);
			button4.Name = "button4";
			button4.Size = new System.Drawing.Size(104, 20);
			button4.TabIndex = 22;
			button4.Text = "czyść diagram";
			button4.UseVisualStyleBackColor = true;
			button4.Click += new System.EventHandler(this.button4_Click);
			// 
			// LabelTv
			// 
			LabelTv.AutoSize = true;
			LabelTv.Location = new System.Drawing.Point(92, 254);
			LabelTv.Name = "LabelTv";
			LabelTv.Size = new System.Drawing.Size(23, 13);
			LabelTv.TabIndex = 21;
			LabelTv.Text = "T =";
			// 
			// LabelT
			// 
			LabelT.AutoSize = true;
			LabelT.Location = new System.Drawing.Point(10, 254);
			LabelT.Name = "LabelT";
			LabelT.Size = new System.Drawing.Size(34, 13);
			LabelT.TabIndex = 20;
			LabelT.Text = "Trm =";
			// 
			// ScrollBar1
			// 
			ScrollBar1.Location = new System.Drawing.Point(11, 270);
			ScrollBar1.Maximum = 6000;
			ScrollBar1.Minimum = 1;
			ScrollBar1.Name = "ScrollBar1";
			ScrollBar1.Size = new System.Drawing.Size(160, 16);
			ScrollBar1.TabIndex = 19;
			ScrollBar1.Value = 50;
			ScrollBar1.Scroll += new System.Windows.Forms.ScrollEventHandler(this.ScrollBar1_Scroll);
			// 
			// SBarL
			// 
			SBarL.Location = new System.Drawing.Point(68, 92);
			SBarL.Minimum = 1;
			SBarL.Name = "SBarL";
			SBarL.Size = new System.Drawing.Size(111, 16);
			SBarL.TabIndex = 18;
			SBarL.Value = 50;
			SBarL.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SBarAll_Scroll);
			// 
			// labL
			// 
			labL.AutoSize = true;
			labL.Location = new System.Drawing.Point(10, 94);
			labL.Name = "labL";
			labL.Size = new System.Drawing.Size(46, 13);
			labL.TabIndex = 17;
			labL.Text = "L = 1.00";
			// 
			// button3
			// 
			button3.Location = new System.Drawing.Point(115, 194);
			button3.Name = "button3";
			button3.Size = new System.Drawing.Size(56, 23);
			button3.TabIndex = 16;
			button3.Text = "Czyść";
			button3.UseVisualStyleBackColor = true;
			button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// checkBoxTraj
			// 
			checkBoxTraj.AutoSize = true;
			checkBoxTraj.Location = new System.Drawing.Point(11, 197);
			checkBoxTraj.Name = "checkBoxTraj";
			checkBoxTraj.Size = new System.Drawing.Size(101, 17);
			checkBoxTraj.TabIndex = 15;
			checkBoxTraj.Text = "Rysuj trajektorię";
			checkBoxTraj.UseVisualStyleBackColor = true;
			checkBoxTraj.CheckedChanged += new System.EventHandler(this.pictureBox1_Resize);
			// 
			// button2
			// 
			button2.Location = new System.Drawing.Point(85, 220);
			button2.Name = "button2";
			button2.Size = new System.Drawing.Size(86, 20);
			button2.TabIndex = 12;
			button2.Text = "wykonaj strzał";
			button2.UseVisualStyleBackColor = true;
			button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// checkBox2
			// 
			checkBox2.AutoSize = true;
			checkBox2.Location = new System.Drawing.Point(11, 155);
			checkBox2.Name = "checkBox2";
			checkBox2.Size = new System.Drawing.Size(166, 17);
			checkBox2.TabIndex = 11;
			checkBox2.Text = "Na osi X warunki periodyczne";
			checkBox2.UseVisualStyleBackColor = true;
			checkBox2.CheckedChanged += new System.EventHandler(this.checkBox2_CheckedChanged);
			// 
			// chBoxChlodz
			// 
			chBoxChlodz.AutoSize = true;
			chBoxChlodz.Location = new System.Drawing.Point(11, 135);
			chBoxChlodz.Name = "chBoxChlodz";
			chBoxChlodz.Size = new System.Drawing.Size(86, 17);
			chBoxChlodz.TabIndex = 10;
			chBoxChlodz.Text = "Schładzanie";
			chBoxChlodz.UseVisualStyleBackColor = true;
			// 
			// chBoxGrzanie
			// 
			chBoxGrzanie.AutoSize = true;
			chBoxGrzanie.Location = new System.Drawing.Point(11, 114);
			chBoxGrzanie.Name = "chBoxGrzanie";
			chBoxGrzanie.Size = new System.Drawing.Size(93, 17);
			chBoxGrzanie.TabIndex = 9;
			chBoxGrzanie.Text = "Podgrzewanie";
			chBoxGrzanie.UseVisualStyleBackColor = true;
			// 
			// checkBox1
			// 
			checkBox1.AutoSize = true;
			checkBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			checkBox1.Location = new System.Drawing.Point(99, 8);
			checkBox1.Name = "checkBox1";
			checkBox1.Size = new System.Drawing.Size(81, 20);
			checkBox1.TabIndex = 8;
			checkBox1.Text = "Symuluj";
			checkBox1.UseVisualStyleBackColor = true;
			checkBox1.CheckedChanged += new System.EventHandler(this.checkBox1_CheckedChanged);
			// 
			// SBarH
			// 
			SBarH.Location = new System.Drawing.Point(67, 73);
			SBarH.Minimum = 1;
			SBarH.Name = "SBarH";
			SBarH.Size = new System.Drawing.Size(111, 16);
			SBarH.TabIndex = 7;
			SBarH.Value = 50;
			SBarH.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SBarAll_Scroll);
			// 
			// labH
			// 
			labH.AutoSize = true;
			labH.Location = new System.Drawing.Point(9, 75);
			labH.Name = "labH";
			labH.Size = new System.Drawing.Size(48, 13);
			labH.TabIndex = 6;
			labH.Text = "H = 1.00";
			// 
			// SBarN
			// 
			SBarN.Location = new System.Drawing.Point(67, 53);
			SBarN.Minimum = 1;
			SBarN.Name = "SBarN";
			SBarN.Size = new System.Drawing.Size(111, 16);
			SBarN.TabIndex = 5;
			SBarN.Value = 10;
			SBarN.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SBarAll_Scroll);
			// 
			// labN
			// 
			labN.AutoSize = true;
			labN.Location = new System.Drawing.Point(9, 55);
			labN.Name = "labN";
			labN.Size = new System.Drawing.Size(39, 13);
			labN.TabIndex = 4;
			labN.Text = "N = 10";
			// 
			// SBarR
			// 
			SBarR.Location = new System.Drawing.Point(67, 32);
			SBarR.Minimum = 1;
			SBarR.Name = "SBarR";
			SBarR.Size = new System.Drawing.Size(111, 16);
			SBarR.TabIndex = 3;
			SBarR.Value = 40;
			SBarR.Scroll += new System.Windows.Forms.ScrollEventHandler(this.SBarAll_Scroll);
			// 
			// labR
			// 
			labR.AutoSize = true;
			labR.Location = new System.Drawing.Point(9, 34);
			labR.Name = "labR";
			labR.Size = new System.Drawing.Size(48, 13);
			labR.TabIndex = 2;
			labR.Text = "R = 2.00";
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(12, 5);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(183, 22);
			button1.TabIndex = 0;
			button1.Text = "O programie";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// pictureBox1
			// 
			pictureBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			pictureBox1.Location = new System.Drawing.Point(202, 0);
			pictureBox1.Name = "pictureBox1";
			pictureBox1.Size = new System.Drawing.Size(250, 241);
			pictureBox1.TabIndex = 1;
			pictureBox1.TabStop = false;
			pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			pictureBox1.Resize += new System.EventHandler(this.pictureBox1_Resize);
			pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			pictureBox1.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox1_Paint);
			// 
			// pictureBox2
			// 
			pictureBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			pictureBox2.Location = new System.Drawing.Point(202, 241);
			pictureBox2.Name = "pictureBox2";
			pictureBox2.Size = new System.Drawing.Size(250, 170);
			pictureBox2.TabIndex = 4;
			pictureBox2.TabStop = false;
			pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
			pictureBox2.Resize += new System.EventHandler(this.pictureBox2_Resize);
			pictureBox2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseDown);
			pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			// 
			// statusStrip1
			// 
			statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			toolStripStatusLabel1});
			statusStrip1.Location = new System.Drawing.Point(0, 411);
			statusStrip1.Name = "statusStrip1";
			statusStrip1.Size = new System.Drawing.Size(452, 22);
			statusStrip1.TabIndex = 2;
			statusStrip1.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			toolStripStatusLabel1.Size = new System.Drawing.Size(109, 17);
			toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// timer1
			// 
			timer1.Interval = 5;
			timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// splitter1
			// 
			splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
			splitter1.Location = new System.Drawing.Point(202, 238);
			splitter1.Name = "splitter1";
			splitter1.Size = new System.Drawing.Size(250, 3);
			splitter1.TabIndex = 5;
			splitter1.TabStop = false;
			// 
			// checkBox3
			// 
			checkBox3.AutoSize = true;
			checkBox3.Location = new System.Drawing.Point(11, 174);
			checkBox3.Name = "checkBox3";
			checkBox3.Size = new System.Drawing.Size(169, 17);
			checkBox3.TabIndex = 23;
			checkBox3.Text = "Usuwanie wyp. pędu w kier. X";
			checkBox3.UseVisualStyleBackColor = true;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(452, 433);
			this.Controls.Add(splitter1);
			this.Controls.Add(pictureBox1);
			this.Controls.Add(pictureBox2);
			this.Controls.Add(panel1);
			this.Controls.Add(statusStrip1);
			this.Name = "Form1";
			this.Text = "Rozkład prędkości cząstek a temperatura";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.Resize += new System.EventHandler(this.Form1_Resize);
			panel1.ResumeLayout(false);
			groupBox2.ResumeLayout(false);
			groupBox2.PerformLayout();
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(pictureBox2)).EndInit();
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void ZwolnijKomponenty()
		{   //  jako destruktor z klasy
			if(components != null)
			{
				components.Dispose();
			} //if
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				// Nested finally blocks make sure base disposal and both TOkno objects are still
				// disposed when an earlier step throws.
				try { ZwolnijKomponenty(); } finally
				{
					try { base.Dispose(true); } finally
					{
						try { OknoW.Dispose(); } finally
						{
							Okno.Dispose();
						}
					}
				}
			}
			else
			{
				base.Dispose(false);
			}
		}
	}
}
