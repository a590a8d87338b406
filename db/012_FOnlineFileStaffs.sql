-- Stand-in for the online file archive's register (012_FOnlineFileStaffs): one row per file uploaded to the file server.
-- MariaDB SQL, loaded by db/load.sh into the main database.

CREATE TABLE TB_ARCHIVE_INFO (
  ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  USER_ID INT NOT NULL,
  ARCHIVE_NAME NVARCHAR(1000) NOT NULL,
  ARCHIVE_URL NVARCHAR(1000) NULL,
  ARCHIVE_PATH NVARCHAR(500) NULL,
  ARCHIVE_ORIGIN_NAME NVARCHAR(500) NULL,
  ARCHIVE_SIZE DOUBLE NULL,
  EDIT_LOCK TINYINT NOT NULL DEFAULT 0,
  MODIFY_TIME DATETIME NULL
);


-- The same register under the names 005's lending dialogs read it (here, since the views need TB_ARCHIVE_INFO):
-- FileArchive (ID, customer_url: the file's name on the server), work_fFileArchive (a loan product's archive entry by
-- the product's file link) and the file manager's FOnlinefilemanageDB.folder (folder_id, root_folder: the file's name,
-- folder_path: its address, com_regno: the folder on the server it lies in).
CREATE VIEW FileArchive AS SELECT ID, ARCHIVE_NAME AS customer_url, ARCHIVE_URL FROM TB_ARCHIVE_INFO;
CREATE VIEW work_fFileArchive AS
  SELECT a.ID AS id, p.file_link AS file_name FROM TB_ARCHIVE_INFO a JOIN work_fplendproduct p ON p.file_name = a.ARCHIVE_NAME;
DROP DATABASE IF EXISTS FOnlinefilemanageDB;
CREATE DATABASE FOnlinefilemanageDB CHARACTER SET utf8mb4 COLLATE utf8mb4_general_ci;
SET @folder = CONCAT('CREATE VIEW FOnlinefilemanageDB.folder AS SELECT ID AS folder_id, ARCHIVE_NAME AS root_folder, ',
  'ARCHIVE_URL AS folder_path, SUBSTRING_INDEX(SUBSTRING_INDEX(ARCHIVE_URL, ''/'', -2), ''/'', 1) AS com_regno FROM `',
  DATABASE(), '`.TB_ARCHIVE_INFO');
PREPARE folder_view FROM @folder;
EXECUTE folder_view;
DEALLOCATE PREPARE folder_view;
