using System;

namespace EkvUzel
{
	static class Program
	{
		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
		static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.SetCompatibleTextRenderingDefault(false);
			// Shows an exception out of an event handler, such as one from a typing slip in a field,
			// and goes on, where Mono would end the program.
			System.Windows.Forms.Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(ShowException);
			System.Windows.Forms.Application.Run(new Form1());
		}

		private static void ShowException(object sender, System.Threading.ThreadExceptionEventArgs e)
		{
			System.Windows.Forms.MessageBox.Show(e.Exception.Message, "EkvUzel", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
		}
	}
}
