-- 008_AccPartner: partners (ACC_PARTNERS) with their lookups, the discount-percent history per store
-- (PARTNERS_DISCOUNT_PERCENT, stores from the shared Warehouse table) and the table of partners imported from Excel.
-- Discount rows made for a partner that is not saved yet have no PARTNERS_ID: they carry the editor's moment in
-- DELETED_DATE and the user in DEFAULT_USER_ID, and the partner insert takes them over with the same moment and user.

CREATE TABLE ACC_FIRMTYPE (
  FirmType_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  FirmType NVARCHAR(50) NOT NULL
);

CREATE TABLE ACC_SECTOR (
  Sector_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Sector NVARCHAR(100) NOT NULL
);

CREATE TABLE ACC_DISCARD (
  Discard_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Discode NVARCHAR(50) NOT NULL
);

CREATE TABLE ACC_GARVODEX_PRICETABLE (
  ptbl_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  `Text` NVARCHAR(100) NOT NULL
);

CREATE TABLE ACC_PARTNERS (
  Partner_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code NVARCHAR(50) NOT NULL,
  Title NVARCHAR(50) NOT NULL,
  Warehouse_ID INT NULL,
  OfficeTelephone NVARCHAR(50) NULL,
  Address NVARCHAR(100) NULL,
  Email NVARCHAR(500) NULL,
  PostalCode NVARCHAR(50) NULL,
  Web NVARCHAR(50) NULL,
  Firm_Type NVARCHAR(50) NULL,
  Sector_ID INT NULL,
  BDay DATETIME NULL,
  Notes NVARCHAR(200) NULL,
  IsActive BOOLEAN NOT NULL DEFAULT 1,
  ptbl_id INT NULL,
  Discard_ID INT NOT NULL,
  InsertDate DATETIME NULL,
  InsertUser INT NULL
);

-- The stores a discount is given in.
CREATE VIEW PARTNERS_WAREHOUSE AS SELECT w.id AS PARTNERS_WAREHOUSE_ID, w.name AS NAME FROM Warehouse w;

CREATE TABLE PARTNERS_DISCOUNT_PERCENT (
  DISCOUNT_PERCENT_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PARTNERS_ID INT NULL,
  PARTNERS_WAREHOUSE_ID INT NOT NULL,
  DISCOUNT_PERCENT DECIMAL(18,2) NOT NULL,
  `DAY` DATETIME NOT NULL,
  DISABLE_AUTOMATIC_DISCOUNT BOOLEAN NOT NULL DEFAULT 0,
  DELETED_DATE DATETIME(6) NULL,
  DEFAULT_USER_ID INT NULL
);

CREATE TABLE TbPartner_ByExcelFile (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PartnerType NVARCHAR(200) NOT NULL,
  PartnerCode NVARCHAR(200) NOT NULL,
  PartnerName NVARCHAR(250) NOT NULL,
  Representative NVARCHAR(100) NULL,
  Address NVARCHAR(200) NULL,
  Phone NVARCHAR(50) NULL,
  Fax NVARCHAR(50) NULL,
  Email NVARCHAR(200) NULL,
  TaxCode NVARCHAR(100) NULL,
  PartnerGroup NVARCHAR(50) NULL,
  BankAccount NVARCHAR(200) NULL,
  Note NVARCHAR(200) NULL,
  LastUpdated DATETIME NULL,
  LastUpdatedBy INT NULL
);

INSERT INTO ACC_FIRMTYPE (FirmType) VALUES ('Şahıs'), ('Şirket');
INSERT INTO ACC_SECTOR (Sector) VALUES ('Eczane'), ('Perakende');
INSERT INTO ACC_DISCARD (Discode) VALUES ('Bayi İskonto'), ('Standart');
INSERT INTO ACC_GARVODEX_PRICETABLE (`Text`) VALUES ('Perakende Fiyat');

DELIMITER //

-- The percent in force today for a partner (or, with no partner, for the unsaved rows of that moment and user)
-- in a store: the row with the latest day not after today, NULL when there is none.
CREATE FUNCTION f_partner_discount_now(p_partner INT, p_moment DATETIME(6), p_user INT, p_warehouse INT)
RETURNS DECIMAL(18,2) READS SQL DATA
BEGIN
  RETURN (SELECT d.DISCOUNT_PERCENT FROM PARTNERS_DISCOUNT_PERCENT d
          WHERE d.PARTNERS_WAREHOUSE_ID = p_warehouse AND DATE(d.`DAY`) <= CURDATE()
            AND ((p_partner IS NOT NULL AND d.PARTNERS_ID = p_partner)
              OR (p_partner IS NULL AND d.PARTNERS_ID IS NULL AND d.DELETED_DATE = p_moment AND d.DEFAULT_USER_ID <=> p_user))
          ORDER BY d.`DAY` DESC, d.DISCOUNT_PERCENT_ID DESC LIMIT 1);
END //

CREATE PROCEDURE GetPartnerDiscountFromDiscount(IN Partner_ID INT, IN `DateTime` DATETIME(6), IN UserID INT, IN Warehouse_ID INT)
BEGIN
  SELECT f_partner_discount_now(Partner_ID, `DateTime`, UserID, Warehouse_ID) AS DISCOUNT_PERCENT;
END //

-- A new partner: takes over the discount rows made before it was saved and, when asked, records the percent
-- typed on the card as today's percent in its store if it differs from the one in force. Returns the new id.
CREATE PROCEDURE ACC_SP_INSERT_PARTNER(IN `DateTime` DATETIME(6), IN UserID INT, IN Title NVARCHAR(50), IN Code NVARCHAR(50),
  IN Discard_ID INT, IN OfficeTelephone NVARCHAR(50), IN Address NVARCHAR(100), IN Email NVARCHAR(500),
  IN PostalCode NVARCHAR(50), IN WEB NVARCHAR(50), IN Notes NVARCHAR(200), IN Firm_Type NVARCHAR(50), IN Sector_ID INT,
  IN BDay DATETIME, IN ptbl_id INT, IN Warehouse_ID INT, IN IsActive BOOLEAN, IN DisPercent DECIMAL(18,2),
  IN UpdateDiscount BOOLEAN)
BEGIN
  DECLARE new_id INT;
  INSERT INTO ACC_PARTNERS (Code, Title, Warehouse_ID, OfficeTelephone, Address, Email, PostalCode, Web, Firm_Type,
    Sector_ID, BDay, Notes, IsActive, ptbl_id, Discard_ID, InsertDate, InsertUser)
  VALUES (Code, Title, Warehouse_ID, OfficeTelephone, Address, Email, PostalCode, WEB, Firm_Type,
    Sector_ID, BDay, Notes, IsActive, ptbl_id, Discard_ID, `DateTime`, UserID);
  SET new_id = LAST_INSERT_ID();
  UPDATE PARTNERS_DISCOUNT_PERCENT d SET d.PARTNERS_ID = new_id, d.DELETED_DATE = NULL
  WHERE d.PARTNERS_ID IS NULL AND d.DELETED_DATE = `DateTime` AND d.DEFAULT_USER_ID <=> UserID;
  IF UpdateDiscount AND Warehouse_ID IS NOT NULL AND IFNULL(f_partner_discount_now(new_id, NULL, NULL, Warehouse_ID), 0) <> IFNULL(DisPercent, 0) THEN
    INSERT INTO PARTNERS_DISCOUNT_PERCENT (PARTNERS_ID, PARTNERS_WAREHOUSE_ID, DISCOUNT_PERCENT, `DAY`, DEFAULT_USER_ID)
    VALUES (new_id, Warehouse_ID, DisPercent, NOW(), UserID);
  END IF;
  SELECT new_id AS Partner_ID;
END //

CREATE PROCEDURE ACC_SP_UPDATE_PARTNER(IN Partner_ID INT, IN Title NVARCHAR(50), IN Code NVARCHAR(50),
  IN Discard_ID INT, IN OfficeTelephone NVARCHAR(50), IN Address NVARCHAR(100), IN Email NVARCHAR(500),
  IN PostalCode NVARCHAR(50), IN WEB NVARCHAR(50), IN Notes NVARCHAR(200), IN Firm_Type NVARCHAR(50), IN Sector_ID INT,
  IN BDay DATETIME, IN ptbl_id INT, IN Warehouse_ID INT, IN IsActive BOOLEAN, IN DisPercent DECIMAL(18,2),
  IN UpdateDiscount BOOLEAN)
BEGIN
  UPDATE ACC_PARTNERS p SET p.Code = Code, p.Title = Title, p.Warehouse_ID = Warehouse_ID,
    p.OfficeTelephone = OfficeTelephone, p.Address = Address, p.Email = Email, p.PostalCode = PostalCode, p.Web = WEB,
    p.Firm_Type = Firm_Type, p.Sector_ID = Sector_ID, p.BDay = BDay, p.Notes = Notes, p.IsActive = IsActive,
    p.ptbl_id = ptbl_id, p.Discard_ID = Discard_ID
  WHERE p.Partner_ID = Partner_ID;
  IF UpdateDiscount AND Warehouse_ID IS NOT NULL AND IFNULL(f_partner_discount_now(Partner_ID, NULL, NULL, Warehouse_ID), 0) <> IFNULL(DisPercent, 0) THEN
    INSERT INTO PARTNERS_DISCOUNT_PERCENT (PARTNERS_ID, PARTNERS_WAREHOUSE_ID, DISCOUNT_PERCENT, `DAY`)
    VALUES (Partner_ID, Warehouse_ID, DisPercent, NOW());
  END IF;
END //

-- The discount rows of a partner, or with no partner the unsaved rows of that moment and user.
CREATE PROCEDURE sp_get_partners_discount_percent(IN in_PARTNERS_ID INT, IN in_DELETED_DATE DATETIME(6), IN DEFAULT_USER_ID INT)
BEGIN
  SELECT d.DISCOUNT_PERCENT_ID, d.PARTNERS_WAREHOUSE_ID, d.DISCOUNT_PERCENT, d.`DAY`, d.DISABLE_AUTOMATIC_DISCOUNT, d.DELETED_DATE
  FROM PARTNERS_DISCOUNT_PERCENT d
  WHERE (in_PARTNERS_ID IS NOT NULL AND d.PARTNERS_ID = in_PARTNERS_ID)
     OR (in_PARTNERS_ID IS NULL AND d.PARTNERS_ID IS NULL AND d.DELETED_DATE = in_DELETED_DATE AND d.DEFAULT_USER_ID <=> DEFAULT_USER_ID)
  ORDER BY d.`DAY`, d.DISCOUNT_PERCENT_ID;
END //

-- Saves one discount row: updates it when it has an id, else inserts it and returns the new id.
CREATE PROCEDURE sp_up_partners_discount_percent(IN in_DISCOUNT_PERCENT_ID INT, IN in_PARTNERS_WAREHOUSE_ID INT,
  IN in_DISCOUNT_PERCENT DECIMAL(18,2), IN in_DAY DATETIME, IN in_PARTNERS_ID INT, IN in_DELETED_DATE DATETIME(6),
  IN DEFAULT_USER_ID INT)
BEGIN
  IF in_DISCOUNT_PERCENT_ID IS NOT NULL THEN
    UPDATE PARTNERS_DISCOUNT_PERCENT d SET d.PARTNERS_WAREHOUSE_ID = in_PARTNERS_WAREHOUSE_ID,
      d.DISCOUNT_PERCENT = in_DISCOUNT_PERCENT, d.`DAY` = in_DAY
    WHERE d.DISCOUNT_PERCENT_ID = in_DISCOUNT_PERCENT_ID AND NOT d.DISABLE_AUTOMATIC_DISCOUNT;
  ELSE
    INSERT INTO PARTNERS_DISCOUNT_PERCENT (PARTNERS_ID, PARTNERS_WAREHOUSE_ID, DISCOUNT_PERCENT, `DAY`, DELETED_DATE, DEFAULT_USER_ID)
    VALUES (in_PARTNERS_ID, in_PARTNERS_WAREHOUSE_ID, in_DISCOUNT_PERCENT, in_DAY, in_DELETED_DATE, DEFAULT_USER_ID);
    SELECT LAST_INSERT_ID() AS DISCOUNT_PERCENT_ID;
  END IF;
END //

DELIMITER ;
