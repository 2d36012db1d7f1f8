// Stands in for the Microsoft Jet OLE DB 4.0 provider with "Extended Properties=dBASE IV" (System.Data.OleDb),
// which exists only on Windows: reads the dBASE file named in "select * from [name]" from the "Data Source" folder.
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
    public class OleDbConnection
    {
        public string ConnectionString;
        public ConnectionState State = ConnectionState.Closed;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        /// <summary>
        /// Open only sets State: unlike the real OleDbConnection, it checks neither the provider
        /// nor the folder, so a bad connection string fails only later in Fill.
        /// </summary>
        public void Open()
        {
            State = ConnectionState.Open;
        }

        public void Close()
        {
            State = ConnectionState.Closed;
        }

        internal string Folder()
        {
            foreach (string part in ConnectionString.Split(';'))
            {
                int i = part.IndexOf('=');
                if (i > 0 && part.Substring(0, i).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
                    return part.Substring(i + 1).Trim().TrimEnd('\\', '/');
            }
            return "";
        }
    }

    public class OleDbDataAdapter
    {
        string select;
        OleDbConnection connection;

        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
        {
            select = selectCommandText;
            connection = selectConnection;
        }

        public int Fill(DataSet dataSet)
        {
            // The real DbDataAdapter.Fill opens a closed connection itself and closes it again
            // afterwards; this stub throws instead.
            if (connection.State != ConnectionState.Open)
                throw new InvalidOperationException("Connection is not open.");
            // Only the name between the first '[' and the last ']' is used; the rest of the SQL, a
            // where clause included, is ignored, unlike Jet.
            int a = select.IndexOf('['), b = select.LastIndexOf(']');
            string name = select.Substring(a + 1, b - a - 1).Replace("]]", "]");
            string path = Path.Combine(connection.Folder(), name);
            if (!File.Exists(path) && Path.GetExtension(name) == "")
                path += ".dbf";
            byte[] d = File.ReadAllBytes(path);

            // dBASE text is read through the OEM code page (852, Latin II), as Jet does on a Polish system
            Encoding oem = Encoding.GetEncoding(852);
            int count = BitConverter.ToInt32(d, 4);
            int headerLength = BitConverter.ToUInt16(d, 8);
            int recordLength = BitConverter.ToUInt16(d, 10);

            DataTable table = new DataTable("Table");
            var types = new System.Collections.Generic.List<char>();
            var lengths = new System.Collections.Generic.List<int>();
            for (int f = 32; f + 32 <= headerLength && d[f] != 0x0D; f += 32)
            {
                string field = Encoding.ASCII.GetString(d, f, 11).Split('\0')[0];
                char type = (char)d[f + 11];
                types.Add(type);
                lengths.Add(d[f + 16]);
                Type columnType = type == 'N' || type == 'F' ? typeof(double) : type == 'D' ? typeof(DateTime) : type == 'L' ? typeof(bool) : typeof(string);
                table.Columns.Add(field, columnType);
            }

            for (int r = 0; r < count; r++)
            {
                int p = headerLength + r * recordLength;
                if (p + recordLength > d.Length) break;
                if (d[p] == '*') continue;
                p++;
                DataRow row = table.NewRow();
                for (int c = 0; c < types.Count; c++)
                {
                    string text = oem.GetString(d, p, lengths[c]);
                    p += lengths[c];
                    string t = text.Trim();
                    switch (types[c])
                    {
                        case 'N':
                        case 'F':
                            if (t != "") row[c] = double.Parse(t, CultureInfo.InvariantCulture);
                            break;
                        case 'D':
                            if (t != "") row[c] = DateTime.ParseExact(t, "yyyyMMdd", CultureInfo.InvariantCulture);
                            break;
                        case 'L':
                            if (t != "" && "TtYyFfNn".IndexOf(t[0]) >= 0) row[c] = "TtYy".IndexOf(t[0]) >= 0;
                            break;
                        default:
                            row[c] = text.TrimEnd(' ', '\0');
                            break;
                    }
                }
                table.Rows.Add(row);
            }
            dataSet.Tables.Add(table);
            return table.Rows.Count;
        }
    }
}
