-- Stand-in for the ERP database objects of 014_PluginForms' forms and controls: the product master (types, units,
-- groups, products and their barcodes), the tax GS1 barcode list, stock movements with their reports, product photos,
-- the record archive (TB_EB_*), the comments on a record, the state drug registry and the e-receipt districts. Warehouses and users come from common.sql, the file
-- register TB_ARCHIVE_INFO from 012. The report.* procedures live in the database `report` (see db/README.md).

-- ---------------------------------------------------------------- product master (FCreateProduct)

CREATE TABLE TABLE_UNIT (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UNIT_NAME NVARCHAR(50) NOT NULL
);

-- Product types; a type may have a parent (the type tree).
CREATE TABLE TABLE_PRODUCT_TYPE (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  CODE NVARCHAR(50) NOT NULL,
  NAME NVARCHAR(200) NOT NULL,
  PARENT_ID INT NULL,
  IS_DEFAULT TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE TABLE_WAREHOUSE (
  ID INT NOT NULL PRIMARY KEY,
  WAREHOUSE_NAME NVARCHAR(200) NOT NULL,
  IS_BEING_USED_FOR_INVOICE TINYINT(1) NOT NULL DEFAULT 0,
  IS_NONACTIVE TINYINT(1) NOT NULL DEFAULT 0
);

-- A product group (one product, GROUP_NUM its number) and its products, one a barcode.
CREATE TABLE TABLE_GROUP (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GROUP_NUM NVARCHAR(200) NOT NULL,
  PRODUCT_TYPE_ID INT NULL,
  GROUP_NAME NVARCHAR(200) NOT NULL,
  START_PRODUCT_ID INT NULL,
  ADD_INFO NVARCHAR(200) NULL,
  PRODUCT_QTY DECIMAL(18,2) NULL,
  AVG_BUYING_PRICE_NO_VAT DECIMAL(18,2) NULL,
  SERIES_NUMBER NVARCHAR(50) NULL,
  IMPORTED_DATE DATETIME NULL,
  IS_WHOLE_SALE TINYINT(1) NOT NULL DEFAULT 0,
  SALE_PRICE DECIMAL(18,2) NULL,
  INSERT_USER INT NULL,
  INSERT_USER_TERMINAL NVARCHAR(500) NULL,
  CONSTRAINT IX_TABLE_GROUP3 UNIQUE (GROUP_NUM)
);

CREATE TABLE TABLE_PRODUCT (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  GROUP_NUM NVARCHAR(200) NOT NULL,
  BAR_CODE NVARCHAR(200) NULL,
  PRODUCT_TYPE_ID INT NULL,
  MIN_PRICE DECIMAL(18,2) NULL,
  IS_WHOLESALER TINYINT(1) NOT NULL DEFAULT 0,
  QUANTITY_PER_UNIT DECIMAL(18,2) NULL,
  UNIT_ID INT NULL,
  INSERT_USER INT NULL,
  INSERT_USER_TERMINAL NVARCHAR(500) NULL
);

-- The type picker of the form (its list is the types, shown by name).
CREATE VIEW V_TABLE_GROUP AS SELECT t.ID, t.NAME, t.NAME AS GROUP_NAME, t.PARENT_ID FROM TABLE_PRODUCT_TYPE t;
CREATE VIEW V_TABLE_PRODUCT_TYPE_M_TREE AS SELECT t.ID, t.NAME, t.PARENT_ID FROM TABLE_PRODUCT_TYPE t;
CREATE VIEW FVIEW_PRODUCTTYPE AS SELECT t.ID, t.CODE, t.NAME, t.IS_DEFAULT FROM TABLE_PRODUCT_TYPE t;

INSERT INTO TABLE_UNIT (ID, UNIT_NAME) VALUES (1, 'ширхэг'), (2, 'хайрцаг'), (3, 'шил');
INSERT INTO TABLE_PRODUCT_TYPE (ID, CODE, NAME, PARENT_ID, IS_DEFAULT) VALUES
  (1, 'EM', 'Эм', NULL, 1), (2, 'EMH', 'Эмнэлгийн хэрэгсэл', NULL, 0), (3, 'ANT', 'Антибиотик', 1, 0);
INSERT INTO TABLE_WAREHOUSE (ID, WAREHOUSE_NAME, IS_BEING_USED_FOR_INVOICE, IS_NONACTIVE) VALUES
  (1, 'Төв агуулах', 1, 0), (2, 'Салбар агуулах', 0, 0);
INSERT INTO TABLE_GROUP (ID, GROUP_NUM, PRODUCT_TYPE_ID, GROUP_NAME, START_PRODUCT_ID, PRODUCT_QTY, SALE_PRICE) VALUES
  (1, 'G0001', 1, 'Парацетамол 500мг', 1, 10, 1200);
INSERT INTO TABLE_PRODUCT (GROUP_NUM, BAR_CODE, PRODUCT_TYPE_ID, MIN_PRICE, QUANTITY_PER_UNIT, UNIT_ID) VALUES
  ('G0001', '8650000000017', 1, 1000, 10, 2);

-- ---------------------------------------------------------------- tax GS1 barcode list (FGS1CodeList)

CREATE TABLE _tatvar_tbl (
  barcode NVARCHAR(50) NOT NULL PRIMARY KEY,
  tatvar_ner NVARCHAR(200) NOT NULL,
  torol NVARCHAR(100) NULL
);

INSERT INTO _tatvar_tbl (barcode, tatvar_ner, torol) VALUES
  ('8650000000017', 'Парацетамол 500мг', 'Эм'),
  ('8650000000024', 'Аспирин 100мг', ''),
  ('8650000000031', 'Витамин C 100мг', NULL);

-- ---------------------------------------------------------------- stock movements (FProductUldThruHistory, FProductMovesByAvg)

CREATE TABLE DOCUMENT_TYPE (
  ID INT NOT NULL PRIMARY KEY,
  NAME NVARCHAR(100) NOT NULL
);

-- One movement of a product group in a warehouse, with the document that made it and its e-invoice.
CREATE TABLE PRODUCT_MOVE (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  WAREHOUSE_ID INT NOT NULL,
  GROUP_NUM NVARCHAR(200) NOT NULL,
  TRANSACTION_DATE DATETIME NOT NULL,
  DOCUMENT_TYPE_ID INT NOT NULL,
  DOCUMENT_ID NVARCHAR(50) NULL,
  DOCUMENT_NUMBER NVARCHAR(50) NULL,
  EL_DOCUMENT_ID NVARCHAR(50) NULL,
  EL_DOCUMENT_DATE DATETIME NULL,
  INCOME_QUANTITY DECIMAL(18,2) NOT NULL DEFAULT 0,
  OUTCOME_QUANTITY DECIMAL(18,2) NOT NULL DEFAULT 0,
  RESERVED_QUANTITY DECIMAL(18,2) NOT NULL DEFAULT 0
);

INSERT INTO DOCUMENT_TYPE (ID, NAME) VALUES
  (1, 'Орлогын падаан'), (2, 'Зарлагын падаан'), (3, 'Борлуулалт'), (4, 'Шилжүүлэг'), (5, 'Захиалга'),
  (12, 'Худалдан авалтын буцаалт');
INSERT INTO PRODUCT_MOVE (WAREHOUSE_ID, GROUP_NUM, TRANSACTION_DATE, DOCUMENT_TYPE_ID, DOCUMENT_ID, DOCUMENT_NUMBER,
                          EL_DOCUMENT_ID, EL_DOCUMENT_DATE, INCOME_QUANTITY, OUTCOME_QUANTITY, RESERVED_QUANTITY) VALUES
  (1, 'G0001', '2026-01-05 09:00', 1, 'IN-1', 'ОП-0001', NULL, NULL, 100, 0, 0),
  (1, 'G0001', '2026-01-06 11:00', 3, 'S-1', 'Б-0001', 'EB-1', '2026-01-06 11:05', 0, 12, 0),
  (1, 'G0001', '2026-01-06 15:00', 3, 'S-2', 'Б-0002', 'EB-2', '2026-01-06 15:02', 0, 8, 0),
  (1, 'G0001', '2026-01-07 10:00', 4, 'T-1', 'Ш-0001', NULL, NULL, 0, 30, 0),
  (1, 'G0001', '2026-01-07 12:00', 5, 'R-1', 'З-0001', NULL, NULL, 0, 0, 5),
  (1, 'G0001', '2026-01-08 10:00', 12, 'PR-1', 'Б-0003', 'EB-3', '2026-01-08 10:10', 0, 10, 0),
  (2, 'G0001', '2026-01-07 10:00', 4, 'T-1', 'Ш-0001', NULL, NULL, 30, 0, 0),
  (2, 'G0001', '2026-01-08 13:00', 3, 'S-3', 'Б-0004', 'EB-4', '2026-01-08 13:01', 0, 6, 0);

-- The report database reads the main database's tables through views (a view keeps the database it was made in).
CREATE VIEW report.Warehouse AS SELECT * FROM Warehouse;
CREATE VIEW report.TABLE_GROUP AS SELECT * FROM TABLE_GROUP;
CREATE VIEW report.PRODUCT_MOVE AS SELECT * FROM PRODUCT_MOVE;

-- The last day each warehouse's movement report ran up to; the next report starts the day after.
CREATE TABLE report.report_product_moves_run (
  warehouse_id INT NOT NULL PRIMARY KEY,
  date_max DATETIME NOT NULL
);

-- ---------------------------------------------------------------- product photo tiles (_ProductPhotoGrid)

-- What the host fills the tile grid's product list with: each group's name, type, price and stock over all warehouses.
CREATE VIEW V_PRODUCT_PHOTO_GRID AS
  SELECT g.GROUP_NUM AS group_num, g.GROUP_NAME AS name, t.NAME AS categ, g.SALE_PRICE AS sale_price,
         (SELECT SUM(m.INCOME_QUANTITY - m.OUTCOME_QUANTITY) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = g.GROUP_NUM) AS uldegdel,
         g.PRODUCT_TYPE_ID AS parent_id
  FROM TABLE_GROUP g LEFT JOIN TABLE_PRODUCT_TYPE t ON t.ID = g.PRODUCT_TYPE_ID;

-- Photos and other files of a product group, by their name on the file server.
CREATE TABLE file_distribution (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  group_num NVARCHAR(50) NOT NULL,
  file_name NVARCHAR(500) NOT NULL
);

-- ---------------------------------------------------------------- record archive (ucArchive, FManageArchive, FShowFileHistory)

-- File types; FILE_STUFF lists the extensions that pick the type.
CREATE TABLE TB_EB_FILE (
  EB_FILE_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FILE_NAME NVARCHAR(100) NOT NULL,
  FILE_USAGE NVARCHAR(10) NOT NULL,
  FILE_STUFF NVARCHAR(200) NULL
);

-- A record's archive file (ARCHIVE_ID is the file's row in TB_ARCHIVE_INFO); status A active, D deleted.
CREATE TABLE TB_EB_ARCHIVE (
  EB_ARCHIVE_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ARCHIVE_STATUS CHAR(1) NOT NULL DEFAULT 'A',
  ARCHIVE_ID INT NOT NULL,
  ARCHIVE_NAME NVARCHAR(500) NULL,
  FILE_ID INT NULL,
  ZAGVAR_ID INT NULL,
  UPLOAD_USER INT NULL,
  UPLOAD_TIME DATETIME NULL,
  UPDATE_USER INT NULL
);

-- Downloads of an archive file.
CREATE TABLE TB_EB_ARCHIVE_HIST (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  EB_ARCHIVE_ID INT NOT NULL,
  USER_ID INT NOT NULL,
  CDATE DATETIME NOT NULL
);

INSERT INTO TB_EB_FILE (EB_FILE_ID, FILE_NAME, FILE_USAGE, FILE_STUFF) VALUES
  (1, 'Гэрээ', 'ADM', '.doc;.docx;.pdf'), (2, 'Зураг', 'ADM', '.jpg;.png;.gif;.tif'), (3, 'Бусад', 'ADM', '.txt;.zip');

-- ---------------------------------------------------------------- comments on a record (ucComments)

CREATE TABLE O_Officials (
  o_user_id INT NOT NULL PRIMARY KEY,
  lastname NVARCHAR(100) NULL,
  firstname NVARCHAR(100) NULL
);

-- A comment on record i_ID of module ModuleName; t_my_comment_file_id is its attached file in TB_ARCHIVE_INFO.
CREATE TABLE t_my_comment (
  t_my_comment_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  i_ID NVARCHAR(50) NOT NULL,
  ModuleName NVARCHAR(50) NOT NULL,
  description NVARCHAR(500) NULL,
  o_user_id INT NOT NULL,
  date_created DATETIME NOT NULL,
  t_my_comment_file_id INT NULL,
  download_count INT NOT NULL DEFAULT 0,
  last_download_user_id INT NULL,
  UpdatedUserID INT NULL
);

INSERT INTO O_Officials (o_user_id, lastname, firstname) VALUES (1, 'Бат', 'Дорж');

-- ---------------------------------------------------------------- state drug registry (FXYP_Druginfo_Suggest)

-- The state (XYP) drug registry as its web API answers it (GET_XYR_DRUGINFO through the Dravonix stand-in): trade name,
-- international name, form, dose, registry and programme codes, barcode, maker, packing, expiry, lot and payment type.
CREATE TABLE XYR_DRUGINFO (
  Code NVARCHAR(50) NOT NULL PRIMARY KEY,
  name NVARCHAR(200) NOT NULL,
  DrugInterName NVARCHAR(200) NULL,
  medecine_form_name NVARCHAR(100) NULL,
  Dosage NVARCHAR(100) NULL,
  take_amount_type_name NVARCHAR(100) NULL,
  standard_take_amount_name NVARCHAR(100) NULL,
  day_take_amount NVARCHAR(100) NULL,
  htmleh_code NVARCHAR(50) NULL,
  BarCode NVARCHAR(50) NULL,
  Company NVARCHAR(200) NULL,
  BagsIent NVARCHAR(100) NULL,
  OnExpire DATETIME NULL,
  DateLotNo NVARCHAR(50) NULL,
  MethodOfPayID INT NULL
);

INSERT INTO XYR_DRUGINFO VALUES
  ('XY-0001', 'Амоксициллин', 'Amoxicillin', 'капсул', '500мг', 'уух', '1 капсул', '3 удаа', 'ЭМД-101', '8650000001014',
   'Монос фарм', '20 капсул/хайрцаг', '2027-06-30', 'L2401', 1),
  ('XY-0002', 'Ибупрофен', 'Ibuprofen', 'шахмал', '200мг', 'уух', '1 шахмал', '2 удаа', 'ЭМД-102', '8650000001021',
   'Эм Импекс', '10 шахмал/хайрцаг', '2026-11-30', 'L2402', 2);

-- ---------------------------------------------------------------- e-receipt districts (FPosapi3_InstallerInstall)

CREATE TABLE district_province (
  code NVARCHAR(2) NOT NULL PRIMARY KEY,
  name NVARCHAR(100) NOT NULL
);

CREATE TABLE khoroo_soum (
  parent_code NVARCHAR(2) NOT NULL,
  code NVARCHAR(2) NOT NULL,
  name NVARCHAR(100) NOT NULL,
  PRIMARY KEY (parent_code, code)
);

INSERT INTO district_province (code, name) VALUES ('25', 'Улаанбаатар'), ('01', 'Архангай');
INSERT INTO khoroo_soum (parent_code, code, name) VALUES
  ('25', '01', 'Баянгол'), ('25', '02', 'Сүхбаатар'), ('01', '01', 'Эрдэнэбулган');

DELIMITER //

-- ---------------------------------------------------------------- drug registry procedures

-- The registry's answer (GET_XYR_DRUGINFO, asked through the web API).
CREATE PROCEDURE GET_XYR_DRUGINFO()
BEGIN
  SELECT x.* FROM XYR_DRUGINFO x ORDER BY x.name;
END //

-- The registry for creating a product: its rows with the product's name, barcode and remark.
CREATE PROCEDURE xyr_load()
BEGIN
  SELECT x.*, x.name AS PRODUCT_NAME, x.BarCode AS BAR_CODE, CONCAT_WS(', ', x.medecine_form_name, x.Dosage) AS ADD_INFO
  FROM XYR_DRUGINFO x ORDER BY x.name;
END //

-- ---------------------------------------------------------------- product master procedures

-- The next free group number: one past the highest numbered group, as G and four digits.
CREATE PROCEDURE api_pr_get_count_not_used_barcode()
BEGIN
  SELECT CONCAT('G', LPAD(IFNULL(MAX(CAST(SUBSTRING(g.GROUP_NUM, 2) AS UNSIGNED)), 0) + 1, 4, '0'))
  FROM TABLE_GROUP g WHERE g.GROUP_NUM REGEXP '^G[0-9]+$';
END //

-- Product groups with their first product, for a warehouse (p1).
CREATE PROCEDURE V_TABLE_PRODUCT_forCombo(IN p1 INT)
BEGIN
  SELECT g.ID, g.GROUP_NUM, g.PRODUCT_TYPE_ID, g.GROUP_NAME AS NAME, g.PRODUCT_QTY, g.START_PRODUCT_ID, p.MIN_PRICE,
         p.IS_WHOLESALER, p.UNIT_ID, p.QUANTITY_PER_UNIT, g.ADD_INFO, g.ID AS pr_code_id
  FROM TABLE_GROUP g
  LEFT JOIN TABLE_PRODUCT p ON p.ID = (SELECT MIN(p2.ID) FROM TABLE_PRODUCT p2 WHERE p2.GROUP_NUM = g.GROUP_NUM)
  ORDER BY g.GROUP_NUM;
END //

-- The same list, refreshed after the group module.
CREATE PROCEDURE gri_warehous_productgroup_id(IN p1 INT)
BEGIN
  CALL V_TABLE_PRODUCT_forCombo(p1);
END //

-- ---------------------------------------------------------------- stock history procedures

CREATE PROCEDURE `Get-App-Warehouse`(IN user_id INT)
BEGIN
  SELECT w.id AS warehouse_id, w.name AS warehouse_name FROM Warehouse w ORDER BY w.id;
END //

CREATE PROCEDURE `Get-Product-Prop`(IN GR_NUM NVARCHAR(200))
BEGIN
  SELECT g.GROUP_NAME, g.GROUP_NUM, g.PRODUCT_QTY FROM TABLE_GROUP g WHERE g.GROUP_NUM = GR_NUM;
END //

-- The movements of a group in a warehouse between two moments, each with the balance after it.
CREATE PROCEDURE `Get-Product-Thru-Uld-History`(IN GR_NUM NVARCHAR(200), IN date_from DATETIME, IN date_to DATETIME,
                                                 IN warehouse_id INT)
BEGIN
  SELECT m.TRANSACTION_DATE, m.DOCUMENT_ID, m.DOCUMENT_TYPE_ID, t.NAME AS DOCUMENT_TYPE_NAME, m.DOCUMENT_NUMBER,
         CASE WHEN m.DOCUMENT_TYPE_ID = 1 THEN m.DOCUMENT_NUMBER END AS INCOME_INVOICE_ID,
         CASE WHEN m.DOCUMENT_TYPE_ID IN (2, 3, 12) THEN m.DOCUMENT_NUMBER END AS CHARGE_INVOICE_ID,
         m.EL_DOCUMENT_ID, m.EL_DOCUMENT_DATE, m.INCOME_QUANTITY, m.OUTCOME_QUANTITY, m.RESERVED_QUANTITY,
         (SELECT IFNULL(SUM(b.INCOME_QUANTITY - b.OUTCOME_QUANTITY), 0) FROM PRODUCT_MOVE b
          WHERE b.GROUP_NUM = GR_NUM AND b.WAREHOUSE_ID = warehouse_id AND b.TRANSACTION_DATE < date_from)
         + SUM(m.INCOME_QUANTITY - m.OUTCOME_QUANTITY) OVER (ORDER BY m.TRANSACTION_DATE, m.ID) AS BALANCE_QUANTITY
  FROM PRODUCT_MOVE m JOIN DOCUMENT_TYPE t ON t.ID = m.DOCUMENT_TYPE_ID
  WHERE m.GROUP_NUM = GR_NUM AND m.WAREHOUSE_ID = warehouse_id AND m.TRANSACTION_DATE BETWEEN date_from AND date_to
  ORDER BY m.TRANSACTION_DATE, m.ID;
END //

-- ---------------------------------------------------------------- movement report procedures (database report)

CREATE PROCEDURE report.pr_get_warehouse(IN visiter_id INT)
BEGIN
  SELECT w.id AS Num, w.name AS Warehouse FROM Warehouse w ORDER BY w.id;
END //

CREATE PROCEDURE report.pr_get_params_report_product_moves(IN warehouse_id INT)
BEGIN
  SELECT r.date_max FROM report_product_moves_run r WHERE r.warehouse_id = warehouse_id;
END //

CREATE PROCEDURE report.pr_get_products_report_product_moves(IN group_num NVARCHAR(200))
BEGIN
  SELECT g.GROUP_NAME FROM TABLE_GROUP g WHERE g.GROUP_NUM = group_num;
END //

-- One row a day from date1 to date2 for the group in the warehouse: the day's opening stock, income (type 1), transfers
-- (4), sales (2, 3, 12), reservations and sale count; AVGOut is the average daily sale so far and Time the days the
-- closing stock lasts at that rate. The growth bands: Gwork1-7 and BifBalance average over the days that opened with
-- stock only; Gwork8-16 and BifBalance2 over the last 7 days (Gwork14 their sale); Gwork17-23 and BifBalance3 are the
-- other warehouses. Detail1 and Detail2 list the day's income/transfer and sale documents. The run is remembered, so
-- the next report starts the day after date2.
CREATE PROCEDURE report.pr_get_report_productMovesByAvg(IN group_num NVARCHAR(200), IN date1 DATETIME, IN date2 DATETIME,
                                                        IN warehouse_id INT)
BEGIN
  DECLARE day_count INT DEFAULT DATEDIFF(date2, date1) + 1;
  DROP TEMPORARY TABLE IF EXISTS moves_day;
  CREATE TEMPORARY TABLE moves_day AS
    WITH RECURSIVE d(day) AS (SELECT DATE(date1) UNION ALL SELECT d.day + INTERVAL 1 DAY FROM d WHERE d.day < DATE(date2))
    SELECT d.day, own.own AS own,
           (SELECT IFNULL(SUM(m.INCOME_QUANTITY - m.OUTCOME_QUANTITY), 0) FROM PRODUCT_MOVE m
            WHERE m.GROUP_NUM = group_num AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND m.TRANSACTION_DATE < d.day) AS StartQty,
           (SELECT IFNULL(SUM(m.INCOME_QUANTITY), 0) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = group_num
            AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day AND m.DOCUMENT_TYPE_ID = 1) AS ProductQty,
           (SELECT IFNULL(SUM(m.OUTCOME_QUANTITY), 0) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = group_num
            AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day AND m.DOCUMENT_TYPE_ID = 4) AS MoveQty,
           (SELECT IFNULL(SUM(m.OUTCOME_QUANTITY), 0) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = group_num
            AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day AND m.DOCUMENT_TYPE_ID IN (2, 3, 12)) AS OutQty,
           (SELECT IFNULL(SUM(m.RESERVED_QUANTITY), 0) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = group_num
            AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day) AS BifCount,
           (SELECT IFNULL(SUM(m.INCOME_QUANTITY - m.OUTCOME_QUANTITY), 0) FROM PRODUCT_MOVE m
            WHERE m.GROUP_NUM = group_num AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day) AS Net,
           (SELECT COUNT(*) FROM PRODUCT_MOVE m WHERE m.GROUP_NUM = group_num AND (m.WAREHOUSE_ID = warehouse_id) = own.own
            AND DATE(m.TRANSACTION_DATE) = d.day AND m.DOCUMENT_TYPE_ID IN (2, 3, 12)) AS EQty,
           (SELECT GROUP_CONCAT(m.DOCUMENT_NUMBER ORDER BY m.TRANSACTION_DATE SEPARATOR ', ') FROM PRODUCT_MOVE m
            WHERE m.GROUP_NUM = group_num AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day
            AND m.DOCUMENT_TYPE_ID IN (1, 4)) AS Detail1,
           (SELECT GROUP_CONCAT(m.DOCUMENT_NUMBER ORDER BY m.TRANSACTION_DATE SEPARATOR ', ') FROM PRODUCT_MOVE m
            WHERE m.GROUP_NUM = group_num AND (m.WAREHOUSE_ID = warehouse_id) = own.own AND DATE(m.TRANSACTION_DATE) = d.day
            AND m.DOCUMENT_TYPE_ID IN (2, 3, 12)) AS Detail2
    FROM d CROSS JOIN (SELECT 1 AS own UNION ALL SELECT 0) own;
  SELECT o.day AS date_max, DATEDIFF(o.day, date1) + 1 AS `Date`, CAST(o.day AS DATETIME) AS DocDate, o.EQty,
         DAYNAME(o.day) AS DateExtra, o.StartQty, o.ProductQty, o.MoveQty, o.OutQty, o.BifCount,
         (o.StartQty + o.Net) / NULLIF(o.AVGOut, 0) AS `Time`, o.AVGOut,
         o.StartQty AS Gwork1, o.ProductQty AS Gwork2, o.MoveQty AS Gwork3, o.OutQty AS Gwork4, o.BifCount AS Gwork5,
         o.StartQty + o.Net AS BifBalance, (o.StartQty + o.Net) / NULLIF(o.ClearAvg, 0) AS Gwork6, o.ClearAvg AS Gwork7,
         o.StartQty AS Gwork8, o.ProductQty AS Gwork9, o.MoveQty AS Gwork10, o.OutQty AS Gwork11, o.BifCount AS Gwork12,
         (o.StartQty + o.Net) / NULLIF(o.Avg7, 0) AS Gwork13, o.Sale7 AS Gwork14, o.StartQty + o.Net AS BifBalance2,
         o.EQty AS Gwork15, o.Avg7 AS Gwork16,
         x.StartQty AS Gwork17, x.ProductQty AS Gwork18, x.MoveQty AS Gwork19, x.OutQty AS Gwork20, x.BifCount AS Gwork21,
         x.StartQty + x.Net AS BifBalance3, x.EQty AS Gwork22, x.AVGOut AS Gwork23,
         o.Detail1, o.Detail2
  FROM (SELECT a.*, SUM(a.OutQty) OVER w / COUNT(*) OVER w AS AVGOut,
               SUM(CASE WHEN a.StartQty > 0 THEN a.OutQty ELSE 0 END) OVER w / NULLIF(SUM(a.StartQty > 0) OVER w, 0) AS ClearAvg,
               SUM(a.OutQty) OVER (ORDER BY a.day ROWS BETWEEN 6 PRECEDING AND CURRENT ROW) AS Sale7,
               AVG(a.OutQty) OVER (ORDER BY a.day ROWS BETWEEN 6 PRECEDING AND CURRENT ROW) AS Avg7
        FROM moves_day a WHERE a.own = 1 WINDOW w AS (ORDER BY a.day)) o
  JOIN (SELECT b.*, SUM(b.OutQty) OVER (ORDER BY b.day) / COUNT(*) OVER (ORDER BY b.day) AS AVGOut
        FROM moves_day b WHERE b.own = 0) x ON x.day = o.day
  ORDER BY o.day;
  DROP TEMPORARY TABLE moves_day;
  INSERT INTO report_product_moves_run (warehouse_id, date_max) VALUES (warehouse_id, date2)
    ON DUPLICATE KEY UPDATE date_max = date2;
END //

-- ---------------------------------------------------------------- photo tile classes

-- The classes (product types) the tile grid filters on.
CREATE PROCEDURE tClasses()
BEGIN
  SELECT t.ID AS parent_id, t.NAME AS name FROM TABLE_PRODUCT_TYPE t ORDER BY t.NAME;
END //

-- ---------------------------------------------------------------- archive procedures

-- A new archive row takes its name from the file register.
CREATE TRIGGER TB_EB_ARCHIVE_NAME BEFORE INSERT ON TB_EB_ARCHIVE FOR EACH ROW
  SET NEW.ARCHIVE_NAME = (SELECT i.ARCHIVE_ORIGIN_NAME FROM TB_ARCHIVE_INFO i WHERE i.ID = NEW.ARCHIVE_ID) //

-- The active files of a record (all records when iZaavar_ID is NULL), with their downloads; a user may change and
-- remove the files he uploaded (FolderID), and open or save any file on the server (iLocation, LocalLocation).
CREATE PROCEDURE prg_sel_Archive(IN iZaavar_ID INT, IN CurrUSERID INT)
BEGIN
  SELECT a.EB_ARCHIVE_ID AS iArchiveID, i.ARCHIVE_ORIGIN_NAME AS originalfilename, i.ARCHIVE_NAME AS filelocation,
         CONCAT(FORMAT(IFNULL(i.ARCHIVE_SIZE, 0), 0), ' KB') AS filelength_formatted,
         (SELECT COUNT(*) FROM TB_EB_ARCHIVE_HIST h WHERE h.EB_ARCHIVE_ID = a.EB_ARCHIVE_ID) AS ImageCount,
         (SELECT MAX(h.CDATE) FROM TB_EB_ARCHIVE_HIST h WHERE h.EB_ARCHIVE_ID = a.EB_ARCHIVE_ID) AS fileHist_cdate,
         a.UPLOAD_USER = CurrUSERID AS FolderID, i.ARCHIVE_NAME IS NOT NULL AS iLocation,
         i.ARCHIVE_NAME IS NOT NULL AS LocalLocation, a.FILE_ID
  FROM TB_EB_ARCHIVE a JOIN TB_ARCHIVE_INFO i ON i.ID = a.ARCHIVE_ID
  WHERE a.ARCHIVE_STATUS = 'A' AND (iZaavar_ID IS NULL OR a.ZAGVAR_ID = iZaavar_ID)
  ORDER BY a.EB_ARCHIVE_ID;
END //

CREATE PROCEDURE prg_del_Archive(IN iArchiveID INT, IN CurrUSERID INT)
BEGIN
  UPDATE TB_EB_ARCHIVE a SET a.ARCHIVE_STATUS = 'D', a.UPDATE_USER = CurrUSERID WHERE a.EB_ARCHIVE_ID = iArchiveID;
END //

CREATE PROCEDURE prg_Archive_FileHistAdd(IN iArchiveID INT, IN CurrUSERID INT)
BEGIN
  INSERT INTO TB_EB_ARCHIVE_HIST (EB_ARCHIVE_ID, USER_ID, CDATE) VALUES (iArchiveID, CurrUSERID, NOW());
END //

-- ---------------------------------------------------------------- comment procedures

-- The comments of a record with their writer and attached file.
CREATE PROCEDURE SelectMyComment(IN i_ID NVARCHAR(50), IN ModuleName NVARCHAR(50))
BEGIN
  SELECT c.t_my_comment_id, c.description, c.o_user_id, u.USER_NAME AS o_user_login_name, c.date_created,
         o.lastname, o.firstname, c.t_my_comment_file_id, f.ARCHIVE_NAME AS file_on_server,
         f.ARCHIVE_ORIGIN_NAME AS real_file_name, f.ARCHIVE_ORIGIN_NAME AS file_name, c.download_count
  FROM t_my_comment c
  LEFT JOIN TB_SC_USER u ON u.USER_ID = c.o_user_id
  LEFT JOIN O_Officials o ON o.o_user_id = c.o_user_id
  LEFT JOIN TB_ARCHIVE_INFO f ON f.ID = c.t_my_comment_file_id
  WHERE c.i_ID = i_ID AND c.ModuleName = ModuleName
  ORDER BY c.date_created DESC, c.t_my_comment_id DESC;
END //

-- Saves a comment's text: a new one (no id) is added and its id returned.
CREATE PROCEDURE t_save_my_comment(IN t_my_comment_id INT, IN description NVARCHAR(500), IN i_ID NVARCHAR(50),
                                   IN ModuleName NVARCHAR(50), IN UserID INT)
BEGIN
  IF t_my_comment_id IS NULL THEN
    INSERT INTO t_my_comment (i_ID, ModuleName, description, o_user_id, date_created)
      VALUES (i_ID, ModuleName, description, UserID, NOW());
    SELECT LAST_INSERT_ID() AS id;
  ELSE
    UPDATE t_my_comment c SET c.description = description, c.UpdatedUserID = UserID
      WHERE c.t_my_comment_id = t_my_comment_id;
  END IF;
END //

DELIMITER ;

-- ---------------------------------------------------------------- receipts, invoices and vouchers (reports, SharedActions)

-- The slips' own settings (one row): the country (MN prints Mongolian captions), the company and branch, the handler line.
CREATE TABLE tal_info (
  country_code NVARCHAR(10) NOT NULL DEFAULT 'MN',
  company_name NVARCHAR(200) NOT NULL,
  company_regno NVARCHAR(20) NULL,
  branch_code NVARCHAR(20) NULL,
  handler NVARCHAR(200) NULL
);

-- A sale as its slips print it; full_id is the sale's id, the same as 019's Erp_Invoice_h.invoice_order_id and 004's
-- order move baka_hd_row_id, through which the VAT slips issue its receipt. The VAT buyer (buyer_regno, buyer_tin)
-- and the e-receipt date (ebarimt_date, changed once: on_attribute02) are kept here by SharedActions.
CREATE TABLE talon (
  full_id NVARCHAR(50) NOT NULL PRIMARY KEY,
  bill_no NVARCHAR(50) NOT NULL,
  sale_date DATETIME NOT NULL,
  warehouse_id INT NULL,
  cashier_id INT NULL,
  shift_no NVARCHAR(20) NULL,
  amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  vat DECIMAL(18,2) NOT NULL DEFAULT 0,
  city_tax DECIMAL(18,2) NOT NULL DEFAULT 0,
  city_tax_percent DECIMAL(5,2) NULL,
  discount DECIMAL(18,2) NULL,
  deduction DECIMAL(18,2) NULL,
  ebarimt_discount DECIMAL(18,2) NULL,
  cash_paid DECIMAL(18,2) NOT NULL DEFAULT 0,
  card_paid DECIMAL(18,2) NOT NULL DEFAULT 0,
  buyer_regno NVARCHAR(20) NULL,
  buyer_tin NVARCHAR(20) NULL,
  buyer_tin_by NVARCHAR(50) NULL,
  buyer_tin_user_id INT NULL,
  receiver_regno NVARCHAR(20) NULL,
  receiver_tin NVARCHAR(20) NULL,
  ins_card_no NVARCHAR(50) NULL,
  ins_lastname NVARCHAR(100) NULL,
  ins_firstname NVARCHAR(100) NULL,
  ins_regno NVARCHAR(20) NULL,
  phone NVARCHAR(20) NULL,
  note_title NVARCHAR(200) NULL,
  note NVARCHAR(500) NULL,
  note_accountant NVARCHAR(500) NULL,
  ext_order NVARCHAR(50) NULL,
  ebarimt_date DATETIME NULL,
  date_user_id INT NULL,
  on_attribute01 DATETIME NULL,
  on_attribute02 DATETIME NULL,
  on_attribute04 DATETIME NULL
);

-- The sale's items; sale=1 marks an item sold at a discount (the slips then print the discount section).
CREATE TABLE so_item (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  full_id NVARCHAR(50) NOT NULL,
  product_name NVARCHAR(200) NOT NULL,
  qty DECIMAL(18,4) NOT NULL DEFAULT 1,
  price DECIMAL(18,2) NOT NULL,
  item_type INT NULL,
  over_barter_banktype NVARCHAR(50) NULL,
  sale TINYINT(1) NOT NULL DEFAULT 0
);

-- The card payment of a sale (bank section of the slips).
CREATE TABLE talon_bank (
  full_id NVARCHAR(50) NOT NULL PRIMARY KEY,
  bank_name NVARCHAR(100) NULL,
  bill_type_name NVARCHAR(100) NULL,
  rrn NVARCHAR(50) NULL,
  terminal_id NVARCHAR(50) NULL,
  merchant_tin NVARCHAR(20) NULL,
  customer_tin NVARCHAR(20) NULL,
  customer_no NVARCHAR(50) NULL,
  account_no NVARCHAR(50) NULL,
  amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  vat DECIMAL(18,2) NOT NULL DEFAULT 0,
  city_tax DECIMAL(18,2) NOT NULL DEFAULT 0,
  pay_date DATETIME NULL,
  operator_name NVARCHAR(100) NULL,
  is_customer_vat TINYINT(1) NOT NULL DEFAULT 0,
  not_center_copy TINYINT(1) NOT NULL DEFAULT 0
);

-- Discount-card and wallet transactions of a sale.
CREATE TABLE cart_gerult (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  talon_full_id NVARCHAR(50) NOT NULL,
  altan_ognoo DATETIME NULL,
  wallet_type_name NVARCHAR(100) NULL,
  amount_type_name NVARCHAR(100) NULL,
  angilal NVARCHAR(100) NULL,
  bank_name NVARCHAR(100) NULL,
  account_number NVARCHAR(50) NULL,
  acct_agent_name NVARCHAR(100) NULL,
  txn_amount DECIMAL(18,2) NOT NULL DEFAULT 0,
  uitl_num NVARCHAR(50) NULL,
  txn_date DATE NULL,
  txn_time TIME NULL
);

CREATE VIEW vw_cart_gerult AS SELECT * FROM cart_gerult;
CREATE VIEW POS_SERVICE_TRAN AS SELECT CONCAT(talon_full_id, '_01') AS FULL_ID, c.* FROM cart_gerult c;
CREATE VIEW talon_detail_cart AS SELECT full_id, qty * price AS cart_amount FROM so_item WHERE sale = 1;

-- The 75 mm VAT slip's row of a sale.
CREATE VIEW vw_talon_list AS
SELECT t.full_id, w.name AS keshTxt, i.company_regno AS aimag_code, i.company_regno AS org_regno,
       t.ins_card_no AS jornum, t.buyer_tin AS citizen_regno, IFNULL(t.ebarimt_date, t.sale_date) AS san_date,
       u.USER_NAME AS user_check, t.phone AS plate_number, i.company_name AS place_name, b.account_no AS account_name,
       t.vat AS val_VAT, t.city_tax AS val_NHAT, t.discount AS val_15ners_co, t.deduction AS val_gesegguud,
       t.ebarimt_discount AS val_drarevex, t.amount AS hudunguilultTalbrog,
       ROUND(t.discount * 100 / NULLIF(t.amount, 0), 2) AS huvi_15ners_co, t.card_paid AS talon_altan,
       t.note_title AS remark_title, t.note AS TAILBAR, t.note_accountant AS tailbarBuh,
       t.ins_lastname AS lastname, t.ins_firstname AS firstname
FROM talon t
CROSS JOIN tal_info i
LEFT JOIN Warehouse w ON w.id = t.warehouse_id
LEFT JOIN TB_SC_USER u ON u.USER_ID = t.cashier_id
LEFT JOIN talon_bank b ON b.full_id = t.full_id;

-- The 75 mm plain slip's row of a sale (the host's psOrder query reads it).
CREATE VIEW vw_ps_order AS
SELECT t.full_id, CONCAT('Баримт №: ', t.bill_no) AS branch_marge, i.company_name AS organ_name,
       t.ins_card_no AS hv_pcode, i.branch_code, t.shift_no AS cashier_token, u.USER_NAME AS cashier_id,
       CAST(NULL AS CHAR) AS lottery, t.ext_order, b.account_no AS user_mail, t.city_tax, t.discount AS member_fee,
       t.deduction AS val_other_hasah, t.cash_paid AS db_cashAmount, t.amount AS niit_dun,
       t.city_tax_percent AS itax_percent, t.ebarimt_discount, t.buyer_tin AS pcrno, t.note AS merchant_name,
       t.buyer_regno AS rno, t.ins_lastname AS hv_lname, t.ins_firstname AS hv_fname, t.ins_regno AS hv_regno
FROM talon t
CROSS JOIN tal_info i
LEFT JOIN TB_SC_USER u ON u.USER_ID = t.cashier_id
LEFT JOIN talon_bank b ON b.full_id = t.full_id;

-- The payments of a sale (cash, card), one row each.
CREATE VIEW vw_talon_tulsun AS
SELECT full_id, 1 AS pay_order, 'Бэлэн' AS pay_name, cash_paid AS amount FROM talon WHERE cash_paid <> 0
UNION ALL
SELECT full_id, 2, 'Карт', card_paid FROM talon WHERE card_paid <> 0;

-- The last printed receipt (56 mm VAT slip header).
CREATE VIEW BARIMT_PRINT AS
SELECT '1.12.0' AS SERV_PROG_VER_CODE, IFNULL(ebarimt_date, sale_date) AS DB_DATE, bill_no AS FULL_ID FROM talon;

CREATE VIEW ebarimt.talon_bank AS SELECT * FROM talon_bank;

-- The bank account of a warehouse that its invoices print.
CREATE TABLE warehouse_dans (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  warehouse_id INT NOT NULL,
  bank_name NVARCHAR(100) NOT NULL,
  dans NVARCHAR(50) NOT NULL
);

-- The compact invoice: the company, the sale (op, one row a line) and its customer.
CREATE TABLE company (
  company_name NVARCHAR(200) NOT NULL,
  company_phone NVARCHAR(50) NULL,
  company_address NVARCHAR(300) NULL,
  company_rd NVARCHAR(20) NULL
);

CREATE TABLE customer (
  customer_id INT NOT NULL PRIMARY KEY,
  customer_code NVARCHAR(50) NULL,
  customer_name NVARCHAR(200) NULL,
  customer_rd NVARCHAR(20) NULL,
  customer_wh_address NVARCHAR(300) NULL,
  customer_phone NVARCHAR(50) NULL,
  customer_contact_person NVARCHAR(100) NULL
);

CREATE TABLE op (
  order_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  movement_id NVARCHAR(50) NOT NULL,
  customer_id INT NULL,
  warehouse_id INT NULL,
  order_number INT NULL,
  order_code NVARCHAR(50) NULL,
  order_name NVARCHAR(200) NULL,
  unit_name NVARCHAR(50) NULL,
  dis_vat_price_sellquantity DECIMAL(18,4) NULL,
  dis_vat_price_cost DECIMAL(18,2) NULL,
  warehouse_price DECIMAL(18,2) NULL,
  total_amount_dis_vat DECIMAL(18,2) NULL,
  order_date DATETIME NULL,
  request_date DATETIME NULL
);

CREATE TABLE file_of_reason_sell (
  file_of_reason_sell_id NVARCHAR(50) NOT NULL PRIMARY KEY,
  movement_id NVARCHAR(50) NOT NULL
);

-- The cash voucher: the cash accounts (s_config2, 205 = the company's cash account) and a cash document's postings.
CREATE TABLE s_config2 (
  id INT NOT NULL PRIMARY KEY,
  value NVARCHAR(200) NULL,
  account_number NVARCHAR(50) NULL
);

CREATE TABLE document_general (
  line_id INT NOT NULL PRIMARY KEY,
  document_number NVARCHAR(50) NULL,
  document_date DATETIME NULL
);

CREATE TABLE document_lines (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  line_id INT NOT NULL,
  d_general_id INT NOT NULL,
  account_number NVARCHAR(50) NULL,
  account_number_contra NVARCHAR(50) NULL,
  debet_c DECIMAL(18,2) NOT NULL DEFAULT 0,
  credit_c DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- Card-terminal slips by the terminal transaction's id (epos_id): the void slip's print data and the day settlement.
CREATE TABLE print_inventory_movement_table (
  epos_id INT NOT NULL PRIMARY KEY,
  branch_no INT NULL,
  _unit NVARCHAR(100) NULL,
  print_device_code NVARCHAR(50) NULL,
  invoice_no NVARCHAR(50) NULL,
  meta_data NVARCHAR(200) NULL,
  supplier NVARCHAR(200) NULL,
  _void_type NVARCHAR(50) NULL,
  used_date DATETIME NULL,
  createddate DATETIME NULL
);

CREATE TABLE route_mongo.pos_settlement (
  epos_id INT NOT NULL PRIMARY KEY,
  settle_date DATETIME NOT NULL,
  cashier_name NVARCHAR(100) NULL,
  district_code NVARCHAR(20) NULL,
  sub_total DECIMAL(18,2) NOT NULL DEFAULT 0,
  receivable DECIMAL(18,2) NOT NULL DEFAULT 0,
  tax DECIMAL(18,2) NOT NULL DEFAULT 0,
  total DECIMAL(18,2) NOT NULL DEFAULT 0
);

-- The cart threshold (maximum discount) promotion of a cart, and the amounts saved from it.
CREATE TABLE password_orlogo_cart (
  cart_id INT NOT NULL PRIMARY KEY,
  bosgo_promotion_wizard_max_id INT NULL,
  discount_amount_again_for_couponcode DECIMAL(18,2) NULL,
  msg_After_save NVARCHAR(500) NULL
);

CREATE TABLE password_orlogo_kind_max_discount (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  cart_id INT NOT NULL,
  kind_wizard_max_discount_amount DECIMAL(18,2) NULL,
  user_id INT NULL,
  text01 NVARCHAR(500) NULL,
  created_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

INSERT INTO tal_info (country_code, company_name, company_regno, branch_code, handler)
  VALUES ('MN', 'Эрүүл Эм ХХК', '5012345', '001', 'Эрүүл Эм ХХК, Төв салбар');
INSERT INTO company (company_name, company_phone, company_address, company_rd)
  VALUES ('Эрүүл Эм ХХК', '77001122', 'Улаанбаатар, СБД, 1-р хороо', '5012345');
INSERT INTO warehouse_dans (warehouse_id, bank_name, dans) VALUES (1, 'Хаан банк', '5012345678'), (1, 'Голомт банк', '1105012345');
INSERT INTO s_config2 (id, value, account_number) VALUES (101, '030002187', '1010-01'), (205, '5012345678', '1010');

-- Example documents (the README's start lines print them): sale 7001 with a discounted item, paid by cash and card;
-- sale 7002 to a VAT buyer whose TIN is not known yet (019's invoices of both are in db/019); invoice 7101 of a
-- customer; cash voucher line 501; terminal transaction 9001's void slip and settlement.
INSERT INTO talon (full_id, bill_no, sale_date, warehouse_id, cashier_id, shift_no, amount, vat, city_tax,
                   city_tax_percent, discount, cash_paid, card_paid, phone, note)
  VALUES ('7001', 'B7001', NOW(), 1, 1, '12', 3300, 300, 0, 0, 200, 1300, 2000, '99112233', 'Баярлалаа!');
INSERT INTO talon (full_id, bill_no, sale_date, warehouse_id, cashier_id, amount, vat, cash_paid, buyer_regno)
  VALUES ('7002', 'B7002', NOW(), 1, 1, 2200, 200, 2200, 'УБ99112233');
INSERT INTO Hawb_mn_orderMove (move_id, baka_hd_row_id, warehouse_id, store_out_no, total_vat)
  VALUES (7001, '7001', 1, 'B7001', 300), (7002, '7002', 1, 'B7002', 200);
INSERT INTO so_item (full_id, product_name, qty, price, sale) VALUES
  ('7001', 'Парацетамол 500мг', 2, 1100, 0), ('7001', 'Витамин C', 1, 1100, 1), ('7002', 'Парацетамол 500мг', 2, 1100, 0);
INSERT INTO talon_bank (full_id, bank_name, bill_type_name, rrn, terminal_id, merchant_tin, customer_no, account_no,
                        amount, vat, pay_date, operator_name)
  VALUES ('7001', 'Хаан банк', 'Карт', '612345678901', 'T0012', '5012345', '4400', '5012345678', 2000, 181.82, NOW(), 'Дорж');
INSERT INTO cart_gerult (talon_full_id, wallet_type_name, amount_type_name, account_number, txn_amount, txn_date)
  VALUES ('7001', 'Хөнгөлөлтийн карт', 'Оноо', '88001234', 200, CURDATE());
INSERT INTO customer (customer_id, customer_code, customer_name, customer_rd, customer_wh_address, customer_phone)
  VALUES (1, 'C001', 'Сайн Эм ХХК', '6001234', 'Дархан, 3-р баг', '88112233');
INSERT INTO op (movement_id, customer_id, warehouse_id, order_number, order_code, order_name, unit_name,
                dis_vat_price_sellquantity, dis_vat_price_cost, warehouse_price, total_amount_dis_vat, order_date, request_date)
  VALUES ('7101', 1, 1, 1, '4006381333931', 'Парацетамол 500мг', 'ширхэг', 10, 900, 1000, 20000, NOW(), NOW()),
         ('7101', 1, 1, 2, '4006381333948', 'Витамин C', 'шил', 5, 1800, 2000, 20000, NOW(), NOW());
INSERT INTO document_general (line_id, document_number, document_date) VALUES (501, 'КЗ-501', NOW());
INSERT INTO document_lines (line_id, d_general_id, account_number, account_number_contra, debet_c, credit_c)
  VALUES (501, 501, '1010', '3110', 0, 12500.50);
INSERT INTO print_inventory_movement_table (epos_id, branch_no, _unit, print_device_code, invoice_no, meta_data,
                                            supplier, _void_type, used_date, createddate)
  VALUES (9001, 42, 'ПОС терминал', 'T0012', 'B7001', 'RRN 612345678901', 'Хаан банк', 'VOID', NOW(), NOW());
INSERT INTO route_mongo.pos_settlement (epos_id, settle_date, cashier_name, district_code, sub_total, receivable, tax, total)
  VALUES (9001, NOW(), 'Дорж', '2501', 30000, 2000, 2727.27, 32000);

DELIMITER //

-- The discounted items of a sale, with the receipt's header fields, for the slips' sale-detail section.
CREATE PROCEDURE rep_sale75_detail_sale_sel(IN sales_id NVARCHAR(50))
BEGIN
  SELECT t.bill_no AS receipt_no, s.product_name AS mini_header, i.branch_code AS out_branch_code,
         i.company_name AS out_company_name, t.cashier_id AS staff_name, t.bill_no AS eBarimtCode,
         s.qty * s.price AS manualCode
  FROM so_item s JOIN talon t ON t.full_id = s.full_id CROSS JOIN tal_info i
  WHERE s.full_id = sales_id AND s.sale = 1 ORDER BY s.id;
END //

-- The 75 mm bank section of a sale's card payment.
CREATE PROCEDURE ebarimt.Bank_Bill_75(IN DocumentID NVARCHAR(50))
BEGIN
  SELECT b.rrn AS lot_number, b.pay_date AS Date_Calculation, b.terminal_id AS `count`, b.bank_name AS price,
         b.amount, b.bill_type_name AS position, b.customer_no AS other, DATE_FORMAT(b.pay_date, '%Y-%m-%d') AS sdate,
         b.operator_name AS operator, b.not_center_copy AS IsNotCenterCopy, b.customer_tin AS ReceiverTinNumber,
         b.amount AS TotalAmount, b.pay_date AS CreatedDate, b.account_no AS BankAccountNumber
  FROM talon_bank b WHERE b.full_id = DocumentID;
END //

-- The 56 mm bank section of a sale's card payment.
CREATE PROCEDURE sp_get_talon_like_bank(IN full_id NVARCHAR(50))
BEGIN
  SELECT b.rrn AS scldrreceiptnumber, b.merchant_tin AS merchantTin, b.customer_tin AS customerTin,
         b.account_no AS bankAccountNo, b.amount AS totalAmount, b.vat AS totalVATAmount,
         b.city_tax AS totalCityTaxAmount, b.customer_no AS customerNo, b.bill_type_name AS bt_name,
         b.is_customer_vat AS isCustomerVAT, b.customer_tin AS ReceiverTinNumber, b.pay_date AS CreatedDate,
         b.account_no AS BankAccountNumber
  FROM talon_bank b WHERE b.full_id = full_id;
END //

-- The 56 mm VAT slip's row of a sale.
CREATE PROCEDURE BarimtChd_GetbarimtOwn(IN FullID NVARCHAR(50))
BEGIN
  SELECT v.san_date AS DB_DATE, v.user_check AS WORKER, t.bill_no AS BRANCH_CODE, v.jornum AS CUST_CP_NO,
         t.shift_no AS EEJ_ID, v.place_name AS COMPANY_DESCRIPTION, t.amount AS SUM_TOTAL, v.keshTxt AS COMPUTER,
         v.remark_title AS SALE_COND_NAME, v.TAILBAR AS BARIMT_POSS, v.account_name AS BARIMT_OTHER,
         t.vat AS ADDITIONAL_VAT, t.city_tax AS ADDITIONAL_CTAX, t.discount AS DISCOUNT, t.deduction AS ADD_CTAX,
         t.ebarimt_discount AS ADD_VAT, t.amount AS TOTAL_WO, v.huvi_15ners_co AS TOT_DSCPERCENT,
         t.amount AS Total_Amount, t.card_paid AS ADDITIONAL_PROMO, b.bank_name AS BANK_NAME,
         b.bill_type_name AS BANK_DESCRIPTION, b.rrn AS BANK_TYPE_CODE, t.ins_lastname AS CUST_LNAME,
         t.ins_firstname AS CUST_FNAME, t.ins_regno AS CUST_REGNO
  FROM vw_talon_list v JOIN talon t ON t.full_id = v.full_id LEFT JOIN talon_bank b ON b.full_id = v.full_id
  WHERE v.full_id = FullID;
END //

CREATE PROCEDURE BarimtChd_GetbarimtOwn_Detail(IN FullID NVARCHAR(50))
BEGIN
  SELECT s.product_name, s.qty, s.price FROM so_item s WHERE s.full_id = FullID AND s.sale = 1;
END //

-- A terminal's day settlement report.
CREATE PROCEDURE route_mongo.rcp_POSAPI_POSRCPRPT_20170414(IN epos_id INT)
BEGIN
  SELECT settle_date AS `Date`, cashier_name AS CashierName, district_code AS District_Code,
         sub_total AS SubTotalAmount, receivable AS Receivable_Amount, tax AS TaxAmount, total AS TotalAmount
  FROM pos_settlement s WHERE s.epos_id = epos_id;
END //

-- A cart's threshold promotion, and saving its maximum discount amount.
CREATE PROCEDURE password_orlogo_cart_table_select(IN cart_id INT)
BEGIN
  SELECT c.* FROM password_orlogo_cart c WHERE c.cart_id = cart_id;
END //

CREATE PROCEDURE password_orlogo_kind_max_discount_amount_insert(IN kind_wizard_max_discount_amount DECIMAL(18,2),
                                                                 IN cart_id INT, IN user_id INT, IN text01 NVARCHAR(500))
BEGIN
  INSERT INTO password_orlogo_kind_max_discount (cart_id, kind_wizard_max_discount_amount, user_id, text01)
    VALUES (cart_id, kind_wizard_max_discount_amount, user_id, text01);
END //

-- The VAT buyer's TIN and the e-receipt date kept for a sale are what its invoice's receipt is issued with.
CREATE TRIGGER talon_au AFTER UPDATE ON talon FOR EACH ROW
  UPDATE Erp_Invoice_h SET CustomerTIN = IFNULL(NEW.buyer_tin, CustomerTIN), BillDate = IFNULL(NEW.ebarimt_date, BillDate)
  WHERE invoice_order_id = NEW.full_id //

DELIMITER ;

-- The warehouses registered in the "Эм байна уу" medicine-availability service (the web API's database): sql_select
-- registers a warehouse (when new) and answers whether it is registered, sql_delete removes it.
CREATE TABLE em_bainuu_warehouse (
  regno NVARCHAR(20) NOT NULL,
  db_name NVARCHAR(50) NOT NULL,
  warehouse_id INT NOT NULL,
  registered_at DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP,
  PRIMARY KEY (regno, db_name, warehouse_id)
);

DELIMITER //

CREATE PROCEDURE sql_select(IN in_regno NVARCHAR(50), IN in_db_name NVARCHAR(50), IN in_warehouse_id INT)
BEGIN
  INSERT IGNORE INTO em_bainuu_warehouse (regno, db_name, warehouse_id) VALUES (in_regno, in_db_name, in_warehouse_id);
  SELECT COUNT(*) > 0 AS is_exist FROM em_bainuu_warehouse
    WHERE regno = in_regno AND db_name = in_db_name AND warehouse_id = in_warehouse_id;
END //

CREATE PROCEDURE sql_delete(IN in_regno NVARCHAR(50), IN in_db_name NVARCHAR(50), IN in_warehouse_id INT)
BEGIN
  DELETE FROM em_bainuu_warehouse WHERE regno = in_regno AND db_name = in_db_name AND warehouse_id = in_warehouse_id;
END //

DELIMITER ;
