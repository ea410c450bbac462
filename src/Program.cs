using System;
using System.Windows.Forms;

namespace mfLogonConfig
{
	static class Program
	{
		/// <summary>
		/// The settings window's start.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.Run(new mainForm());
		}
	}
}
