-- SQLite stands in here for the SQL Server database of IxlebexCms: the tables of DomainModel.edmx.

CREATE TABLE blog (
    blogId integer PRIMARY KEY AUTOINCREMENT,
    blogName nvarchar,
    blogTitle nvarchar,
    blogText nvarchar,
    blogKeyWord nvarchar,
    blogDescription nvarchar,
    personId int NOT NULL,
    blogVisit int NOT NULL,
    blogFans nvarchar,
    FOREIGN KEY (personId) REFERENCES Person (personId)
);

CREATE TABLE errorLog (
    errorId integer PRIMARY KEY AUTOINCREMENT,
    errorText nvarchar,
    errorDate datetime NOT NULL
);

CREATE TABLE FileUpload (
    uploadId integer PRIMARY KEY AUTOINCREMENT,
    uploadFile blob,
    uploadAlt nvarchar,
    uploadName nvarchar,
    tblId int NOT NULL,
    personId int NOT NULL,
    fieldId int NOT NULL,
    FOREIGN KEY (personId) REFERENCES Person (personId),
    FOREIGN KEY (tblId) REFERENCES TblName (tblId)
);

CREATE TABLE ParentProduct (
    parentProductId integer PRIMARY KEY AUTOINCREMENT,
    productName nvarchar,
    LineAge nvarchar
);

CREATE TABLE Person (
    personId integer PRIMARY KEY AUTOINCREMENT,
    personName nvarchar,
    personUserName nvarchar,
    personPassword nvarchar,
    personEmail nvarchar,
    personMob nvarchar,
    personTel nvarchar,
    personAddress nvarchar,
    personStatus bit NOT NULL,
    personRoll nvarchar
);

CREATE TABLE Producer (
    producerId integer PRIMARY KEY AUTOINCREMENT,
    producerName nvarchar,
    producerDescription nvarchar,
    producerKeyWords nvarchar
);

CREATE TABLE Product (
    productId integer PRIMARY KEY AUTOINCREMENT,
    producerId int NOT NULL,
    parentProductId int NOT NULL,
    productPrice int NOT NULL,
    productDescription nvarchar,
    productKeyWord nvarchar,
    productVisit int NOT NULL,
    productFans nvarchar,
    productSell smallint NOT NULL,
    FOREIGN KEY (producerId) REFERENCES Producer (producerId),
    FOREIGN KEY (parentProductId) REFERENCES ParentProduct (parentProductId)
);

CREATE TABLE SiteSetting (
    siteId integer PRIMARY KEY AUTOINCREMENT,
    siteName nvarchar,
    siteUrl nvarchar,
    siteIcon nvarchar,
    siteKeyWord nvarchar,
    siteDescription nvarchar,
    siteAddress1 nvarchar,
    siteAddress2 nvarchar,
    siteAddress3 nvarchar,
    siteTel nvarchar,
    siteFax nvarchar,
    siteMob nvarchar
);

CREATE TABLE sysdiagrams (
    name nvarchar NOT NULL,
    principal_id int NOT NULL,
    diagram_id integer PRIMARY KEY AUTOINCREMENT,
    version int,
    definition blob
);

CREATE TABLE TblName (
    tblId integer PRIMARY KEY AUTOINCREMENT,
    tblName nvarchar
);
