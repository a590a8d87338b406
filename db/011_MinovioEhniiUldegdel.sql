-- Stand-in for the ERP database objects of 011_MinovioEhniiUldegdel: the opening-balance report of a warehouse
-- (MEmchilgeeReport, its lines MEmchilgeeReportDet), the drug catalogue it writes (DrugInfo with its form types,
-- categories, units, barcodes and prices), the normative stock moves, patient types, the add-lock privilege and the
-- balance rows imported from Excel (Eh_uldegdel_olghd through MH_EHNII_ULDEGDEL_OGNOO).

CREATE TABLE DrugStatus (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL
);

CREATE TABLE DrugUnit (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL
);

CREATE TABLE DrugFormType (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL
);

CREATE TABLE DrugCategory (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL
);

-- Patient types; a positive one chosen on the report turns on the normative columns.
CREATE TABLE PatientType (
  ID INT NOT NULL PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL,
  StartDate DATETIME NULL,
  OnExpire DATETIME NULL
);

-- status = 1 locks adding lines from the drug registry in that warehouse.
CREATE TABLE user_other_privileges (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  warehouse_id INT NOT NULL,
  status TINYINT(1) NOT NULL DEFAULT 0
);

-- Barcodes of a drug code.
CREATE TABLE DrugSegment (
  Code NVARCHAR(200) NOT NULL,
  SegmentID NVARCHAR(200) NOT NULL,
  PRIMARY KEY (Code, SegmentID)
);

-- Price of a drug code: UnitID holds the quantity, Info the sale price, Price the amount.
CREATE TABLE DrugPrice (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Code NVARCHAR(200) NOT NULL,
  UnitID DECIMAL(18,4) NULL,
  Info DECIMAL(18,2) NULL,
  Price DECIMAL(18,2) NULL,
  InputOperatorID INT NULL,
  EditOperatorID INT NULL,
  Description NVARCHAR(500) NULL,
  warehouse_id INT NULL
);

-- The drug catalogue of a warehouse. DrugName (its barcodes), Quantity, Energiin_negj_une_buh and LastPrice (its
-- latest price), Unit and potoloh_ner (the names of its unit and category) are what the balance form reads with a
-- drug; the trigger below keeps them with each write.
CREATE TABLE DrugInfo (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  DrugFormType INT NULL,
  Name NVARCHAR(200) NOT NULL,
  Company NVARCHAR(200) NULL,
  Code NVARCHAR(200) NOT NULL,
  unit_id INT NULL,
  suljee_negj_hemjee DECIMAL(18,4) NULL,
  category_id INT NULL,
  DateLotNo NVARCHAR(300) NULL,
  Number NVARCHAR(100) NULL,
  PriceMethodID INT NULL,
  InputOperatorID INT NULL,
  EditOperatorID INT NULL,
  Description NVARCHAR(500) NULL,
  warehouse_id INT NULL,
  DrugName NVARCHAR(1000) NULL,
  Quantity DECIMAL(18,4) NULL,
  Energiin_negj_une_buh DECIMAL(18,2) NULL,
  LastPrice DECIMAL(18,2) NULL,
  Unit NVARCHAR(200) NULL,
  potoloh_ner NVARCHAR(200) NULL
);

-- The opening-balance report of a warehouse: type 1000 is the write-off document type; isConfirmed 1 = confirmed,
-- 2 = returned to the client, 3 = saved; tailbar_emch_gkh_tulburId_eesee_awah is the chosen patient type.
CREATE TABLE MEmchilgeeReport (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  type INT NOT NULL,
  DateTimeSystem DATETIME NULL,
  OperatorID INT NULL,
  warehouse_id INT NULL,
  ExReceiptDate DATETIME NULL,
  isConfirmed INT NOT NULL DEFAULT 0,
  EditOperatorID INT NULL,
  tailbar_emch_gkh_tulburId_eesee_awah INT NULL
);

-- Normative stock moves of a drug code (written while a patient type is chosen).
CREATE TABLE StockMove (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  drug_code NVARCHAR(200) NOT NULL,
  normativ DECIMAL(18,4) NULL,
  ehniiUldegdel DECIMAL(18,4) NULL,
  last_year_price DECIMAL(18,4) NULL,
  warehouse_id INT NULL,
  DateTimeSystem DATETIME NULL,
  OperatorID INT NULL
);

-- Lines of a report. The form writes the first columns; it reads a line with its drug (from DrugInfo by code),
-- its normative move (the latest StockMove of the code in the report's warehouse, by the triggers below) and the
-- sums, which are computed; Error_msg and Error_msg_bagc are the form's own row messages.
CREATE TABLE MEmchilgeeReportDet (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  MEmchilgeeReportID INT NOT NULL,
  DrugCode NVARCHAR(200) NOT NULL,
  SegmentID NVARCHAR(200) NULL,
  Price DECIMAL(18,2) NULL,
  Dun DECIMAL(18,2) NULL,
  Quantity DECIMAL(18,4) NULL,
  InputOperatorID INT NULL,
  EditOperatorID INT NULL,
  OnFrom NVARCHAR(200) NULL,
  ExDate DATETIME NULL,
  medstatusid INT NULL,
  DrugName NVARCHAR(1000) NULL,
  Name NVARCHAR(200) NULL,
  Company NVARCHAR(200) NULL,
  Unit NVARCHAR(200) NULL,
  potoloh_ner NVARCHAR(200) NULL,
  DrugFormType NVARCHAR(200) NULL,
  DateLotNo NVARCHAR(300) NULL,
  Number NVARCHAR(100) NULL,
  suljee_negj_hemjee DECIMAL(18,4) NULL,
  temp_druginfo_patienttype INT NULL,
  Energiin_negj_une_buh DECIMAL(18,2) NULL,
  normativ DECIMAL(18,4) NULL,
  last_year_price DECIMAL(18,4) NULL,
  Code NVARCHAR(200) AS (DrugCode) VIRTUAL,
  OnExpire DATETIME AS (ExDate) VIRTUAL,
  Info_dun DECIMAL(38,6) AS (Price * Quantity) VIRTUAL,
  FactPrice DECIMAL(38,6) AS (Price * Dun) VIRTUAL,
  tolbor_butsaaj_usgwal_buusan_uldegdel DECIMAL(38,6) AS (Price * Quantity - Price * Dun) VIRTUAL,
  Info2_dun DECIMAL(38,6) AS (Price * last_year_price) VIRTUAL,
  Error_msg NVARCHAR(2000) NULL,
  Error_msg_bagc NVARCHAR(200) NULL,
  KEY IX_MEmchilgeeReportDet_Report (MEmchilgeeReportID),
  KEY IX_MEmchilgeeReportDet_Code (DrugCode)
);

-- Balance rows read from an Excel sheet into a report (orghn_ner); BCode '-1' marks the rows a later import of the
-- report replaced.
CREATE TABLE Eh_uldegdel_olghd (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  orghn_ner NVARCHAR(200) NOT NULL,
  BCode NVARCHAR(50) NOT NULL,
  MhC NVARCHAR(200) NULL,
  tailbar NVARCHAR(200) NULL,
  def_tailbar NVARCHAR(200) NULL,
  sh_tailbar NVARCHAR(200) NULL,
  sh_tailbarC NVARCHAR(100) NULL,
  MhN NVARCHAR(200) NULL,
  amjilttai NVARCHAR(200) NULL,
  dundaj_uldegdel DECIMAL(38,10) NULL,
  uldegdel DECIMAL(38,10) NULL,
  uldegdel2 DECIMAL(38,10) NULL,
  Tcount DECIMAL(18,4) NULL,
  sh_value DECIMAL(18,4) NULL,
  dun_co NVARCHAR(200) NULL,
  Eh_dun_month DATETIME NULL,
  insrt_userid INT NULL,
  INSRT_COMPNM NVARCHAR(500) NULL,
  insrt_date DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

DELIMITER //

CREATE PROCEDURE DrugInfo_Fill(IN d_code NVARCHAR(200), IN d_unit_id INT, IN d_category_id INT,
  OUT d_drugname NVARCHAR(1000), OUT d_quantity DECIMAL(18,4), OUT d_sale DECIMAL(18,2), OUT d_lastprice DECIMAL(18,2),
  OUT d_unit NVARCHAR(200), OUT d_category NVARCHAR(200))
BEGIN
  SELECT GROUP_CONCAT(SegmentID ORDER BY SegmentID SEPARATOR ', ') INTO d_drugname FROM DrugSegment WHERE Code = d_code;
  SELECT UnitID, Info, Price INTO d_quantity, d_sale, d_lastprice FROM DrugPrice WHERE Code = d_code ORDER BY ID DESC LIMIT 1;
  SELECT Name INTO d_unit FROM DrugUnit WHERE ID = d_unit_id;
  SELECT Name INTO d_category FROM DrugCategory WHERE ID = d_category_id;
END//

CREATE TRIGGER DrugInfo_bi BEFORE INSERT ON DrugInfo FOR EACH ROW
BEGIN
  CALL DrugInfo_Fill(NEW.Code, NEW.unit_id, NEW.category_id, NEW.DrugName, NEW.Quantity, NEW.Energiin_negj_une_buh,
    NEW.LastPrice, NEW.Unit, NEW.potoloh_ner);
END//

CREATE TRIGGER DrugInfo_bu BEFORE UPDATE ON DrugInfo FOR EACH ROW
BEGIN
  CALL DrugInfo_Fill(NEW.Code, NEW.unit_id, NEW.category_id, NEW.DrugName, NEW.Quantity, NEW.Energiin_negj_une_buh,
    NEW.LastPrice, NEW.Unit, NEW.potoloh_ner);
END//

CREATE PROCEDURE MEmchilgeeReportDet_Fill(IN d_code NVARCHAR(200), IN d_report INT,
  OUT d_medstatusid INT, OUT d_drugname NVARCHAR(1000), OUT d_name NVARCHAR(200), OUT d_company NVARCHAR(200),
  OUT d_unit NVARCHAR(200), OUT d_category NVARCHAR(200), OUT d_formtype NVARCHAR(200), OUT d_lot NVARCHAR(300),
  OUT d_number NVARCHAR(100), OUT d_suljee DECIMAL(18,4), OUT d_patienttype INT, OUT d_sale DECIMAL(18,2),
  OUT d_normativ DECIMAL(18,4), OUT d_last_year_price DECIMAL(18,4))
BEGIN
  SELECT i.ID, i.DrugName, i.Name, i.Company, i.Unit, i.potoloh_ner, f.Name, i.DateLotNo, i.Number,
         i.suljee_negj_hemjee, i.PriceMethodID, i.Energiin_negj_une_buh
    INTO d_medstatusid, d_drugname, d_name, d_company, d_unit, d_category, d_formtype, d_lot, d_number,
         d_suljee, d_patienttype, d_sale
    FROM DrugInfo i LEFT JOIN DrugFormType f ON f.ID = i.DrugFormType
    WHERE i.Code = d_code ORDER BY i.ID DESC LIMIT 1;
  SELECT m.normativ, m.last_year_price INTO d_normativ, d_last_year_price
    FROM StockMove m JOIN MEmchilgeeReport r ON r.warehouse_id = m.warehouse_id
    WHERE m.drug_code = d_code AND r.ID = d_report ORDER BY m.ID DESC LIMIT 1;
END//

CREATE TRIGGER MEmchilgeeReportDet_bi BEFORE INSERT ON MEmchilgeeReportDet FOR EACH ROW
BEGIN
  CALL MEmchilgeeReportDet_Fill(NEW.DrugCode, NEW.MEmchilgeeReportID, NEW.medstatusid, NEW.DrugName, NEW.Name,
    NEW.Company, NEW.Unit, NEW.potoloh_ner, NEW.DrugFormType, NEW.DateLotNo, NEW.Number, NEW.suljee_negj_hemjee,
    NEW.temp_druginfo_patienttype, NEW.Energiin_negj_une_buh, NEW.normativ, NEW.last_year_price);
END//

CREATE TRIGGER MEmchilgeeReportDet_bu BEFORE UPDATE ON MEmchilgeeReportDet FOR EACH ROW
BEGIN
  CALL MEmchilgeeReportDet_Fill(NEW.DrugCode, NEW.MEmchilgeeReportID, NEW.medstatusid, NEW.DrugName, NEW.Name,
    NEW.Company, NEW.Unit, NEW.potoloh_ner, NEW.DrugFormType, NEW.DateLotNo, NEW.Number, NEW.suljee_negj_hemjee,
    NEW.temp_druginfo_patienttype, NEW.Energiin_negj_une_buh, NEW.normativ, NEW.last_year_price);
END//

-- A new normative move shows on the lines of that code in the warehouse's reports.
CREATE TRIGGER StockMove_ai AFTER INSERT ON StockMove FOR EACH ROW
BEGIN
  UPDATE MEmchilgeeReportDet d JOIN MEmchilgeeReport r ON r.ID = d.MEmchilgeeReportID
    SET d.normativ = NEW.normativ, d.last_year_price = NEW.last_year_price
    WHERE d.DrugCode = NEW.drug_code AND r.warehouse_id = NEW.warehouse_id;
END//

-- Records one balance row read from Excel into the report orghn_ner; a code (BCode) already recorded for the
-- report since its last import is refused with 'ohitol badarch baina'.
CREATE PROCEDURE MH_EHNII_ULDEGDEL_OGNOO(
  IN tailbar NVARCHAR(200), IN def_tailbar NVARCHAR(200), IN sh_tailbar NVARCHAR(200), IN amjilttai NVARCHAR(200),
  IN dundaj_uldegdel DECIMAL(38,10), IN uldegdel DECIMAL(38,10), IN Tcount DECIMAL(18,4), IN sh_value DECIMAL(18,4),
  IN code NVARCHAR(50), IN MhC NVARCHAR(200), IN MhN NVARCHAR(200), IN sh_tailbarC NVARCHAR(100),
  IN orghn_ner NVARCHAR(200), IN uldegdel2 DECIMAL(38,10), IN dun_co NVARCHAR(200), IN Eh_dun_month DATETIME,
  IN insrt_userid INT, IN INSRT_COMPNM NVARCHAR(500))
BEGIN
  IF code <> '-1' AND EXISTS (SELECT 1 FROM Eh_uldegdel_olghd e WHERE e.orghn_ner = orghn_ner AND e.BCode = code) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'ohitol badarch baina';
  END IF;
  INSERT INTO Eh_uldegdel_olghd (orghn_ner, BCode, MhC, tailbar, def_tailbar, sh_tailbar, sh_tailbarC, MhN, amjilttai,
      dundaj_uldegdel, uldegdel, uldegdel2, Tcount, sh_value, dun_co, Eh_dun_month, insrt_userid, INSRT_COMPNM)
    VALUES (orghn_ner, code, MhC, tailbar, def_tailbar, sh_tailbar, sh_tailbarC, MhN, amjilttai,
      dundaj_uldegdel, uldegdel, uldegdel2, Tcount, sh_value, dun_co, Eh_dun_month, insrt_userid, INSRT_COMPNM);
END//

DELIMITER ;

-- What the balance form picks from: units, form types and categories (the "< ТАНИХГҮЙ >" unit stands for a blank
-- one), patient types, and two drugs of warehouse 1 with their barcodes and prices.
INSERT INTO DrugStatus (ID, Name) VALUES (1, 'Идэвхтэй');
INSERT INTO DrugUnit (ID, Name) VALUES (1, '< ТАНИХГҮЙ >'), (2, 'ширхэг'), (3, 'хайрцаг');
INSERT INTO DrugFormType (ID, Name) VALUES (1, '< ТАНИХГҮЙ >'), (2, 'шахмал'), (3, 'тариа');
INSERT INTO DrugCategory (ID, Name) VALUES (1, 'Өвдөлт намдаагч'), (2, 'Антибиотик');
INSERT INTO PatientType (ID, Name, StartDate, OnExpire) VALUES
  (1001, 'Энгийн', '2026-01-01', '2026-12-31'), (1002, 'Хөнгөлөлттэй', '2026-01-01', '2026-12-31');
INSERT INTO DrugSegment (Code, SegmentID) VALUES ('PAR500', '8650001000012'), ('AMX250', '8650001000029');
INSERT INTO DrugPrice (Code, UnitID, Info, Price, warehouse_id) VALUES ('PAR500', 20, 150, 120, 1), ('AMX250', 10, 900, 750, 1);
INSERT INTO DrugInfo (DrugFormType, Name, Company, Code, unit_id, suljee_negj_hemjee, category_id, DateLotNo, Number, warehouse_id) VALUES
  (2, 'Парацетамол 500мг', 'Монос фарм', 'PAR500', 2, 10, 1, 'L2401', '500мг', 1),
  (2, 'Амоксициллин 250мг', 'Эм Импэкс', 'AMX250', 3, 20, 2, 'L2402', '250мг', 1);
