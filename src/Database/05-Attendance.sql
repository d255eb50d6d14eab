DELIMITER //

-- Day is the weekday's name; HolidayStatus is 'YES' when the date is in the holiday list.
CREATE PROCEDURE Master.HolidayGetHolidayNameWithDayByEntryDate(IN EntryDate DATETIME)
BEGIN
  SELECT DAYNAME(EntryDate) AS Day, h.HolidayName, IF(h.HolidayId IS NULL, 'NO', 'YES') AS HolidayStatus
  FROM (SELECT 1 AS One) d LEFT JOIN Master.Holiday h ON DATE(h.HolidayDate) = DATE(EntryDate)
  LIMIT 1;
END //

CREATE PROCEDURE Master.HolidayGetByYear(IN HolidayYear INT)
BEGIN
  SELECT h.* FROM Master.HolidayView h WHERE YEAR(h.HolidayDate) = HolidayYear ORDER BY h.HolidayDate;
END //

CREATE PROCEDURE Master.HolidayInsert(IN HolidayId INT, IN HolidayDate VARCHAR(30), IN HolidayName VARCHAR(100))
BEGIN
  INSERT INTO Master.Holiday (HolidayDate, HolidayName) VALUES (HolidayDate, HolidayName);
END //

CREATE PROCEDURE Master.HolidayUpdate(IN HolidayId INT, IN HolidayDate VARCHAR(30), IN HolidayName VARCHAR(100))
BEGIN
  UPDATE Master.Holiday h SET h.HolidayDate = HolidayDate, h.HolidayName = HolidayName WHERE h.HolidayId = HolidayId;
END //

CREATE PROCEDURE Master.HolidayDelete(IN HolidayId INT)
BEGIN
  DELETE FROM Master.Holiday WHERE Master.Holiday.HolidayId = HolidayId;
END //

CREATE PROCEDURE Transaction.DailyThumbEntryCountCheckGetByEntryDate(IN EntryDate DATETIME)
BEGIN
  SELECT COUNT(*) AS CountCheck FROM Transaction.DailyThumbEntry t WHERE t.EntryDate = DATE(EntryDate);
END //

CREATE PROCEDURE Transaction.DailyThumbEntryGetByEntryDate(IN EntryDate DATETIME)
BEGIN
  SELECT t.* FROM Transaction.DailyThumbEntryView t WHERE t.EntryDate = DATE(EntryDate) ORDER BY t.ZZEmployeeName;
END //

CREATE PROCEDURE Transaction.DailyThumbEntryGetByEntryDateEmployeeId(IN EntryDate DATETIME, IN EmployeeId INT)
BEGIN
  SELECT t.* FROM Transaction.DailyThumbEntryView t WHERE t.EntryDate = DATE(EntryDate) AND t.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Transaction.DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeId(IN FromEntryDate DATETIME,
  IN ToEntryDate DATETIME, IN EmployeeId INT)
BEGIN
  SELECT t.* FROM Transaction.DailyThumbEntryView t
  WHERE t.EntryDate BETWEEN DATE(FromEntryDate) AND DATE(ToEntryDate) AND t.EmployeeId = EmployeeId
  ORDER BY t.EntryDate;
END //

CREATE PROCEDURE Transaction.DailyThumbEntryDeleteByEntryDate(IN EntryDate DATETIME)
BEGIN
  DELETE FROM Transaction.DailyThumbEntry WHERE Transaction.DailyThumbEntry.EntryDate = DATE(EntryDate);
END //

-- InTime and OutTime are times of day on EntryDate, given as a time or a date and time; empty text is no time.
CREATE PROCEDURE Transaction.DailyThumbEntryInsert(IN DailyThumbEntryKey INT, IN EmployeeId INT,
  IN EntryDate VARCHAR(30), IN InTime VARCHAR(30), IN OutTime VARCHAR(30), IN AttendanceTypePropId INT,
  IN OutPersonalMinutes INT, IN Remark VARCHAR(200))
BEGIN
  INSERT INTO Transaction.DailyThumbEntry (EmployeeId, EntryDate, InTime, OutTime, OutPersonalMinutes,
    AttendanceTypePropId, Remark)
  VALUES (EmployeeId, DATE(EntryDate), TIMESTAMP(DATE(EntryDate), TIME(NULLIF(InTime, ''))),
    TIMESTAMP(DATE(EntryDate), TIME(NULLIF(OutTime, ''))), OutPersonalMinutes, AttendanceTypePropId, Remark);
END //

CREATE PROCEDURE Transaction.DailyThumbEntryInTimeOutTimeUpdate(IN DailyThumbEntryKey INT, IN EntryDate VARCHAR(30),
  IN InTime VARCHAR(30), IN OutTime VARCHAR(30), IN OutPersonalMinutes INT, IN Remark VARCHAR(200),
  IN EmployeeId INT, IN AttendanceTypePropId INT)
BEGIN
  UPDATE Transaction.DailyThumbEntry t SET t.EmployeeId = EmployeeId, t.EntryDate = DATE(EntryDate),
    t.InTime = TIMESTAMP(DATE(EntryDate), TIME(NULLIF(InTime, ''))),
    t.OutTime = TIMESTAMP(DATE(EntryDate), TIME(NULLIF(OutTime, ''))),
    t.OutPersonalMinutes = OutPersonalMinutes, t.Remark = Remark, t.AttendanceTypePropId = AttendanceTypePropId
  WHERE t.DailyThumbEntryKey = DailyThumbEntryKey;
END //

CREATE PROCEDURE Transaction.AttendanceRegisterGetByMonth(IN MonthDate DATETIME)
BEGIN
  SELECT a.* FROM Transaction.AttendanceRegisterView a
  WHERE a.RegisterMonth = DATE(MonthDate) - INTERVAL DAY(MonthDate) - 1 DAY ORDER BY a.ZZEmployeeName;
END //

CREATE PROCEDURE Transaction.AttendanceRegisterGetByMonthEmployeeId(IN MonthDate DATETIME, IN EmployeeId INT)
BEGIN
  SELECT a.* FROM Transaction.AttendanceRegisterView a
  WHERE a.RegisterMonth = DATE(MonthDate) - INTERVAL DAY(MonthDate) - 1 DAY AND a.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Transaction.AttendanceRegisterUpdate(IN AttendanceRegisterKey INT, IN EmployeeId INT,
  IN RegisterMonth DATETIME, IN OpeningLeaves DECIMAL(18,2), IN LeaveTaken DECIMAL(18,2), IN SaturdayOff INT,
  IN ExtraWorkingDays DECIMAL(18,2), IN ExtraHours INT, IN LackHours INT, IN AdjustHoursToLeave DECIMAL(18,2),
  IN BalanceHours DECIMAL(18,2), IN BalanceLeaves DECIMAL(18,2), IN UpdateId INT, IN UpdateDate DATETIME,
  IN CreditLeaves DECIMAL(18,2), IN AdjustPlusMinusLeave DECIMAL(18,2))
BEGIN
  UPDATE Transaction.AttendanceRegister a SET a.EmployeeId = EmployeeId, a.RegisterMonth = RegisterMonth,
    a.OpeningLeaves = OpeningLeaves, a.LeaveTaken = LeaveTaken, a.SaturdayOff = SaturdayOff,
    a.ExtraWorkingDays = ExtraWorkingDays, a.ExtraHours = ExtraHours, a.LackHours = LackHours,
    a.AdjustHoursToLeave = AdjustHoursToLeave, a.BalanceHours = BalanceHours, a.BalanceLeaves = BalanceLeaves,
    a.UpdateId = UpdateId, a.UpdateDate = UpdateDate, a.CreditLeaves = CreditLeaves,
    a.AdjustPlusMinusLeave = AdjustPlusMinusLeave
  WHERE a.AttendanceRegisterKey = AttendanceRegisterKey;
END //

-- Gives every active employee a row for the month, and sets its OpeningLeaves to the
-- BalanceLeaves of the employee's previous month (0 when there is none).
CREATE PROCEDURE Transaction.AttendanceRegisterGenerateOpeningLeavesByMonth(IN Year INT, IN Month INT)
BEGIN
  DECLARE MonthStart DATETIME DEFAULT MAKEDATE(Year, 1) + INTERVAL Month - 1 MONTH;
  INSERT INTO Transaction.AttendanceRegister (EmployeeId, RegisterMonth)
  SELECT e.EmployeeId, MonthStart FROM Master.Employee e
  WHERE e.ActiveStatus = 1 AND NOT EXISTS (SELECT 1 FROM Transaction.AttendanceRegister a
    WHERE a.EmployeeId = e.EmployeeId AND a.RegisterMonth = MonthStart);
  UPDATE Transaction.AttendanceRegister a
    LEFT JOIN Transaction.AttendanceRegister p
      ON p.EmployeeId = a.EmployeeId AND p.RegisterMonth = MonthStart - INTERVAL 1 MONTH
  SET a.OpeningLeaves = IFNULL(p.BalanceLeaves, 0)
  WHERE a.RegisterMonth = MonthStart;
END //

-- From the month's thumb entries: LeaveTaken counts the absent days (25), ExtraWorkingDays the holidays
-- and Sundays worked (26 with an in time). A present day (23) is worked from InTime to OutTime less
-- OutPersonalMinutes; what it is over a working day of 8 hours adds to ExtraHours, what it is under
-- adds to LackHours (both in minutes). BalanceHours = (ExtraHours - LackHours) in hours, and
-- BalanceLeaves = OpeningLeaves + CreditLeaves - LeaveTaken + ExtraWorkingDays + AdjustHoursToLeave
-- + AdjustPlusMinusLeave.
CREATE PROCEDURE Transaction.AttendanceRegisterGenerateBalanceLeavesByMonth(IN Year INT, IN Month INT)
BEGIN
  DECLARE MonthStart DATETIME DEFAULT MAKEDATE(Year, 1) + INTERVAL Month - 1 MONTH;
  DECLARE WorkingDayMinutes INT DEFAULT 8 * 60;
  UPDATE Transaction.AttendanceRegister a
    LEFT JOIN (SELECT t.EmployeeId,
        SUM(t.AttendanceTypePropId = 25) AS Absent,
        SUM(t.AttendanceTypePropId = 26 AND t.InTime IS NOT NULL) AS HolidaysWorked,
        SUM(IF(t.AttendanceTypePropId = 23, GREATEST(TIMESTAMPDIFF(MINUTE, t.InTime, t.OutTime)
          - t.OutPersonalMinutes - WorkingDayMinutes, 0), 0)) AS Extra,
        SUM(IF(t.AttendanceTypePropId = 23, GREATEST(WorkingDayMinutes - TIMESTAMPDIFF(MINUTE, t.InTime, t.OutTime)
          + t.OutPersonalMinutes, 0), 0)) AS Lack
      FROM Transaction.DailyThumbEntry t
      WHERE t.EntryDate >= MonthStart AND t.EntryDate < MonthStart + INTERVAL 1 MONTH
      GROUP BY t.EmployeeId) m ON m.EmployeeId = a.EmployeeId
  SET a.LeaveTaken = IFNULL(m.Absent, 0), a.ExtraWorkingDays = IFNULL(m.HolidaysWorked, 0),
    a.ExtraHours = IFNULL(m.Extra, 0), a.LackHours = IFNULL(m.Lack, 0)
  WHERE a.RegisterMonth = MonthStart;
  UPDATE Transaction.AttendanceRegister a
  SET a.BalanceHours = (a.ExtraHours - a.LackHours) / 60,
    a.BalanceLeaves = a.OpeningLeaves + a.CreditLeaves - a.LeaveTaken + a.ExtraWorkingDays + a.AdjustHoursToLeave
      + a.AdjustPlusMinusLeave
  WHERE a.RegisterMonth = MonthStart;
END //

DELIMITER ;
