DELIMITER //

CREATE PROCEDURE Master.EmployeeGetByEmployeeId(IN EmployeeId INT)
BEGIN
  SELECT v.* FROM Master.EmployeeView v WHERE v.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Master.EmployeeUpdateNewPassword(IN EmployeeId INT, IN Password VARCHAR(200), IN UpdateId INT)
BEGIN
  UPDATE Master.Employee e SET e.Password = Password, e.UpdateId = UpdateId, e.UpdateDate = NOW()
  WHERE e.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Master.EmployeeGetAll()
BEGIN
  SELECT v.* FROM Master.EmployeeView v ORDER BY v.EmployeeName;
END //

-- Name and code match any part of the employee's; an empty or null value matches every employee.
-- ActiveStatus 1 gives the active employees, 0 the inactive ones, and any other value both.
CREATE PROCEDURE Master.EmployeeSearch(IN EmployeeName VARCHAR(100), IN EmployeeCode VARCHAR(50), IN ActiveStatus INT)
BEGIN
  SELECT v.* FROM Master.EmployeeView v
  WHERE v.EmployeeName LIKE CONCAT('%', IFNULL(EmployeeName, ''), '%')
    AND v.EmployeeCode LIKE CONCAT('%', IFNULL(EmployeeCode, ''), '%')
    AND (ActiveStatus NOT IN (0, 1) OR v.ActiveStatus = ActiveStatus)
  ORDER BY v.EmployeeName;
END //

CREATE PROCEDURE Master.EmployeeGetByActiveStatus(IN ActiveStatus TINYINT(1))
BEGIN
  SELECT v.* FROM Master.EmployeeView v WHERE v.ActiveStatus = ActiveStatus ORDER BY v.EmployeeName;
END //

-- DOJ, DOB and EndDate come as yyyy-mm-dd text; empty text stores no date.
CREATE PROCEDURE Master.EmployeeInsert(IN EmployeeId INT, IN EmployeeCode VARCHAR(50), IN EmployeeName VARCHAR(100),
  IN EmployeeLoginName VARCHAR(50), IN Password VARCHAR(200), IN EmployeeThumbCode VARCHAR(50), IN DesignationId INT,
  IN DOJ VARCHAR(30), IN DOB VARCHAR(30), IN EndDate VARCHAR(30), IN ActiveStatus TINYINT(1), IN UpdateId INT)
BEGIN
  INSERT INTO Master.Employee (EmployeeCode, EmployeeName, EmployeeLoginName, Password, EmployeeThumbCode,
    DesignationId, DOJ, DOB, EndDate, ActiveStatus, UpdateId, UpdateDate)
  VALUES (EmployeeCode, EmployeeName, EmployeeLoginName, Password, EmployeeThumbCode,
    DesignationId, NULLIF(DOJ, ''), NULLIF(DOB, ''), NULLIF(EndDate, ''), ActiveStatus, UpdateId, NOW());
END //

-- The password is left as it is: it changes only through EmployeeUpdateNewPassword.
CREATE PROCEDURE Master.EmployeeUpdate(IN EmployeeId INT, IN EmployeeCode VARCHAR(50), IN EmployeeName VARCHAR(100),
  IN EmployeeLoginName VARCHAR(50), IN Password VARCHAR(200), IN EmployeeThumbCode VARCHAR(50), IN DesignationId INT,
  IN DOJ VARCHAR(30), IN DOB VARCHAR(30), IN EndDate VARCHAR(30), IN ActiveStatus TINYINT(1), IN UpdateId INT)
BEGIN
  UPDATE Master.Employee e SET e.EmployeeCode = EmployeeCode, e.EmployeeName = EmployeeName,
    e.EmployeeLoginName = EmployeeLoginName, e.EmployeeThumbCode = EmployeeThumbCode, e.DesignationId = DesignationId,
    e.DOJ = NULLIF(DOJ, ''), e.DOB = NULLIF(DOB, ''), e.EndDate = NULLIF(EndDate, ''), e.ActiveStatus = ActiveStatus,
    e.UpdateId = UpdateId, e.UpdateDate = NOW()
  WHERE e.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Master.EmployeeDelete(IN EmployeeId INT)
BEGIN
  DELETE FROM Master.Employee WHERE Master.Employee.EmployeeId = EmployeeId;
END //

CREATE PROCEDURE Master.EmployeeGetTodayBirthEmployee()
BEGIN
  SELECT v.* FROM Master.EmployeeView v
  WHERE MONTH(v.DOB) = MONTH(CURDATE()) AND DAY(v.DOB) = DAY(CURDATE())
  ORDER BY v.EmployeeName;
END //

DELIMITER ;
