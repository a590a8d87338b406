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
