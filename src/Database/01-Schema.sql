-- The service's database on MariaDB, which stands in for SQL Server. The SQL Server schemas
-- Master and Transaction are MariaDB databases of those names. Load in the MSSQL sql_mode.
CREATE DATABASE Master;
CREATE DATABASE Transaction;
CREATE USER IF NOT EXISTS dailywork@'127.0.0.1' IDENTIFIED BY 'dailywork';
GRANT ALL ON Master.* TO dailywork@'127.0.0.1';
GRANT ALL ON Transaction.* TO dailywork@'127.0.0.1';

CREATE TABLE Master.Designation (
  DesignationId INT AUTO_INCREMENT PRIMARY KEY,
  DesignationName VARCHAR(100)
);

CREATE TABLE Master.Employee (
  EmployeeId INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeCode VARCHAR(50),
  EmployeeName VARCHAR(100),
  EmployeeLoginName VARCHAR(50),
  Password VARCHAR(200),
  EmployeeThumbCode VARCHAR(50),
  DesignationId INT,
  DOJ DATETIME,
  DOB DATETIME,
  EndDate DATETIME,
  ActiveStatus TINYINT(1) DEFAULT 1,
  UpdateId INT,
  UpdateDate DATETIME
);

CREATE TABLE Master.Client (
  ClientId INT AUTO_INCREMENT PRIMARY KEY,
  ClientName VARCHAR(100)
);

CREATE TABLE Master.Project (
  ProjectId INT AUTO_INCREMENT PRIMARY KEY,
  ClientId INT,
  ProjectName VARCHAR(100)
);

CREATE TABLE Master.Property (
  PropertyId INT PRIMARY KEY,
  PropertyTypeId INT,
  PropertyType VARCHAR(50),
  PropertyName VARCHAR(50)
);

-- The attendance types whose ids the service fixes.
INSERT INTO Master.Property (PropertyId, PropertyTypeId, PropertyType, PropertyName) VALUES
  (23, 1, 'AttendanceType', 'Present'),
  (25, 1, 'AttendanceType', 'Absent'),
  (26, 1, 'AttendanceType', 'Holiday');

CREATE TABLE Master.Holiday (
  HolidayId INT AUTO_INCREMENT PRIMARY KEY,
  HolidayDate DATETIME,
  HolidayName VARCHAR(100)
);

-- Date is today: a login reads the day's work entry through it.
CREATE VIEW Master.EmployeeLoginView AS
SELECT EmployeeId, EmployeeName, EmployeeLoginName, Password, CAST(CURDATE() AS DATETIME) AS Date
FROM Master.Employee;

-- The ZZ columns carry the dates as yyyy-mm-dd text, which the insert and update procedures take back.
CREATE VIEW Master.EmployeeView AS
SELECT e.EmployeeId, e.EmployeeCode, e.EmployeeName, e.EmployeeLoginName, e.Password, e.EmployeeThumbCode,
  e.DesignationId, e.DOJ, e.DOB, e.EndDate, e.ActiveStatus, e.UpdateId, d.DesignationName AS ZZDesignationName,
  DATE_FORMAT(e.DOJ, '%Y-%m-%d') AS ZZDOJ, DATE_FORMAT(e.DOB, '%Y-%m-%d') AS ZZDOB,
  DATE_FORMAT(e.EndDate, '%Y-%m-%d') AS ZZEndDate
FROM Master.Employee e LEFT JOIN Master.Designation d ON d.DesignationId = e.DesignationId;

CREATE VIEW Master.HolidayView AS
SELECT HolidayId, HolidayDate, HolidayName, DATE_FORMAT(HolidayDate, '%Y-%m-%d') AS ZZHolidayDate
FROM Master.Holiday;

CREATE TABLE Transaction.DailyWorkEntry (
  DailyWorkEntryId INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId INT,
  InTime DATETIME,
  OutTime DATETIME,
  UpdateId INT,
  UpdateDate DATETIME
);

CREATE TABLE Transaction.DailyWorkEntryDetail (
  DailyWorkEntryDetailId INT AUTO_INCREMENT PRIMARY KEY,
  DailyWorkEntryId INT,
  ClientId INT,
  ProjectId INT,
  WorkType VARCHAR(50),
  WorkDescription VARCHAR(500),
  FromTime DATETIME,
  ToTime DATETIME,
  UpdateId INT,
  UpdateDate DATETIME
);

CREATE VIEW Transaction.DailyWorkEntryDetailView AS
SELECT t.DailyWorkEntryDetailId, t.DailyWorkEntryId, t.ClientId, t.ProjectId, t.WorkType, t.WorkDescription,
  t.FromTime, t.ToTime, c.ClientName AS ZZClientName, p.ProjectName AS ZZProjectName
FROM Transaction.DailyWorkEntryDetail t
  LEFT JOIN Master.Client c ON c.ClientId = t.ClientId
  LEFT JOIN Master.Project p ON p.ProjectId = t.ProjectId;

CREATE TABLE Transaction.DailyThumbEntry (
  DailyThumbEntryKey INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId INT,
  EntryDate DATETIME,
  InTime DATETIME,
  OutTime DATETIME,
  OutPersonalMinutes INT NOT NULL DEFAULT 0,
  AttendanceTypePropId INT,
  Remark VARCHAR(200)
);

CREATE VIEW Transaction.DailyThumbEntryView AS
SELECT t.DailyThumbEntryKey, t.EmployeeId, t.EntryDate, t.InTime, t.OutTime, t.OutPersonalMinutes,
  t.AttendanceTypePropId, t.Remark, e.EmployeeCode AS ZZEmployeeCode, e.EmployeeName AS ZZEmployeeName,
  p.PropertyName AS ZZAttendanceType
FROM Transaction.DailyThumbEntry t
  JOIN Master.Employee e ON e.EmployeeId = t.EmployeeId
  LEFT JOIN Master.Property p ON p.PropertyId = t.AttendanceTypePropId;

-- One row per employee and month (RegisterMonth is the month's first day).
-- ExtraHours and LackHours are minutes; the ZZ columns show them as h:mm.
CREATE TABLE Transaction.AttendanceRegister (
  AttendanceRegisterKey INT AUTO_INCREMENT PRIMARY KEY,
  EmployeeId INT,
  RegisterMonth DATETIME,
  OpeningLeaves DECIMAL(18,2) NOT NULL DEFAULT 0,
  CreditLeaves DECIMAL(18,2) NOT NULL DEFAULT 0,
  LeaveTaken DECIMAL(18,2) NOT NULL DEFAULT 0,
  SaturdayOff INT NOT NULL DEFAULT 0,
  ExtraWorkingDays DECIMAL(18,2) NOT NULL DEFAULT 0,
  ExtraHours INT NOT NULL DEFAULT 0,
  LackHours INT NOT NULL DEFAULT 0,
  AdjustHoursToLeave DECIMAL(18,2) NOT NULL DEFAULT 0,
  AdjustPlusMinusLeave DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceHours DECIMAL(18,2) NOT NULL DEFAULT 0,
  BalanceLeaves DECIMAL(18,2) NOT NULL DEFAULT 0,
  UpdateId INT,
  UpdateDate DATETIME
);

CREATE VIEW Transaction.AttendanceRegisterView AS
SELECT a.AttendanceRegisterKey, a.EmployeeId, a.RegisterMonth, a.OpeningLeaves, a.LeaveTaken, a.SaturdayOff,
  a.ExtraWorkingDays, a.ExtraHours, a.LackHours, a.AdjustHoursToLeave, a.BalanceHours, a.BalanceLeaves,
  a.UpdateId, a.UpdateDate, e.EmployeeCode AS ZZEmployeeCode, e.EmployeeName AS ZZEmployeeName,
  CONCAT(a.ExtraHours DIV 60, ':', LPAD(a.ExtraHours MOD 60, 2, '0')) AS ZZExtraHours,
  CONCAT(a.LackHours DIV 60, ':', LPAD(a.LackHours MOD 60, 2, '0')) AS ZZLackHours,
  a.CreditLeaves, a.AdjustPlusMinusLeave, a.OpeningLeaves + a.CreditLeaves AS ZZTotalLeaves
FROM Transaction.AttendanceRegister a JOIN Master.Employee e ON e.EmployeeId = a.EmployeeId;
