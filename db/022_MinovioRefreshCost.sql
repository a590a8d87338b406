-- 022_MinovioRefreshCost: stock moves and the average-cost refresh. The average cost of an item at a warehouse is
-- worked out over its stock moves in date order: a receipt adds its quantity at its price, an issue takes the average
-- cost of the moment. An issue whose written cost differs gets a cost-correction document, which is pushed to the DM
-- inventory database; the recalculated average cost is also written into the database (av_cost).
-- Procedure parameters keep the callers' names; columns are named so that none equals a parameter.

-- Stock move documents: a header row (line_id 0) and lines (item, quantity received > 0 or issued < 0, unit cost: the
-- price of a receipt, the average cost written on an issue). Date and warehouse stand on every row.
CREATE TABLE doc_pc (
  doc_id NVARCHAR(50) NOT NULL,
  line_id INT NOT NULL,
  int_doc_date DATETIME NOT NULL,
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NULL,
  qty DECIMAL(18,4) NULL,
  cost DECIMAL(18,4) NULL,
  container_code NVARCHAR(50) NULL,
  PRIMARY KEY (doc_id, line_id)
);

-- Changes made to posted receipt lines (quantity or price), with the consumption-correction document made for a
-- quantity change (none yet: NULL).
CREATE TABLE costinfo_history (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  doc_id NVARCHAR(50) NOT NULL,
  line_id INT NOT NULL,
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  doc_date DATETIME NOT NULL,
  qty_old DECIMAL(18,4) NOT NULL,
  qty_new DECIMAL(18,4) NOT NULL,
  cost_old DECIMAL(18,4) NOT NULL,
  cost_new DECIMAL(18,4) NOT NULL,
  changed_at DATETIME NOT NULL,
  corr_doc_id NVARCHAR(100) NULL
);

-- Cost-correction documents: a header row (line_id 0: date and warehouse of the corrected document doc_pc_id, the
-- refresh run that made it, whether it was pushed to DM) and lines with the old and new cost of the corrected line of
-- the same line_id. Another module makes them for receipts, the refresh for issues.
CREATE TABLE minovio_cost_corr (
  doc_id NVARCHAR(100) NOT NULL,
  line_id INT NOT NULL,
  doc_date DATETIME NOT NULL,
  wh_id INT NOT NULL,
  doc_pc_id NVARCHAR(50) NOT NULL,
  item_id NVARCHAR(50) NULL,
  qty DECIMAL(18,4) NULL,
  cost_old DECIMAL(18,4) NULL,
  cost_new DECIMAL(18,4) NULL,
  refresh_time DATETIME(6) NULL,
  user_id INT NULL,
  sent_dm TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (doc_id, line_id)
);

-- One recalculation written into the database: its range, warehouse (NULL: all), the positions to do and done, the
-- document it is at.
CREATE TABLE minovio_cost_corr_log (
  log_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  date_start DATETIME NULL,
  date_end DATETIME NULL,
  user_id INT NULL,
  wh_id INT NULL,
  refresh_time DATETIME(6) NULL,
  doc_pc_id NVARCHAR(50) NULL,
  count_row INT NOT NULL DEFAULT 0,
  count_row_step INT NOT NULL DEFAULT 0,
  is_finished TINYINT(1) NOT NULL DEFAULT 0
);

-- The recalculated average cost and quantity of each position.
CREATE TABLE av_cost (
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  qty DECIMAL(18,4) NOT NULL,
  av_cost DECIMAL(18,4) NOT NULL,
  date_update DATETIME NOT NULL,
  PRIMARY KEY (wh_id, item_id)
);

-- Last cost refresh with corrections per warehouse.
CREATE TABLE RefreshAvCost_last (
  wh_id INT NOT NULL PRIMARY KEY,
  date_update DATETIME NOT NULL,
  user_id INT NULL
);

-- A refresh run (refresh_time, user_id): the positions it recalculates, from which date, and the issue lines with the
-- cost they carry and the recalculated one, with the correction document made for them.
CREATE TABLE RefreshAvCost_Pos (
  refresh_time DATETIME(6) NOT NULL,
  user_id INT NOT NULL,
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  start_time DATETIME NOT NULL,
  is_written TINYINT(1) NOT NULL DEFAULT 0,
  PRIMARY KEY (refresh_time, user_id, wh_id, item_id)
);

CREATE TABLE RefreshAvCost_Rows (
  refresh_time DATETIME(6) NOT NULL,
  user_id INT NOT NULL,
  doc_id NVARCHAR(50) NOT NULL,
  line_id INT NOT NULL,
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  int_doc_date DATETIME NOT NULL,
  qty DECIMAL(18,4) NOT NULL,
  cost_old DECIMAL(18,4) NULL,
  cost_new DECIMAL(18,4) NOT NULL,
  corr_doc_id NVARCHAR(100) NULL,
  PRIMARY KEY (refresh_time, user_id, doc_id, line_id)
);

-- Wrong costs found before a refresh (run_date, user_id): per position the day its first wrongly costed issue falls
-- on and how many issues are wrong; status 0 open, 1 disposed by a later search.
CREATE TABLE stowrongcosts (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  run_date DATETIME(6) NOT NULL,
  user_id INT NOT NULL,
  wh_id INT NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  one_dnd DATETIME NOT NULL,
  wrong_lines INT NOT NULL,
  status INT NOT NULL DEFAULT 0
);

-- The DM inventory database: the cost corrections it received.
CREATE TABLE DM.cost_correction (
  doc_id NVARCHAR(100) NOT NULL,
  line_id INT NOT NULL,
  doc_date DATETIME NOT NULL,
  wh_id INT NOT NULL,
  doc_pc_id NVARCHAR(50) NOT NULL,
  item_id NVARCHAR(50) NOT NULL,
  qty DECIMAL(18,4) NOT NULL,
  cost_old DECIMAL(18,4) NULL,
  cost_new DECIMAL(18,4) NOT NULL,
  PRIMARY KEY (doc_id, line_id)
);

-- Seed: item A-100 at warehouse 1. Receipt RC-1 was posted at 80 and its price changed to 100 later; receipt RC-2 was
-- posted at 110 and corrected to 120 by another module's cost correction KC-1 (the new price stands on the receipt).
-- So issue IS-1 still carries 80 (now 100) and IS-2 the average 95 of its time (now 110).
INSERT INTO doc_pc (doc_id, line_id, int_doc_date, wh_id, item_id, qty, cost) VALUES
  ('RC-1', 0, CURDATE() - INTERVAL 20 DAY, 1, NULL, NULL, NULL),
  ('RC-1', 1, CURDATE() - INTERVAL 20 DAY, 1, 'A-100', 10, 100),
  ('IS-1', 0, CURDATE() - INTERVAL 15 DAY, 1, NULL, NULL, NULL),
  ('IS-1', 1, CURDATE() - INTERVAL 15 DAY, 1, 'A-100', -4, 80),
  ('RC-2', 0, CURDATE() - INTERVAL 10 DAY, 1, NULL, NULL, NULL),
  ('RC-2', 1, CURDATE() - INTERVAL 10 DAY, 1, 'A-100', 6, 120),
  ('IS-2', 0, CURDATE() - INTERVAL 5 DAY, 1, NULL, NULL, NULL),
  ('IS-2', 1, CURDATE() - INTERVAL 5 DAY, 1, 'A-100', -2, 95);
INSERT INTO costinfo_history (doc_id, line_id, wh_id, item_id, doc_date, qty_old, qty_new, cost_old, cost_new, changed_at)
  VALUES ('RC-1', 1, 1, 'A-100', CURDATE() - INTERVAL 20 DAY, 10, 10, 80, 100, CURDATE() - INTERVAL 2 DAY);
INSERT INTO minovio_cost_corr (doc_id, line_id, doc_date, wh_id, doc_pc_id, item_id, qty, cost_old, cost_new) VALUES
  ('KC-1', 0, CURDATE() - INTERVAL 1 DAY, 1, 'RC-2', NULL, NULL, NULL, NULL),
  ('KC-1', 1, CURDATE() - INTERVAL 1 DAY, 1, 'RC-2', 'A-100', 6, 110, 120);

DELIMITER //

-- The date from which a cost-correction document's new cost applies: the date of the document it corrects.
CREATE FUNCTION get_new_cost_corr_date(DocId NVARCHAR(200)) RETURNS DATETIME
  READS SQL DATA
  RETURN (SELECT p.int_doc_date FROM minovio_cost_corr c JOIN doc_pc p ON p.doc_id = c.doc_pc_id AND p.line_id = 0
          WHERE c.doc_id = DocId AND c.line_id = 0)//

-- Walks the stock moves of one position up to p_end (NULL: all) in date order into the temporary table av_walk, each
-- with the average cost it gets (an issue: the average of the moment; a receipt: its price); gives the final
-- quantity and average cost.
CREATE PROCEDURE RefreshAvCost_Walk(IN p_wh INT, IN p_item NVARCHAR(50), IN p_end DATETIME,
                                    OUT p_qty DECIMAL(18,4), OUT p_av DECIMAL(18,4))
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_doc NVARCHAR(50);
  DECLARE v_line INT;
  DECLARE v_date DATETIME;
  DECLARE v_qty, v_cost DECIMAL(18,4);
  DECLARE v_value DECIMAL(24,8) DEFAULT 0;
  DECLARE c CURSOR FOR
    SELECT doc_id, line_id, int_doc_date, qty, cost FROM doc_pc
    WHERE wh_id = p_wh AND item_id = p_item AND line_id > 0 AND (p_end IS NULL OR int_doc_date <= p_end)
    ORDER BY int_doc_date, doc_id, line_id;
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  CREATE TEMPORARY TABLE IF NOT EXISTS av_walk (
    doc_id NVARCHAR(50), line_id INT, int_doc_date DATETIME, qty DECIMAL(18,4), cost DECIMAL(18,4), cost_av DECIMAL(18,4));
  DELETE FROM av_walk;
  SET p_qty = 0, p_av = 0;
  OPEN c;
  walk: LOOP
    FETCH c INTO v_doc, v_line, v_date, v_qty, v_cost;
    IF v_done THEN LEAVE walk; END IF;
    IF v_qty > 0 THEN
      SET v_value = v_value + v_qty * v_cost, p_qty = p_qty + v_qty;
      IF p_qty > 0 THEN SET p_av = ROUND(v_value / p_qty, 4); END IF;
      INSERT INTO av_walk VALUES (v_doc, v_line, v_date, v_qty, v_cost, v_cost);
    ELSE
      INSERT INTO av_walk VALUES (v_doc, v_line, v_date, v_qty, v_cost, p_av);
      SET p_qty = p_qty + v_qty, v_value = p_qty * p_av;
    END IF;
  END LOOP;
  CLOSE c;
END//

CREATE PROCEDURE get_max_date_RefreshAvCost_last()
  SELECT MAX(date_update) AS date_update FROM RefreshAvCost_last//

CREATE PROCEDURE get_max_date_RefreshAvCost_last_Of()
  SELECT MAX(date_end) AS date_update FROM minovio_cost_corr_log WHERE is_finished = 1//

CREATE PROCEDURE get_RefreshAvCost_warehouses()
  SELECT warehouse_id, name FROM Warehouse ORDER BY name//

-- Posted receipt lines in the range whose quantity was changed and that have no container code.
CREATE PROCEDURE Get_av_container_check(StartTime DATETIME, EndTime DATETIME, WarehouseId INT)
  SELECT DISTINCT p.doc_id, p.line_id, p.item_id FROM costinfo_history h
    JOIN doc_pc p ON p.doc_id = h.doc_id AND p.line_id = h.line_id
  WHERE h.qty_new <> h.qty_old AND p.container_code IS NULL
    AND p.int_doc_date BETWEEN StartTime AND EndTime AND (WarehouseId IS NULL OR p.wh_id = WarehouseId)//

-- Posted receipt lines in the range whose quantity was changed and that have no consumption correction.
CREATE PROCEDURE get_Container_av_check(StartTime DATETIME, EndTime DATETIME, WarehouseId INT)
  SELECT DISTINCT h.doc_id, h.line_id, h.item_id FROM costinfo_history h
  WHERE h.qty_new <> h.qty_old AND h.corr_doc_id IS NULL
    AND h.doc_date BETWEEN StartTime AND EndTime AND (WarehouseId IS NULL OR h.wh_id = WarehouseId)//

-- The positions of a wrong-cost search, each with the day its costs go wrong from.
CREATE PROCEDURE RefreshAvCost_GetLiveStore_DK_av(RefreshTime DATETIME(6), Who INT)
  SELECT wh_id, item_id, one_dnd FROM stowrongcosts
  WHERE run_date = RefreshTime AND user_id = Who AND status = 0 ORDER BY one_dnd, wh_id, item_id//

-- The positions whose stock moved since the day, each with the day of its first move since then.
CREATE PROCEDURE RefreshAvCost_GetLiveStore_DK_av_WahRefreshed(end_time DATETIME)
  SELECT wh_id, item_id, MIN(int_doc_date) AS one_dnd FROM doc_pc
  WHERE line_id > 0 AND int_doc_date >= end_time GROUP BY wh_id, item_id ORDER BY one_dnd, wh_id, item_id//

-- Adds to the run the positions to recalculate that it does not have yet, and gives the number not written yet. Manual mode: the
-- items of the receipt (from its date) or of the cost-correction document (from get_new_cost_corr_date); else the
-- wrong-cost positions of the run whose costs go wrong from StartTime, or every position that moved in the range.
CREATE PROCEDURE RefreshAvCost_Prepare_Rows(StartTime DATETIME, EndTime DATETIME, ReceiptId NVARCHAR(200),
  CostCorrId NVARCHAR(200), Mode VARCHAR(50), RefreshTime DATETIME(6), Who INT, WarehouseId INT, UseWrongCosts TINYINT(1))
BEGIN
  IF Mode = 'Manual_Correction' AND ReceiptId IS NOT NULL THEN
    INSERT IGNORE INTO RefreshAvCost_Pos (refresh_time, user_id, wh_id, item_id, start_time)
    SELECT DISTINCT RefreshTime, Who, wh_id, item_id, int_doc_date FROM doc_pc
    WHERE doc_id = ReceiptId AND line_id > 0 AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  ELSEIF Mode = 'Manual_Correction' THEN
    INSERT IGNORE INTO RefreshAvCost_Pos (refresh_time, user_id, wh_id, item_id, start_time)
    SELECT DISTINCT RefreshTime, Who, wh_id, item_id, get_new_cost_corr_date(CostCorrId) FROM minovio_cost_corr
    WHERE doc_id = CostCorrId AND line_id > 0 AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  ELSEIF UseWrongCosts THEN
    INSERT IGNORE INTO RefreshAvCost_Pos (refresh_time, user_id, wh_id, item_id, start_time)
    SELECT RefreshTime, Who, wh_id, item_id, one_dnd FROM stowrongcosts
    WHERE run_date = RefreshTime AND user_id = Who AND status = 0 AND one_dnd = StartTime
      AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  ELSE
    INSERT IGNORE INTO RefreshAvCost_Pos (refresh_time, user_id, wh_id, item_id, start_time)
    SELECT DISTINCT RefreshTime, Who, wh_id, item_id, StartTime FROM doc_pc
    WHERE line_id > 0 AND int_doc_date >= StartTime AND (EndTime IS NULL OR int_doc_date <= EndTime)
      AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  END IF;
  SELECT COUNT(*) AS count_row FROM RefreshAvCost_Pos
  WHERE refresh_time = RefreshTime AND user_id = Who AND is_written = 0 AND (WarehouseId IS NULL OR wh_id = WarehouseId);
END//

-- Recalculates the run's positions not written yet (each from its own start date) and keeps their issue lines with
-- the cost they carry and the recalculated average cost.
CREATE PROCEDURE RefreshAvCost_Write_Rows(StartTime DATETIME, WarehouseId INT, RefreshTime DATETIME(6), Who INT)
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_wh INT;
  DECLARE v_item NVARCHAR(50);
  DECLARE v_start DATETIME;
  DECLARE v_qty, v_av DECIMAL(18,4);
  DECLARE c CURSOR FOR
    SELECT wh_id, item_id, start_time FROM RefreshAvCost_Pos
    WHERE refresh_time = RefreshTime AND user_id = Who AND is_written = 0 AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  OPEN c;
  positions: LOOP
    FETCH c INTO v_wh, v_item, v_start;
    IF v_done THEN LEAVE positions; END IF;
    CALL RefreshAvCost_Walk(v_wh, v_item, NULL, v_qty, v_av);
    SET v_done = 0;
    INSERT IGNORE INTO RefreshAvCost_Rows (refresh_time, user_id, doc_id, line_id, wh_id, item_id, int_doc_date, qty, cost_old, cost_new)
    SELECT RefreshTime, Who, doc_id, line_id, v_wh, v_item, int_doc_date, qty, cost, cost_av FROM av_walk
    WHERE qty < 0 AND int_doc_date >= v_start;
    UPDATE RefreshAvCost_Pos SET is_written = 1
    WHERE refresh_time = RefreshTime AND user_id = Who AND wh_id = v_wh AND item_id = v_item;
  END LOOP;
  CLOSE c;
END//

-- The issue documents of the run that carry a cost other than the recalculated one and have no correction yet.
CREATE PROCEDURE RefreshAvCost_Get_Corr_Docs(StartTime DATETIME, EndTime DATETIME, RefreshTime DATETIME(6), Who INT,
  WarehouseId INT)
  SELECT doc_id AS doc_pc_id FROM RefreshAvCost_Rows
  WHERE refresh_time = RefreshTime AND user_id = Who AND corr_doc_id IS NULL AND NOT cost_old <=> cost_new
    AND (StartTime IS NULL OR int_doc_date >= StartTime) AND (EndTime IS NULL OR int_doc_date <= EndTime)
    AND (WarehouseId IS NULL OR wh_id = WarehouseId)
  GROUP BY doc_id ORDER BY MIN(int_doc_date), doc_id//

-- Corrects one issue document of the run (script Minovio_Cost_Check_Row): a cost-correction document with the old and
-- new cost of its wrongly costed lines, the new cost written on the lines. In its own transaction unless the caller
-- has one open.
CREATE PROCEDURE RefreshAvCost_Check_Row(DocPcId NVARCHAR(50), RefreshTime DATETIME(6), Who INT, InTransaction TINYINT(1))
BEGIN
  DECLARE v_lines INT;
  DECLARE v_corr NVARCHAR(100) DEFAULT CONCAT('CC-', DocPcId, '-', DATE_FORMAT(RefreshTime, '%Y%m%d%H%i%s'));
  IF NOT InTransaction THEN START TRANSACTION; END IF;
  SELECT COUNT(*) INTO v_lines FROM RefreshAvCost_Rows
  WHERE refresh_time = RefreshTime AND user_id = Who AND doc_id = DocPcId AND corr_doc_id IS NULL AND NOT cost_old <=> cost_new;
  IF v_lines > 0 THEN
    INSERT INTO minovio_cost_corr (doc_id, line_id, doc_date, wh_id, doc_pc_id, refresh_time, user_id)
    SELECT v_corr, 0, int_doc_date, wh_id, doc_id, RefreshTime, Who FROM doc_pc WHERE doc_id = DocPcId AND line_id = 0;
    INSERT INTO minovio_cost_corr (doc_id, line_id, doc_date, wh_id, doc_pc_id, item_id, qty, cost_old, cost_new, refresh_time, user_id)
    SELECT v_corr, line_id, int_doc_date, wh_id, doc_id, item_id, qty, cost_old, cost_new, RefreshTime, Who FROM RefreshAvCost_Rows
    WHERE refresh_time = RefreshTime AND user_id = Who AND doc_id = DocPcId AND corr_doc_id IS NULL AND NOT cost_old <=> cost_new;
    UPDATE doc_pc p JOIN RefreshAvCost_Rows r ON r.doc_id = p.doc_id AND r.line_id = p.line_id
    SET p.cost = r.cost_new, r.corr_doc_id = v_corr
    WHERE r.refresh_time = RefreshTime AND r.user_id = Who AND r.doc_id = DocPcId AND r.corr_doc_id IS NULL
      AND NOT r.cost_old <=> r.cost_new;
  END IF;
  IF NOT InTransaction THEN COMMIT; END IF;
  SELECT v_lines > 0 AS is_db_changed, 1 AS result;
END//

-- Opens the log of a recalculation written into the database, with the number of positions that moved in the range.
CREATE PROCEDURE RefreshAvCost_PrepareLog(StartTime DATETIME, EndTime DATETIME, Who INT, WarehouseId INT)
  INSERT INTO minovio_cost_corr_log (date_start, date_end, user_id, wh_id, count_row)
  SELECT StartTime, EndTime, Who, WarehouseId, COUNT(*) FROM (
    SELECT DISTINCT wh_id, item_id FROM doc_pc
    WHERE line_id > 0 AND int_doc_date BETWEEN StartTime AND EndTime AND (WarehouseId IS NULL OR wh_id = WarehouseId)) x//

-- Recalculates the average cost of every position that moved in the range and writes it into the database: the cost
-- of its issues in the range and its average cost and quantity at EndTime (av_cost); counts the positions done in the
-- log. Its one value is whether it failed.
CREATE PROCEDURE rsp_NEW_PROC_5_RECALC_COST(LogId INT, WarehouseId INT, Who INT, RefreshTime DATETIME(6),
  StartTime DATETIME, EndTime DATETIME)
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_wh INT;
  DECLARE v_item NVARCHAR(50);
  DECLARE v_qty, v_av DECIMAL(18,4);
  DECLARE c CURSOR FOR
    SELECT DISTINCT wh_id, item_id FROM doc_pc
    WHERE line_id > 0 AND int_doc_date BETWEEN StartTime AND EndTime AND (WarehouseId IS NULL OR wh_id = WarehouseId);
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  UPDATE minovio_cost_corr_log SET refresh_time = RefreshTime, count_row_step = 0 WHERE log_id = LogId;
  OPEN c;
  positions: LOOP
    FETCH c INTO v_wh, v_item;
    IF v_done THEN LEAVE positions; END IF;
    CALL RefreshAvCost_Walk(v_wh, v_item, EndTime, v_qty, v_av);
    SET v_done = 0;
    UPDATE doc_pc p JOIN av_walk w ON w.doc_id = p.doc_id AND w.line_id = p.line_id
    SET p.cost = w.cost_av
    WHERE w.qty < 0 AND w.int_doc_date >= StartTime AND NOT p.cost <=> w.cost_av;
    INSERT INTO av_cost (wh_id, item_id, qty, av_cost, date_update) VALUES (v_wh, v_item, v_qty, v_av, EndTime)
    ON DUPLICATE KEY UPDATE qty = VALUES(qty), av_cost = VALUES(av_cost), date_update = VALUES(date_update);
    UPDATE minovio_cost_corr_log
    SET count_row_step = count_row_step + 1,
        doc_pc_id = (SELECT doc_id FROM av_walk ORDER BY int_doc_date DESC, doc_id DESC LIMIT 1)
    WHERE log_id = LogId;
  END LOOP;
  CLOSE c;
  UPDATE minovio_cost_corr_log SET is_finished = 1 WHERE log_id = LogId;
  SELECT 0 AS is_error;
END//

-- The cost-correction documents of the run not pushed to DM yet.
CREATE PROCEDURE RefreshAvCost_Get_DM_Corrections(RefreshTime DATETIME(6), Who INT)
  SELECT doc_id FROM minovio_cost_corr
  WHERE line_id = 0 AND refresh_time = RefreshTime AND user_id = Who AND sent_dm = 0 ORDER BY doc_id//

-- Ends a refresh run with corrections: its warehouses are refreshed up to the run.
CREATE PROCEDURE spWriteLogAutoCorrect(RefreshTime DATETIME(6), Who INT)
  INSERT INTO RefreshAvCost_last (wh_id, date_update, user_id)
  SELECT DISTINCT wh_id, RefreshTime, Who FROM RefreshAvCost_Pos WHERE refresh_time = RefreshTime AND user_id = Who
  ON DUPLICATE KEY UPDATE date_update = VALUES(date_update), user_id = VALUES(user_id)//

-- The start of a wrong-cost search moves back to the date of the earliest receipt whose price or quantity was
-- changed since then.
CREATE PROCEDURE sp_join_costinfo_history(d_start DATETIME, p_i_warehouse_id INT)
  SELECT LEAST(d_start, IFNULL(MIN(doc_date), d_start)) AS date_start FROM costinfo_history
  WHERE changed_at >= d_start AND (p_i_warehouse_id IS NULL OR wh_id = p_i_warehouse_id)//

-- Checks one item at each warehouse (or the one given): an issue whose written cost differs from the average cost
-- over the stock moves is wrong; a position with wrong issues is kept for the search (run d_date) with the day of
-- its first wrong issue.
CREATE PROCEDURE sp_update_stowrongcosts(p_i_warehouse_id INT, p_vc_Item_ID NVARCHAR(50), d_date DATETIME(6), i_user_id INT)
BEGIN
  DECLARE v_done INT DEFAULT 0;
  DECLARE v_wh INT;
  DECLARE v_qty, v_av DECIMAL(18,4);
  DECLARE c CURSOR FOR
    SELECT DISTINCT wh_id FROM doc_pc
    WHERE item_id = p_vc_Item_ID AND line_id > 0 AND (p_i_warehouse_id IS NULL OR wh_id = p_i_warehouse_id);
  DECLARE CONTINUE HANDLER FOR NOT FOUND SET v_done = 1;
  OPEN c;
  warehouses: LOOP
    FETCH c INTO v_wh;
    IF v_done THEN LEAVE warehouses; END IF;
    CALL RefreshAvCost_Walk(v_wh, p_vc_Item_ID, NULL, v_qty, v_av);
    SET v_done = 0;
    INSERT INTO stowrongcosts (run_date, user_id, wh_id, item_id, one_dnd, wrong_lines)
    SELECT d_date, i_user_id, v_wh, p_vc_Item_ID, MIN(int_doc_date), COUNT(*) FROM av_walk
    WHERE qty < 0 AND NOT cost <=> cost_av HAVING COUNT(*) > 0;
  END LOOP;
  CLOSE c;
END//

-- After a search, the open wrong costs of the user's earlier searches are disposed of: the new list replaces them.
CREATE PROCEDURE sp_run_StowrongCost_auto_dispose(d_date DATETIME(6), i_user_id INT)
  UPDATE stowrongcosts SET status = 1 WHERE user_id = i_user_id AND run_date < d_date AND status = 0//

DELIMITER ;
