-- Stand-in for the ERP database: the tables several plug-in folders share (warehouses and users).
-- MariaDB SQL, loaded first by db/load.sh into the main database (SqlServer.Database in settings.ini).

CREATE TABLE Warehouse (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  warehouse_id INT NULL,
  name NVARCHAR(200) NOT NULL,
  regNum NVARCHAR(50) NULL
);

CREATE TABLE TB_SC_USER (
  USER_ID INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  USER_NAME NVARCHAR(100) NOT NULL
);

INSERT INTO Warehouse (id, warehouse_id, name) VALUES (1, 1, 'Төв агуулах');
INSERT INTO TB_SC_USER (USER_ID, USER_NAME) VALUES (1, 'admin');
