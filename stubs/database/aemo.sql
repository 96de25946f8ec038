-- Stand-in for the maker's market database ("AEMO Database Connection"): time-series values by
-- data name and time, the connection points' marginal loss factors, and the procedures that
-- AppData and the analysers call. Re-runnable.
CREATE TABLE IF NOT EXISTS time_span_value (
	data_name VARCHAR(100) NOT NULL,
	value_time DATETIME NOT NULL,
	value DOUBLE NULL,
	PRIMARY KEY (data_name, value_time)
);

-- A connection point's marginal loss factor and the data names of its region's prices.
CREATE TABLE IF NOT EXISTS connection_point (
	con_point_id VARCHAR(20) NOT NULL PRIMARY KEY,
	mlf DOUBLE NOT NULL,
	price_data_name VARCHAR(100) NOT NULL,
	predispatch_price_data_name VARCHAR(100) NOT NULL
);

DROP PROCEDURE IF EXISTS TSV_TimeSpanValues;
DROP PROCEDURE IF EXISTS TSV_MLFAdjustedPrice;
DROP PROCEDURE IF EXISTS TSV_MLFAdjustedPredispatchPrice;
DROP PROCEDURE IF EXISTS TSV_MLFPredispatchPriceSensitivities;

DELIMITER //
-- The values of one data name from StartDate to EndDate, both included.
CREATE PROCEDURE TSV_TimeSpanValues(IN DataName VARCHAR(100), IN StartDate DATETIME, IN EndDate DATETIME)
BEGIN
	SELECT v.value_time AS XValue, v.value AS YValue
	FROM time_span_value v
	WHERE v.data_name = DataName AND v.value_time BETWEEN StartDate AND EndDate
	ORDER BY v.value_time;
END //

-- The region's price at the connection point: price times the point's loss factor.
CREATE PROCEDURE TSV_MLFAdjustedPrice(IN StartDate DATETIME, IN EndDate DATETIME, IN ConPointId VARCHAR(20))
BEGIN
	SELECT v.value_time AS XValue, v.value * c.mlf AS YValue
	FROM time_span_value v JOIN connection_point c ON v.data_name = c.price_data_name
	WHERE c.con_point_id = ConPointId AND v.value_time BETWEEN StartDate AND EndDate
	ORDER BY v.value_time;
END //

CREATE PROCEDURE TSV_MLFAdjustedPredispatchPrice(IN StartDate DATETIME, IN EndDate DATETIME, IN ConPointId VARCHAR(20))
BEGIN
	SELECT v.value_time AS XValue, v.value * c.mlf AS YValue
	FROM time_span_value v JOIN connection_point c ON v.data_name = c.predispatch_price_data_name
	WHERE c.con_point_id = ConPointId AND v.value_time BETWEEN StartDate AND EndDate
	ORDER BY v.value_time;
END //

-- `Column` names the data name of the sensitivity series (the scenario).
CREATE PROCEDURE TSV_MLFPredispatchPriceSensitivities(IN StartDate DATETIME, IN EndDate DATETIME, IN ConPointId VARCHAR(20), IN `Column` VARCHAR(100))
BEGIN
	SELECT v.value_time AS XValue, v.value * c.mlf AS YValue
	FROM time_span_value v JOIN connection_point c ON c.con_point_id = ConPointId
	WHERE v.data_name = `Column` AND v.value_time BETWEEN StartDate AND EndDate
	ORDER BY v.value_time;
END //
DELIMITER ;
