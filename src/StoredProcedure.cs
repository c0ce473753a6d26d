using System.Data;
using System.Data.SqlClient;

namespace SELDAREL
{
    /// <summary>
    /// Calls a stored procedure on a connection of its own, as every form does, with the values
    /// given as name/value pairs ("@RequestNo", requestNo, …).
    /// </summary>
    internal static class StoredProcedure
    {
        private static SqlCommand Command(string name, object[] parameters)
        {
            var connection = new SqlConnection("Data Source=" +
                MasoudCryptorEngine.CryptorEngine.Decrypt(SELDAREL.Properties.Settings.Default.SELDARELConnection.ToString(), true));
            var command = new SqlCommand(name, connection) {CommandType = CommandType.StoredProcedure};
            for (var i = 0; i < parameters.Length; i += 2)
                command.Parameters.AddWithValue((string) parameters[i], parameters[i + 1]);
            return command;
        }

        public static DataTable Table(string name, params object[] parameters)
        {
            var table = new DataTable();
            using (var command = Command(name, parameters))
            {
                new SqlDataAdapter(command).Fill(table);
            }
            return table;
        }

        /// <summary>Runs the procedure; returns the first value of its first row, if any.</summary>
        public static object Scalar(string name, params object[] parameters)
        {
            using (var command = Command(name, parameters))
            {
                command.Connection.Open();
                var value = command.ExecuteScalar();
                command.Connection.Close();
                return value;
            }
        }
    }
}
