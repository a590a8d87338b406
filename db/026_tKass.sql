-- Stand-in for the ERP database objects of 026_tKass (the cash desk): currencies and their daily rates, the chart of
-- accounts and the accounting procedures of a cash line (EBarim, main database), the cash files, the cash lines and the
-- cash-desk procedures (database `tKass`, see db/README.md). Users come from common.sql.

-- ---------------------------------------------------------------- accounting side (FManageLine)

CREATE TABLE currency (
  currency_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  currency_code NVARCHAR(10) NOT NULL,
  currency_name NVARCHAR(50) NOT NULL
);

-- Daily rates, kept by the daily currency entry module (not in this tree).
CREATE TABLE currency_rate (
  currency_id INT NOT NULL,
  rate_date DATE NOT NULL,
  rate DECIMAL(18,2) NOT NULL,
  PRIMARY KEY (currency_id, rate_date)
);

-- Chart of accounts: the cash accounts and the counter accounts of the cash lines.
CREATE TABLE acc_account (
  account_id INT NOT NULL PRIMARY KEY,
  account_code NVARCHAR(20) NOT NULL,
  account_name NVARCHAR(200) NOT NULL,
  currency_id INT NOT NULL
);

INSERT INTO currency (currency_id, currency_code, currency_name) VALUES
  (1, 'MNT', 'Монгол төгрөг'), (2, 'USD', 'Америк доллар'), (3, 'CNY', 'Хятад юань');
INSERT INTO currency_rate (currency_id, rate_date, rate) VALUES
  (1, CURDATE() - INTERVAL 1 YEAR, 1), (2, CURDATE() - INTERVAL 30 DAY, 3420), (2, CURDATE(), 3450), (3, CURDATE(), 475);
INSERT INTO acc_account (account_id, account_code, account_name, currency_id) VALUES
  (101, '1010', 'Касс (төгрөг)', 1), (102, '1020', 'Харилцах данс', 1), (201, '3100', 'Дансны өглөг', 1),
  (301, '5100', 'Борлуулалтын орлого', 1), (401, '7100', 'Ерөнхий ба удирдлагын зардал', 1);

-- ---------------------------------------------------------------- cash desk (PMain)

-- A cash file: one cash account's period at a warehouse. cashe_id '1' marks an account that is listed but is no cash
-- file: it can be viewed, not changed.
CREATE TABLE tKass.t_account (
  account_id INT NOT NULL PRIMARY KEY,
  no_name NVARCHAR(50) NOT NULL,
  name NVARCHAR(200) NOT NULL,
  dollar TINYINT(1) NOT NULL DEFAULT 0,
  batlah_ognoo DATETIME NULL,
  cashe_id NVARCHAR(10) NOT NULL DEFAULT '0',
  main TINYINT(1) NOT NULL DEFAULT 0,
  is_default TINYINT(1) NOT NULL DEFAULT 0,
  account_id_cash INT NOT NULL,
  warehouse_id INT NOT NULL,
  date_begin DATETIME NOT NULL,
  date_end DATETIME NOT NULL
);

-- A cash line: cash in (line_credit 1) or out of a cash account against a counter account, in a currency; no_dugaar
-- is the number of its cash order; instance_of is the line it was copied from by copy-to-today.
CREATE TABLE tKass.t_line (
  line_id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  no_dugaar NVARCHAR(20) NULL,
  cash_account_id INT NOT NULL,
  allocation_id INT NOT NULL,
  currency_id INT NULL,
  line_date DATETIME NOT NULL,
  line_note NVARCHAR(300) NOT NULL,
  line_amount DECIMAL(18,2) NOT NULL,
  line_credit TINYINT(1) NOT NULL,
  user_id INT NOT NULL,
  batlah_ognoo DATETIME NULL,
  instance_of INT NULL,
  date_reg DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);

-- The users and accounts as the cash-desk procedures read them (made here, so they name the main database's tables).
CREATE VIEW tKass.users AS SELECT USER_ID, USER_NAME FROM TB_SC_USER;
CREATE VIEW tKass.accounts AS SELECT account_id, account_name FROM acc_account;

INSERT INTO tKass.t_account (account_id, no_name, name, cashe_id, main, is_default, account_id_cash, warehouse_id, date_begin, date_end) VALUES
  (1, CONCAT('Касс-', YEAR(NOW())), 'Төв касс, энэ он', '0', 1, 1, 101, 1, MAKEDATE(YEAR(NOW()), 1), MAKEDATE(YEAR(NOW()) + 1, 1) - INTERVAL 1 SECOND),
  (2, CONCAT('Касс-', YEAR(NOW()) - 1), 'Төв касс, өмнөх он', '0', 1, 0, 101, 1, MAKEDATE(YEAR(NOW()) - 1, 1), MAKEDATE(YEAR(NOW()), 1) - INTERVAL 1 SECOND),
  (3, 'Харилцах', 'Харилцах данс', '1', 0, 0, 102, 1, MAKEDATE(YEAR(NOW()), 1), MAKEDATE(YEAR(NOW()) + 1, 1) - INTERVAL 1 SECOND);
INSERT INTO tKass.t_line (no_dugaar, cash_account_id, allocation_id, currency_id, line_date, line_note, line_amount, line_credit, user_id, batlah_ognoo) VALUES
  ('КО-000001', 101, 301, 1, MAKEDATE(YEAR(NOW()) - 1, 1) + INTERVAL 40 DAY, 'Эхний үлдэгдэл', 500000, 1, 1, MAKEDATE(YEAR(NOW()) - 1, 1) + INTERVAL 41 DAY),
  ('КО-000002', 101, 301, 1, CURDATE() - INTERVAL 3 DAY, 'Бэлэн борлуулалт', 150000, 1, 1, NULL),
  ('КЗ-000003', 101, 401, 1, CURDATE() - INTERVAL 2 DAY, 'Бичгийн хэрэгсэл', 35000, 0, 1, NULL),
  ('КО-000004', 102, 301, 1, CURDATE() - INTERVAL 2 DAY, 'Картын төлбөр', 80000, 1, 1, NULL);
-- The cash voucher (014) reads the bank account's settings too (the cash account's, 101, are in db/014).
INSERT INTO s_config2 (id, value, account_number) VALUES (102, '030002187', '1020-01');

DELIMITER //

-- Saves a cash line: a new one (line_id NULL) gets its cash order number; the same line entered twice (account, date,
-- amount and note) is refused. Returns the line id.
CREATE PROCEDURE ManageMoveLine(IN line_id INT, IN cash_account_id INT, IN manage_account_id INT, IN `date` DATETIME,
  IN move_note NVARCHAR(300), IN move_account_id INT, IN move_amount DECIMAL(18,2), IN move_user INT, IN line_credit TINYINT(1))
BEGIN
  DECLARE id INT DEFAULT line_id;
  IF EXISTS (SELECT 1 FROM tKass.t_line l WHERE l.cash_account_id = cash_account_id AND l.line_date = `date`
             AND l.line_amount = move_amount AND l.line_note = move_note AND l.line_id <> IFNULL(id, -1)) THEN
    SIGNAL SQLSTATE '45000' SET MESSAGE_TEXT = 'Гүйлгээ давхардаж байна';
  END IF;
  IF id IS NULL THEN
    INSERT INTO tKass.t_line (cash_account_id, allocation_id, currency_id, line_date, line_note, line_amount, line_credit, user_id)
    VALUES (cash_account_id, manage_account_id, move_account_id, `date`, move_note, move_amount, line_credit, move_user);
    SET id = LAST_INSERT_ID();
    UPDATE tKass.t_line l SET l.no_dugaar = CONCAT(IF(line_credit, 'КО-', 'КЗ-'), LPAD(id, 6, '0')) WHERE l.line_id = id;
  ELSE
    UPDATE tKass.t_line l SET l.cash_account_id = cash_account_id, l.allocation_id = manage_account_id, l.currency_id = move_account_id,
      l.line_date = `date`, l.line_note = move_note, l.line_amount = move_amount, l.line_credit = line_credit, l.user_id = move_user
    WHERE l.line_id = id;
  END IF;
  SELECT id AS line_id;
END //

-- One cash line as the line dialog shows it.
CREATE PROCEDURE Acc_move_line_ByID(IN line_id INT)
  SELECT l.line_id, l.no_dugaar AS line_name, a.account_name AS account_account, l.line_date, l.line_note, l.line_credit,
    l.line_amount, l.currency_id AS line_account_id, l.allocation_id AS line_allocation_id
  FROM tKass.t_line l JOIN acc_account a ON a.account_id = l.cash_account_id
  WHERE l.line_id = line_id //

-- The two postings of a cash line: the cash account and the counter account, in tugrik at the line date's rate and in
-- the line's currency.
CREATE PROCEDURE AccMoveLine_ByID(IN line_id INT)
  SELECT p.line_name, a.account_name, IF(p.debit, p.amount * p.rate, NULL) AS line_debit,
    IF(p.debit, NULL, p.amount * p.rate) AS line_credit, IF(p.debit, p.amount, NULL) AS line_debit_cur,
    c.currency_code AS line_currency_code, IF(p.debit, NULL, p.amount) AS line_credit_cur, p.line_date, p.line_note
  FROM (
    SELECT l.no_dugaar AS line_name, IF(k.side = 1, l.cash_account_id, l.allocation_id) AS account_id,
      (k.side = 1) = (l.line_credit = 1) AS debit, l.line_amount AS amount, l.currency_id, l.line_date, l.line_note, k.side,
      IFNULL((SELECT cr.rate FROM currency_rate cr WHERE cr.currency_id = l.currency_id AND cr.rate_date <= l.line_date
              ORDER BY cr.rate_date DESC LIMIT 1), 1) AS rate
    FROM tKass.t_line l CROSS JOIN (SELECT 1 AS side UNION ALL SELECT 2) k
    WHERE l.line_id = line_id) p
  JOIN acc_account a ON a.account_id = p.account_id
  LEFT JOIN currency c ON c.currency_id = p.currency_id
  ORDER BY p.side //

-- The currencies with their latest rate.
CREATE PROCEDURE Repository_currency_currencyID()
  SELECT c.currency_id, c.currency_code, c.currency_name, r.rate, r.rate_date AS `date`
  FROM currency c
  LEFT JOIN currency_rate r ON r.currency_id = c.currency_id
    AND r.rate_date = (SELECT MAX(x.rate_date) FROM currency_rate x WHERE x.currency_id = c.currency_id)
  ORDER BY c.currency_id //

-- The accounts a cash line can be posted against.
CREATE PROCEDURE ben_account_new_account()
  SELECT a.account_id, a.account_name, a.account_code, c.currency_code
  FROM acc_account a JOIN currency c ON c.currency_id = a.currency_id
  ORDER BY a.account_code //

-- The cash files of a warehouse.
CREATE PROCEDURE tKass.`t_account.getAll_cash`(IN warehouse_id INT)
  SELECT f.account_id, f.no_name, f.name, f.dollar, f.batlah_ognoo, f.cashe_id, f.main, f.is_default, f.account_id_cash,
    f.date_begin, f.date_end
  FROM tKass.t_account f
  WHERE f.warehouse_id = warehouse_id
  ORDER BY f.main DESC, f.date_begin DESC //

-- The cash in, out and running balance of a cash file's account between two dates (either may be NULL); the balance
-- starts from the account's lines before date_begin. only_by_instance keeps only lines copied from another.
CREATE PROCEDURE tKass.`t_flow.getAll`(IN account_id INT, IN date_begin DATETIME, IN date_end DATETIME, IN only_by_instance TINYINT(1))
BEGIN
  DECLARE cash INT;
  DECLARE cashe NVARCHAR(10);
  DECLARE opening DECIMAL(18,2);
  SELECT f.account_id_cash, f.cashe_id INTO cash, cashe FROM tKass.t_account f WHERE f.account_id = account_id;
  SELECT IFNULL(SUM(IF(l.line_credit, l.line_amount, -l.line_amount)), 0) INTO opening
  FROM tKass.t_line l WHERE l.cash_account_id = cash AND l.line_date < date_begin;
  SELECT l.line_id AS account_id, l.line_date AS `date`, l.line_note AS Note, u.USER_NAME AS oper_label, l.batlah_ognoo,
    l.no_dugaar, IF(l.line_credit, l.line_amount, NULL) AS orlogo, IF(l.line_credit, NULL, l.line_amount) AS zarlaga,
    opening + SUM(IF(l.line_credit, l.line_amount, -l.line_amount)) OVER (ORDER BY l.line_date, l.line_id) AS balance,
    IF(l.line_credit, 'Орлого', 'Зарлага') AS type_label, a.account_name AS mtype_name,
    IF(l.batlah_ognoo IS NULL, 'Батлаагүй', 'Баталсан') AS state_label, l.date_reg, l.cash_account_id AS account_id_cash,
    cashe AS cashe_id
  FROM tKass.t_line l
  LEFT JOIN tKass.users u ON u.USER_ID = l.user_id
  LEFT JOIN tKass.accounts a ON a.account_id = l.allocation_id
  WHERE l.cash_account_id = cash AND (date_begin IS NULL OR l.line_date >= date_begin) AND (date_end IS NULL OR l.line_date <= date_end)
    AND (NOT IFNULL(only_by_instance, 0) OR l.instance_of IS NOT NULL)
  ORDER BY l.line_date, l.line_id;
END //

-- The register: the cash lines of every cash file between two dates with the file they belong to (document number,
-- period) and, for a copy, the number of the line it was copied from; only_by_instance keeps only copies.
CREATE PROCEDURE tKass.`t_flow.getAll2`(IN date_begin DATETIME, IN date_end DATETIME, IN only_by_instance TINYINT(1))
  SELECT l.line_id AS account_id, l.line_date AS `date`, src.no_dugaar AS beleg_dugaar, l.no_dugaar, f.date_begin, f.date_end,
    u.USER_NAME AS oper_label, l.line_note AS Note, l.batlah_ognoo, IF(l.line_credit, l.line_amount, NULL) AS orlogo,
    IF(l.line_credit, NULL, l.line_amount) AS zarlaga, IF(l.line_credit, 'Орлого', 'Зарлага') AS type_label,
    a.account_name AS mtype_name, IF(l.batlah_ognoo IS NULL, 'Батлаагүй', 'Баталсан') AS state_label
  FROM tKass.t_line l
  LEFT JOIN tKass.t_account f ON f.account_id_cash = l.cash_account_id AND l.line_date BETWEEN f.date_begin AND f.date_end
  LEFT JOIN tKass.t_line src ON src.line_id = l.instance_of
  LEFT JOIN tKass.users u ON u.USER_ID = l.user_id
  LEFT JOIN tKass.accounts a ON a.account_id = l.allocation_id
  WHERE (date_begin IS NULL OR l.line_date >= date_begin) AND (date_end IS NULL OR l.line_date <= date_end)
    AND (NOT IFNULL(only_by_instance, 0) OR l.instance_of IS NOT NULL)
  ORDER BY l.line_date, l.line_id //

-- The copy made of a line, if any.
CREATE PROCEDURE tKass.`t_line.getByInstance`(IN line_id INT)
  SELECT c.line_id AS account_id, c.no_dugaar FROM tKass.t_line c WHERE c.instance_of = line_id //

-- Copies a line to today (a table-valued function in the ERP: its result is the new line), with a new cash order
-- number, by the given user and not yet approved.
CREATE PROCEDURE tKass.f_t_line_CopyToDay(IN line_id INT, IN user_id INT)
BEGIN
  DECLARE id INT;
  INSERT INTO tKass.t_line (cash_account_id, allocation_id, currency_id, line_date, line_note, line_amount, line_credit, user_id, instance_of)
  SELECT l.cash_account_id, l.allocation_id, l.currency_id, CURDATE(), l.line_note, l.line_amount, l.line_credit, user_id, l.line_id
  FROM tKass.t_line l WHERE l.line_id = line_id;
  SET id = LAST_INSERT_ID();
  UPDATE tKass.t_line l SET l.no_dugaar = CONCAT(IF(l.line_credit, 'КО-', 'КЗ-'), LPAD(id, 6, '0')) WHERE l.line_id = id;
  SELECT l.line_id, l.no_dugaar, l.line_date FROM tKass.t_line l WHERE l.line_id = id;
END //

DELIMITER ;
