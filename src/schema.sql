CREATE TABLE ManualEntry (
employeeId text, entryDate timestamp, inDate text, inTime text, inType text,
outDate text, outTime text, outType text, shiftId int, breakTime int,
reason text, overtime int, status text, createdOn text, userId int,
yearSettingsId text, approvedBy int, source int,
latitude text, longitude text, address text
);
CREATE TABLE MobileClockInOut (
employeeId text, punchDate text, punchTime text, punchType text,
latitude text, longitude text, address text
);
