/*
 * Records one mobile clock-in or clock-out punch as an approved manual time entry, then as a
 * mobile punch record, and reports "1" on success or "-1" on any exception in a
 * ClockInAndOutModel. The two entry points follow the same steps; the second also passes latitude,
 * longitude and address to both writes. Both use one shared static ManualEntryEventData instance.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Web;
using TimeCheckMobileWcfService.Utility;

namespace TimeCheckMobileWcfService.Contracts
{
    public static class MobileClockInAndOut
    {
        /// <summary>
        /// Created once with the class, this single instance serves every call to both methods.
        /// </summary>
        public static TimeCheckMobileWcfService.BAL.ManualEntryEventData objManual = new TimeCheckMobileWcfService.BAL.ManualEntryEventData();

        public static ClockInAndOutModel InsertMobileClockInAndOut(string EmployeeId, string punchDate, string punchTime, string punchType, int UserId, string YearSettings_Id)
        {

            ClockInAndOutModel objResponse = new ClockInAndOutModel();
            try
            {
                // Only the exact string "Clock In" counts as clocking in; any other value,
                // including null or other casing, takes the clock-out branch.
                if (punchType == "Clock In")
                {
                    // punchDate must parse as a date here, or the exception turns the response
                    // into "-1".
                    objManual.InsertManualEntry(EmployeeId, Convert.ToDateTime(punchDate), punchDate, punchTime, "Shift In", "", "", "", 0, 0, "Shift In", 0, "Approved", DateTime.Now.ToString(), UserId, YearSettings_Id, 0, 2);
                }
                else
                {
                    // Clock-out passes the current time as the entry date and puts punchDate and
                    // punchTime in the out fields instead of the in fields.
                    objManual.InsertManualEntry(EmployeeId, DateTime.Now, "", "", "", punchDate, punchTime, "Shift Out", 0, 0, "Shift Out", 0, "Approved", DateTime.Now.ToString(), UserId, YearSettings_Id, 0, 2);
                }
                objManual.InsertMobileClockInOut(EmployeeId, punchDate, punchTime, punchType == "Clock In" ? "Shift In" : "Shift Out", "", "", "");
                objResponse.responseMessage = "1";

            }
            catch (Exception)
            {
                // The cause of the failure is discarded.
                objResponse.responseMessage = "-1";
            }

            return objResponse;


        }

        public static ClockInAndOutModel InsertClockInAndOutWithLocation(string EmployeeId, string punchDate, string punchTime, string punchType, int UserId, string YearSettings_Id, string latitude, string longitude, string address)
        {
            ClockInAndOutModel objResponse = new ClockInAndOutModel();
            try
            {
                // Same branching as the method above.
                if (punchType == "Clock In")
                {
                    objManual.InsertManualEntryWithLoc(EmployeeId, Convert.ToDateTime(punchDate), punchDate, punchTime, "Shift In", "", "", "", 0, 0, "Shift In", 0, "Approved", DateTime.Now.ToString(), UserId, YearSettings_Id, 0, 2, latitude, longitude, address);
                }
                else
                {
                    objManual.InsertManualEntryWithLoc(EmployeeId, DateTime.Now, "", "", "", punchDate, punchTime, "Shift Out", 0, 0, "Shift Out", 0, "Approved", DateTime.Now.ToString(), UserId, YearSettings_Id, 0, 2, latitude, longitude, address);
                }
                // The punch is stored with the location values given by the caller.
                objManual.InsertMobileClockInOut(EmployeeId, punchDate, punchTime, punchType == "Clock In" ? "Shift In" : "Shift Out", latitude, longitude, address);
                objResponse.responseMessage = "1";
            }
            catch (Exception)
            {
                objResponse.responseMessage = "-1";
            }
            return objResponse;
        }
    }
}
