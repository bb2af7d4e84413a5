-- BeeFile 数据库脚本（SQL Server 2008 及以上）：建库、建表、开启更改跟踪、初始数据。
-- 用法：sqlcmd -S (local) -E -i BeeFile.sql
CREATE DATABASE BeeFile;
GO
-- 本地数据缓存（001 部分的同步适配器）读取 CHANGETABLE，需要更改跟踪
ALTER DATABASE BeeFile SET CHANGE_TRACKING = ON (CHANGE_RETENTION = 2 DAYS, AUTO_CLEANUP = ON);
GO
USE BeeFile;
GO

CREATE TABLE dbo.MySysUsers (
    MySysUserID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    MySysUserName nvarchar(50) NOT NULL,
    Password nvarchar(50) NOT NULL,
    Roles nvarchar(20) NOT NULL
);

CREATE TABLE dbo.Customers (
    CustomerID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerName nvarchar(50) NOT NULL,
    Gentle nchar(1) NULL,
    IDCard char(18) NULL,
    Address nvarchar(100) NULL,
    Job nvarchar(50) NULL,
    Tel char(20) NULL,
    Phone char(20) NULL
);

CREATE TABLE dbo.Money (
    MoneyID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    CustomerID int NOT NULL,
    MoneyNum decimal(18, 2) NOT NULL,
    DateLend date NOT NULL,
    DateBack date NOT NULL,
    Rent decimal(18, 4) NOT NULL,
    HasBack bit NOT NULL DEFAULT 0
);

CREATE TABLE dbo.OperTypes (
    ID int NOT NULL PRIMARY KEY,
    OperName nvarchar(20) NOT NULL
);

CREATE TABLE dbo.Operations (
    OperID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    OperCatagory int NOT NULL,
    MySysUserID int NOT NULL,
    Description nvarchar(200) NULL,
    ODateTime datetime NOT NULL,
    MoneyNum decimal(18, 2) NULL,
    CustomerID int NULL
);
GO

ALTER TABLE dbo.Customers ENABLE CHANGE_TRACKING;
ALTER TABLE dbo.Money ENABLE CHANGE_TRACKING;
ALTER TABLE dbo.Operations ENABLE CHANGE_TRACKING;
GO

-- 操作类型，编号与 OperType.cs 相同
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (1, N'添加客户');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (2, N'更新客户');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (3, N'添加贷款');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (4, N'更新贷款');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (5, N'添加系统用户');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (6, N'编辑系统用户');
INSERT INTO dbo.OperTypes (ID, OperName) VALUES (7, N'修改常用参数');

-- 第一个登录账号：admin / admin，超级管理员
INSERT INTO dbo.MySysUsers (MySysUserName, Password, Roles) VALUES (N'admin', N'admin', N'超级管理员');
GO
