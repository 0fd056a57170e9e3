using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace quickorder.Tests
{
	/// <summary>Opens the screens as the start does, on the sample database, and works their controls.</summary>
	public abstract class Screens : IDisposable
	{
		protected static readonly DBConnect dbc = DBConnect.instance;
		protected Form form;

		/// <summary>The checkout: the first folder above the tests that holds db/quickorder.sql.</summary>
		protected static readonly string root = AppDomain.CurrentDomain.BaseDirectory;

		static Screens()
		{
			while(!File.Exists(Path.Combine(root, "db/quickorder.sql")))
				root = Path.GetDirectoryName(root);
		}

		protected Screens()
		{
			Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
			Assert.Equal("ok", dbc.sendRecvStr(File.ReadAllText(Path.Combine(root, "db/quickorder.sql"))));
		}
		public void Dispose() { if(form != null) form.Dispose(); }

		protected T Open<T>(params string[] args) where T : Form
		{
			form = Program.Open(args);
			form.Show();
			return (T)form;
		}
		protected T Get<T>(string name) { return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form); }
		protected static void Fire(Control control, string method, EventArgs e)
		{
			typeof(Control).GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}
		/// <summary>Moves a grid to a row, as a tap does, then fires the tap's event.</summary>
		protected void Choose(string grid, int row, string method, EventArgs e)
		{
			DataGrid dataGrid = Get<DataGrid>(grid);
			dataGrid.CurrentRowIndex = row;
			Fire(dataGrid, method, e);
		}
		protected static readonly MouseEventArgs tap = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
		/// <summary>The values of one column of the rows a grid shows.</summary>
		protected string[] Column(string grid, string column)
		{
			BindingSource source = (BindingSource)Get<DataGrid>(grid).DataSource;
			return source.Cast<DataRowView>().Select(row => Convert.ToString(row[column])).ToArray();
		}
		/// <summary>Runs what shows a message box, closes the box and returns its caption and text.</summary>
		protected static string Message(Action action)
		{
			string shown = null;
			System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += delegate
			{
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if(box == null)
					return;
				shown = box.Text + ": " + box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
				box.Close();
			};
			timer.Start();
			action();
			timer.Dispose();
			return shown;
		}
		protected static string[] Select(string sql)
		{
			dbc.sendStr(sql);
			return Enumerable.Range(0, int.MaxValue).Select(i => dbc.recvStr()).TakeWhile(s => s != "\0").ToArray();
		}
	}
}
