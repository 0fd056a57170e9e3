using System;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;

namespace quickorder
{
	/// <summary>
	/// Starts the program: no argument opens a new order, a placement's ID opens that placement for
	/// editing and the word info shows the Info screen.
	/// </summary>
	public class Program
	{
		[STAThread]
		public static void Main(string[] args)
		{
			// Quantities are typed and stored with a decimal comma ("0,5").
			Thread.CurrentThread.CurrentCulture = new CultureInfo("it-IT");
			// Order's Ok and Cancel end it with Hide(), which ends ShowDialog (not Application.Run).
			Open(args).ShowDialog();
		}
		public static Form Open(string[] args)
		{
			if(args.Length > 0 && args[0] == "info")
				return new Info();
			Order order = new Order();
			// After Order's own Load handler has filled its tables: a new order is reset, a placement opened for editing.
			if(args.Length > 0)
				order.Load += delegate { order.populateOrdersTable(args[0]); order.setEditMode(); };
			else
				order.Load += delegate { order.resetOrders(); order.setNewMode(); };
			return order;
		}
	}
}
