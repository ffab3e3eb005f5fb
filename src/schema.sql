CREATE TABLE IF NOT EXISTS ManualEntry (
employeeId text, entryDate timestamp, inDate text, inTime text, inType text,
outDate text, outTime text, outType text, shiftId int, breakTime int,
reason text, overtime int, status text, createdOn text, userId int,
yearSettingsId text, approvedBy int, source int,
latitude text, longitude text, address text
);
CREATE TABLE IF NOT EXISTS MobileClockInOut (
employeeId text, punchDate text, punchTime text, punchType text,
latitude text, longitude text, address text
);
