using System;
using System.IO;
using NUnit.Framework;

namespace EkvUzel.Tests
{
	/// <summary>
	/// Drives Form1 as a user would, with the controller stand-in's files (COM1-1-AREA.bin, station 1
	/// on COM1 as the form's defaults give) in a fresh working folder as input and output.
	/// Run with LANG=cs_CZ.UTF-8: the form parses and shows numbers with a decimal comma.
	/// </summary>
	[TestFixture]
	public class Form1Tests
	{
		/// <summary>
		/// Picture box names in the order of the area 0 int slots they show.
		/// </summary>
		private static readonly string[] lamps = new string[] { "T1", "S1", "M1", "RVbMin", "RVbPlus", "error", "UT90", "UT95", "zavriHU" };
		private string oldFolder;
		private string folder;
		private Form1 form;

		[SetUp]
		public void SetUp()
		{
			oldFolder = Environment.CurrentDirectory;
			// A new folder for each test, so no area file is left over from another test.
			folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
			Directory.CreateDirectory(folder);
			Environment.CurrentDirectory = folder;
			form = new Form1();
			form.Show();
		}

		[TearDown]
		public void TearDown()
		{
			form.Dispose();
			Environment.CurrentDirectory = oldFolder;
			Directory.Delete(folder, true);
		}

		private System.Windows.Forms.Control Find(string name)
		{
			// Searches nested containers too; throws IndexOutOfRangeException when no control has
			// the name.
			return form.Controls.Find(name, true)[0];
		}

		private void Click(string name)
		{
			((System.Windows.Forms.Button)Find(name)).PerformClick();
		}

		private static void WriteArea(int area, Array values)
		{
			byte[] bytes = new byte[Buffer.ByteLength(values)];
			Buffer.BlockCopy(values, 0, bytes, 0, bytes.Length);
			File.WriteAllBytes("COM1-1-" + area + ".bin", bytes);
		}

		/// <summary>
		/// Lets the form's timer tick until the field shows the text, five seconds at the most.
		/// </summary>
		private void WaitForPoll(string field, string text)
		{
			DateTime end = DateTime.Now.AddSeconds(5);
			while (Find(field).Text != text && DateTime.Now < end)
			{
				// Without DoEvents the form's Windows Forms timer never ticks on this thread.
				System.Windows.Forms.Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			}
			// Asserted after the loop, so a timeout fails with the last text shown.
			Assert.AreEqual(text, Find(field).Text);
		}

		private static int[] PairAt(int offset)
		{
			// Throws if the form never wrote up to offset + 8.
			byte[] memory = File.ReadAllBytes("COM1-1-0.bin");
			return new int[] { BitConverter.ToInt32(memory, offset), BitConverter.ToInt32(memory, offset + 4) };
		}

		[Test]
		public void ConnectShowsWatchedValues()
		{
			// Slots 0 to 6 are shown with two decimals. Slot 7 (13.45) and slot 9 (7) make
			// 13:45:07. Slot 8 (5.11) and slot 10 (2026) make 5.11.2026.
			WriteArea(1, new float[] { -5.5f, 55f, 48.25f, 35f, 3f, 20f, 1.2f, 13.45f, 5.11f, 7f, 2026f });
			Click("connect");
			WaitForPoll("datum", "5.11.2026");
			Assert.AreEqual("-5,50", Find("venkTeplota").Text);
			Assert.AreEqual("55,00", Find("pozTUV").Text);
			Assert.AreEqual("48,25", Find("TUV").Text);
			Assert.AreEqual("35,00", Find("RVa").Text);
			Assert.AreEqual("3,00", Find("utlum").Text);
			Assert.AreEqual("20,00", Find("posuv").Text);
			Assert.AreEqual("1,20", Find("sklon").Text);
			Assert.AreEqual("13:45:07", Find("cas").Text);
			Assert.IsFalse(Find("connect").Enabled);
			Assert.IsFalse(Find("connection").Enabled);
			Assert.IsFalse(Find("address").Enabled);
		}

		[Test]
		public void LampsShowWhichSlotsAreNonzero()
		{
			// Slot 2 holds 7, not 1, so any nonzero value must light the lamp; even slots are lit,
			// odd ones dark.
			WriteArea(0, new int[] { 1, 0, 7, 0, 1, 0, 1, 0, 1 });
			Click("connect");
			// Area 1 is absent and reads as zeros, so this text shows that one poll has finished.
			WaitForPoll("cas", "00:00:00");
			for (int i = 0; i < lamps.Length; i++)
			{
				System.Drawing.Bitmap lamp = (System.Drawing.Bitmap)((System.Windows.Forms.PictureBox)Find(lamps[i])).Image;
				System.Drawing.Color expected = i % 2 == 0 ? System.Drawing.Color.Yellow : System.Drawing.Color.FromArgb(64, 64, 64);
				Assert.AreEqual(expected.ToArgb(), lamp.GetPixel(0, 0).ToArgb(), lamps[i]);
			}
		}

		[Test]
		public void SetButtonsWriteTypedSetpoints()
		{
			Click("connect");
			Find("utlumNew").Text = "2,5";
			Click("utlumSet");
			Find("posuvNew").Text = "21,5";
			Click("posuvSet");
			Find("sklonNew").Text = "1,25";
			Click("sklonSet");
			byte[] memory = File.ReadAllBytes("COM1-1-1.bin");
			Assert.AreEqual(2.5f, BitConverter.ToSingle(memory, 64));
			Assert.AreEqual(21.5f, BitConverter.ToSingle(memory, 68));
			Assert.AreEqual(1.25f, BitConverter.ToSingle(memory, 72));
		}

		[Test]
		public void PumpModeIsWrittenAsTwoInts()
		{
			Click("connect");
			((System.Windows.Forms.RadioButton)Find("cerpManOn")).Checked = true;
			// Setting Checked raises the change at once, so the pair is already written. The first
			// int is automatic, the second manual on.
			Assert.AreEqual(new int[] { 0, 1 }, PairAt(76));
			((System.Windows.Forms.RadioButton)Find("cerpManOff")).Checked = true;
			Assert.AreEqual(new int[] { 0, 0 }, PairAt(76));
			((System.Windows.Forms.RadioButton)Find("cerpAut")).Checked = true;
			Assert.AreEqual(new int[] { 1, 0 }, PairAt(76));
		}

		[Test]
		public void SetbackSwitchIsWrittenAsTwoInts()
		{
			Click("connect");
			((System.Windows.Forms.RadioButton)Find("utlumOn")).Checked = true;
			// The setback pair sits right after the pump pair, 76 + 8.
			Assert.AreEqual(new int[] { 1, 0 }, PairAt(84));
			((System.Windows.Forms.RadioButton)Find("utlumOff")).Checked = true;
			Assert.AreEqual(new int[] { 0, 1 }, PairAt(84));
		}

		/// <summary>
		/// Starts the program as its Main does and clicks connect with the mouse, so that the
		/// exception comes through the message loop as it does from a user's click.
		/// </summary>
		[Test]
		public void NonNumericAddressIsShownAndLeavesConnectionOpenToMend()
		{
			// Main creates its own form, so the one from SetUp is not needed.
			form.Dispose();
			int step = 0;
			bool messageShown = false, openToMend = false, connectedAfterMend = false;
			System.Windows.Forms.Timer steps = new System.Windows.Forms.Timer();
			// Application.Run blocks this thread, so each step runs in a timer tick 300 ms apart
			// inside the message loop.
			steps.Interval = 300;
			steps.Tick += delegate
			{
				System.Windows.Forms.FormCollection open = System.Windows.Forms.Application.OpenForms;
				if (step == 0)
				{
					form = (Form1)open[0];
					Find("address").Text = "x";
					// A press and release of the left button, posted as the windowing layer posts a user's.
					System.Reflection.Assembly windowing = typeof(System.Windows.Forms.Form).Assembly;
					Type message = windowing.GetType("System.Windows.Forms.Msg");
					System.Reflection.MethodInfo post = windowing.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(IntPtr), message, typeof(IntPtr), typeof(IntPtr) }, null);
					// 0x201 and 0x202 are button down and up, wParam 1 marks the left button, and
					// 0x50005 packs x 5 and y 5.
					post.Invoke(null, new object[] { Find("connect").Handle, Enum.ToObject(message, 0x201), (IntPtr)1, (IntPtr)0x50005 });
					post.Invoke(null, new object[] { Find("connect").Handle, Enum.ToObject(message, 0x202), IntPtr.Zero, (IntPtr)0x50005 });
				}
				else if (step == 1)
				{
					// The second open form is the message box from the ThreadException handler.
					messageShown = open.Count == 2;
					open[open.Count - 1].Close();
				}
				else
				{
					steps.Stop();
					openToMend = Find("connect").Enabled && Find("connection").Enabled && Find("address").Enabled;
					Find("address").Text = "1";
					Click("connect");
					connectedAfterMend = !Find("connect").Enabled;
					// Closing the main form ends Application.Run. The flags are asserted after it
					// returns, because an assertion failing inside the tick would only reach that
					// handler.
					form.Close();
				}
				step++;
			};
			steps.Start();
			typeof(Form1).Assembly.EntryPoint.Invoke(null, null);
			Assert.IsTrue(messageShown);
			Assert.IsTrue(openToMend);
			Assert.IsTrue(connectedAfterMend);
		}

		[Test]
		public void PollFailingPartWayKeepsTimeAndLamps()
		{
			WriteArea(1, new float[] { -5.5f, 55f, 48.25f, 35f, 3f, 20f, 1.2f, 13.45f, 5.11f, 7f, 2026f });
			Click("connect");
			WaitForPoll("cas", "13:45:07");
			System.Drawing.Image[] shown = new System.Drawing.Image[lamps.Length];
			for (int i = 0; i < lamps.Length; i++)
				shown[i] = ((System.Windows.Forms.PictureBox)Find(lamps[i])).Image;
			// The value 400 in the time slot stops the poll partway. Values read before it (-7 and
			// 1,50) still update, while the time and the lamps keep what the first poll showed.
			WriteArea(1, new float[] { -7f, 55f, 48.25f, 35f, 3f, 20f, 1.5f, 400f, 5.11f, 7f, 2026f });
			WaitForPoll("venkTeplota", "-7,00");
			Assert.AreEqual("1,50", Find("sklon").Text);
			Assert.AreEqual("13:45:07", Find("cas").Text);
			// AreSame checks that no lamp's Image was reassigned since the first poll.
			for (int i = 0; i < lamps.Length; i++)
				Assert.AreSame(shown[i], ((System.Windows.Forms.PictureBox)Find(lamps[i])).Image, lamps[i]);
		}
	}
}
