-- Schema of 020_tL77's loan-request controls. Both run their SQL through the host's web-API helpers: "default" is the
-- web API's main database (this one); the buyer's database b2s_buyer of the seed is not a database of the stand-in, so
-- stubs/Dravonix runs its procedures here as well.
-- MariaDB SQL, loaded by db/load.sh into the main database.

-- The central register: persons, employees and the databases they manage (with their database server).
CREATE TABLE tbl_person (
  person_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  person_name NVARCHAR(100) NOT NULL,
  person_ids NVARCHAR(50) NULL,
  is_erased TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tbl_employee (
  employee_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  employee_regno NVARCHAR(50) NOT NULL,
  person_id INT NOT NULL,
  is_erased TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tbl_database (
  db_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  db_name NVARCHAR(50) NOT NULL,
  db_server_name NVARCHAR(100) NULL,
  db_manager_regno NVARCHAR(50) NOT NULL,
  is_erased TINYINT(1) NOT NULL DEFAULT 0
);

-- Lender products (tL77) of a seller partner, the buyer's orders (tL70) to a seller partner.
CREATE TABLE tL77 (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  partner_id_seller INT NOT NULL,
  product_name NVARCHAR(200) NOT NULL,
  annual_interest_rate_percent DECIMAL(9,2) NULL,
  lend_limit_money_in_won DECIMAL(18,0) NULL,
  memo NVARCHAR(1000) NULL,
  pdf_path NVARCHAR(500) NULL,
  del_col TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tL70 (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  regno_buyer NVARCHAR(50) NOT NULL,
  fk_partner INT NOT NULL,
  order_date DATE NOT NULL,
  deliver_purchase_total_price DECIMAL(18,0) NOT NULL
);

-- The buyer database's lender owner data (one row).
CREATE TABLE tL_partner_b2s (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  ownerRegno NVARCHAR(50) NULL,
  ownerPhone NVARCHAR(200) NULL,
  ownerLastName NVARCHAR(50) NULL,
  ownerFirstName NVARCHAR(50) NULL
);

-- Loans: a loan request is a loan without its number and dates, which the lender gives; its staff/collateral rows and
-- the sellers' lending agreements.
CREATE TABLE tbl_lend (
  lend_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  person_id INT NOT NULL,
  status_name NVARCHAR(50) NOT NULL,
  lend_num NVARCHAR(50) NULL,
  regno NVARCHAR(50) NULL,
  regno_buyer NVARCHAR(50) NOT NULL,
  regno_seller NVARCHAR(50) NOT NULL,
  db_name_buyer NVARCHAR(50) NULL,
  partner_id_seller INT NOT NULL,
  asset_id INT NOT NULL DEFAULT -1,
  order_id INT NOT NULL DEFAULT -1,
  order_ids NVARCHAR(1000) NULL,
  product_id INT NULL,
  lend_amount DECIMAL(18,0) NULL,
  lend_min_day NVARCHAR(50) NULL,
  lend_max_day INT NULL,
  loan_rate_year DECIMAL(9,2) NULL,
  defer_fee_per_day DECIMAL(9,2) NULL,
  lend_date DATE NULL,
  due_date DATE NULL,
  lend_property_margin NVARCHAR(50) NULL,
  ownerRegno NVARCHAR(50) NULL,
  ownerPhone NVARCHAR(200) NULL,
  ownerLastName NVARCHAR(50) NULL,
  ownerFirstName NVARCHAR(50) NULL,
  user_id INT NULL,
  user_name NVARCHAR(50) NULL
);

CREATE TABLE tbl_lend_staff (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  lend_id INT NOT NULL,
  Sum_bzprice_cash_claim DECIMAL(18,0) NULL,
  Max_contract_down DECIMAL(18,0) NULL,
  Real_additional_price DECIMAL(18,0) NULL,
  clear_price DECIMAL(18,0) NULL,
  pretax_this_price DECIMAL(18,0) NULL,
  contract_down_this_price DECIMAL(18,0) NULL,
  is_erased TINYINT(1) NOT NULL DEFAULT 0
);

CREATE TABLE tbl_regno_agreement (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  regno_seller NVARCHAR(50) NOT NULL,
  is_erased TINYINT(1) NOT NULL DEFAULT 0
);

DELIMITER //

CREATE PROCEDURE a_tL77_load_tL77_to_choose_del_col(partner_id_seller INT)
BEGIN
  SELECT t.id, t.product_name, t.annual_interest_rate_percent, t.lend_limit_money_in_won, t.memo, t.pdf_path
  FROM tL77 t WHERE t.partner_id_seller = partner_id_seller AND t.del_col = 0 ORDER BY t.id;
END //

-- The database server of a database (its name in `WHERE`).
CREATE PROCEDURE SELECT_tL_DB_server_name_of_DB_s3885_selector_by_DB_name(`WHERE` NVARCHAR(50))
BEGIN
  SELECT d.db_server_name AS DB_server_name FROM tbl_database d WHERE d.db_name = `WHERE` AND d.is_erased = 0;
END //

CREATE PROCEDURE SELECT_tL_partner_b2s_by_regno_partner()
BEGIN
  SELECT ownerRegno, ownerPhone, ownerLastName, ownerFirstName FROM tL_partner_b2s ORDER BY id LIMIT 1;
END //

CREATE PROCEDURE SP_tL_partner_b2s_IUp(ownerRegno NVARCHAR(50), ownerPhone NVARCHAR(200), ownerLastName NVARCHAR(50),
  ownerFirstName NVARCHAR(50))
BEGIN
  IF EXISTS (SELECT 1 FROM tL_partner_b2s) THEN
    UPDATE tL_partner_b2s p SET p.ownerRegno = ownerRegno, p.ownerPhone = ownerPhone, p.ownerLastName = ownerLastName,
      p.ownerFirstName = ownerFirstName;
  ELSE
    INSERT INTO tL_partner_b2s (ownerRegno, ownerPhone, ownerLastName, ownerFirstName)
    VALUES (ownerRegno, ownerPhone, ownerLastName, ownerFirstName);
  END IF;
END //

-- A loan request of the buyer for its orders to the seller (user_biz_regno), with the product's rate; the person is
-- the manager of the buyer's database. Answers the new loan's id.
CREATE PROCEDURE a_tL77_T_lend_buy_req_IUp(regno_buyer NVARCHAR(50), db_name_buyer NVARCHAR(50), fk_partner INT,
  order_ids NVARCHAR(1000), lend_amount DECIMAL(18,0), fk_product INT, ownerRegno NVARCHAR(50), ownerPhone NVARCHAR(200),
  ownerLastName NVARCHAR(50), ownerFirstName NVARCHAR(50), user_biz_regno NVARCHAR(50), userId INT, userName NVARCHAR(50))
BEGIN
  INSERT INTO tbl_lend (person_id, status_name, regno_buyer, regno_seller, db_name_buyer, partner_id_seller, order_id,
    order_ids, product_id, lend_amount, loan_rate_year, ownerRegno, ownerPhone, ownerLastName, ownerFirstName, user_id,
    user_name)
  SELECT e.person_id, '대출요청', regno_buyer, user_biz_regno, db_name_buyer, fk_partner,
    IF(order_ids = '', -1, CAST(SUBSTRING_INDEX(order_ids, ',', 1) AS SIGNED)), order_ids, fk_product, lend_amount,
    (SELECT t.annual_interest_rate_percent FROM tL77 t WHERE t.id = fk_product), ownerRegno, ownerPhone, ownerLastName,
    ownerFirstName, userId, userName
  FROM tbl_database d JOIN tbl_employee e ON e.employee_regno = d.db_manager_regno
  WHERE d.db_name = db_name_buyer AND d.is_erased = 0 AND e.is_erased = 0 LIMIT 1;
  IF ROW_COUNT() = 0 THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = '매입처 DB의 관리자를 찾을 수 없습니다.';
  END IF;
  SELECT LAST_INSERT_ID() AS id;
END //

DELIMITER ;

-- Seed: a buyer (5012399) with its database b2s_buyer, its manager and its lender's owner data, a seller partner (1) with two lender products and
-- three orders of the buyer, and one loan with its staff rows.
INSERT INTO tbl_person (person_id, person_name, person_ids) VALUES (1, '김민수', '800101-1234567');
INSERT INTO tbl_employee (employee_regno, person_id) VALUES ('5012399', 1);
INSERT INTO tbl_database (db_name, db_server_name, db_manager_regno) VALUES ('b2s_buyer', 'DBSRV01', '5012399');
INSERT INTO tL_partner_b2s (ownerRegno, ownerPhone, ownerLastName, ownerFirstName) VALUES ('6012345', '99112233', '박', '지훈');
INSERT INTO tL77 (partner_id_seller, product_name, annual_interest_rate_percent, lend_limit_money_in_won, memo, pdf_path) VALUES
  (1, '상품대출 A', 12.5, 50000000, '월 상환, 담보 없음', '/tmp/tL77_geree_A.pdf'),
  (1, '상품대출 B', 9.8, 20000000, '분기 상환, 담보 필요', '');
INSERT INTO tL70 (regno_buyer, fk_partner, order_date, deliver_purchase_total_price) VALUES
  ('5012399', 1, '2026-11-02', 300000), ('5012399', 1, '2026-11-09', 200000), ('5012399', 1, '2026-11-16', 150000);
INSERT INTO tbl_lend (lend_id, person_id, status_name, lend_num, regno, regno_buyer, regno_seller, db_name_buyer,
  partner_id_seller, asset_id, order_id, lend_min_day, lend_max_day, loan_rate_year, defer_fee_per_day, lend_date,
  due_date, lend_property_margin) VALUES
  (1, 1, '대출중', 'L-2026-001', '5012399', '5012399', '5012345', 'b2s_buyer', 1, 7, 1, '90', 180, 12.5, 0.05,
   '2026-11-20', '2027-05-19', '3%');
INSERT INTO tbl_lend_staff (lend_id, Sum_bzprice_cash_claim, Max_contract_down, Real_additional_price, clear_price,
  pretax_this_price, contract_down_this_price) VALUES
  (1, 1200000, 300000, 50000, 1000, 1100000, 1100), (1, 800000, 200000, 0, 2000, 700000, 700);
