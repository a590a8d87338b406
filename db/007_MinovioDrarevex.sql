-- Stand-in for the ERP database objects of 007_MinovioDrarevex: the stock-lock sheet (Inventory header, Inventory_Locked
-- rows per warehouse) with the stock held in each locator. Warehouses and users come from common.sql.

-- Sheet header: check-in/check-out dates and the note shown as "Nama Gudang".
CREATE TABLE Inventory (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  check_in DATETIME NULL,
  check_out DATETIME NULL,
  warehouse NVARCHAR(500) NULL,
  is_confirmed INT NOT NULL DEFAULT 0,
  user_id INT NULL
);

-- Products that can be locked.
CREATE TABLE Inventory_Item (
  inventory_id NVARCHAR(50) NOT NULL PRIMARY KEY,
  name NVARCHAR(200) NOT NULL
);

-- Locators (physical storages) of a warehouse.
CREATE TABLE Locator (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  locator_code NVARCHAR(50) NOT NULL,
  name NVARCHAR(200) NULL,
  warehouse_id INT NULL
);

-- Stock of one product held in a locator.
CREATE TABLE Inventory_Stock (
  locator_id INT NOT NULL PRIMARY KEY,
  inventory_id NVARCHAR(50) NOT NULL,
  qty DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- Locked rows of a sheet (item_code is the product, read as inventory_id). Before the header is saved they are kept
-- under the session's systemdate and user (Inventory_ID NULL); sp_Insertinventory hands them to the new header.
CREATE TABLE Inventory_Locked (
  Inventory_Locked_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Inventory_ID INT NULL,
  systemdate DATETIME(6) NULL,
  user_id INT NULL,
  warehouse_id INT NOT NULL,
  item_code NVARCHAR(50) NOT NULL,
  user_name NVARCHAR(50) NULL,
  inventory_appearance_id DECIMAL(18,2) NULL,
  `percent` DECIMAL(18,4) NULL,
  qty_locked DECIMAL(18,4) NULL,
  remarks NVARCHAR(200) NULL,
  KEY IX_Inventory_Locked_Sheet (Inventory_ID, warehouse_id)
);

INSERT INTO Warehouse (warehouse_id, name) VALUES (NULL, 'Gudang Barat');
INSERT INTO Inventory_Item (inventory_id, name) VALUES
  ('BRG-001', 'Beras 5 kg'), ('BRG-002', 'Minyak Goreng 1 L'), ('BRG-003', 'Gula Pasir 1 kg');
INSERT INTO Locator (locator_code, name, warehouse_id) VALUES
  ('A-01', 'Rak A-01', 1), ('A-02', 'Rak A-02', 1), ('A-03', 'Rak A-03', 1),
  ('B-01', 'Rak B-01', (SELECT MAX(id) FROM Warehouse WHERE name = 'Gudang Barat')),
  ('B-02', 'Rak B-02', (SELECT MAX(id) FROM Warehouse WHERE name = 'Gudang Barat'));
INSERT INTO Inventory_Stock (locator_id, inventory_id, qty)
  SELECT id, CASE locator_code WHEN 'A-01' THEN 'BRG-001' WHEN 'A-02' THEN 'BRG-002' WHEN 'A-03' THEN 'BRG-003'
                               WHEN 'B-01' THEN 'BRG-001' ELSE 'BRG-002' END,
         CASE locator_code WHEN 'A-01' THEN 200 WHEN 'A-02' THEN 80 WHEN 'A-03' THEN 50 WHEN 'B-01' THEN 400 ELSE 60 END
  FROM Locator;

DELIMITER //

-- Warehouses of the sheet; islocked when the saved sheet holds rows there.
CREATE PROCEDURE sp_SelectInventory_LockedByInventoryID(IN i_inventory_id INT, IN i_user_id INT)
BEGIN
  SELECT w.id, w.name AS warehouse,
         EXISTS (SELECT 1 FROM Inventory_Locked l WHERE l.Inventory_ID = i_inventory_id AND l.warehouse_id = w.id) AS islocked
  FROM Warehouse w ORDER BY w.id;
END //

-- Stock per locator; id is the locator, warehouse the product name.
CREATE PROCEDURE sp_SelectInventoryForLookup()
BEGIN
  SELECT s.locator_id AS id, i.name AS warehouse, s.locator_id, c.warehouse_id, s.qty, s.inventory_id
  FROM Inventory_Stock s JOIN Locator c ON c.id = s.locator_id JOIN Inventory_Item i ON i.inventory_id = s.inventory_id
  ORDER BY c.warehouse_id, c.locator_code;
END //

CREATE PROCEDURE sp_SelectLocatorForLookup()
BEGIN
  SELECT id, locator_code, name AS warehouse, warehouse_id FROM Locator ORDER BY locator_code;
END //

-- Users as picked in the rows: the user id as text, the name shown.
CREATE PROCEDURE sp_GetActiveUser()
BEGIN
  SELECT CAST(USER_ID AS CHAR) AS username, USER_NAME AS warehouse FROM TB_SC_USER ORDER BY USER_ID;
END //

CREATE PROCEDURE sp_SelectInventoryByID(IN i_inventory_id INT)
BEGIN
  SELECT check_in, check_out, warehouse, is_confirmed FROM Inventory WHERE id = i_inventory_id;
END //

-- Rows of one warehouse of the sheet (or of the unsaved sheet of this session and user), with the locator and
-- stock that hold the product in that warehouse.
CREATE PROCEDURE sp_SelectDetailsByDrarevexAndWarehouseID(IN i_inventory_id INT, IN v_systemdate DATETIME(6),
  IN i_user_id INT, IN iWarehouse_ID INT)
BEGIN
  SELECT l.Inventory_Locked_ID AS id, l.item_code AS inventory_id, s.locator_id, s.qty, l.`percent`, l.qty_locked, l.user_name,
         l.inventory_appearance_id, l.remarks, i.name AS warehouse
  FROM Inventory_Locked l
  LEFT JOIN Inventory_Item i ON i.inventory_id = l.item_code
  LEFT JOIN Inventory_Stock s ON s.locator_id = (SELECT MIN(s2.locator_id) FROM Inventory_Stock s2
      JOIN Locator c ON c.id = s2.locator_id WHERE c.warehouse_id = l.warehouse_id AND s2.inventory_id = l.item_code)
  WHERE l.warehouse_id = iWarehouse_ID
    AND (l.Inventory_ID = i_inventory_id
         OR (i_inventory_id IS NULL AND l.Inventory_ID IS NULL AND l.systemdate = v_systemdate AND l.user_id = i_user_id))
  ORDER BY l.Inventory_Locked_ID;
END //

CREATE PROCEDURE sp_DeleteTemporaryByUser(IN v_systemdate DATETIME(6), IN i_user_id INT)
BEGIN
  DELETE FROM Inventory_Locked WHERE Inventory_ID IS NULL AND systemdate = v_systemdate AND user_id = i_user_id;
END //

-- New header; the session's unsaved rows join it. Its first result is the new id.
CREATE PROCEDURE sp_Insertinventory(IN dCheck_in DATETIME, IN dCheck_out DATETIME, IN v_systemdate DATETIME(6),
  IN i_user_id INT, IN txtWarehouse NVARCHAR(500))
BEGIN
  DECLARE new_id INT;
  INSERT INTO Inventory (check_in, check_out, warehouse, is_confirmed, user_id)
    VALUES (dCheck_in, dCheck_out, txtWarehouse, 0, i_user_id);
  SET new_id = LAST_INSERT_ID();
  UPDATE Inventory_Locked SET Inventory_ID = new_id, systemdate = NULL
    WHERE Inventory_ID IS NULL AND systemdate = v_systemdate AND user_id = i_user_id;
  SELECT new_id AS is_id;
END //

CREATE PROCEDURE sp_Updateinventory(IN dCheck_in DATETIME, IN dCheck_out DATETIME, IN i_user_id INT,
  IN txtWarehouse NVARCHAR(500), IN i_inventory_id INT)
BEGIN
  UPDATE Inventory SET check_in = dCheck_in, check_out = dCheck_out, warehouse = txtWarehouse, user_id = i_user_id
    WHERE id = i_inventory_id;
END //

-- Run on confirm: drops the rows that lock nothing (qty_locked empty or 0), so the sheet keeps only real locks.
CREATE PROCEDURE sp_DeleteDetailsByInventoryID(IN i_inventory_id INT)
BEGIN
  DELETE FROM Inventory_Locked WHERE Inventory_ID = i_inventory_id AND IFNULL(qty_locked, 0) = 0;
END //

CREATE PROCEDURE sp_ConfirmUnConfirmByInventoryID(IN i_inventory_id INT)
BEGIN
  UPDATE Inventory SET is_confirmed = 1 - is_confirmed WHERE id = i_inventory_id;
END //

CREATE PROCEDURE sp_InsertInventory_Locked(IN i_inventory_id INT, IN v_systemdate DATETIME(6), IN iWarehouse_ID INT,
  IN vInventory_ID NVARCHAR(50), IN vUser_Name NVARCHAR(50), IN dAppearance DECIMAL(18,2), IN dPercent DECIMAL(18,4),
  IN dQty_Locked DECIMAL(18,4), IN txtremarks NVARCHAR(200), IN i_user_id INT)
BEGIN
  INSERT INTO Inventory_Locked (Inventory_ID, systemdate, user_id, warehouse_id, item_code, user_name,
      inventory_appearance_id, `percent`, qty_locked, remarks)
    VALUES (i_inventory_id, v_systemdate, i_user_id, iWarehouse_ID, vInventory_ID, vUser_Name, dAppearance, dPercent,
      dQty_Locked, txtremarks);
  SELECT LAST_INSERT_ID() AS id;
END //

CREATE PROCEDURE sp_UpdateInventory_Locked(IN iInventory_Locked_ID INT, IN i_inventory_id INT,
  IN v_systemdate DATETIME(6), IN iWarehouse_ID INT, IN vInventory_ID NVARCHAR(50), IN vUser_Name NVARCHAR(50),
  IN dAppearance DECIMAL(18,2), IN dPercent DECIMAL(18,4), IN dQty_Locked DECIMAL(18,4), IN txtremarks NVARCHAR(200),
  IN i_user_id INT)
BEGIN
  UPDATE Inventory_Locked SET Inventory_ID = i_inventory_id, systemdate = v_systemdate, warehouse_id = iWarehouse_ID,
      item_code = vInventory_ID, user_name = vUser_Name, inventory_appearance_id = dAppearance,
      `percent` = dPercent, qty_locked = dQty_Locked, remarks = txtremarks, user_id = i_user_id
    WHERE Inventory_Locked_ID = iInventory_Locked_ID;
END //

-- Warehouses to copy from: every warehouse but the given one.
CREATE PROCEDURE sp_SelectWarehouseForCopy(IN iWarehouse_ID INT)
BEGIN
  SELECT id, name AS warehouse FROM Warehouse WHERE id <> iWarehouse_ID ORDER BY name;
END //

-- Copies the sheet's rows of one warehouse into another, for the products stocked there and not yet on the sheet;
-- the locked quantity follows the percent on the stock of the target warehouse. An unsaved sheet (-1) is the
-- session's rows (systemdate, user).
CREATE PROCEDURE sp_CopyInventory_LockedFromWarehouse(IN i_inventory_id INT, IN v_systemdate DATETIME(6),
  IN iFromWarehouse_ID INT, IN iWarehouse_ID INT, IN i_user_id INT)
BEGIN
  INSERT INTO Inventory_Locked (Inventory_ID, systemdate, user_id, warehouse_id, item_code, user_name,
      inventory_appearance_id, `percent`, qty_locked, remarks)
    SELECT NULLIF(i_inventory_id, -1), IF(i_inventory_id = -1, v_systemdate, NULL), i_user_id, iWarehouse_ID,
           l.item_code, l.user_name, l.inventory_appearance_id, l.`percent`,
           (100 - IFNULL(l.`percent`, 0)) / 100 * s.qty, l.remarks
    FROM Inventory_Locked l
    JOIN Inventory_Stock s ON s.locator_id = (SELECT MIN(s2.locator_id) FROM Inventory_Stock s2
        JOIN Locator c ON c.id = s2.locator_id WHERE c.warehouse_id = iWarehouse_ID AND s2.inventory_id = l.item_code)
    WHERE l.warehouse_id = iFromWarehouse_ID
      AND (l.Inventory_ID = i_inventory_id
           OR (i_inventory_id = -1 AND l.Inventory_ID IS NULL AND l.systemdate = v_systemdate AND l.user_id = i_user_id))
      AND NOT EXISTS (SELECT 1 FROM Inventory_Locked t WHERE t.warehouse_id = iWarehouse_ID AND t.item_code = l.item_code
           AND (t.Inventory_ID = i_inventory_id
                OR (i_inventory_id = -1 AND t.Inventory_ID IS NULL AND t.systemdate = v_systemdate AND t.user_id = i_user_id)));
END //

DELIMITER ;
