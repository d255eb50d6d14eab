DELIMITER //

CREATE PROCEDURE Master.PropertyGetByPropertyTypeId(IN PropertyTypeId INT)
BEGIN
  SELECT p.PropertyId, p.PropertyTypeId, p.PropertyType, p.PropertyName
  FROM Master.Property p WHERE p.PropertyTypeId = PropertyTypeId ORDER BY p.PropertyId;
END //

DELIMITER ;
