-- 002_MinovioProductCategory: stock categories (m_StockGroup) with the list view StockGroup (the shown name first),
-- the code generator and the insert/update procedures of the category dialog.

CREATE TABLE m_StockGroup (
  STG_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  STG_name NVARCHAR(200) NOT NULL,
  STG_Code NVARCHAR(200) NOT NULL,
  STG_Parent_id INT NULL,
  DOCT_NAME NVARCHAR(100) NULL,
  SEND_NOTIF BOOLEAN NOT NULL DEFAULT 0
);

CREATE VIEW StockGroup AS
  SELECT g.STG_name, g.STG_ID, g.STG_Code, g.STG_Parent_id, g.DOCT_NAME, g.SEND_NOTIF FROM m_StockGroup g;

INSERT INTO m_StockGroup (STG_ID, STG_name, STG_Code) VALUES (1, 'Эм', '001');

DELIMITER //

-- The next numeric category code: the largest numeric code plus step, as text of at least three digits.
CREATE FUNCTION f_magenerate_group_code(step INT) RETURNS NVARCHAR(200)
BEGIN
  RETURN LPAD(IFNULL((SELECT MAX(CAST(g.STG_Code AS UNSIGNED)) FROM m_StockGroup g WHERE g.STG_Code REGEXP '^[0-9]+$'), 0) + step, 3, '0');
END //

-- A template is set for the category and all its sub-categories.
CREATE PROCEDURE m_StockGroup_SetTemplate(IN id INT, IN template NVARCHAR(100))
BEGIN
  UPDATE m_StockGroup SET DOCT_NAME = template
  WHERE STG_ID IN (WITH RECURSIVE tree AS (SELECT g.STG_ID FROM m_StockGroup g WHERE g.STG_ID = id
                     UNION SELECT c.STG_ID FROM m_StockGroup c JOIN tree t ON c.STG_Parent_id = t.STG_ID)
                   SELECT tree.STG_ID FROM tree);
END //

CREATE PROCEDURE Sp_m_StockGroup_Insert(IN STG_name NVARCHAR(200), IN STG_Code NVARCHAR(200), IN STG_Parent_id INT,
  IN DOCT_NAME NVARCHAR(100), IN SEND_NOTIF BOOLEAN)
BEGIN
  DECLARE new_id INT;
  INSERT INTO m_StockGroup (STG_name, STG_Code, STG_Parent_id, DOCT_NAME, SEND_NOTIF)
  VALUES (STG_name, STG_Code, STG_Parent_id, DOCT_NAME, SEND_NOTIF);
  SET new_id = LAST_INSERT_ID();
  IF DOCT_NAME IS NOT NULL THEN CALL m_StockGroup_SetTemplate(new_id, DOCT_NAME); END IF;
  SELECT new_id;
END //

CREATE PROCEDURE Sp_m_StockGroup_Update(IN STG_ID INT, IN STG_name NVARCHAR(200), IN STG_Code NVARCHAR(200),
  IN STG_Parent_id INT, IN DOCT_NAME NVARCHAR(100), IN SEND_NOTIF BOOLEAN)
BEGIN
  UPDATE m_StockGroup g SET g.STG_name = STG_name, g.STG_Code = STG_Code, g.STG_Parent_id = STG_Parent_id,
    g.DOCT_NAME = DOCT_NAME, g.SEND_NOTIF = SEND_NOTIF
  WHERE g.STG_ID = STG_ID;
  IF DOCT_NAME IS NOT NULL THEN CALL m_StockGroup_SetTemplate(STG_ID, DOCT_NAME); END IF;
END //

DELIMITER ;
