-- Load profiles: the tables and stored procedures that deSideDataAccess and LoadProfilesData call,
-- in the database `deside` (data source "deSide Settings Database Connection"). Re-runnable.
-- Parameter names are the keys of the HybridDictionary and the column names of the dsLoadProfiles rows
-- that the code hands to DataAccessManager, so columns in the bodies are always qualified by a table alias.

CREATE TABLE IF NOT EXISTS LoadDetails (
	Load_Name VARCHAR(100) NOT NULL,
	Load_Region VARCHAR(20) NULL,
	Load_Substation VARCHAR(100) NULL,
	Load_Type INT NULL,            -- 1 Simple, 2 CSVImport, 3 ExternalDB (column "isFeed" of dsLoadProfiles)
	Load_Units INT NULL,           -- units code of the readings
	Load_NMI VARCHAR(50) NULL,
	PRIMARY KEY (Load_Name)
);

CREATE TABLE IF NOT EXISTS UserDefinedLoads (
	Load_Name VARCHAR(100) NOT NULL,
	Load_Base DOUBLE NULL,
	Load_Peak DOUBLE NULL,
	PRIMARY KEY (Load_Name)
);

CREATE TABLE IF NOT EXISTS CSVImportedDataLoads (
	Load_Name VARCHAR(100) NOT NULL,
	`Timestamp` DATETIME NOT NULL,
	Load_Value DOUBLE NULL,
	Period INT NULL,               -- half-hour period of the day, 0-47
	PRIMARY KEY (Load_Name, `Timestamp`)
);

DELIMITER //

DROP PROCEDURE IF EXISTS Insert_Load_Details //
CREATE PROCEDURE Insert_Load_Details(IN Load_Name VARCHAR(100), IN Load_Region VARCHAR(20), IN Load_Substation VARCHAR(100),
	IN isFeed INT, IN Load_Units INT, IN Load_NMI VARCHAR(50))
BEGIN
	INSERT INTO LoadDetails (Load_Name, Load_Region, Load_Substation, Load_Type, Load_Units, Load_NMI)
	VALUES (Load_Name, Load_Region, Load_Substation, isFeed, Load_Units, Load_NMI);
END //

-- Deleting a load removes its details, its base/peak row and its readings.
DROP PROCEDURE IF EXISTS Delete_Load_Details //
CREATE PROCEDURE Delete_Load_Details(IN Original_Load_Name VARCHAR(100))
BEGIN
	DELETE FROM CSVImportedDataLoads WHERE Load_Name = Original_Load_Name;
	DELETE FROM UserDefinedLoads WHERE Load_Name = Original_Load_Name;
	DELETE FROM LoadDetails WHERE Load_Name = Original_Load_Name;
END //

DROP PROCEDURE IF EXISTS Insert_User_Defined_Details //
CREATE PROCEDURE Insert_User_Defined_Details(IN Load_Name VARCHAR(100), IN Load_Base DOUBLE, IN Load_Peak DOUBLE)
BEGIN
	INSERT INTO UserDefinedLoads (Load_Name, Load_Base, Load_Peak) VALUES (Load_Name, Load_Base, Load_Peak);
END //

DROP PROCEDURE IF EXISTS Insert_CSV_Data //
CREATE PROCEDURE Insert_CSV_Data(IN Load_Name VARCHAR(100), IN `Timestamp` DATETIME, IN Load_Value DOUBLE, IN Period INT)
BEGIN
	INSERT INTO CSVImportedDataLoads (Load_Name, `Timestamp`, Load_Value, Period) VALUES (Load_Name, `Timestamp`, Load_Value, Period);
END //

-- Removes the readings between the two timestamps, both included, whichever order they come in.
DROP PROCEDURE IF EXISTS Delete_CSV_Data //
CREATE PROCEDURE Delete_CSV_Data(IN Original_Load_Name VARCHAR(100), IN Original_Timestamp DATETIME, IN OriginalLaterTimestamp DATETIME)
BEGIN
	DELETE FROM CSVImportedDataLoads
	WHERE Load_Name = Original_Load_Name
		AND `Timestamp` BETWEEN LEAST(Original_Timestamp, OriginalLaterTimestamp) AND GREATEST(Original_Timestamp, OriginalLaterTimestamp);
END //

DROP PROCEDURE IF EXISTS Get_Load_Details //
CREATE PROCEDURE Get_Load_Details()
BEGIN
	SELECT d.Load_Name, d.Load_Region, d.Load_Substation, d.Load_Type, d.Load_Units, d.Load_NMI
	FROM LoadDetails d ORDER BY d.Load_Name;
END //

DROP PROCEDURE IF EXISTS Get_Simple_Loads //
CREATE PROCEDURE Get_Simple_Loads()
BEGIN
	SELECT d.Load_Name, d.Load_Region, d.Load_Substation, d.Load_Type, d.Load_Units, d.Load_NMI
	FROM LoadDetails d WHERE d.Load_Type = 1 ORDER BY d.Load_Name;
END //

DROP PROCEDURE IF EXISTS Get_Specific_Load_Detail //
CREATE PROCEDURE Get_Specific_Load_Detail(IN Load_Name VARCHAR(100))
BEGIN
	SELECT d.Load_Name, d.Load_Region, d.Load_Substation, d.Load_Type, d.Load_Units, d.Load_NMI
	FROM LoadDetails d WHERE d.Load_Name = Load_Name;
END //

DROP PROCEDURE IF EXISTS Get_Specific_User_Defined_Details //
CREATE PROCEDURE Get_Specific_User_Defined_Details(IN Load_Name VARCHAR(100))
BEGIN
	SELECT u.Load_Name, u.Load_Base, u.Load_Peak FROM UserDefinedLoads u WHERE u.Load_Name = Load_Name;
END //

DROP PROCEDURE IF EXISTS Get_Specific_CSVImport //
CREATE PROCEDURE Get_Specific_CSVImport(IN Load_Name VARCHAR(100))
BEGIN
	SELECT c.`Timestamp`, c.Load_Value FROM CSVImportedDataLoads c WHERE c.Load_Name = Load_Name ORDER BY c.`Timestamp`;
END //

-- The readings between StartDate and EndDate (both included), each scaled by Number / Number2, newest first.
DROP PROCEDURE IF EXISTS Get_CSV_Values //
CREATE PROCEDURE Get_CSV_Values(IN Load_Name VARCHAR(100), IN StartDate DATETIME, IN EndDate DATETIME, IN Number DOUBLE, IN Number2 DOUBLE)
BEGIN
	SELECT c.`Timestamp`, c.Load_Value * Number / Number2 AS Load_Value
	FROM CSVImportedDataLoads c
	WHERE c.Load_Name = Load_Name AND c.`Timestamp` BETWEEN StartDate AND EndDate
	ORDER BY c.`Timestamp` DESC;
END //

-- As Get_CSV_Values, oldest first.
DROP PROCEDURE IF EXISTS Get_CSV_ValuesASC //
CREATE PROCEDURE Get_CSV_ValuesASC(IN Load_Name VARCHAR(100), IN StartDate DATETIME, IN EndDate DATETIME, IN Number DOUBLE, IN Number2 DOUBLE)
BEGIN
	SELECT c.`Timestamp`, c.Load_Value * Number / Number2 AS Load_Value
	FROM CSVImportedDataLoads c
	WHERE c.Load_Name = Load_Name AND c.`Timestamp` BETWEEN StartDate AND EndDate
	ORDER BY c.`Timestamp`;
END //

-- The latest reading's timestamp; no row when the load has no readings.
DROP PROCEDURE IF EXISTS Get_CSV_Max_Timestamp //
CREATE PROCEDURE Get_CSV_Max_Timestamp(IN Load_Name VARCHAR(100))
BEGIN
	SELECT c.`Timestamp` FROM CSVImportedDataLoads c WHERE c.Load_Name = Load_Name ORDER BY c.`Timestamp` DESC LIMIT 1;
END //

-- The earliest reading's timestamp; no row when the load has no readings.
DROP PROCEDURE IF EXISTS Get_CSV_Min_Timestamp //
CREATE PROCEDURE Get_CSV_Min_Timestamp(IN Load_Name VARCHAR(100))
BEGIN
	SELECT c.`Timestamp` FROM CSVImportedDataLoads c WHERE c.Load_Name = Load_Name ORDER BY c.`Timestamp` LIMIT 1;
END //

DELIMITER ;
