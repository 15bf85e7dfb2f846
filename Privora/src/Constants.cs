using System;

namespace Privora
{
    public static class Constants
    {
        /// <summary>
        /// Server connection settings, kept apart from the local SQLite file that activities open
        /// through Connection.GetDbPath. The setting PRIVORA_MYSQL replaces the default.
        /// </summary>
        public static string connectionString = Environment.GetEnvironmentVariable("PRIVORA_MYSQL") ?? "SERVER=203.0.113.10;PORT=3306;DATABASE=app_db;UID=app_user;PASSWORD=<password>;Convert Zero Datetime=true;";
    }
}
