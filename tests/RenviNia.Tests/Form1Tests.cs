/*
 * Drives the simulation form without ever showing it. Each test builds a Form1 through Uruchom,
 * then steps the timer, moves sliders, clicks buttons and paints into offscreen bitmaps by calling
 * the private handlers. It then checks the particle arrays, labels and drawings that result.
 * Static fields of Form1 and Module1 are shared by every test in the process, which is why tests
 * run one at a time and Uruchom resets the form's statics.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using RenviNia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenviNia.Tests
{
	// Form1 made as Program.Main makes it, with its Load run; its handlers and fields are private,
	// so they are reached by reflection.
	public class Form1Tests
	{
		/// <summary>
		/// Covers instance and static, public and private, so one lookup finds any member whatever
		/// its access.
		/// </summary>
		const BindingFlags Wszystkie = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

		static object Pole(object o, string nazwa) => o.GetType().GetField(nazwa, Wszystkie).GetValue(o);
		static T Pole<T>(object o, string nazwa) => (T)Pole(o, nazwa);
		/// <summary>
		/// Given a Type, the field is looked up on that type and, being static, ignores the
		/// SetValue target; given an object, its runtime type is searched.
		/// </summary>
		static void Ustaw(object o, string nazwa, object w) => (o as Type ?? o.GetType()).GetField(nazwa, Wszystkie).SetValue(o, w);
		/// <summary>
		/// Methods are found by name alone, so the name must not be overloaded or GetMethod throws
		/// an ambiguous-match error.
		/// </summary>
		static object Wywolaj(object o, string nazwa, params object[] arg) => o.GetType().GetMethod(nazwa, Wszystkie).Invoke(o, arg);

		/// <summary>
		/// Static fields outlive a form, so they are set back before each one is made; ik starts at
		/// -200, which the 200-tick wait in the histogram test counts on.
		/// </summary>
		static Form1 Uruchom()
		{
			Ustaw(typeof(Form1), "sumac", 0.0);
			Ustaw(typeof(Form1), "iksac", 0);
			Ustaw(typeof(Form1), "ik", -200);
			Form1 f = new Form1();
			// The form is never shown, so Load would never fire on its own; calling the handler
			// runs its setup.
			Wywolaj(f, "Form1_Load", f, EventArgs.Empty);
			return f;
		}

		/// <summary>
		/// The timer handler is called directly, so the simulation advances only when, and as often
		/// as, a test asks.
		/// </summary>
		static void Tick(Form1 f, int n = 1)
		{
			for(int i = 0; i < n; i++)
				Wywolaj(f, "timer1_Tick", f, EventArgs.Empty);
		}

		// A partial repaint passes only the invalidated part, and its Graphics is clipped to it.
		static void Maluj(Form1 f, string okno = "pictureBox1", Rectangle? czesc = null)
		{
			PictureBox p = Pole<PictureBox>(f, okno);
			Rectangle obszar = czesc ?? new Rectangle(0, 0, p.Width, p.Height);
			// What the handler draws on this Graphics is thrown away; the drawings tests inspect
			// live in the TOkno bitmaps.
			using(Bitmap b = new Bitmap(p.Width, p.Height))
			using(Graphics g = Graphics.FromImage(b))
			{
				g.SetClip(obszar);
				// The handler name is the field name plus _Paint, with the PictureBox as sender.
				Wywolaj(f, okno + "_Paint", p, new PaintEventArgs(g, obszar));
			}
		}

		/// <summary>
		/// Setting Value does not raise Scroll, so the handler is called by hand; ScrollBar1 has
		/// its own handler, and every other slider goes through the shared SBarAll_Scroll.
		/// </summary>
		static void Przewin(Form1 f, string suwak, int wartosc)
		{
			ScrollBar s = Pole<ScrollBar>(f, suwak);
			s.Value = wartosc;
			Wywolaj(f, suwak == "ScrollBar1" ? "ScrollBar1_Scroll" : "SBarAll_Scroll", s, new ScrollEventArgs(ScrollEventType.EndScroll, wartosc));
		}

		static double Energia(Form1 f) => (double)Wywolaj(f, "EnergiaKinetyczna");

		// Particles on a row, 2R apart, so none overlap.
		static void Rozstaw(Form1 f)
		{
			WK2[] R = Pole<WK2[]>(f, "R");
			// Particle i sits at x = -18 + 4i, so particle 0 is at -18 and particle 9 at 18.
			for(int i = 0; i < R.Length; i++)
				R[i] = new WK2(-18 + 4 * i, 0);
		}

		/// <summary>
		/// Packed ARGB values are compared because Color equality also compares how a colour was
		/// made, so a white pixel read back would not equal Color.White.
		/// </summary>
		static int Zamalowane(TOkno okno)
		{
			Bitmap b = (Bitmap)Pole(okno, "bitmapa");
			int n = 0;
			for(int x = 0; x < b.Width; x++)
				for(int y = 0; y < b.Height; y++)
					if(b.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
						n++;
			return n;
		}

		[Fact]
		public void Start_TickKeepsParticlesInTheBox()
		{
			using(Form1 f = Uruchom())
			{
				Assert.StartsWith("rozmiar", Pole<ToolStripStatusLabel>(f, "toolStripStatusLabel1").Text);
				Tick(f);
				WK2[] R = Pole<WK2[]>(f, "R");
				Assert.Equal(10, R.Length);
				// One tick must leave all ten particles inside the box of ±20 by ±15.
				Assert.All(R, r => { Assert.InRange(r.x, -20.0, 20.0); Assert.InRange(r.y, -15.0, 15.0); });
				Assert.Contains(Pole<WK2[]>(f, "V").Skip(1), v => v.x > 0 || v.y > 0);
			}
		}

		[Fact]
		public void Simulate_MovesKeepsEnergyAndShowsTheTwentyTickMean()
		{
			using(Form1 f = Uruchom())
			{
				// Checking the box starts the timer and unchecking it stops it, so the ticks below
				// come from the test alone.
				Pole<CheckBox>(f, "checkBox1").Checked = true;
				Assert.True(Pole<Timer>(f, "timer1").Enabled);
				Pole<CheckBox>(f, "checkBox1").Checked = false;
				Rozstaw(f);
				double E = Energia(f);
				Label T = Pole<Label>(f, "LabelT");
				string przed = T.Text;
				// The temperature label changes only on the twentieth tick; with energy unchanged,
				// the mean over those ticks is E, shown per particle as E / 10.
				Tick(f, 19);
				Assert.Equal(przed, T.Text);
				Tick(f);
				Assert.Equal(E, Energia(f), 9);
				Assert.Equal("T= " + (E / 10).ToString("F6"), T.Text);
				// All particles started at y = 0, so a nonzero y shows they left the row.
				Assert.Contains(Pole<WK2[]>(f, "R"), r => r.y != 0);
			}
		}

		[Fact]
		public void Potential_LennardJonesPushesATouchingPairApart_HardSpheresDoNot()
		{
			foreach(bool lj in new[] { false, true })
				using(Form1 f = Uruchom())
				{
					// radioButton1 picks hard spheres and radioButton2 Lennard-Jones; the pair
					// starts 2 apart at rest, so only a repulsive force can carry particle 1 past
					// x = 1 in one tick.
					Pole<RadioButton>(f, lj ? "radioButton2" : "radioButton1").Checked = true;
					Przewin(f, "SBarN", 2);
					Ustaw(f, "R", new[] { new WK2(-1, 0), new WK2(1, 0) });
					Ustaw(f, "V", new[] { new WK2(0, 0), new WK2(0, 0) });
					Tick(f);
					Assert.Equal(lj, Pole<WK2[]>(f, "R")[1].x > 1);
				}
		}

		[Fact]
		public void LennardJones_CutOffBeyond2point5RAndAttractsInside()
		{
			using(Form1 f = Uruchom())
			{
				Przewin(f, "SBarN", 2);
				// The cut-off 2.5 R is 5 here: at 5.01 both accelerations are zero, while at 4.99
				// particle 0 is pulled toward +x, where particle 1 is, and the two are equal and
				// opposite.
				foreach(double d in new[] { 5.01, 4.99 })
				{
					Ustaw(f, "R", new[] { new WK2(0, 0), new WK2(d, 0) });
					Wywolaj(f, "ObliczPrzyspKonc_Lennarda_Jonesa");
					WK2[] Ak = Pole<WK2[]>(f, "Ak");
					Assert.Equal(d > 5, Ak[0].x == 0);
					Assert.Equal(-Ak[0].x, Ak[1].x);
					Assert.True(Ak[0].x >= 0);
				}
			}
		}

		[Fact]
		public void Parameters_SlidersSetRadiusCountHeightAndWidth()
		{
			using(Form1 f = Uruchom())
			{
				Przewin(f, "SBarN", 15);
				Przewin(f, "SBarR", 20);
				Przewin(f, "SBarH", 40);
				Przewin(f, "SBarL", 30);
				Assert.Equal(15, Pole<WK2[]>(f, "R").Length);
				Assert.Equal(15, Pole<WK2[]>(f, "V").Length);
				Assert.All(Pole<WK2[]>(f, "R"), r => Assert.InRange(r.x, -18.0, 18.0));
				// labL shows twice Lpol: 2 × 12 = 24.
				Assert.Equal(1.0, Pole<double>(f, "rf"), 9);
				Assert.Equal(12.0, Pole<double>(f, "Hpol"), 9);
				Assert.Equal(12.0, Pole<double>(f, "Lpol"), 9);
				Assert.Equal("N =15", Pole<Label>(f, "labN").Text);
				Assert.Equal("L =24", Pole<Label>(f, "labL").Text);
			}
		}

		[Fact]
		public void HeatAndCool_ScaleSpeedsEachTick()
		{
			using(Form1 f = Uruchom())
			{
				Rozstaw(f);
				foreach(string pole in new[] { "chBoxGrzanie", "chBoxChlodz" })
				{
					CheckBox c = Pole<CheckBox>(f, pole);
					double E = Energia(f);
					c.Checked = true;
					Tick(f);
					c.Checked = false;
					// Energy goes with speed squared, so the ratios 1.1025 = 1.05² and 0.9025 =
					// 0.95² mean one tick scales speeds by 1.05 when heating and 0.95 when
					// cooling.
					Assert.Equal(pole == "chBoxGrzanie" ? 1.1025 : 0.9025, Energia(f) / E, 9);
				}
			}
		}

		[Fact]
		public void Periodic_WrapsAcrossTheSideAndRemovesNetXMomentum()
		{
			using(Form1 f = Uruchom())
			{
				Rozstaw(f);
				Pole<CheckBox>(f, "checkBox2").Checked = true;
				Assert.True(Pole<CheckBox>(f, "checkBox3").Enabled);
				Pole<CheckBox>(f, "checkBox3").Checked = true;
				// Particle 9 at 19.99, moving at +5, crosses x = 20 in one tick and comes back on
				// the left.
				Pole<WK2[]>(f, "R")[9] = new WK2(19.99, 10);
				Pole<WK2[]>(f, "V")[9] = new WK2(5, 0);
				Tick(f);
				Assert.True(Pole<WK2[]>(f, "R")[9].x < 0);
				Assert.Equal(0.0, Pole<WK2[]>(f, "V").Sum(v => v.x), 9);
			}
		}

		[Fact]
		public void Walls_ReflectOnlyOutwardMovers_PeriodicWrapShiftsBy2LAndFlags()
		{
			using(Form1 f = Uruchom())
			{
				Rozstaw(f);
				WK2[] R = Pole<WK2[]>(f, "R"), V = Pole<WK2[]>(f, "V");
				// Particles 0 and 1 touch the top wall and 2 and 3 the right one; of each pair,
				// only the one moving outward, (1, 1), has its normal component reversed.
				R[0] = R[1] = new WK2(0, 14);
				R[2] = R[3] = new WK2(18.5, 0);
				V[0] = V[2] = new WK2(1, 1);
				V[1] = V[3] = new WK2(-1, -1);
				Wywolaj(f, "OdbijajOdScian");
				Assert.Equal(new[] { new WK2(1, -1), new WK2(-1, -1), new WK2(-1, 1), new WK2(-1, -1) }, V.Take(4));
				Pole<CheckBox>(f, "checkBox2").Checked = true;
				R[4] = new WK2(20.5, 0);
				V[2] = new WK2(1, 1);
				Wywolaj(f, "OdbijajOdScian");
				// With periodic sides, a particle past the edge is moved by 2L, 20.5 - 40 = -19.5,
				// and marked in Bmove, while V[2] near the side now keeps (1, 1).
				Assert.Equal(-19.5, R[4].x, 9);
				Assert.True(Pole<bool[]>(f, "Bmove")[4]);
				Assert.Equal(new WK2(1, 1), V[2]);
			}
		}

		[Fact]
		public void Collisions_ExchangeNormalComponentsOnlyWhileApproaching_AlsoAcrossThePeriodicEdge()
		{
			using(Form1 f = Uruchom())
			{
				// The array holds two positions, then two velocities, and Invoke copies the by-ref
				// results back into it; along the x line through the centres, the x parts 1 and -1
				// swap and the y parts stay.
				object[] a = { new WK2(0, 0), new WK2(3, 0), new WK2(1, 1), new WK2(-1, 0) };
				Wywolaj(f, "OdbijanieIndywidualne", a);
				Assert.Equal(new WK2(-1, 1), a[2]);
				Assert.Equal(new WK2(1, 0), a[3]);
				// Now the pair is separating, so a second call leaves the velocities alone.
				Wywolaj(f, "OdbijanieIndywidualne", a);
				Assert.Equal(new WK2(-1, 1), a[2]);
				Przewin(f, "SBarN", 2);
				// The two x values are 39 apart inside the box of width 40 but 40 - 39 = 1 apart
				// across the side, where they move toward each other.
				Ustaw(f, "R", new[] { new WK2(19.5, 0), new WK2(-19.5, 0) });
				Ustaw(f, "V", new[] { new WK2(1, 0), new WK2(-1, 0) });
				Wywolaj(f, "IndeksyPeriodzcynych");
				Wywolaj(f, "OdbijajMiedzySoba");
				Assert.Equal(new[] { new WK2(-1, 0), new WK2(1, 0) }, Pole<WK2[]>(f, "V"));
			}
		}

		[Fact]
		public void Trajectories_AccumulateAcrossHistogramRepaintsUntilCleared()
		{
			using(Form1 f = Uruchom())
			{
				TOkno Okno = Pole<TOkno>(f, "Okno");
				CheckBox traj = Pole<CheckBox>(f, "checkBoxTraj");
				traj.Checked = true;
				Maluj(f);
				Assert.Equal(0, Zamalowane(Okno));
				// The shot moves particle 0 to a new place, so the next paint draws a line from
				// its old position.
				Wywolaj(f, "button2_Click", f, EventArgs.Empty);
				Maluj(f);
				int n = Zamalowane(Okno);
				Assert.True(n > 0);
				// No tick runs between paints, so repainting either picture, in full or in part,
				// must add nothing to the n pixels.
				Maluj(f, "pictureBox2");
				Maluj(f);
				Assert.Equal(n, Zamalowane(Okno));
				Maluj(f, "pictureBox1", new Rectangle(10, 10, 50, 40));
				Assert.Equal(n, Zamalowane(Okno));
				Wywolaj(f, "button3_Click", f, EventArgs.Empty);
				Assert.Equal(0, Zamalowane(Okno));
			}
		}

		[Fact]
		public void Shot_SendsParticleZeroFromTheUpperRight()
		{
			using(Form1 f = Uruchom())
			{
				Wywolaj(f, "button2_Click", f, EventArgs.Empty);
				Assert.Equal(new WK2(16, 12), Pole<WK2[]>(f, "R")[0]);
				Assert.Equal(new WK2(-2, 2.5), Pole<WK2[]>(f, "V")[0]);
			}
		}

		[Fact]
		public void CurveTemperature_FollowsTheSlider()
		{
			using(Form1 f = Uruchom())
			{
				// The slider reads in thousandths, so 1000 gives Trm 1, and the density at v = 1
				// is then 1 / 1 · e^(-1/2).
				Przewin(f, "ScrollBar1", 1000);
				Assert.Equal("Trm= 1", Pole<Label>(f, "LabelTv").Text);
				Assert.Equal(Math.Exp(-0.5), Module1.rozkladMaxwella(1.0), 12);
				// Trm is a static of Module1 shared with other tests, so it goes back to its first
				// value, 0.05.
				Przewin(f, "ScrollBar1", 50);
			}
		}

		[Fact]
		public void Histogram_PercentPerBinOfOneHundredthAfterTheTwoHundredTickWait_FastParticlesLeftOut()
		{
			using(Form1 f = Uruchom())
			{
				// The second particle is as fast as a Lennard-Jones pair started overlapping.
				Przewin(f, "SBarN", 2);
				Ustaw(f, "R", new[] { new WK2(0, 0), new WK2(0, 10) });
				Ustaw(f, "V", new[] { new WK2(0.3, 0.4), new WK2(3e7, 0) });
				Tick(f, 200);
				Assert.Equal(0, Pole<int[]>(f, "D").Sum());
				// D starts filling after tick 200, but Diag is filled only on tick 400.
				Tick(f, 199);
				Assert.Equal(0, Pole<double[]>(f, "Diag").Sum());
				Tick(f);
				// Speed 0.5 from (0.3, 0.4) falls in bin 50 of width 0.01; the fast particle lands
				// in no bin yet still counts in the total, so both the bin and the whole histogram
				// show 50 percent.
				Assert.Equal(50.0, Pole<double[]>(f, "Diag")[50], 9);
				Assert.Equal(50.0, Pole<double[]>(f, "Diag").Sum(), 9);
			}
		}

		[Fact]
		public void ClearHistogram_ZeroesBinsAndRestartsSamplingAndTheMean()
		{
			using(Form1 f = Uruchom())
			{
				Rozstaw(f);
				Tick(f, 210);
				// Clearing empties the bins and restarts the wait, so 20 more ticks add nothing,
				// and the mean is taken afresh over those ticks.
				Wywolaj(f, "button4_Click", f, EventArgs.Empty);
				Assert.Equal(0, Pole<int[]>(f, "D").Sum());
				Tick(f, 20);
				Assert.Equal(0, Pole<int[]>(f, "D").Sum());
				Assert.Equal("T= " + (Energia(f) / 10).ToString("F6"), Pole<Label>(f, "LabelT").Text);
			}
		}

		[Fact]
		public void About_OpensModalWindowThatItsButtonCloses()
		{
			using(Form1 f = Uruchom())
			using(Timer t = new Timer { Interval = 100 })
			{
				string tytul = null;
				// The modal dialog blocks button1_Click until it closes, but its message loop
				// still runs this Windows Forms timer. The timer waits for Form2 to appear, stops
				// so it acts once, saves the title and clicks the dialog's only button.
				t.Tick += (s, e) =>
				{
					Form2 o = Application.OpenForms.OfType<Form2>().FirstOrDefault();
					if(o == null)
						return;
					t.Stop();
					tytul = o.Text;
					o.Controls.OfType<Button>().Single().PerformClick();
				};
				t.Start();
				Wywolaj(f, "button1_Click", f, EventArgs.Empty);
				Assert.Equal("O programie", tytul);
			}
		}

		[Fact]
		public void EditParticles_TakeMoveAddRemoveAndTheArraysFollow()
		{
			using(Form1 f = Uruchom())
			{
				// Painting first sets up Okno's scale, which ex, ey, rx and ry need.
				Maluj(f);
				Rozstaw(f);
				TOkno Okno = Pole<TOkno>(f, "Okno");
				WK2[] R = Pole<WK2[]>(f, "R");
				// Mode 0 grabs the point under the pixel and mode 1 moves it; the new y is
				// ry(ey(10)), rounded through the pixel grid.
				Assert.Equal(3, Okno.ZmienPunkt(Okno.ex(R[3].x), Okno.ey(0), 0, R));
				Assert.Equal(3, Okno.ZmienPunkt(Okno.ex(R[3].x), Okno.ey(10), 1, R));
				Assert.Equal(Okno.ry(Okno.ey(10)), R[3].y, 9);
				// Alt cannot be held in a test: the points are edited through TOkno, then a plain
				// click lets Form1 follow R's length.
				Assert.Equal(10, Okno.WstawPunkt(Okno.ex(0), Okno.ey(-10), ref R));
				Ustaw(f, "R", R);
				Wywolaj(f, "pictureBox1_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal(11, Pole<WK2[]>(f, "V").Length);
				Assert.Equal(new WK2(0, 0), Pole<WK2[]>(f, "V")[10]);
				// Removing point 0 shifts the rest down, so R[0] is the former R[1] at -14.
				Assert.Equal(0, Okno.UsunPunkt(Okno.ex(-18), Okno.ey(0), ref R));
				Assert.Equal(-14.0, R[0].x);
				Ustaw(f, "R", R);
				Wywolaj(f, "pictureBox1_MouseDown", f, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
				Assert.Equal(10, Pole<bool[]>(f, "Bmove").Length);
				// A tick then runs with every array back at ten particles.
				Tick(f);
			}
		}

		[Fact]
		public void HistogramView_CtrlDragZoomsAboutTheOriginAndPans()
		{
			using(Form1 f = Uruchom())
			{
				Maluj(f, "pictureBox2");
				TOkno W = Pole<TOkno>(f, "OknoW");
				int x = W.ex(0), y = W.ey(0);
				// d is the real width of 20 pixels before zooming, and k = 1 - 5d/4 is the scale
				// factor the test expects.
				double d = W.rx(x + 20) - W.rx(x), k = 1 - 5 * d / 4;
				W.SkalaMouse(x, y, 0);
				// Mode 0 starts at the origin's pixel and mode 2 drags 20 pixels right, scaling x
				// about the origin so the left edge lands at -2k while the top stays at 2.
				W.SkalaMouse(x + 20, y, 2);
				Assert.Equal(-2 * k, W.rx(0), 9);
				Assert.Equal(2.0, W.ry(0), 9);
				double p = W.rx(x + 20) - W.rx(x);
				// Mode 1 drags a further 20 pixels and pans the view by p, the real width of 20
				// pixels at the new scale.
				W.SkalaMouse(x + 40, y, 1);
				Assert.Equal(-2 * k - p, W.rx(0), 9);
			}
		}
	}
}
