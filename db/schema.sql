CREATE TABLE IF NOT EXISTS Administrator (ID serial PRIMARY KEY, LoginName varchar(50) NOT NULL UNIQUE);
CREATE TABLE IF NOT EXISTS UserTransaction (TransactionID serial PRIMARY KEY, UserID int NOT NULL, TransactionCategory varchar(20) NOT NULL, TransactionStatus varchar(20) NOT NULL, Amount numeric(18, 2) NOT NULL);
CREATE TABLE IF NOT EXISTS OperationalTransaction (ID serial PRIMARY KEY, CreatedBy varchar(50), CreateTime timestamp, LoginName varchar(50), OperationDescription varchar(200), OperationResult varchar(50), OperationType varchar(20));
CREATE TABLE IF NOT EXISTS Message (ID serial PRIMARY KEY, Content varchar(500), CreatedBy varchar(50), CreatedTime timestamp, FromID int, ToID int, MsgCategory varchar(20), Status varchar(20));
