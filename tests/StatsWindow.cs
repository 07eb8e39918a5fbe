using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Mono.Data.Sqlite;
using NLBaseCliLib;
using NLClientAppLib;
using NLStatsIo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The statistics window started as the host starts it, over a fresh stats file that a test fills.
/// </summary>
public sealed class StatsWindow : IDisposable
{
	public readonly NLClientClass Client = new NLClientClass();
	public readonly NLStatsInterOpClass InterOp = new NLStatsInterOpClass();
	public readonly NLStatsForm Form;

	public StatsWindow()
	{
		// The host's thread runs a message loop; the service's answers arrive through it.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		InterOp.Init(Client);
		InterOp.ShowStatsWindow(IntPtr.Zero);
		Form = (NLStatsForm)Control.FromHandle(InterOp.GetStatsHWND());
	}

	public T Get<T>(string name) where T : Control
	{
		return (T)Form.Controls.Find(name, true)[0];
	}

	public object Field(string name)
	{
		return typeof(NLStatsForm).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Form);
	}

	private static Exception failure;

	public Chart Chart { get { return Get<Chart>("chartStats"); } }
	public TreeView Tree { get { return Get<TreeView>("treeViewStatsTime"); } }
	public ChartArea Area { get { return Chart.ChartAreas[0]; } }
	public bool Loading { get { return (bool)Field("recvDataInProgress"); } }

	/// <summary>
	/// Pumps the message loop until the load that the last action started has ended.
	/// </summary>
	public void WaitLoaded()
	{
		Stopwatch watch = Stopwatch.StartNew();
		do
		{
			Assert.True(watch.ElapsedMilliseconds < 30000, "the load did not end");
			Application.DoEvents();
		} while (Loading);
		Exception failed = failure;
		failure = null;
		if (failed != null)
			throw new Exception("a check in a modal window failed", failed);
	}

	public void Click(string button)
	{
		Get<Button>(button).PerformClick();
		WaitLoaded();
	}

	public TreeNode Node(params string[] path)
	{
		TreeNodeCollection nodes = Tree.Nodes;
		TreeNode node = null;
		foreach (string text in path)
		{
			node = nodes.Cast<TreeNode>().First(n => n.Text == text);
			nodes = node.Nodes;
		}
		return node;
	}

	public void Select(TreeNode node)
	{
		Tree.SelectedNode = node;
		WaitLoaded();
	}

	/// <summary>
	/// Shows the period of a time node under "Specific date/time".
	/// </summary>
	public void Show(StatsType type, DateTime time)
	{
		Select(Node("Specific date/time").Nodes.Cast<NLStatsTimeTreeViewNode>().First(n => n.Time.Year == time.Year).Find(type, time));
	}

	public double[] Values(string series)
	{
		DataPointCollection points = Chart.Series[series].Points;
		return Enumerable.Range(0, points.Count).Select(i => points[i].YValue).ToArray();
	}

	public string Title { get { return Chart.Titles[0].Text; } }

	/// <summary>
	/// A point where the chart painted an element of this kind (a column of the point index, or a
	/// legend item of the index), searched from the bottom up.
	/// </summary>
	public Point Where(ChartElementType type, int index)
	{
		for (int y = Chart.Height - 1; y > 0; y -= 3)
		{
			for (int x = 0; x < Chart.Width; x += 2)
			{
				HitTestResult hit = Chart.HitTest(x, y);
				if (hit.ChartElementType == type && (type == ChartElementType.DataPoint ? hit.PointIndex == index : hit.Object == Chart.Legends[0].CustomItems[index]))
					return new Point(x, y);
			}
		}
		throw new InvalidOperationException("not painted");
	}

	/// <summary>
	/// The mouse on the chart, through the window's own handlers.
	/// </summary>
	public void Mouse(string what, Point at)
	{
		typeof(Control).GetMethod("OnMouse" + what, BindingFlags.NonPublic | BindingFlags.Instance)
			.Invoke(Chart, new object[] { new MouseEventArgs(MouseButtons.Left, 1, at.X, at.Y, 0) });
		WaitLoaded();
	}

	/// <summary>
	/// Answers the next modal window that handle takes, from inside its message loop.
	/// </summary>
	public static void WhenShown(Func<Form, bool> handle)
	{
		failure = null;
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
		timer.Tick += delegate
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToArray())
			{
				try
				{
					if (f.Visible && handle(f))
					{
						timer.Stop();
						return;
					}
				}
				catch (Exception e)
				{
					// A failed check closes the modal window, so the test goes on to report it.
					timer.Stop();
					failure = e;
					f.Close();
					return;
				}
			}
		};
		timer.Start();
	}

	/// <summary>
	/// Answers the next file dialog with the file name.
	/// </summary>
	public static void AnswerFileDialog(string fileName)
	{
		WhenShown(f =>
		{
			FieldInfo owner = f.GetType().GetField("owner", BindingFlags.NonPublic | BindingFlags.Instance);
			if (owner == null || !(owner.GetValue(f) is FileDialog))
				return false;
			FileDialog dialog = (FileDialog)owner.GetValue(f);
			Private<ComboBox>(dialog, "fileNameComboBox").Text = fileName;
			Private<Button>(dialog, "openSaveButton").PerformClick();
			return true;
		});
	}

	/// <summary>
	/// Closes the next message box and returns a cell that then holds its text.
	/// </summary>
	public static string[] AnswerMessageBox()
	{
		string[] text = new string[1];
		WhenShown(f =>
		{
			FieldInfo message = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
			if (message == null)
				return false;
			text[0] = (string)message.GetValue(f);
			f.Close();
			return true;
		});
		return text;
	}

	private static T Private<T>(object o, string name)
	{
		return (T)o.GetType().BaseType.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
	}

	public void Dispose()
	{
		Form.Close();
		Form.Dispose();
	}
}

public static class TreeNodeSearch
{
	public static NLStatsTimeTreeViewNode Find(this NLStatsTimeTreeViewNode node, StatsType type, DateTime time)
	{
		if (node.Type == type)
			return node;
		return node.Nodes.Cast<NLStatsTimeTreeViewNode>().Last(c => c.Time <= time).Find(type, time);
	}
}

/// <summary>
/// A fresh stats file for the base client, filled with parameterized inserts.
/// </summary>
public static class StatsFile
{
	private static string path;

	public static void Create()
	{
		path = Path.Combine(Path.GetTempPath(), "nlstats-" + Guid.NewGuid().ToString("N") + ".db");
		Environment.SetEnvironmentVariable("NL_STATS_FILE", path);
		NLBaseClientClass bc = new NLBaseClientClass();
		bc.Connect();
		bc.Disconnect();
		Execute("INSERT INTO Protos (Id, NLId) VALUES (1, 6)");
	}

	public static long UnixTime(DateTime time)
	{
		return (long)(time.ToUniversalTime() - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
	}

	/// <summary>
	/// One transfer; the overhead columns hold the data plus the overhead.
	/// </summary>
	public static void Add(DateTime start, string app, string user, string remoteIp, long dataIn, long dataOut, long overheadIn = 0, long overheadOut = 0)
	{
		Execute("INSERT INTO Apps (Path) SELECT @app WHERE NOT EXISTS (SELECT 1 FROM Apps WHERE Path = @app);" +
			"INSERT INTO Users (Name) SELECT @user WHERE NOT EXISTS (SELECT 1 FROM Users WHERE Name = @user);" +
			"INSERT INTO Cnns (ProtoId, LocalIp, RemoteIp) VALUES (1, '192.168.1.2', @ip);" +
			"INSERT INTO Transfers (Start, AppId, CnnId, UserId, DataIn, DataOut, DataInOH, DataOutOH) VALUES (@start, " +
			"(SELECT Id FROM Apps WHERE Path = @app), last_insert_rowid(), (SELECT Id FROM Users WHERE Name = @user), @in, @out, @inOH, @outOH)",
			"@app", app, "@user", user, "@ip", remoteIp, "@start", UnixTime(start), "@in", dataIn, "@out", dataOut,
			"@inOH", dataIn + overheadIn, "@outOH", dataOut + overheadOut);
	}

	public static void Execute(string sql, params object[] parameters)
	{
		using (SqliteConnection db = new SqliteConnection("Data Source=" + path))
		{
			db.Open();
			using (SqliteCommand cmd = new SqliteCommand(sql, db))
			{
				for (int i = 0; i < parameters.Length; i += 2)
					cmd.Parameters.AddWithValue((string)parameters[i], parameters[i + 1]);
				cmd.ExecuteNonQuery();
			}
		}
	}
}
