/*
 * Runs a window that reaches a station through an Epsnet driver, shows its measured values once a
 * second and writes set values and modes back to it. Pressing the connect button creates the
 * driver, points it at the typed connection and station address, starts the one-second timer and
 * enables the controls that write. Each tick reads a block of floats from area 1 into text boxes
 * and a block of flags from area 0 into lamp pictures. The buttons and radio buttons write to
 * fixed offsets in those two areas through the same shared epsnet field, so they rely on the
 * connect step having run first.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using EpsnetLib;

namespace EkvUzel
{
	public class Form1 : System.Windows.Forms.Form
	{
		/// <summary>
		/// Owns timer1, which is created with this container, so Dispose stops and frees the timer
		/// too.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TextBox connection;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox address;
		private System.Windows.Forms.Button connect;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.TextBox TUV;
		private System.Windows.Forms.TextBox RVa;
		private System.Windows.Forms.Button utlumSet;
		private System.Windows.Forms.TextBox utlumNew;
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TextBox utlum;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton cerpAut;
		private System.Windows.Forms.RadioButton cerpManOn;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.RadioButton utlumOff;
		private System.Windows.Forms.RadioButton utlumOn;
		private System.Windows.Forms.TextBox cas;
		private System.Windows.Forms.TextBox datum;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.PictureBox T1;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.PictureBox M1;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.PictureBox RVbPlus;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox error;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.PictureBox UT90;
		private System.Windows.Forms.PictureBox UT95;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.RadioButton cerpManOff;
		private System.Windows.Forms.Label label19;
		private System.Windows.Forms.PictureBox zavriHU;
		private System.Windows.Forms.PictureBox RVbMin;

		/// <summary>
		/// Stays null until connect_Click succeeds; every write handler and the timer use it
		/// without a null test.
		/// </summary>
		private Epsnet epsnet = null;
		private System.Windows.Forms.PictureBox S1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.TextBox venkTeplota;
		private System.Windows.Forms.TextBox pozTUV;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox posuvNew;
		private System.Windows.Forms.TextBox sklonNew;
		private System.Windows.Forms.TextBox posuv;
		private System.Windows.Forms.TextBox sklon;
		private System.Windows.Forms.Button posuvSet;
		private System.Windows.Forms.Button sklonSet;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox5;

		/// <summary>
		/// Disposes the container, and with it the timer, only when called with disposing true; the
		/// base form frees the controls.
		/// </summary>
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

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.label1 = new System.Windows.Forms.Label();
			this.connection = new System.Windows.Forms.TextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.address = new System.Windows.Forms.TextBox();
			this.connect = new System.Windows.Forms.Button();
			this.label6 = new System.Windows.Forms.Label();
			this.TUV = new System.Windows.Forms.TextBox();
			this.RVa = new System.Windows.Forms.TextBox();
			this.utlumSet = new System.Windows.Forms.Button();
			this.utlumNew = new System.Windows.Forms.TextBox();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			this.utlum = new System.Windows.Forms.TextBox();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.cerpManOff = new System.Windows.Forms.RadioButton();
			this.cerpManOn = new System.Windows.Forms.RadioButton();
			this.cerpAut = new System.Windows.Forms.RadioButton();
			this.M1 = new System.Windows.Forms.PictureBox();
			this.label12 = new System.Windows.Forms.Label();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.S1 = new System.Windows.Forms.PictureBox();
			this.utlumOff = new System.Windows.Forms.RadioButton();
			this.utlumOn = new System.Windows.Forms.RadioButton();
			this.label11 = new System.Windows.Forms.Label();
			this.cas = new System.Windows.Forms.TextBox();
			this.datum = new System.Windows.Forms.TextBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.UT95 = new System.Windows.Forms.PictureBox();
			this.UT90 = new System.Windows.Forms.PictureBox();
			this.error = new System.Windows.Forms.PictureBox();
			this.RVbPlus = new System.Windows.Forms.PictureBox();
			this.T1 = new System.Windows.Forms.PictureBox();
			this.label19 = new System.Windows.Forms.Label();
			this.zavriHU = new System.Windows.Forms.PictureBox();
			this.RVbMin = new System.Windows.Forms.PictureBox();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.venkTeplota = new System.Windows.Forms.TextBox();
			this.pozTUV = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.posuvNew = new System.Windows.Forms.TextBox();
			this.sklonNew = new System.Windows.Forms.TextBox();
			this.posuv = new System.Windows.Forms.TextBox();
			this.sklon = new System.Windows.Forms.TextBox();
			this.posuvSet = new System.Windows.Forms.Button();
			this.sklonSet = new System.Windows.Forms.Button();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.groupBox5 = new System.Windows.Forms.GroupBox();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.M1)).BeginInit();
			this.groupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.S1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UT95)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.UT90)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RVbPlus)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.T1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.zavriHU)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RVbMin)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.groupBox5.SuspendLayout();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(12, 9);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(47, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Spojení:";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// connection
			// 
			this.connection.Location = new System.Drawing.Point(65, 6);
			this.connection.Name = "connection";
			this.connection.Size = new System.Drawing.Size(167, 20);
			this.connection.TabIndex = 1;
			this.connection.Text = "serialPort:COM1/38400/8/2";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(16, 35);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(43, 13);
			this.label2.TabIndex = 2;
			this.label2.Text = "Adresa:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// address
			// 
			this.address.Location = new System.Drawing.Point(65, 32);
			this.address.Name = "address";
			this.address.Size = new System.Drawing.Size(167, 20);
			this.address.TabIndex = 3;
			this.address.Text = "1";
			// 
			// connect
			// 
			this.connect.Location = new System.Drawing.Point(247, 29);
			this.connect.Name = "connect";
			this.connect.Size = new System.Drawing.Size(75, 23);
			this.connect.TabIndex = 4;
			this.connect.Text = "Připoj se";
			this.connect.UseVisualStyleBackColor = true;
			this.connect.Click += new System.EventHandler(this.connect_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Location = new System.Drawing.Point(13, 24);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(31, 13);
			this.label6.TabIndex = 8;
			this.label6.Text = "RVa:";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// TUV
			// 
			this.TUV.Location = new System.Drawing.Point(12, 17);
			this.TUV.Name = "TUV";
			this.TUV.ReadOnly = true;
			this.TUV.Size = new System.Drawing.Size(51, 20);
			this.TUV.TabIndex = 11;
			// 
			// RVa
			// 
			this.RVa.Location = new System.Drawing.Point(53, 21);
			this.RVa.Name = "RVa";
			this.RVa.ReadOnly = true;
			this.RVa.Size = new System.Drawing.Size(51, 20);
			this.RVa.TabIndex = 12;
			// 
			// utlumSet
			// 
			this.utlumSet.Enabled = false;
			this.utlumSet.Location = new System.Drawing.Point(92, 68);
			this.utlumSet.Name = "utlumSet";
			this.utlumSet.Size = new System.Drawing.Size(63, 23);
			this.utlumSet.TabIndex = 22;
			this.utlumSet.Text = "Nastav";
			this.utlumSet.UseVisualStyleBackColor = true;
			this.utlumSet.Click += new System.EventHandler(this.utlumSet_Click);
			// 
			// utlumNew
			// 
			this.utlumNew.Location = new System.Drawing.Point(95, 42);
			this.utlumNew.Name = "utlumNew";
			this.utlumNew.Size = new System.Drawing.Size(60, 20);
			this.utlumNew.TabIndex = 18;
			this.utlumNew.Text = "0,0";
			// 
			// timer1
			// 
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// utlum
			// 
			this.utlum.Location = new System.Drawing.Point(95, 16);
			this.utlum.Name = "utlum";
			this.utlum.ReadOnly = true;
			this.utlum.Size = new System.Drawing.Size(61, 20);
			this.utlum.TabIndex = 23;
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.cerpManOff);
			this.groupBox1.Controls.Add(this.cerpManOn);
			this.groupBox1.Controls.Add(this.cerpAut);
			this.groupBox1.Controls.Add(this.M1);
			this.groupBox1.Controls.Add(this.label12);
			this.groupBox1.Location = new System.Drawing.Point(188, 219);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(177, 102);
			this.groupBox1.TabIndex = 28;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Čerpadlo";
			// 
			// cerpManOff
			// 
			this.cerpManOff.AutoSize = true;
			this.cerpManOff.Enabled = false;
			this.cerpManOff.Location = new System.Drawing.Point(13, 65);
			this.cerpManOff.Name = "cerpManOff";
			this.cerpManOff.Size = new System.Drawing.Size(99, 17);
			this.cerpManOff.TabIndex = 2;
			this.cerpManOff.TabStop = true;
			this.cerpManOff.Text = "ručně - vypnout";
			this.cerpManOff.UseVisualStyleBackColor = true;
			this.cerpManOff.CheckedChanged += new System.EventHandler(this.cerpManOff_CheckedChanged);
			// 
			// cerpManOn
			// 
			this.cerpManOn.AutoSize = true;
			this.cerpManOn.Enabled = false;
			this.cerpManOn.Location = new System.Drawing.Point(13, 42);
			this.cerpManOn.Name = "cerpManOn";
			this.cerpManOn.Size = new System.Drawing.Size(99, 17);
			this.cerpManOn.TabIndex = 1;
			this.cerpManOn.TabStop = true;
			this.cerpManOn.Text = "ručně - zapnout";
			this.cerpManOn.UseVisualStyleBackColor = true;
			this.cerpManOn.CheckedChanged += new System.EventHandler(this.cerpManOn_CheckedChanged);
			// 
			// cerpAut
			// 
			this.cerpAut.AutoSize = true;
			this.cerpAut.Enabled = false;
			this.cerpAut.Location = new System.Drawing.Point(13, 19);
			this.cerpAut.Name = "cerpAut";
			this.cerpAut.Size = new System.Drawing.Size(82, 17);
			this.cerpAut.TabIndex = 0;
			this.cerpAut.TabStop = true;
			this.cerpAut.Text = "automaticky";
			this.cerpAut.UseVisualStyleBackColor = true;
			this.cerpAut.CheckedChanged += new System.EventHandler(this.cerpAut_CheckedChanged);
			// 
			// M1
			// 
			this.M1.InitialImage = global::EkvUzel.Properties.Resources.lightoff;
			this.M1.Location = new System.Drawing.Point(144, 34);
			this.M1.Name = "M1";
			this.M1.Size = new System.Drawing.Size(23, 30);
			this.M1.TabIndex = 37;
			this.M1.TabStop = false;
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.Location = new System.Drawing.Point(115, 44);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(25, 13);
			this.label12.TabIndex = 36;
			this.label12.Text = "M1:";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.S1);
			this.groupBox2.Controls.Add(this.utlumOff);
			this.groupBox2.Controls.Add(this.utlumOn);
			this.groupBox2.Controls.Add(this.utlum);
			this.groupBox2.Controls.Add(this.utlumNew);
			this.groupBox2.Controls.Add(this.utlumSet);
			this.groupBox2.Controls.Add(this.label11);
			this.groupBox2.Location = new System.Drawing.Point(15, 219);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(166, 100);
			this.groupBox2.TabIndex = 29;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Útlum";
			// 
			// S1
			// 
			this.S1.InitialImage = global::EkvUzel.Properties.Resources.lightoff;
			this.S1.Location = new System.Drawing.Point(37, 61);
			this.S1.Name = "S1";
			this.S1.Size = new System.Drawing.Size(23, 30);
			this.S1.TabIndex = 51;
			this.S1.TabStop = false;
			// 
			// utlumOff
			// 
			this.utlumOff.AutoSize = true;
			this.utlumOff.Enabled = false;
			this.utlumOff.Location = new System.Drawing.Point(13, 37);
			this.utlumOff.Name = "utlumOff";
			this.utlumOff.Size = new System.Drawing.Size(63, 17);
			this.utlumOff.TabIndex = 1;
			this.utlumOff.TabStop = true;
			this.utlumOff.Text = "vypnout";
			this.utlumOff.UseVisualStyleBackColor = true;
			this.utlumOff.CheckedChanged += new System.EventHandler(this.utlumOff_CheckedChanged);
			// 
			// utlumOn
			// 
			this.utlumOn.AutoSize = true;
			this.utlumOn.Enabled = false;
			this.utlumOn.Location = new System.Drawing.Point(13, 19);
			this.utlumOn.Name = "utlumOn";
			this.utlumOn.Size = new System.Drawing.Size(63, 17);
			this.utlumOn.TabIndex = 0;
			this.utlumOn.TabStop = true;
			this.utlumOn.Text = "zapnout";
			this.utlumOn.UseVisualStyleBackColor = true;
			this.utlumOn.CheckedChanged += new System.EventHandler(this.utlumOn_CheckedChanged);
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Location = new System.Drawing.Point(10, 69);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(23, 13);
			this.label11.TabIndex = 34;
			this.label11.Text = "S1:";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cas
			// 
			this.cas.Location = new System.Drawing.Point(454, 6);
			this.cas.Name = "cas";
			this.cas.ReadOnly = true;
			this.cas.Size = new System.Drawing.Size(100, 20);
			this.cas.TabIndex = 30;
			// 
			// datum
			// 
			this.datum.Location = new System.Drawing.Point(454, 31);
			this.datum.Name = "datum";
			this.datum.ReadOnly = true;
			this.datum.Size = new System.Drawing.Size(100, 20);
			this.datum.TabIndex = 31;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Location = new System.Drawing.Point(74, 19);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(23, 13);
			this.label7.TabIndex = 32;
			this.label7.Text = "T1:";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label13
			// 
			this.label13.AutoSize = true;
			this.label13.Location = new System.Drawing.Point(15, 56);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(33, 13);
			this.label13.TabIndex = 38;
			this.label13.Text = "Rvb-:";
			this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label14
			// 
			this.label14.AutoSize = true;
			this.label14.Location = new System.Drawing.Point(11, 93);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(36, 13);
			this.label14.TabIndex = 40;
			this.label14.Text = "Rvb+:";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label15
			// 
			this.label15.AutoSize = true;
			this.label15.Location = new System.Drawing.Point(463, 281);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(31, 13);
			this.label15.TabIndex = 42;
			this.label15.Text = "error:";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.AutoSize = true;
			this.label17.Location = new System.Drawing.Point(15, 55);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(37, 13);
			this.label17.TabIndex = 44;
			this.label17.Text = "UT90:";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.Location = new System.Drawing.Point(15, 93);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(37, 13);
			this.label18.TabIndex = 46;
			this.label18.Text = "UT95:";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// UT95
			// 
			this.UT95.InitialImage = ((System.Drawing.Image)(resources.GetObject("UT95.InitialImage")));
			this.UT95.Location = new System.Drawing.Point(58, 85);
			this.UT95.Name = "UT95";
			this.UT95.Size = new System.Drawing.Size(23, 30);
			this.UT95.TabIndex = 47;
			this.UT95.TabStop = false;
			// 
			// UT90
			// 
			this.UT90.InitialImage = ((System.Drawing.Image)(resources.GetObject("UT90.InitialImage")));
			this.UT90.Location = new System.Drawing.Point(58, 47);
			this.UT90.Name = "UT90";
			this.UT90.Size = new System.Drawing.Size(23, 30);
			this.UT90.TabIndex = 45;
			this.UT90.TabStop = false;
			// 
			// error
			// 
			this.error.InitialImage = ((System.Drawing.Image)(resources.GetObject("error.InitialImage")));
			this.error.Location = new System.Drawing.Point(500, 271);
			this.error.Name = "error";
			this.error.Size = new System.Drawing.Size(23, 30);
			this.error.TabIndex = 43;
			this.error.TabStop = false;
			// 
			// RVbPlus
			// 
			this.RVbPlus.InitialImage = global::EkvUzel.Properties.Resources.lightoff;
			this.RVbPlus.Location = new System.Drawing.Point(53, 83);
			this.RVbPlus.Name = "RVbPlus";
			this.RVbPlus.Size = new System.Drawing.Size(23, 30);
			this.RVbPlus.TabIndex = 41;
			this.RVbPlus.TabStop = false;
			// 
			// T1
			// 
			this.T1.InitialImage = ((System.Drawing.Image)(resources.GetObject("T1.InitialImage")));
			this.T1.Location = new System.Drawing.Point(103, 11);
			this.T1.Name = "T1";
			this.T1.Size = new System.Drawing.Size(23, 30);
			this.T1.TabIndex = 33;
			this.T1.TabStop = false;
			// 
			// label19
			// 
			this.label19.AutoSize = true;
			this.label19.Location = new System.Drawing.Point(442, 246);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(52, 13);
			this.label19.TabIndex = 48;
			this.label19.Text = "zavři HU:";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// zavriHU
			// 
			this.zavriHU.InitialImage = ((System.Drawing.Image)(resources.GetObject("zavriHU.InitialImage")));
			this.zavriHU.Location = new System.Drawing.Point(500, 236);
			this.zavriHU.Name = "zavriHU";
			this.zavriHU.Size = new System.Drawing.Size(23, 30);
			this.zavriHU.TabIndex = 49;
			this.zavriHU.TabStop = false;
			// 
			// RVbMin
			// 
			this.RVbMin.InitialImage = global::EkvUzel.Properties.Resources.lightoff;
			this.RVbMin.Location = new System.Drawing.Point(53, 47);
			this.RVbMin.Name = "RVbMin";
			this.RVbMin.Size = new System.Drawing.Size(23, 30);
			this.RVbMin.TabIndex = 50;
			this.RVbMin.TabStop = false;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(9, 24);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(92, 13);
			this.label3.TabIndex = 5;
			this.label3.Text = "Venkovní teplota:";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(6, 50);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(95, 13);
			this.label4.TabIndex = 6;
			this.label4.Text = "Požadovaná TUV:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// venkTeplota
			// 
			this.venkTeplota.Location = new System.Drawing.Point(107, 21);
			this.venkTeplota.Name = "venkTeplota";
			this.venkTeplota.ReadOnly = true;
			this.venkTeplota.Size = new System.Drawing.Size(52, 20);
			this.venkTeplota.TabIndex = 9;
			// 
			// pozTUV
			// 
			this.pozTUV.Location = new System.Drawing.Point(107, 47);
			this.pozTUV.Name = "pozTUV";
			this.pozTUV.ReadOnly = true;
			this.pozTUV.Size = new System.Drawing.Size(52, 20);
			this.pozTUV.TabIndex = 10;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Location = new System.Drawing.Point(61, 76);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(40, 13);
			this.label9.TabIndex = 15;
			this.label9.Text = "Posuv:";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Location = new System.Drawing.Point(64, 102);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(37, 13);
			this.label8.TabIndex = 16;
			this.label8.Text = "Sklon:";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// posuvNew
			// 
			this.posuvNew.Location = new System.Drawing.Point(173, 73);
			this.posuvNew.Name = "posuvNew";
			this.posuvNew.Size = new System.Drawing.Size(52, 20);
			this.posuvNew.TabIndex = 19;
			this.posuvNew.Text = "20,0";
			// 
			// sklonNew
			// 
			this.sklonNew.Location = new System.Drawing.Point(173, 99);
			this.sklonNew.Name = "sklonNew";
			this.sklonNew.Size = new System.Drawing.Size(52, 20);
			this.sklonNew.TabIndex = 20;
			this.sklonNew.Text = "1,0";
			// 
			// posuv
			// 
			this.posuv.Location = new System.Drawing.Point(108, 73);
			this.posuv.Name = "posuv";
			this.posuv.ReadOnly = true;
			this.posuv.Size = new System.Drawing.Size(51, 20);
			this.posuv.TabIndex = 24;
			// 
			// sklon
			// 
			this.sklon.Location = new System.Drawing.Point(108, 99);
			this.sklon.Name = "sklon";
			this.sklon.ReadOnly = true;
			this.sklon.Size = new System.Drawing.Size(51, 20);
			this.sklon.TabIndex = 25;
			// 
			// posuvSet
			// 
			this.posuvSet.Enabled = false;
			this.posuvSet.Location = new System.Drawing.Point(231, 71);
			this.posuvSet.Name = "posuvSet";
			this.posuvSet.Size = new System.Drawing.Size(53, 23);
			this.posuvSet.TabIndex = 26;
			this.posuvSet.Text = "Nastav";
			this.posuvSet.UseVisualStyleBackColor = true;
			this.posuvSet.Click += new System.EventHandler(this.posuvSet_Click);
			// 
			// sklonSet
			// 
			this.sklonSet.Enabled = false;
			this.sklonSet.Location = new System.Drawing.Point(231, 97);
			this.sklonSet.Name = "sklonSet";
			this.sklonSet.Size = new System.Drawing.Size(53, 23);
			this.sklonSet.TabIndex = 27;
			this.sklonSet.Text = "Nastav";
			this.sklonSet.UseVisualStyleBackColor = true;
			this.sklonSet.Click += new System.EventHandler(this.sklonSet_Click);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.sklonSet);
			this.groupBox3.Controls.Add(this.posuvSet);
			this.groupBox3.Controls.Add(this.sklon);
			this.groupBox3.Controls.Add(this.posuv);
			this.groupBox3.Controls.Add(this.sklonNew);
			this.groupBox3.Controls.Add(this.posuvNew);
			this.groupBox3.Controls.Add(this.label8);
			this.groupBox3.Controls.Add(this.label9);
			this.groupBox3.Controls.Add(this.pozTUV);
			this.groupBox3.Controls.Add(this.venkTeplota);
			this.groupBox3.Controls.Add(this.label4);
			this.groupBox3.Controls.Add(this.label3);
			this.groupBox3.Location = new System.Drawing.Point(15, 71);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(295, 128);
			this.groupBox3.TabIndex = 51;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "Data";
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.RVa);
			this.groupBox4.Controls.Add(this.label6);
			this.groupBox4.Controls.Add(this.RVbMin);
			this.groupBox4.Controls.Add(this.label13);
			this.groupBox4.Controls.Add(this.label14);
			this.groupBox4.Controls.Add(this.RVbPlus);
			this.groupBox4.Location = new System.Drawing.Point(316, 71);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(120, 128);
			this.groupBox4.TabIndex = 52;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "Ventily";
			// 
			// groupBox5
			// 
			this.groupBox5.Controls.Add(this.UT95);
			this.groupBox5.Controls.Add(this.label18);
			this.groupBox5.Controls.Add(this.UT90);
			this.groupBox5.Controls.Add(this.label17);
			this.groupBox5.Controls.Add(this.T1);
			this.groupBox5.Controls.Add(this.label7);
			this.groupBox5.Controls.Add(this.TUV);
			this.groupBox5.Location = new System.Drawing.Point(442, 71);
			this.groupBox5.Name = "groupBox5";
			this.groupBox5.Size = new System.Drawing.Size(143, 128);
			this.groupBox5.TabIndex = 53;
			this.groupBox5.TabStop = false;
			this.groupBox5.Text = "Teplota UT";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(599, 333);
			this.Controls.Add(this.groupBox5);
			this.Controls.Add(this.groupBox4);
			this.Controls.Add(this.groupBox3);
			this.Controls.Add(this.zavriHU);
			this.Controls.Add(this.label19);
			this.Controls.Add(this.error);
			this.Controls.Add(this.label15);
			this.Controls.Add(this.datum);
			this.Controls.Add(this.cas);
			this.Controls.Add(this.groupBox2);
			this.Controls.Add(this.groupBox1);
			this.Controls.Add(this.connect);
			this.Controls.Add(this.address);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.connection);
			this.Controls.Add(this.label1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "EkvUzel";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.M1)).EndInit();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.S1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UT95)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.UT90)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.error)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RVbPlus)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.T1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.zavriHU)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RVbMin)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox5.ResumeLayout(false);
			this.groupBox5.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public Form1()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Runs at most once in practice, because it disables itself and the connection fields
		/// after a driver is made.
		/// </summary>
		private void connect_Click(object sender, System.EventArgs e)
		{
			// Finds the driver's class by name; where it can't be found, no driver is created and the form
			// is left as it was, so nothing can be written to a missing driver.
			Type implClass = Type.GetType("EpsnetLib.EpsnetClass, EpsnetLib");
			if (implClass != null) 
			{
				epsnet = (Epsnet)Activator.CreateInstance(implClass);
				epsnet.SetConnection(connection.Text);
				// Parses the address in base 10 into a byte, so text such as "300" or "x" throws
				// before the timer starts and the form stays unconnected.
				epsnet.SetCurrentStationAddress(Convert.ToByte(address.Text, 10));
				timer1.Interval = 1000;
				timer1.Start();
			}
			else return;
			// Reached only when a driver exists, so write controls are never enabled while epsnet
			// is null.
			connect.Enabled = false;
			address.Enabled = false;
			connection.Enabled = false;
			cerpAut.Enabled = true;
			cerpManOff.Enabled = true;
			cerpManOn.Enabled = true;
			utlumOff.Enabled = true;
			utlumOn.Enabled = true;
			utlumSet.Enabled = true;
			posuvSet.Enabled = true;
			sklonSet.Enabled = true;
		}

		/// <summary>
		/// The text is parsed with the current culture, so the default "0,0" needs a comma decimal
		/// separator; bad text throws here, before anything is written.
		/// </summary>
		private void utlumSet_Click(object sender, System.EventArgs e)
		{
			float F = Convert.ToSingle(utlumNew.Text);
			// Writes the float to area 1 at offset 64, just past the 44 bytes the timer reads.
			epsnet.Write(1, 64, F);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			try
			{
				// The 44 bytes hold eleven 4-byte floats at offsets 0 to 40, decoded in the
				// machine's byte order.
				byte[] Registers = (byte[])epsnet.Read(1, 0, 44);
				float F = BitConverter.ToSingle(Registers, 0);
				venkTeplota.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 4);
				pozTUV.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 8);
				TUV.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 12);
				RVa.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 16);
				utlum.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 20);
				posuv.Text = F.ToString("F02");
				F = BitConverter.ToSingle(Registers, 24);
				sklon.Text = F.ToString("F02");
				// Time is packed as hours.minutes: 14.35 gives 1435, then 14 hours, then
				// (14.35-14)*100 rounded to 35 minutes; seconds come from offset 36.
				F = BitConverter.ToSingle(Registers, 28);
				Int16 I = Convert.ToInt16(F*100.0);
				I /= 100;
				string C = I.ToString("D2") + ":";
				I = Convert.ToInt16((F-I)*100.0);
				C += I.ToString("D2")+ ":";
				F = BitConverter.ToSingle(Registers, 36);
				I = Convert.ToInt16(F);
				C += I.ToString("D2");
				cas.Text = C;
				// Date is packed as day.month, so 5.03 gives "5.3." with no zero padding, then the
				// year from offset 40 as four digits.
				F = BitConverter.ToSingle(Registers, 32);
				I = Convert.ToInt16(F*100.0);
				I /= 100;
				C = I.ToString()+ ".";
				I = Convert.ToInt16((F-I)*100.0);
				C += I.ToString()+".";
				F = BitConverter.ToSingle(Registers, 40);
				I = Convert.ToInt16(F);
				C += I.ToString("D4");
				datum.Text = C;

				// Reads 36 bytes as nine 4-byte slots, taking only the first two bytes of each as
				// an Int16; any non-zero value lights the lamp.
				byte[] cards = (byte[])epsnet.Read(0, 0, 36);
				I = BitConverter.ToInt16(cards, 0);
				if (I == 0) T1.Image = global::EkvUzel.Properties.Resources.lightoff; else T1.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 4);
				if (I == 0) S1.Image = global::EkvUzel.Properties.Resources.lightoff; else S1.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 8);
				if (I == 0) M1.Image = global::EkvUzel.Properties.Resources.lightoff; else M1.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 12);
				if (I == 0) RVbMin.Image = global::EkvUzel.Properties.Resources.lightoff; else RVbMin.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 16);
				if (I == 0) RVbPlus.Image = global::EkvUzel.Properties.Resources.lightoff; else RVbPlus.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 20);
				if (I == 0) error.Image = global::EkvUzel.Properties.Resources.lightoff; else error.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 24);
				if (I == 0) UT90.Image = global::EkvUzel.Properties.Resources.lightoff; else UT90.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 28);
				if (I == 0) UT95.Image = global::EkvUzel.Properties.Resources.lightoff; else UT95.Image = global::EkvUzel.Properties.Resources.lighton;
				I = BitConverter.ToInt16(cards, 32);
				if (I == 0) zavriHU.Image = global::EkvUzel.Properties.Resources.lightoff; else zavriHU.Image = global::EkvUzel.Properties.Resources.lighton;
			}
			catch {}
		}

		private void posuvSet_Click(object sender, System.EventArgs e)
		{
			float F = Convert.ToSingle(posuvNew.Text);
			// Same parsing as the attenuation button, written to offset 68 of area 1.
			epsnet.Write(1, 68, F);		
		}

		private void sklonSet_Click(object sender, System.EventArgs e)
		{
			float F = Convert.ToSingle(sklonNew.Text);
			// Same parsing, written to offset 72 of area 1.
			epsnet.Write(1, 72, F);
		}

		/// <summary>
		/// The handler does not test Checked, so it writes its pair both when this button becomes
		/// checked and when it is cleared by a sibling.
		/// </summary>
		private void cerpAut_CheckedChanged(object sender, System.EventArgs e)
		{
			int[] I = new int[2]{1,0};
			// Pump mode goes to area 0 at offset 76 as two ints: {1,0} automatic, {0,1} manual on,
			// {0,0} manual off.
			epsnet.Write(0, 76, I);
		}

		private void cerpManOn_CheckedChanged(object sender, System.EventArgs e)
		{
			int[] I = new int[2]{0,1};
			epsnet.Write(0, 76, I);
		}

		private void cerpManOff_CheckedChanged(object sender, System.EventArgs e)
		{
			int[] I = new int[2]{0,0};
			epsnet.Write(0, 76, I);
		}

		private void utlumOn_CheckedChanged(object sender, System.EventArgs e)
		{
			int[] I = new int[2]{1,0};
			// Attenuation goes to area 0 at offset 84 as two ints: {1,0} on, {0,1} off.
			epsnet.Write(0, 84, I);
		}

		private void utlumOff_CheckedChanged(object sender, System.EventArgs e)
		{
			int[] I = new int[2]{0,1};
			epsnet.Write(0, 84, I);
		}
	}
}
