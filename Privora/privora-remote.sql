-- The remote MySQL/MariaDB tables that UploadActivity writes to (Settings > Cloud Services).
CREATE TABLE IF NOT EXISTS Persons (PersonID INT, LastName VARCHAR(255), FirstName VARCHAR(255));
CREATE TABLE IF NOT EXISTS stock (codes VARCHAR(20), descript VARCHAR(80), sprice FLOAT(12,3), quantity FLOAT(12,3), supplierid INT, uploadedon DATETIME);
CREATE TABLE IF NOT EXISTS suppliers (supplierid INT, suppname VARCHAR(40));
