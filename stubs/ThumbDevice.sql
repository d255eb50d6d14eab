-- Stand-in for the attendance (thumb) device's database, which the service reads through
-- [dbo].GetAttandanceFromDateTodate. On MariaDB it is the database dbo, holding the device's punches.
CREATE DATABASE dbo;
GRANT ALL ON dbo.* TO dailywork@'127.0.0.1';

CREATE TABLE dbo.Punch (
  PayCode VARCHAR(50),
  PunchTime DATETIME
);

DELIMITER //

-- Each employee's first and last punch of each day from FromDate to ToDate.
CREATE PROCEDURE dbo.GetAttandanceFromDateTodate(IN FromDate DATETIME, IN ToDate DATETIME)
BEGIN
  SELECT p.PayCode, MIN(p.PunchTime) AS InStartTime, MAX(p.PunchTime) AS OutEndTime
  FROM dbo.Punch p
  WHERE p.PunchTime >= DATE(FromDate) AND p.PunchTime < DATE(ToDate) + INTERVAL 1 DAY
  GROUP BY p.PayCode, DATE(p.PunchTime);
END //

DELIMITER ;
