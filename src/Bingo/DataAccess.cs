/*
 * Creates MySQL connections from the "Default" connection string in the application configuration.
 */
using System.Configuration;
using MySqlConnector;

namespace Bingo.Infrastructure.DataAccess;

public static class DbHelper
{
    public static MySqlConnection CreateConnection()
    {
        return new MySqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString);
    }
}
