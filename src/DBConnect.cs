/*
 * Holds one TCP connection, opened when the static instance is created, and moves length-prefixed
 * UTF-8 strings over it. Send a request, then read its answer. A select's answer is read up to the
 * "\0" terminator in one of three ways: as one value, as new rows' first column, or into one
 * column of existing rows.
 */
using System;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace quickorder
{
	/// <summary>
	/// The program's one connection to the order server named in App.config (host, port). Every
	/// string travels length-prefixed, UTF-8; the string "\0" closes every select's answer.
	/// </summary>
	public class DBConnect
	{
		public static DBConnect instance = new DBConnect();

		private BinaryReader reader;
		private BinaryWriter writer;

		private DBConnect()
		{
			NetworkStream stream = new TcpClient(ConfigurationManager.AppSettings["host"],
				int.Parse(ConfigurationManager.AppSettings["port"])).GetStream();
			reader = new BinaryReader(stream, Encoding.UTF8);
			writer = new BinaryWriter(stream, Encoding.UTF8);
		}
		public void sendStr(string s)
		{
			writer.Write(s);
			writer.Flush();
		}
		public string recvStr()
		{
			return reader.ReadString();
		}
		public string recvOneStr()
		{
			string first = recvStr();
			// When a value came, the rest of the answer is read and dropped so the next request's
			// reply starts clean.
			if(first != "\0")
				while(recvStr() != "\0");
			return first;
		}
		public string sendRecvStr(string s)
		{
			sendStr(s);
			return recvStr();
		}
		public void initTable(DataTable t)
		{
			string tmp;
			while((tmp = recvStr()) != "\0")
			{
				DataRow row = t.NewRow();
				row[0] = tmp;
				t.Rows.Add(row);
			}
		}
		public void populateField(DataTable t, int col)
		{
			string tmp;
			// Value i goes into row i, so the table must already hold that many rows, as after
			// initTable.
			for(int i = 0; (tmp = recvStr()) != "\0"; i++)
				t.Rows[i][col] = tmp;
		}
		public void populateDoubleField(DataTable t, int col)
		{
			string tmp;
			for(int i = 0; (tmp = recvStr()) != "\0"; i++)
				t.Rows[i][col] = double.Parse(tmp, CultureInfo.InvariantCulture);
		}
	}
}
