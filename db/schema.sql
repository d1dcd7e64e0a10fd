CREATE OR REPLACE DATABASE pos;
CREATE OR REPLACE USER pos@localhost IDENTIFIED BY 'pos';
GRANT SELECT ON pos.* TO pos@localhost;
USE pos;
CREATE TABLE MenuGroup (MenuGroupID INT PRIMARY KEY, MenuGroupName TEXT);
CREATE TABLE MenuDept (MenuDeptID INT PRIMARY KEY, MenuGroupID INT, MenuDeptName TEXT);
CREATE TABLE ProductLevel (ProductLevelID INT PRIMARY KEY, ProductLevelName TEXT);
CREATE TABLE MenuItem (ProductID INT PRIMARY KEY, ProductCode TEXT, ProductName TEXT, MenuDeptID INT, ProductLevelID INT, MenuImage TEXT);
CREATE TABLE ProductPrice (ProductID INT PRIMARY KEY, ProductPrice DECIMAL(10,2));
