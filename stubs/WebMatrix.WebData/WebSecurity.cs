// Stand-in for the sign-in service WebMatrix.WebData, which is not served here. It is not the
// membership system: it only opens the named connection and, when asked, creates the user table.
using System.Configuration;
using System.Data.Common;

namespace WebMatrix.WebData
{
    public static class WebSecurity
    {
        /// <summary>
        /// Opens the connection string named connectionStringName through its provider and, when
        /// autoCreateTables is true and userTableName is missing, creates it with an integer key
        /// userIdColumn and a text userNameColumn.
        /// </summary>
        public static void InitializeDatabaseConnection(string connectionStringName, string userTableName,
            string userIdColumn, string userNameColumn, bool autoCreateTables)
        {
            var settings = ConfigurationManager.ConnectionStrings[connectionStringName];
            if (settings == null)
                throw new ConfigurationErrorsException("No connection string named " + connectionStringName + ".");
            var factory = DbProviderFactories.GetFactory(settings.ProviderName);
            using (var connection = factory.CreateConnection())
            {
                connection.ConnectionString = settings.ConnectionString;
                connection.Open();
                if (!autoCreateTables) return;
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "CREATE TABLE IF NOT EXISTS \"" + userTableName + "\" (\"" + userIdColumn
                        + "\" integer PRIMARY KEY AUTOINCREMENT NOT NULL, \"" + userNameColumn + "\" nvarchar(56) NOT NULL UNIQUE)";
                    command.ExecuteNonQuery();
                }
            }
        }
    }
}
