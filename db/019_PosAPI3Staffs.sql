-- 019_PosAPI3Staffs: sale invoices, sale returns and VAT documents with their lines, the prescription data sent with a
-- receipt, the VAT settings of a business unit and the procedures that load a document as a VAT receipt and record the
-- ids that the PosAPI 3.0 service gives back. A line's amounts are worked out from its quantity, price and tax rates
-- (VAT and city tax are included in the price); a document's receipts are its lines grouped by tax type.

CREATE TABLE vat_cfg (
  Business_Unit_Id INT NOT NULL PRIMARY KEY,
  Return_Valid_While_Send_To_NS TINYINT(1) NULL
);

CREATE TABLE Erp_Invoice_h (
  invoice_order_id INT NOT NULL PRIMARY KEY,
  BillNo NVARCHAR(50) NOT NULL,
  BillDate DATETIME NOT NULL,
  Business_Unit_Id INT NULL,
  Merchant_TIN NVARCHAR(20) NOT NULL,
  CustomerTIN NVARCHAR(20) NULL,
  ConsumerNo NVARCHAR(20) NULL,
  CashPaidAmount DECIMAL(18,2) NULL,
  CardPaidAmount DECIMAL(18,2) NULL,
  HasEposKartGuilgee TINYINT(1) NOT NULL DEFAULT 0,
  Is_Dalrirex_Zenrito TINYINT(1) NOT NULL DEFAULT 0,
  ND_Receipt_Number NVARCHAR(50) NULL,
  VAT_BillId VARCHAR(50) NULL,
  VAT_Id VARCHAR(50) NULL,
  VAT_Date DATETIME NULL,
  ND_Receipt_Sent_Date DATETIME NULL,
  VAT_UserId INT NULL,
  VAT_PcName NVARCHAR(500) NULL
);

CREATE TABLE Erp_Return_h LIKE Erp_Invoice_h;
ALTER TABLE Erp_Return_h CHANGE invoice_order_id return_order_id INT NOT NULL;

CREATE TABLE Erp_VatBarimt_h (
  full_id INT NOT NULL PRIMARY KEY,
  BillNo NVARCHAR(50) NOT NULL,
  Created_At DATETIME NOT NULL,
  BusinessUnitId INT NULL,
  Merchant_TIN NVARCHAR(20) NOT NULL,
  CustomerTIN NVARCHAR(20) NULL,
  ConsumerNo NVARCHAR(20) NULL,
  CashPaidAmount DECIMAL(18,2) NULL,
  CardPaidAmount DECIMAL(18,2) NULL,
  BillId VARCHAR(50) NULL,
  ReceiptId VARCHAR(50) NULL,
  VAT_Date DATETIME NULL,
  Allow_Delete TINYINT(1) NOT NULL DEFAULT 0,
  VAT_UserId INT NULL,
  VAT_PcName NVARCHAR(500) NULL
);

CREATE TABLE Erp_Invoice_d (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  invoice_order_id INT NOT NULL,
  Group_Num NVARCHAR(200) NOT NULL,
  SubjectName NVARCHAR(200) NOT NULL,
  Barcode NVARCHAR(50) NULL,
  Classification_Code NVARCHAR(20) NULL,
  TaxType NVARCHAR(20) NOT NULL DEFAULT 'VAT_ABLE',
  Tax_Product_Code NVARCHAR(20) NULL,
  MeasureUnit NVARCHAR(20) NULL,
  Qty DECIMAL(18,4) NOT NULL,
  UnitPrice DECIMAL(18,2) NOT NULL,
  Vat_Prc DECIMAL(5,2) NOT NULL DEFAULT 10,
  City_Tax_Prc DECIMAL(5,2) NOT NULL DEFAULT 0,
  LotNo NVARCHAR(50) NULL,
  VAT_Row_Id VARCHAR(50) NULL
);

CREATE TABLE Erp_Return_d LIKE Erp_Invoice_d;
ALTER TABLE Erp_Return_d CHANGE invoice_order_id return_order_id INT NOT NULL;
CREATE TABLE Erp_VatBarimt_d LIKE Erp_Invoice_d;
ALTER TABLE Erp_VatBarimt_d CHANGE invoice_order_id full_id INT NOT NULL;

-- Prescription (EMD) data of a sale invoice: its header and the insured amount per line group.
CREATE TABLE Erp_Vat_Emd_h (
  invoice_order_id INT NOT NULL PRIMARY KEY,
  ReceiptId NVARCHAR(50) NOT NULL,
  ReceiptNumber NVARCHAR(50) NOT NULL,
  PrescriptionType INT NULL,
  PrescriptionTypeName NVARCHAR(200) NULL,
  PaidAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  BuyType INT NULL,
  Reason NVARCHAR(200) NULL,
  BuyerID NVARCHAR(50) NULL,
  IssuerID NVARCHAR(50) NULL
);

CREATE TABLE Erp_Vat_Emd_d (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  invoice_order_id INT NOT NULL,
  Group_Num NVARCHAR(200) NOT NULL,
  InsAmount DECIMAL(18,2) NOT NULL DEFAULT 0,
  DetailId NVARCHAR(50) NULL,
  TbltId NVARCHAR(50) NULL
);

CREATE TABLE Erp_Vat_Log (
  Id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Msg NVARCHAR(1000) NULL,
  DateCreated DATETIME NULL,
  IsPrinted TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER //

-- The three result sets of a document loaded into vat_h (header) and vat_d (lines): header, receipts, items.
CREATE PROCEDURE Erp_Vat_Sets()
BEGIN
  DROP TEMPORARY TABLE IF EXISTS vat_i;
  CREATE TEMPORARY TABLE vat_i AS
    SELECT DENSE_RANK() OVER (ORDER BY d.TaxType) AS ReceiptNn, d.TaxType, d.SubjectName, d.Barcode AS BarcodeStockId,
           d.Classification_Code, d.Tax_Product_Code AS Tax_Product_Code_VAT_Prc, d.MeasureUnit, d.Qty, d.UnitPrice,
           ROUND(d.Qty * d.UnitPrice, 2) AS TotalAmount,
           ROUND(d.Qty * d.UnitPrice * d.Vat_Prc / (100 + d.Vat_Prc + d.City_Tax_Prc), 2) AS TotalVAT,
           ROUND(d.Qty * d.UnitPrice * d.City_Tax_Prc / (100 + d.Vat_Prc + d.City_Tax_Prc), 2) AS TotalCityTax,
           d.LotNo, d.Group_Num
    FROM vat_d d;
  SELECT h.Is_Dalrirex_Zenrito, h.ND_Receipt_Number, h.BillId, h.BillNo, h.BillDate, h.HasEposKartGuilgee,
         t.TotalAmount, t.TotalVAT, t.TotalCityTax, h.Merchant_TIN, h.CustomerTIN, h.ConsumerNo,
         CASE WHEN IFNULL(h.CustomerTIN, '') = '' THEN 'B2C_RECEIPT' ELSE 'B2B_RECEIPT' END AS BillType,
         h.CashPaidAmount, h.CardPaidAmount
  FROM vat_h h
  CROSS JOIN (SELECT IFNULL(SUM(i.TotalAmount), 0) AS TotalAmount, IFNULL(SUM(i.TotalVAT), 0) AS TotalVAT,
                     IFNULL(SUM(i.TotalCityTax), 0) AS TotalCityTax FROM vat_i i) t;
  SELECT i.ReceiptNn AS _NN, SUM(i.TotalAmount) AS TotalAmount, SUM(i.TotalVAT) AS TotalVAT,
         SUM(i.TotalCityTax) AS TotalCityTax, i.TaxType, MAX(h.Merchant_TIN) AS Merchant_TIN
  FROM vat_i i CROSS JOIN vat_h h GROUP BY i.ReceiptNn, i.TaxType ORDER BY i.ReceiptNn;
  SELECT i.ReceiptNn, i.SubjectName, i.BarcodeStockId, i.Classification_Code, i.Tax_Product_Code_VAT_Prc, i.MeasureUnit,
         i.Qty, i.UnitPrice, i.TotalAmount, i.TotalVAT, i.TotalCityTax, i.LotNo, i.Group_Num
  FROM vat_i i ORDER BY i.ReceiptNn, i.Group_Num;
  DROP TEMPORARY TABLE vat_i;
  DROP TEMPORARY TABLE vat_h;
  DROP TEMPORARY TABLE vat_d;
END //

-- A sale invoice (is_move = 1) or a sale return (is_move = 0) as a VAT receipt.
CREATE PROCEDURE Erp_Vat_Load_HBST(IN BaseedID NVARCHAR(50), IN is_move TINYINT(1))
BEGIN
  DROP TEMPORARY TABLE IF EXISTS vat_h;
  DROP TEMPORARY TABLE IF EXISTS vat_d;
  IF is_move THEN
    CREATE TEMPORARY TABLE vat_h AS
      SELECT h.Is_Dalrirex_Zenrito, h.ND_Receipt_Number, h.VAT_BillId AS BillId, h.BillNo, h.BillDate, h.HasEposKartGuilgee,
             h.Merchant_TIN, h.CustomerTIN, h.ConsumerNo, h.CashPaidAmount, h.CardPaidAmount
      FROM Erp_Invoice_h h WHERE h.invoice_order_id = BaseedID;
    CREATE TEMPORARY TABLE vat_d AS SELECT d.* FROM Erp_Invoice_d d WHERE d.invoice_order_id = BaseedID;
  ELSE
    CREATE TEMPORARY TABLE vat_h AS
      SELECT h.Is_Dalrirex_Zenrito, h.ND_Receipt_Number, h.VAT_BillId AS BillId, h.BillNo, h.BillDate, h.HasEposKartGuilgee,
             h.Merchant_TIN, h.CustomerTIN, h.ConsumerNo, h.CashPaidAmount, h.CardPaidAmount
      FROM Erp_Return_h h WHERE h.return_order_id = BaseedID;
    CREATE TEMPORARY TABLE vat_d AS SELECT d.* FROM Erp_Return_d d WHERE d.return_order_id = BaseedID;
  END IF;
  CALL Erp_Vat_Sets();
END //

-- A VAT document as a VAT receipt.
CREATE PROCEDURE Erp_Vat_Load_HBST_Barimt_Id(IN BaseedID INT)
BEGIN
  DROP TEMPORARY TABLE IF EXISTS vat_h;
  DROP TEMPORARY TABLE IF EXISTS vat_d;
  CREATE TEMPORARY TABLE vat_h AS
    SELECT CAST(0 AS INT) AS Is_Dalrirex_Zenrito, CAST(NULL AS CHAR(50)) AS ND_Receipt_Number, h.BillId, h.BillNo,
           h.Created_At AS BillDate, CAST(0 AS INT) AS HasEposKartGuilgee, h.Merchant_TIN, h.CustomerTIN, h.ConsumerNo,
           h.CashPaidAmount, h.CardPaidAmount
    FROM Erp_VatBarimt_h h WHERE h.full_id = BaseedID;
  CREATE TEMPORARY TABLE vat_d AS SELECT d.* FROM Erp_VatBarimt_d d WHERE d.full_id = BaseedID;
  CALL Erp_Vat_Sets();
END //

-- The prescription data of a sale invoice: its number, the prescription header and the insured amount per line group.
CREATE PROCEDURE Erp_Vat_Get_EMD_Headers(IN BaseedID NVARCHAR(50))
BEGIN
  SELECT h.ND_Receipt_Number FROM Erp_Invoice_h h WHERE h.invoice_order_id = BaseedID;
  SELECT e.ReceiptId, e.ReceiptNumber AS receiptNumber, e.PrescriptionType AS prescriptionType,
         e.PrescriptionTypeName AS prescriptionTypeName,
         (SELECT IFNULL(SUM(x.InsAmount), 0) FROM Erp_Vat_Emd_d x WHERE x.invoice_order_id = e.invoice_order_id) AS insAmount,
         e.PaidAmount AS paidAmount, e.BuyType, e.Reason, e.BuyerID, e.IssuerID
  FROM Erp_Vat_Emd_h e WHERE e.invoice_order_id = BaseedID;
  SELECT x.Group_Num, x.InsAmount AS insAmount, x.DetailId AS detailId, x.TbltId AS tbltId, d.LotNo
  FROM Erp_Vat_Emd_d x
  LEFT JOIN Erp_Invoice_d d ON d.invoice_order_id = x.invoice_order_id AND d.Group_Num = x.Group_Num
  WHERE x.invoice_order_id = BaseedID;
END //

-- The ids the service gave a sale invoice's receipt.
CREATE PROCEDURE Erp_Vat_Update_Receipt_Id(IN BaseedID NVARCHAR(50), IN ReceiptId VARCHAR(50), IN BillId VARCHAR(50),
  IN is_move TINYINT(1), IN BillDate DATETIME, IN ND_Receipt_Sent_Date DATETIME, IN UserId INT, IN PcName NVARCHAR(500))
BEGIN
  UPDATE Erp_Invoice_h h SET h.VAT_Id = ReceiptId, h.VAT_BillId = BillId, h.VAT_Date = BillDate,
         h.ND_Receipt_Sent_Date = IFNULL(ND_Receipt_Sent_Date, h.ND_Receipt_Sent_Date), h.VAT_UserId = UserId, h.VAT_PcName = PcName
  WHERE h.invoice_order_id = BaseedID;
END //

-- The ids the service gave a sale return's receipt.
CREATE PROCEDURE Erp_Vat_Update_Return_Id(IN BaseedID NVARCHAR(50), IN ReceiptId VARCHAR(50), IN BillId VARCHAR(50),
  IN is_move TINYINT(1), IN BillDate DATETIME, IN ND_Receipt_Sent_Date DATETIME, IN UserId INT, IN PcName NVARCHAR(500))
BEGIN
  UPDATE Erp_Return_h h SET h.VAT_Id = ReceiptId, h.VAT_BillId = BillId, h.VAT_Date = BillDate,
         h.ND_Receipt_Sent_Date = IFNULL(ND_Receipt_Sent_Date, h.ND_Receipt_Sent_Date), h.VAT_UserId = UserId, h.VAT_PcName = PcName
  WHERE h.return_order_id = BaseedID;
END //

-- The ids the service gave a VAT document's receipt; the document may then be deleted.
CREATE PROCEDURE Erp_Vat_Update_Allow_Delete(IN BaseedID INT, IN ReceiptId VARCHAR(50), IN BillId VARCHAR(50),
  IN is_move TINYINT(1), IN BillDate DATETIME, IN ND_Receipt_Sent_Date DATETIME, IN UserId INT, IN PcName NVARCHAR(500))
BEGIN
  UPDATE Erp_VatBarimt_h h SET h.ReceiptId = ReceiptId, h.BillId = BillId, h.VAT_Date = BillDate, h.Allow_Delete = 1,
         h.VAT_UserId = UserId, h.VAT_PcName = PcName
  WHERE h.full_id = BaseedID;
END //

-- The receipt id of the lines of one group of a sale invoice.
CREATE PROCEDURE Erp_Vat_Update_Row_Id(IN BaseedID NVARCHAR(50), IN Group_Num NVARCHAR(200), IN RowId VARCHAR(50),
  IN UserId INT, IN PcName NVARCHAR(500))
BEGIN
  UPDATE Erp_Invoice_d d SET d.VAT_Row_Id = RowId WHERE d.invoice_order_id = BaseedID AND d.Group_Num = Group_Num;
END //

CREATE PROCEDURE Erp_Vat_Log_Save(IN Msg NVARCHAR(1000), IN DateCreated DATETIME, IN IsPrinted TINYINT(1))
BEGIN
  INSERT INTO Erp_Vat_Log (Msg, DateCreated, IsPrinted) VALUES (Msg, DateCreated, IsPrinted);
END //

DELIMITER ;

-- The example sales that 014's slips print and issue receipts for (their slip rows are in db/014).
INSERT INTO Erp_Invoice_h (invoice_order_id, BillNo, BillDate, Business_Unit_Id, Merchant_TIN, CashPaidAmount, CardPaidAmount)
  VALUES (7001, 'B7001', NOW(), 1, '5012345', 1300, 2000), (7002, 'B7002', NOW(), 1, '5012345', 2200, 0);
INSERT INTO Erp_Invoice_d (invoice_order_id, Group_Num, SubjectName, Barcode, Qty, UnitPrice) VALUES
  (7001, '1', 'Парацетамол 500мг', '4006381333931', 2, 1100), (7001, '2', 'Витамин C', '4006381333948', 1, 1100),
  (7002, '1', 'Парацетамол 500мг', '4006381333931', 2, 1100);
