/*
 * The start: does the host's part and no more. It creates the host's client, hands it to the
 * plug-in's NLStatsInterOpClass, shows the statistics window and runs its message loop. Given an
 * application path, it selects that application's node, as the host does when its user picks one.
 * Close() is left to the host (see README).
 */
using System;
using System.Windows.Forms;
using NLBaseCliLib;
using NLClientAppLib;
using NLStatsIo;

static class Program
{
	[STAThread]
	static void Main(string[] args)
	{
		NLClientClass client = new NLClientClass();
		NLStatsInterOpClass statsInterOp = new NLStatsInterOpClass();

		statsInterOp.Init(client);
		statsInterOp.ShowStatsWindow(IntPtr.Zero);
		Form statsForm = (Form)Control.FromHandle(statsInterOp.GetStatsHWND());

		if (args.Length > 0)
		{
			NLBaseClientClass baseClient = new NLBaseClientClass();
			baseClient.Connect();
			client.SelectNode(new NLAppNode(baseClient, args[0]));
		}

		Application.Run(statsForm);
	}
}
