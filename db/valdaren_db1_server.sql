-- valdaren_db1_server: the server database of Octopus (schema).
-- The tables of Octopus.ClsValdaren_db1_server (src/Octopus/ClsValdaren_db1_server.cs): the branches,
-- the statements sent up by the branches (transactions, BranchesTransactions) and the id registry
-- from which each branch takes its id ranges, with the procedure GetIDRange that AlnoVex.IdGen calls
-- (src/AlnoVex/IdGen.cs ReloadSpareIds).
-- Written for SQL Server; it keeps to the subset that the stand-in (stubs/SqlServer) runs.
-- Batches are separated by GO. First rows: valdaren_db1_server.data.sql.

-- branch (ClsBranch of Octopus.ClsValdaren_db1_server)
CREATE TABLE [branch] (
    [br_id] BIGINT NOT NULL,
    [br_name] NVARCHAR(MAX) NULL,
    [br_reposit] TINYINT NOT NULL,
    [br_active] TINYINT NOT NULL,
    [br_address] NVARCHAR(MAX) NULL,
    [br_phone1] BIGINT NULL,
    [br_phone2] BIGINT NULL,
    [br_manager] BIGINT NULL,
    [br_Computer] INT NULL,
    CONSTRAINT [PK_branch] PRIMARY KEY ([br_id])
)
GO

-- BranchesTransactions (ClsBranchesTransactions of Octopus.ClsValdaren_db1_server)
CREATE TABLE [BranchesTransactions] (
    [transid] BIGINT NOT NULL,
    [branchid] BIGINT NOT NULL,
    CONSTRAINT [PK_BranchesTransactions] PRIMARY KEY ([transid], [branchid])
)
GO

-- idregistery (ClsIdregistery of Octopus.ClsValdaren_db1_server)
-- one row per table: the start of the next free range and the size of a range
CREATE TABLE [idregistery] (
    [id] BIGINT IDENTITY(1,1) NOT NULL,
    [table_name] NVARCHAR(100) NULL,
    [new_start] BIGINT NOT NULL,
    [range] BIGINT NOT NULL,
    CONSTRAINT [PK_idregistery] PRIMARY KEY ([id])
)
GO

-- transactions (ClsTransactions of Octopus.ClsValdaren_db1_server)
CREATE TABLE [transactions] (
    [id] BIGINT NOT NULL,
    [image] IMAGE NULL,
    [date] DATETIME NOT NULL,
    [trans] NVARCHAR(MAX) NULL,
    [state] TINYINT NOT NULL,
    [serverDate] DATETIME NOT NULL,
    [br_id] SMALLINT NOT NULL,
    CONSTRAINT [PK_transactions] PRIMARY KEY ([id])
)
GO

-- GetIDRange @tablename, @newStart OUTPUT, @range OUTPUT (IdGen.ReloadSpareIds): hands out the next
-- free id range of the table, @range ids from @newStart on, and moves the table's registry row past
-- it, so that the next caller (any branch) gets the range after it. The branch keeps the range as its
-- spare range (spare_start = @newStart, spare_end = @newStart + @range - 1).
CREATE PROCEDURE [GetIDRange] @tablename VARCHAR(100), @newStart BIGINT OUTPUT, @range BIGINT OUTPUT
AS
BEGIN
    SET @newStart = (SELECT [new_start] FROM [idregistery] WHERE [table_name] = @tablename);
    SET @range = (SELECT [range] FROM [idregistery] WHERE [table_name] = @tablename);
    UPDATE [idregistery] SET [new_start] = [new_start] + [range] WHERE [table_name] = @tablename;
END
GO
