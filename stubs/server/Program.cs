// Stand-in for the order server, which can't be had here. It answers the program's requests on
// one TCP port against the PostgreSQL database and prints new orders on stand-in printers (its
// standard output). Its argument is the port (start-server passes the one src/App.config names).
// Strings travel length-prefixed (BinaryWriter/BinaryReader, UTF-8).
//   select ...        each value of the one column as text, then "\0"
//   other SQL         run; "ok" or the database's message
//   #n11..#n15 value  the placement: ID ("0" = new), table, waiter, customer, note
//   #n21..#n28 value  one order row; #n31..#n34 value: one of its variants
//   #p                store the placement and print its new orders; no answer
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using Npgsql;

string database = Environment.GetEnvironmentVariable("QUICKORDER_DB")
	?? "Host=/var/run/postgresql;Database=quickorder;Username=" + Environment.UserName;
TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("order server listening on " + listener.LocalEndpoint);
while (true)
{
	TcpClient client = listener.AcceptTcpClient();
	new Thread(() => Serve(client)).Start();
}

void Serve(TcpClient client)
{
	using NpgsqlConnection db = new NpgsqlConnection(database);
	db.Open();
	NetworkStream stream = client.GetStream();
	BinaryReader reader = new BinaryReader(stream, Encoding.UTF8);
	BinaryWriter writer = new BinaryWriter(stream, Encoding.UTF8);
	string[] placement = new string[5];
	List<string[]> orders = new List<string[]>(), variants = new List<string[]>();
	try
	{
		while (true)
		{
			string request = reader.ReadString();
			if (request == "#p")
				Place(db, placement, orders, variants);
			else if (request.StartsWith("#n"))
				writer.Write(Field(db, request, placement, orders, variants));
			else if (request.TrimStart().StartsWith("select", StringComparison.OrdinalIgnoreCase))
			{
				try
				{
					using NpgsqlDataReader values = new NpgsqlCommand(request, db).ExecuteReader();
					while (values.Read())
						writer.Write(values.IsDBNull(0) ? "" : Convert.ToString(values.GetValue(0), CultureInfo.InvariantCulture));
				}
				catch (PostgresException e) { Console.WriteLine(e.MessageText + ": " + request); }
				writer.Write("\0");
			}
			else
			{
				try { new NpgsqlCommand(request, db).ExecuteNonQuery(); writer.Write("ok"); }
				catch (PostgresException e) { writer.Write(e.MessageText); }
			}
			writer.Flush();
		}
	}
	catch (EndOfStreamException) { }
	catch (IOException) { }
	client.Close();
}

// #nGF + value: field F of group G (1 placement, 2 order row, 3 variant); F 1 starts a new row.
string Field(NpgsqlConnection db, string request, string[] placement, List<string[]> orders, List<string[]> variants)
{
	int group = request[2] - '0', field = request[3] - '1';
	string value = request.Substring(4);
	if (group == 1)
	{
		if (field == 0)
		{
			orders.Clear();
			variants.Clear();
		}
		placement[field] = value;
		if (field == 4 && placement[0] == "0"
			&& Query(db, "select Status from TABLES where Number = @p0", placement[1]) as string != "Free")
			return "Table " + placement[1] + " is not free";
		return "ok";
	}
	List<string[]> rows = group == 2 ? orders : variants;
	if (field == 0)
		rows.Add(new string[group == 2 ? 8 : 4]);
	rows[rows.Count - 1][field] = value;
	return "ok";
}

// Stores the placement, its orders and their variants in one transaction, then prints its orders
// still Printed 'No', one ticket per printer, and marks them printed.
void Place(NpgsqlConnection db, string[] p, List<string[]> orders, List<string[]> variants)
{
	using NpgsqlTransaction transaction = db.BeginTransaction();
	object id = int.Parse(p[0]);
	if ((int)id == 0)
	{
		id = Query(db, "insert into PLACEMENTS (NumTable, Waiter, Customer, Note) values (@p0, @p1::int, @p2::int, @p3) returning ID",
			p[1], p[2], p[3], p[4]);
		Query(db, "update TABLES set Status = 'Busy' where Number = @p0", p[1]);
	}
	else
		Query(db, "update PLACEMENTS set Waiter = @p0::int, Customer = @p1::int, Note = @p2 where ID = @p3", p[2], p[3], p[4], id);
	foreach (string[] o in orders)
	{
		object orderId = Query(db, "insert into ORDERS (IDPlacement, Position, Recipe, Number, Price, IDPrinter, Printed, IDRecipeType) "
			+ "values (@p0, @p1::int, @p2, @p3::float8, @p4::float8, @p5::int, @p6, @p7::int) returning ID",
			id, o[1], o[2], o[3], o[4], o[5], o[6], o[7]);
		foreach (string[] v in variants.Where(v => v[0] == o[0]))
			Query(db, "insert into ORDER_VARIANTS (IDOrder, Name, Quantity, Price) values (@p0, @p1, @p2::float8, @p3::float8)",
				orderId, v[1], v[2], v[3]);
	}
	Print(db, id);
	transaction.Commit();
}

void Print(NpgsqlConnection db, object placement)
{
	List<object[]> rows = new List<object[]>();
	using (NpgsqlCommand select = Command(db, "select ORDERS.ID, IDPrinter, Number, Recipe, NumTable, WAITERS.Name, Note "
		+ "from ORDERS join PLACEMENTS on PLACEMENTS.ID = IDPlacement join WAITERS on WAITERS.ID = Waiter "
		+ "where IDPlacement = @p0 and Printed = 'No' order by IDPrinter, Position, ORDERS.ID", placement))
	using (NpgsqlDataReader reader = select.ExecuteReader())
		while (reader.Read())
		{
			object[] row = new object[reader.FieldCount];
			reader.GetValues(row);
			rows.Add(row);
		}
	foreach (IGrouping<object, object[]> ticket in rows.GroupBy(r => r[1]))
	{
		StringBuilder text = new StringBuilder();
		object[] first = ticket.First();
		text.AppendLine($"--- printer {ticket.Key} --- table {first[4]} --- waiter {first[5]}");
		foreach (object[] o in ticket)
		{
			text.AppendLine(FormattableString.Invariant($"{o[2]} x {o[3]}"));
			using NpgsqlDataReader variant = Command(db, "select Quantity, Name from ORDER_VARIANTS where IDOrder = @p0", o[0]).ExecuteReader();
			while (variant.Read())
				text.AppendLine(FormattableString.Invariant($"  + {variant.GetDouble(0)} x {variant.GetString(1)}"));
		}
		text.AppendLine("note: " + first[6]);
		Console.Write(text);
		Console.Out.Flush();
	}
	Query(db, "update ORDERS set Printed = 'Yes' where IDPlacement = @p0", placement);
}

NpgsqlCommand Command(NpgsqlConnection db, string sql, params object[] values)
{
	NpgsqlCommand command = new NpgsqlCommand(sql, db);
	for (int i = 0; i < values.Length; i++)
		command.Parameters.AddWithValue("p" + i, values[i]);
	return command;
}

object Query(NpgsqlConnection db, string sql, params object[] values)
{
	using NpgsqlCommand command = Command(db, sql, values);
	return command.ExecuteScalar();
}
