/*
 * Fixed-size about dialog, centred on its parent, that shows one text label; its only button
 * closes the window.
 */
using System;
using System.Windows.Forms;

namespace RenviNia
{
	// Okno "O programie"
	public class Form2 : Form
	{
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;

		public Form2()
		{
			InitializeComponent();
		}

		private void button1_Click(System.Object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void InitializeComponent()
		{
			label1 = new System.Windows.Forms.Label();
			button1 = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// label1
			// 
			label1.Location = new System.Drawing.Point(12, 9);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(296, 90);
			label1.Text = "RenviNia - Rozkład prędkości cząstek a temperatura\n\n" +
				"Symulacja dwuwymiarowego gazu twardych kul lub cząstek Lennarda-Jonesa w pudle " +
				"oraz histogram prędkości cząstek porównany z rozkładem Maxwella.";
			// 
			// button1
			// 
			button1.Location = new System.Drawing.Point(120, 105);
			button1.Name = "button1";
			button1.Size = new System.Drawing.Size(80, 23);
			button1.TabIndex = 0;
			button1.Text = "Zamknij";
			button1.UseVisualStyleBackColor = true;
			button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// Form2
			// 
			this.ClientSize = new System.Drawing.Size(320, 140);
			this.Controls.Add(label1);
			this.Controls.Add(button1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Form2";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "O programie";
			this.ResumeLayout(false);
		}
	}
}
