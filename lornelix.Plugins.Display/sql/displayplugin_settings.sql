-- The Display plugin's shared settings (adapter "DisplayPlugin_Settings"): price thresholds and
-- colour scales, one row per setting, the setting itself serialized as XML. Every user of deSide
-- sees the same rows. Re-runnable.
CREATE TABLE IF NOT EXISTS DisplayPlugin_Settings (
	SettingType VARCHAR(50) NOT NULL,
	SettingID VARCHAR(100) NOT NULL,
	SerializedValue MEDIUMTEXT NOT NULL,
	LastChanged DATETIME(6) NOT NULL,
	PRIMARY KEY (SettingType, SettingID)
);

DROP PROCEDURE IF EXISTS DisplayPlugin_Settings_Select;
DROP PROCEDURE IF EXISTS DisplayPlugin_Settings_Insert;
DROP PROCEDURE IF EXISTS DisplayPlugin_Settings_Update;
DROP PROCEDURE IF EXISTS DisplayPlugin_Settings_Delete;

DELIMITER //
-- The settings of one type, in the column order the plugin reads them by.
CREATE PROCEDURE DisplayPlugin_Settings_Select(IN SettingType VARCHAR(50))
BEGIN
	SELECT s.SettingType, s.SettingID, s.SerializedValue, s.LastChanged
	FROM DisplayPlugin_Settings s
	WHERE s.SettingType = SettingType
	ORDER BY s.SettingID;
END //

CREATE PROCEDURE DisplayPlugin_Settings_Insert(IN SettingType VARCHAR(50), IN SettingID VARCHAR(100), IN SerializedValue MEDIUMTEXT, IN LastChanged DATETIME(6))
BEGIN
	INSERT INTO DisplayPlugin_Settings (SettingType, SettingID, SerializedValue, LastChanged)
	VALUES (SettingType, SettingID, SerializedValue, LastChanged);
END //

CREATE PROCEDURE DisplayPlugin_Settings_Update(IN SettingType VARCHAR(50), IN SettingID VARCHAR(100), IN SerializedValue MEDIUMTEXT, IN LastChanged DATETIME(6))
BEGIN
	UPDATE DisplayPlugin_Settings s
	SET s.SerializedValue = SerializedValue, s.LastChanged = LastChanged
	WHERE s.SettingType = SettingType AND s.SettingID = SettingID;
END //

CREATE PROCEDURE DisplayPlugin_Settings_Delete(IN SettingType VARCHAR(50), IN SettingID VARCHAR(100))
BEGIN
	DELETE s FROM DisplayPlugin_Settings s
	WHERE s.SettingType = SettingType AND s.SettingID = SettingID;
END //
DELIMITER ;
