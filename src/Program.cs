/*
 * Opens the editor form, passing one command-line argument to it when given; with two or more
 * arguments, no window opens.
 */
using System;
using System.Windows.Forms;

namespace BanishedLevelEditor
{
	static class Program
	{
		[STAThread]
		static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			if(args.Length == 0)
				Application.Run(new EditorForm());
			else if(args.Length == 1)
				Application.Run(new EditorForm(args[0]));
		}
	}
}
