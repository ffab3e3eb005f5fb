/*
 * Calls the clock-in and clock-out service methods with a fresh employee id. It then reads that
 * employee's rows back from both tables. Each test compares the response message and the saved row
 * as a single string.
 */
using Npgsql;
using Xunit;
using static TimeCheckMobileWcfService.Contracts.MobileClockInAndOut;

public class MobileClockInAndOutTests
{
    static NpgsqlDataSource source = NpgsqlDataSource.Create(TimeCheckMobileWcfService.BAL.ManualEntryEventData.ConnectionString);
    /// <summary>
    /// xUnit creates a new class instance for each test, so each test uses its own id and sees only
    /// its own rows.
    /// </summary>
    string id = System.Guid.NewGuid().ToString();

    string Saved()
    {
        // concat_ws skips NULLs but keeps empty strings, so every stored "" shows up as an empty
        // field between commas.
        var command = source.CreateCommand("SELECT concat_ws(',', inDate,inTime,inType,outDate,outTime,outType,punchDate,punchTime,punchType,latitude,longitude,address) FROM ManualEntry NATURAL FULL JOIN MobileClockInOut WHERE employeeId = @id");
        command.Parameters.AddWithValue("id", id);
        return (string)command.ExecuteScalar();
    }

    [Fact]
    public void ClockInIsSavedInBothTables()
    {
        // The expected value is a "1" response, with "Clock In" stored as "Shift In" in both
        // tables.
        Assert.Equal("1 2026-12-14,08:30,Shift In,,,,2026-12-14,08:30,Shift In,,,", InsertMobileClockInAndOut(id, "2026-12-14", "08:30", "Clock In", 7, "3").responseMessage + " " + Saved());
    }

    [Fact]
    public void ClockOutWithLocationIsSavedInBothTables()
    {
        Assert.Equal("1 ,,,2026-12-14,17:05,Shift Out,2026-12-14,17:05,Shift Out,1.5,2.5,Main St", InsertClockInAndOutWithLocation(id, "2026-12-14", "17:05", "Clock Out", 7, "3", "1.5", "2.5", "Main St").responseMessage + " " + Saved());
    }

    [Fact]
    public void ClockInWithBadDateIsRefusedAndNotSaved()
    {
        // When no row matches, Saved returns null, which concatenates as empty, leaving "-1 "
        // alone.
        Assert.Equal("-1 ", InsertMobileClockInAndOut(id, "not a date", "08:30", "Clock In", 7, "3").responseMessage + " " + Saved());
    }
}
