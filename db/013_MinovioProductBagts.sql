-- 013_MinovioProductBagts: bundles (Minovio_Product_Bagts) and their lines (Minovio_Product_stock), the warehouses
-- and products with stock they are made from, and the procedures of the bundle editor.
-- A line made for a bundle that is not saved yet carries the editor's timestamp (dtBagtInsert), which the bundle
-- header gets as tsUpd_d when it is saved; a line of a saved bundle is found by that timestamp or its bundle id.

CREATE TABLE Minovio_WH (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Name NVARCHAR(200) NOT NULL,
  isDeleted BOOLEAN NULL
);

CREATE TABLE Minovio_Product (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  Minovio_WH_ID INT NOT NULL,
  Code NVARCHAR(200) NOT NULL,
  Name NVARCHAR(200) NOT NULL,
  Product_Name NVARCHAR(200) NOT NULL,
  price DECIMAL(18,2) NOT NULL DEFAULT 0,
  quantity DOUBLE NOT NULL DEFAULT 0
);

CREATE TABLE Minovio_Product_Bagts (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PrdbagtNumber NVARCHAR(200) NOT NULL,
  cmntDsd NVARCHAR(200) NULL,
  LowestCost DECIMAL(18,2) NULL,
  ToBagtFin_d DATETIME NULL,
  dtFromWHBagt_d DATETIME NULL,
  tsUpd_d DATETIME(6) NULL,
  CONSTRAINT UQ_PrdBagt UNIQUE (PrdbagtNumber)
);

CREATE TABLE Minovio_Product_stock (
  id INT NOT NULL AUTO_INCREMENT PRIMARY KEY,
  PrdbagtNumber_ID INT NULL,
  dtBagtInsert DATETIME(6) NULL,
  Product_Name NVARCHAR(200) NULL,
  quantity DOUBLE NULL
);

INSERT INTO Minovio_WH (id, Name, isDeleted) VALUES (1, 'Төв агуулах', 0);
INSERT INTO Minovio_Product (Minovio_WH_ID, Code, Name, Product_Name, price, quantity) VALUES
  (1, 'P001', 'Парацетамол', 'Парацетамол 500мг', 1200, 40),
  (1, 'P002', 'Витамин C', 'Витамин C 100мг', 800, 25);

DELIMITER //

-- The next bundle number.
CREATE PROCEDURE _MAX()
BEGIN
  SELECT IFNULL(MAX(CAST(b.PrdbagtNumber AS UNSIGNED)), 0) + 1 FROM Minovio_Product_Bagts b;
END //

-- Products of a warehouse with their stock and the quantity already put in bundles.
CREATE PROCEDURE _Minovio_Product_Bagts_Prd_Details_Select_PrdID(IN Minovio_WH_ID INT)
BEGIN
  SELECT p.id, p.Code, p.Name, p.Product_Name, p.price, p.quantity AS quantity_remain,
         (SELECT IFNULL(SUM(s.quantity), 0) FROM Minovio_Product_stock s WHERE s.Product_Name = p.Product_Name) AS quantity_use
  FROM Minovio_Product p WHERE p.Minovio_WH_ID = Minovio_WH_ID ORDER BY p.Name;
END //

CREATE PROCEDURE _Minovio_Product_Bagts_PrdBagt_Details_Select(IN Product_Code NVARCHAR(200), IN Minovio_WH_ID INT)
BEGIN
  SELECT p.id, p.quantity AS quantity_remain, p.Product_Name, p.Name, p.price,
         (SELECT IFNULL(SUM(s.quantity), 0) FROM Minovio_Product_stock s WHERE s.Product_Name = p.Product_Name) AS quantity_use
  FROM Minovio_Product p WHERE p.Code = Product_Code AND p.Minovio_WH_ID = Minovio_WH_ID;
END //

-- Lines of a new bundle (by timestamp) or of a saved one (by id), with the product found by its name in the warehouse.
CREATE PROCEDURE _Minovio_Product_Bagts_ViewEditAddSelect(IN dtBagtInsert DATETIME(6), IN id INT, IN Minovio_WH_ID INT)
BEGIN
  SELECT s.id, p.id AS PrdID, p.Code AS Product_Code, s.Product_Name, s.quantity AS Quantity, p.price,
         p.quantity AS quantity_remain,
         (SELECT IFNULL(SUM(u.quantity), 0) FROM Minovio_Product_stock u WHERE u.Product_Name = s.Product_Name) AS quantity_use,
         s.quantity * p.price AS total_price, p.Name
  FROM Minovio_Product_stock s
  LEFT JOIN Minovio_Product p ON p.id = (SELECT MIN(q.id) FROM Minovio_Product q
                                          WHERE q.Product_Name = s.Product_Name AND q.Minovio_WH_ID = Minovio_WH_ID)
  WHERE (id IS NULL AND s.dtBagtInsert = dtBagtInsert)
     OR (id IS NOT NULL AND (s.PrdbagtNumber_ID = id
         OR s.dtBagtInsert = (SELECT b.tsUpd_d FROM Minovio_Product_Bagts b WHERE b.id = id)))
  ORDER BY s.id;
END //

CREATE PROCEDURE _Minovio_Product_Bagts_Product_ViewEditAdd_NewPrdBagtDetails(IN dtBagtInsert DATETIME(6))
BEGIN
  INSERT INTO Minovio_Product_stock (dtBagtInsert) VALUES (dtBagtInsert);
  SELECT LAST_INSERT_ID();
END //

CREATE PROCEDURE _Minovio_Product_Bagts_PrdBagt_Details_DeleteRow(IN id INT)
BEGIN
  DELETE FROM Minovio_Product_stock WHERE Minovio_Product_stock.id = id;
END //

DELIMITER ;
