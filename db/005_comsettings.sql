-- Schema of 005_comsettings's lending dialogs: the loan products (FLend_ManageProduct) and the lending document
-- compilations (FLend_ManageEmHangan) with their procedures. The dialogs run them through the host's web-API helpers
-- (stubs/Dravonix runs a database name it does not have, such as "user_id", in this main database).
-- The archive register under the names the dialogs read (FileArchive, work_fFileArchive, FOnlinefilemanageDB.folder)
-- is in db/012_FOnlineFileStaffs.sql, after TB_ARCHIVE_INFO.
-- MariaDB SQL, loaded by db/load.sh into the main database.

CREATE TABLE work_fplendproduct (
  product_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  com_regno NVARCHAR(50) NOT NULL,
  limit_year NVARCHAR(50) NULL,
  product_name NVARCHAR(200) NULL,
  loan_interest_rate DOUBLE NULL,
  cost_of_paper DOUBLE NULL,
  delegation_wage DOUBLE NULL,
  pay_tax DOUBLE NULL,
  file_link NVARCHAR(500) NULL,
  file_name NVARCHAR(100) NULL,
  file_archive_memo NVARCHAR(500) NULL,
  file_archive_id INT NULL
);

CREATE TABLE lend_man_hangan (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  com_regno NVARCHAR(50) NOT NULL,
  man_hangan NVARCHAR(50) NOT NULL,
  file_name NVARCHAR(100) NULL,
  v_url NVARCHAR(500) NULL,
  archive_id INT NULL
);

DELIMITER //

-- Adds a loan product (product_id NULL) or changes the company's product product_id.
CREATE PROCEDURE set_fplend_product_add(product_id INT, com_regno NVARCHAR(50), limit_year NVARCHAR(50),
  product_name NVARCHAR(200), loan_interest_rate DOUBLE, cost_of_paper DOUBLE, delegation_wage DOUBLE, pay_tax DOUBLE,
  file_link NVARCHAR(500), file_name NVARCHAR(100), file_archive_memo NVARCHAR(500), PLUGIN_NO_ERROR_MESSAGE TINYINT(1))
BEGIN
  IF product_id IS NULL THEN
    INSERT INTO work_fplendproduct (com_regno, limit_year, product_name, loan_interest_rate, cost_of_paper,
      delegation_wage, pay_tax, file_link, file_name, file_archive_memo)
    VALUES (com_regno, limit_year, product_name, loan_interest_rate, cost_of_paper, delegation_wage, pay_tax,
      file_link, file_name, file_archive_memo);
  ELSE
    UPDATE work_fplendproduct p SET p.limit_year = limit_year, p.product_name = product_name,
      p.loan_interest_rate = loan_interest_rate, p.cost_of_paper = cost_of_paper, p.delegation_wage = delegation_wage,
      p.pay_tax = pay_tax, p.file_link = file_link, p.file_name = file_name, p.file_archive_memo = file_archive_memo
    WHERE p.product_id = product_id AND p.com_regno = com_regno;
  END IF;
END //

-- Drops the contract file of the company's product product_name.
CREATE PROCEDURE set_fplend_product_file_remove(com_regno NVARCHAR(50), product_name NVARCHAR(50))
BEGIN
  UPDATE work_fplendproduct p SET p.file_link = NULL, p.file_name = NULL
  WHERE p.com_regno = com_regno AND p.product_name = product_name;
END //

CREATE PROCEDURE select_lend_man_hangan_by_id_api(com_regno NVARCHAR(50), id INT)
BEGIN
  SELECT m.id, m.man_hangan, m.file_name, m.v_url, m.archive_id FROM lend_man_hangan m
  WHERE m.com_regno = com_regno AND m.id = id;
END //

-- The archive entry of a compilation, given its archive id.
CREATE PROCEDURE select_lend_archive(file_name NVARCHAR(100))
BEGIN
  SELECT a.ID, a.ARCHIVE_NAME FROM TB_ARCHIVE_INFO a WHERE CAST(a.ID AS CHAR) = file_name;
END //

-- Adds a compilation (id NULL) or changes the company's compilation id; it keeps the archive entry of its file.
CREATE PROCEDURE insert_or_update_lend_man_hangan(id INT, com_regno NVARCHAR(50), man_hangan NVARCHAR(50),
  file_name NVARCHAR(100), v_url NVARCHAR(500))
BEGIN
  DECLARE archive INT DEFAULT (SELECT MAX(a.ID) FROM TB_ARCHIVE_INFO a WHERE a.ARCHIVE_NAME = file_name);
  IF id IS NULL THEN
    INSERT INTO lend_man_hangan (com_regno, man_hangan, file_name, v_url, archive_id)
    VALUES (com_regno, man_hangan, file_name, v_url, archive);
  ELSE
    UPDATE lend_man_hangan m SET m.man_hangan = man_hangan, m.file_name = file_name, m.v_url = v_url,
      m.archive_id = archive
    WHERE m.id = id AND m.com_regno = com_regno;
  END IF;
END //

-- Drops the file of the company's compilation man_hangan (the dialog then clears its archive id).
CREATE PROCEDURE delete_lend_man_hangan_api(com_regno NVARCHAR(50), man_hangan NVARCHAR(50))
BEGIN
  UPDATE lend_man_hangan m SET m.file_name = NULL, m.v_url = NULL WHERE m.com_regno = com_regno AND m.man_hangan = man_hangan;
END //

DELIMITER ;
