-- WMS schema: the tables the library reads and writes (T-SQL, SQL Server).
-- Batches are separated by GO lines.

CREATE TABLE t_wmsGoods (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    goodsId nvarchar(50) NULL,
    goodsType int NULL,
    ownerCode nvarchar(50) NULL,
    plotId int NULL,
    pIsDateValid bit NULL,
    part int NULL,
    full_max decimal(18,2) NULL,
    bulkMax decimal(18,2) NULL,
    bulkMax1 decimal(18,2) NULL,
    batchMax1 decimal(18,2) NULL,
    batchMax2 decimal(18,2) NULL,
    batchMax3 decimal(18,2) NULL,
    batchMax4 decimal(18,2) NULL,
    length decimal(18,2) NULL,
    width decimal(18,2) NULL,
    height decimal(18,2) NULL,
    weight decimal(18,2) NULL,
    validTermDays int NULL,
    bigCount decimal(18,2) NULL,
    repType int NULL,
    ABC int NULL,
    lowStore decimal(18,2) NULL,
    highStore decimal(18,2) NULL,
    tempRequired bit NULL,
    temperature decimal(18,2) NULL,
    operater int NULL,
    minOperateUnit nvarchar(20) NULL,
    minOperateCount decimal(18,2) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO
