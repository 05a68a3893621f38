// Stand-in for SQL Server's System.Data.SqlClient, which cannot be had here: only the calls that
// Program.cs makes, each handed on to MariaDB through the MySqlConnector package.
using MySqlConnector;

namespace System.Data.SqlClient
{
    public class SqlConnection
    {
        internal readonly MySqlConnection connection;
        public SqlConnection(string connectionString)
        {
            connection = new MySqlConnection(connectionString);
        }
        public void Open()
        {
            connection.Open();
        }
        public void Close()
        {
            connection.Close();
        }
    }
    public class SqlCommand
    {
        internal readonly MySqlCommand command;
        public SqlCommand(string commandText, SqlConnection connection)
        {
            command = new MySqlCommand(commandText, connection.connection);
        }
        public CommandType CommandType
        {
            get { return command.CommandType; }
            set { command.CommandType = value; }
        }
    }
    public class SqlDataAdapter
    {
        readonly MySqlDataAdapter adapter;
        public SqlDataAdapter(SqlCommand command)
        {
            adapter = new MySqlDataAdapter(command.command);
        }
        public int Fill(DataTable dataTable)
        {
            return adapter.Fill(dataTable);
        }
    }
}
