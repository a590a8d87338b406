-- 004_EBarimtStaffs: the order moves that VAT receipts are issued for and a move's VAT bill data (the customer's
-- registration number and TIN, the non-VAT marking). A sale's move carries the sale's id in baka_hd_row_id: the receipt
-- itself is loaded from 019's sale invoice of that id.

CREATE TABLE Hawb_mn_orderMove (
  move_id INT NOT NULL PRIMARY KEY,
  baka_hd_row_id NVARCHAR(50) NULL,
  warehouse_id INT NULL,
  store_out INT NOT NULL DEFAULT 0,
  store_out_no NVARCHAR(50) NULL,
  total_vat DECIMAL(18,2) NOT NULL DEFAULT 0,
  noat TINYINT(1) NULL,
  is_dturuul_ub_send TINYINT(1) NULL
);

CREATE TABLE Hawb_mn_orderMove_Vat_BillData (
  move_id INT NOT NULL PRIMARY KEY,
  cust_regno NVARCHAR(20) NULL,
  cust_regno_TIN NVARCHAR(20) NULL,
  tin_type_of_cust_regno NVARCHAR(20) NULL,
  writer_id NVARCHAR(50) NULL,
  rd_total_distribute DECIMAL(18,2) NULL,
  merchantOnOp TINYINT(1) NULL,
  is_custom_token_used TINYINT(1) NULL,
  noBill_confirmed_by INT NULL,
  noBill_confirmed_date DATETIME NULL,
  non_vat_bill_reason NVARCHAR(500) NULL,
  is_noat TINYINT(1) NULL,
  VatDataResult LONGTEXT NULL,
  VatData LONGTEXT NULL,
  is_noat_confirmed_by INT NULL,
  is_noat_confirmed_date DATETIME NULL
);

UPDATE Warehouse SET regNum = '5012345' WHERE id = 1;
