using System;
using System.Reflection;
using System.Windows.Forms;
using RenviNia;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RenviNia.Tests
{
	public class Form1Tests
	{
		const BindingFlags Prywatne = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

		static object Pole(object o, string nazwa) => o.GetType().GetField(nazwa, Prywatne).GetValue(o);
		static void Ustaw(object o, string nazwa, object w) => o.GetType().GetField(nazwa, Prywatne).SetValue(o, w);
		static object Wywolaj(object o, string nazwa, params object[] arg) => o.GetType().GetMethod(nazwa, Prywatne).Invoke(o, arg);

		// Form1 made as Program.Main makes it, with its Load handler run
		static Form1 Uruchom()
		{
			Form1 f = new Form1();
			Wywolaj(f, "Form1_Load", f, EventArgs.Empty);
			return f;
		}

		[Fact]
		public void Start_TickKeepsParticlesInTheBox()
		{
			using(Form1 f = Uruchom())
			{
				Wywolaj(f, "timer1_Tick", f, EventArgs.Empty);
				WK2[] R = (WK2[])Pole(f, "R");
				Assert.Equal(10, R.Length);
				foreach(WK2 r in R)
				{
					Assert.InRange(r.x, -20.0, 20.0);
					Assert.InRange(r.y, -15.0, 15.0);
				}
			}
		}
	}
}
