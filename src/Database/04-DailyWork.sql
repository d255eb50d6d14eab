DELIMITER //

-- The employee's entries of that day, then their tasks.
CREATE PROCEDURE Transaction.DailyWorkEntryGetByEmpIdDate(IN EmployeeId INT, IN EntryDate DATETIME)
BEGIN
  SELECT w.DailyWorkEntryId, w.EmployeeId, w.InTime, w.OutTime, w.UpdateId
  FROM Transaction.DailyWorkEntry w
  WHERE w.EmployeeId = EmployeeId AND DATE(w.InTime) = DATE(EntryDate) ORDER BY w.DailyWorkEntryId;
  SELECT d.* FROM Transaction.DailyWorkEntryDetailView d
    JOIN Transaction.DailyWorkEntry w ON w.DailyWorkEntryId = d.DailyWorkEntryId
  WHERE w.EmployeeId = EmployeeId AND DATE(w.InTime) = DATE(EntryDate) ORDER BY d.DailyWorkEntryDetailId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryInsert(IN DailyWorkEntryId INT, IN EmployeeId INT, IN InTime DATETIME,
  IN OutTime DATETIME, IN UpdateId INT, OUT IdOut INT)
BEGIN
  INSERT INTO Transaction.DailyWorkEntry (EmployeeId, InTime, OutTime, UpdateId, UpdateDate)
  VALUES (EmployeeId, InTime, OutTime, UpdateId, NOW());
  SET IdOut = LAST_INSERT_ID();
END //

CREATE PROCEDURE Transaction.DailyWorkEntryUpdate(IN DailyWorkEntryId INT, IN InTime DATETIME, IN OutTime DATETIME,
  IN UpdateId INT)
BEGIN
  UPDATE Transaction.DailyWorkEntry w SET w.InTime = InTime, w.OutTime = OutTime, w.UpdateId = UpdateId,
    w.UpdateDate = NOW()
  WHERE w.DailyWorkEntryId = DailyWorkEntryId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDelete(IN DailyWorkEntryId INT)
BEGIN
  DELETE FROM Transaction.DailyWorkEntry WHERE Transaction.DailyWorkEntry.DailyWorkEntryId = DailyWorkEntryId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDetailViewGetByDailyWorkEntryId(IN DailyWorkEntryId INT)
BEGIN
  SELECT d.* FROM Transaction.DailyWorkEntryDetailView d
  WHERE d.DailyWorkEntryId = DailyWorkEntryId ORDER BY d.DailyWorkEntryDetailId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDetailInsert(IN DailyWorkEntryDetailId INT, IN DailyWorkEntryId INT,
  IN ClientId INT, IN ProjectId INT, IN WorkType VARCHAR(50), IN WorkDescription VARCHAR(500), IN FromTime DATETIME,
  IN ToTime DATETIME, IN UpdateId INT, IN UpdateDate DATETIME, OUT IdOut INT)
BEGIN
  INSERT INTO Transaction.DailyWorkEntryDetail (DailyWorkEntryId, ClientId, ProjectId, WorkType, WorkDescription,
    FromTime, ToTime, UpdateId, UpdateDate)
  VALUES (DailyWorkEntryId, ClientId, ProjectId, WorkType, WorkDescription, FromTime, ToTime, UpdateId, UpdateDate);
  SET IdOut = LAST_INSERT_ID();
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDetailUpdate(IN DailyWorkEntryDetailId INT, IN DailyWorkEntryId INT,
  IN ClientId INT, IN ProjectId INT, IN WorkType VARCHAR(50), IN WorkDescription VARCHAR(500), IN FromTime DATETIME,
  IN ToTime DATETIME, IN UpdateId INT, IN UpdateDate DATETIME)
BEGIN
  UPDATE Transaction.DailyWorkEntryDetail d SET d.DailyWorkEntryId = DailyWorkEntryId, d.ClientId = ClientId,
    d.ProjectId = ProjectId, d.WorkType = WorkType, d.WorkDescription = WorkDescription, d.FromTime = FromTime,
    d.ToTime = ToTime, d.UpdateId = UpdateId, d.UpdateDate = UpdateDate
  WHERE d.DailyWorkEntryDetailId = DailyWorkEntryDetailId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDetailToTimeUpdate(IN DailyWorkEntryDetailId INT, IN ToTime DATETIME,
  IN UpdateId INT, IN UpdateDate DATETIME)
BEGIN
  UPDATE Transaction.DailyWorkEntryDetail d SET d.ToTime = ToTime, d.UpdateId = UpdateId, d.UpdateDate = UpdateDate
  WHERE d.DailyWorkEntryDetailId = DailyWorkEntryDetailId;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryDetailDelete(IN DailyWorkEntryDetailId INT)
BEGIN
  DELETE FROM Transaction.DailyWorkEntryDetail
  WHERE Transaction.DailyWorkEntryDetail.DailyWorkEntryDetailId = DailyWorkEntryDetailId;
END //

-- The tasks of the entries whose day lies from FromDate to ToDate. EmployeeId 0 means any employee;
-- an empty WorkType, and a ClientId or ProjectId that is empty or 0, mean any.
CREATE PROCEDURE Transaction.GetrptDailyWorkEntryDetail(IN EmployeeId INT, IN FromDate DATETIME, IN ToDate DATETIME,
  IN WorkType VARCHAR(50), IN ClientId VARCHAR(20), IN ProjectId VARCHAR(20))
BEGIN
  SELECT w.EmployeeId, e.EmployeeName, d.ZZClientName AS ClientName, d.ZZProjectName AS ProjectName, d.WorkType,
    d.WorkDescription, d.FromTime, d.ToTime
  FROM Transaction.DailyWorkEntryDetailView d
    JOIN Transaction.DailyWorkEntry w ON w.DailyWorkEntryId = d.DailyWorkEntryId
    JOIN Master.Employee e ON e.EmployeeId = w.EmployeeId
  WHERE DATE(w.InTime) BETWEEN DATE(FromDate) AND DATE(ToDate)
    AND (EmployeeId = 0 OR w.EmployeeId = EmployeeId)
    AND (IFNULL(WorkType, '') = '' OR d.WorkType = WorkType)
    AND (IFNULL(ClientId, '') IN ('', '0') OR d.ClientId = ClientId)
    AND (IFNULL(ProjectId, '') IN ('', '0') OR d.ProjectId = ProjectId)
  ORDER BY w.InTime, d.FromTime;
END //

-- Each day's office time, in hours, from the entry's in time to its out time. EmployeeId 0 means any employee.
CREATE PROCEDURE Transaction.GetrptDailyWorkEntryEmpolyeeWise(IN EmployeeId INT, IN FromDate DATETIME,
  IN ToDate DATETIME)
BEGIN
  SELECT w.DailyWorkEntryId, w.EmployeeId, e.EmployeeName, w.InTime, w.OutTime,
    CAST(TIMESTAMPDIFF(MINUTE, w.InTime, w.OutTime) / 60 AS DECIMAL(18,2)) AS OfficeHours
  FROM Transaction.DailyWorkEntry w JOIN Master.Employee e ON e.EmployeeId = w.EmployeeId
  WHERE DATE(w.InTime) BETWEEN DATE(FromDate) AND DATE(ToDate) AND (EmployeeId = 0 OR w.EmployeeId = EmployeeId)
  ORDER BY e.EmployeeName, w.InTime;
END //

CREATE PROCEDURE Transaction.DailyWorkEntryGetByEmployeeIdInTime(IN EmployeeId INT, IN InDateTime DATETIME)
BEGIN
  CALL Transaction.GetrptDailyWorkEntryEmpolyeeWise(EmployeeId, InDateTime, InDateTime);
END //

DELIMITER ;
