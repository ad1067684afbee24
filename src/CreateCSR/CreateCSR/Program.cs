using System;
using System.Windows.Forms;

namespace CreateCSR
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			Application.Run(new CreateCSR());
		}
	}
}
