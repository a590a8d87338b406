-- 001_JournalZenrito: the arrival journal (T_W_J_ARRIVE, its container lines) and the case card that the journal's
-- edit dialog writes into the same document row (p_Journal_*). Warehouses come from common.sql (Warehouse).

CREATE TABLE T_W_J_ARRIVE (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  full_id NVARCHAR(50) NULL,
  doc_num NVARCHAR(50) NULL,
  doc_date DATETIME NULL,
  warehouse_id INT NULL,
  type_shp NVARCHAR(200) NULL,
  nom_vhd NVARCHAR(50) NULL,
  doc_sum DECIMAL(18,2) NULL,
  which_operator NVARCHAR(100) NULL,
  executor NVARCHAR(100) NULL,
  customer NVARCHAR(200) NULL,
  comment NVARCHAR(500) NULL,
  is_ship BOOLEAN NOT NULL DEFAULT 0,
  date_ship DATETIME NULL,
  operator_ship NVARCHAR(100) NULL,
  expire_date DATETIME NULL,
  department NVARCHAR(100) NULL,
  department_full NVARCHAR(300) NULL,
  accounting_date DATETIME NULL,
  -- case card fields (FManage)
  user_id INT NULL,
  RegNo NVARCHAR(20) NULL,
  Age INT NULL,
  Sex NVARCHAR(10) NULL,
  City NVARCHAR(100) NULL,
  County NVARCHAR(100) NULL,
  LiXian_ZengFachuliban NVARCHAR(50) NULL,
  TypeName NVARCHAR(100) NULL,
  YikaoName NVARCHAR(200) NULL,
  SB_UnitName NVARCHAR(50) NULL,
  UnitID INT NULL,
  IsContinue BOOLEAN NULL,
  IsEnd BOOLEAN NULL,
  IsNewCase BOOLEAN NULL,
  IsTransferIn BOOLEAN NULL
);

-- Returnable containers and packages of one arrival document: accepted, issued and returned counts.
CREATE TABLE T_W_J_ARRIVE_LINE (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  arrive_id INT NOT NULL,
  count_field NVARCHAR(500) NULL,
  cnt1 DECIMAL(18,3) NULL,
  cnt2 DECIMAL(18,3) NULL,
  cnt3 DECIMAL(18,3) NULL
);

-- Social-insurance registration cards, found by the host's SheBao_Search module.
CREATE TABLE SheBao (
  full_id NVARCHAR(50) NOT NULL PRIMARY KEY,
  SB_RegNo NVARCHAR(50) NOT NULL
);

-- Pre-check source units offered on the case card; IsDefault marks the one proposed.
CREATE TABLE Journal_Unit (
  UnitID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  UnitName NVARCHAR(50) NOT NULL,
  IsDefault INT NOT NULL DEFAULT 0
);

INSERT INTO Journal_Unit (UnitID, UnitName, IsDefault) VALUES (1, '门诊', 1);
INSERT INTO SheBao (full_id, SB_RegNo) VALUES ('SB1', '110100001'), ('SB2', '110100002');

DELIMITER //

CREATE PROCEDURE T_L_WAREHOUSE_SELECT()
BEGIN
  SELECT w.id, w.name AS content FROM Warehouse w ORDER BY w.name;
END //

-- status: '-1' all, '0' not shipped, '1' shipped, '-2' expired (not shipped after expire_date); warehouse -1 = all.
CREATE PROCEDURE T_W_J_ARRIVE_SELECT(IN date_start DATETIME, IN date_end DATETIME, IN warehouse_id INT, IN status NVARCHAR(10))
BEGIN
  SELECT a.id, a.full_id, a.is_ship,
         DENSE_RANK() OVER (ORDER BY a.doc_date, a.id) AS rn,
         a.id AS doc_id, a.doc_num, a.doc_date, w.name AS warehouse, a.type_shp, a.nom_vhd, a.doc_sum,
         a.which_operator, a.executor, a.customer, l.count_field, l.cnt1, l.cnt2, l.cnt3, a.comment,
         a.date_ship, a.operator_ship, a.department, a.department_full,
         CASE WHEN a.is_ship = 1 THEN 'Shipped' WHEN a.expire_date < NOW() THEN 'Expired' ELSE 'Not shipped' END AS status,
         a.accounting_date
  FROM T_W_J_ARRIVE a
  LEFT JOIN Warehouse w ON w.id = a.warehouse_id
  LEFT JOIN T_W_J_ARRIVE_LINE l ON l.arrive_id = a.id
  WHERE a.doc_date BETWEEN date_start AND date_end
    AND (warehouse_id = -1 OR a.warehouse_id = warehouse_id)
    AND (status = '-1'
      OR (status = '0' AND a.is_ship = 0)
      OR (status = '1' AND a.is_ship = 1)
      OR (status = '-2' AND a.is_ship = 0 AND a.expire_date < NOW()))
  ORDER BY a.doc_date, a.id, l.id;
END //

CREATE PROCEDURE T_W_J_ARRIVE_DELETE(IN id INT)
BEGIN
  DELETE FROM T_W_J_ARRIVE_LINE WHERE arrive_id = id;
  DELETE FROM T_W_J_ARRIVE WHERE T_W_J_ARRIVE.id = id;
END //

CREATE PROCEDURE p_Journal_Lookups()
BEGIN
  SELECT DISTINCT a.RegNo FROM T_W_J_ARRIVE a WHERE a.RegNo <> '' ORDER BY a.RegNo;
  SELECT DISTINCT a.TypeName FROM T_W_J_ARRIVE a WHERE a.TypeName <> '' ORDER BY a.TypeName;
  SELECT DISTINCT a.YikaoName FROM T_W_J_ARRIVE a WHERE a.YikaoName <> '' ORDER BY a.YikaoName;
END //

CREATE PROCEDURE p_Journal_MaxRecordNo(IN activewarehouse INT)
BEGIN
  SELECT MAX(CAST(a.doc_num AS SIGNED)) FROM T_W_J_ARRIVE a WHERE a.warehouse_id = activewarehouse;
END //

CREATE PROCEDURE p_Journal_Units(IN userid INT)
BEGIN
  SELECT u.UnitName, u.IsDefault, u.UnitID FROM Journal_Unit u ORDER BY u.UnitID;
END //

CREATE PROCEDURE p_Journal_Get(IN id INT, IN full_id NVARCHAR(50), IN userid INT, IN busidate DATETIME)
BEGIN
  SELECT s.SB_RegNo, a.doc_num AS MRecordNo, a.RegNo, a.County, a.City, a.Age, a.Sex, a.LiXian_ZengFachuliban,
         a.TypeName, a.YikaoName, a.SB_UnitName, a.IsContinue, a.IsEnd, a.IsNewCase, a.IsTransferIn, a.comment AS Remark
  FROM T_W_J_ARRIVE a
  LEFT JOIN SheBao s ON s.full_id = a.full_id
  WHERE (id IS NOT NULL AND a.id = id) OR (id IS NULL AND a.full_id = full_id)
  ORDER BY a.id DESC
  LIMIT 1;
END //

-- A new card (id NULL) is a new arrival document of the warehouse, dated busidate; an existing one is updated.
CREATE PROCEDURE p_Journal_Save(IN id INT, IN full_id NVARCHAR(50), IN userid INT, IN busidate DATETIME,
  IN mrecordno NVARCHAR(50), IN RegNo NVARCHAR(20), IN age INT, IN sex NVARCHAR(10), IN city NVARCHAR(100),
  IN county NVARCHAR(100), IN lixian NVARCHAR(50), IN type NVARCHAR(100), IN yikao NVARCHAR(200),
  IN unitname NVARCHAR(50), IN `continue` BOOLEAN, IN `end` BOOLEAN, IN newcase BOOLEAN, IN transferin BOOLEAN,
  IN remark NVARCHAR(500), IN unitid INT, IN warehouseid INT)
BEGIN
  IF id IS NULL THEN
    INSERT INTO T_W_J_ARRIVE (full_id, doc_num, doc_date, warehouse_id, comment, user_id, RegNo, Age, Sex, City, County,
      LiXian_ZengFachuliban, TypeName, YikaoName, SB_UnitName, UnitID, IsContinue, IsEnd, IsNewCase, IsTransferIn)
    VALUES (full_id, mrecordno, CAST(busidate AS DATE), warehouseid, remark, userid, RegNo, age, sex, city, county,
      lixian, type, yikao, unitname, unitid, `continue`, `end`, newcase, transferin);
  ELSE
    UPDATE T_W_J_ARRIVE a SET a.full_id = IFNULL(full_id, a.full_id), a.doc_num = mrecordno, a.comment = remark,
      a.user_id = userid, a.RegNo = RegNo, a.Age = age, a.Sex = sex, a.City = city, a.County = county,
      a.LiXian_ZengFachuliban = lixian, a.TypeName = type, a.YikaoName = yikao, a.SB_UnitName = unitname,
      a.UnitID = unitid, a.IsContinue = `continue`, a.IsEnd = `end`, a.IsNewCase = newcase, a.IsTransferIn = transferin
    WHERE a.id = id;
  END IF;
END //

-- The last card of a reg. no. gives the person's data.
CREATE PROCEDURE p_Journal_GetByRegNo(IN RegNo NVARCHAR(20))
BEGIN
  SELECT a.County, a.City, a.Sex, a.Age, a.LiXian_ZengFachuliban
  FROM T_W_J_ARRIVE a WHERE a.RegNo = RegNo ORDER BY a.id DESC LIMIT 1;
END //

CREATE PROCEDURE p_Journal_GetSheBao(IN full_id NVARCHAR(50))
BEGIN
  SELECT s.SB_RegNo FROM SheBao s WHERE s.full_id = full_id;
END //

DELIMITER ;
