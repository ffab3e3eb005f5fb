/*
 * Writes manual time entries and mobile punches as rows in PostgreSQL tables. Each public method
 * packs its arguments into an anonymous object and passes it to Insert. Insert reads that object's
 * property names by reflection and uses them both as column names and as parameter names. Every
 * call opens and disposes its own connection, so the only shared state is the static connection
 * string.
 */
using System;
using Npgsql;

namespace TimeCheckMobileWcfService.BAL
{
    public class ManualEntryEventData
    {
        /// <summary>
        /// Public so the tests can open the same database and read back what was written.
        /// </summary>
        public static string ConnectionString = "Host=localhost;Username=postgres;Password=postgres";

        /// <summary>
        /// Passes empty strings for latitude, longitude and address, so these columns hold ""
        /// rather than NULL for entries without a location.
        /// </summary>
        public void InsertManualEntry(string employeeId, DateTime entryDate, string inDate, string inTime, string inType, string outDate, string outTime, string outType, int shiftId, int breakTime, string reason, int overtime, string status, string createdOn, int userId, string yearSettingsId, int approvedBy, int source) => InsertManualEntryWithLoc(employeeId, entryDate, inDate, inTime, inType, outDate, outTime, outType, shiftId, breakTime, reason, overtime, status, createdOn, userId, yearSettingsId, approvedBy, source, "", "", "");

        /// <summary>
        /// The anonymous object's property names become the SQL column names, so each argument name
        /// must match a column in the table.
        /// </summary>
        public void InsertManualEntryWithLoc(string employeeId, DateTime entryDate, string inDate, string inTime, string inType, string outDate, string outTime, string outType, int shiftId, int breakTime, string reason, int overtime, string status, string createdOn, int userId, string yearSettingsId, int approvedBy, int source, string latitude, string longitude, string address) => Insert("ManualEntry", new { employeeId, entryDate, inDate, inTime, inType, outDate, outTime, outType, shiftId, breakTime, reason, overtime, status, createdOn, userId, yearSettingsId, approvedBy, source, latitude, longitude, address });

        public void InsertMobileClockInOut(string employeeId, string punchDate, string punchTime, string punchType, string latitude, string longitude, string address) => Insert("MobileClockInOut", new { employeeId, punchDate, punchTime, punchType, latitude, longitude, address });

        static void Insert(string table, object row)
        {
            // For MobileClockInOut, names is "employeeId,punchDate,…,address", and the Replace
            // turns it into "@employeeId,@punchDate,…,@address" for the VALUES list.
            string names = string.Join(",", Array.ConvertAll(row.GetType().GetProperties(), column => column.Name));
            using (var connection = new NpgsqlConnection(ConnectionString))
            using (var command = new NpgsqlCommand("INSERT INTO " + table + " (" + names + ") VALUES (@" + names.Replace(",", ",@") + ")", connection))
            {
                // Parameters are bound by name, so they need not be added in the same order as the
                // column list.
                foreach (var column in row.GetType().GetProperties())
                {
                    command.Parameters.AddWithValue(column.Name, column.GetValue(row));
                }
                // The using blocks dispose the command and connection even if ExecuteNonQuery
                // throws.
                connection.Open();
                command.ExecuteNonQuery();
            }
        }
    }
}
