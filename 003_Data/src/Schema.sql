-- The application's tables (SQLite), as the maps in Models/Mapping and EF's conventions name them.

CREATE TABLE Companies (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    ParentID int,
    DisplayName nvarchar(250) NOT NULL,
    TradingName nvarchar(250) NOT NULL,
    Logo nvarchar(1000),
    Business nvarchar(1000) NOT NULL,
    OrgaType nvarchar(250),
    Description nvarchar(1000),
    PostAttention nvarchar(250) NOT NULL,
    PostAddress nvarchar(1000) NOT NULL,
    Tel_Num nvarchar(40),
    Email nvarchar(250),
    Website nvarchar(250)
);

CREATE TABLE Contacts (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar(40),
    ContactName nvarchar(250) NOT NULL,
    Type int,
    Email nvarchar(50),
    Description nvarchar(1000),
    PostAttention nvarchar(250),
    PostAddress nvarchar(1000),
    PostCity nvarchar(250),
    PostCountry nvarchar(40),
    Tel_Num nvarchar(40),
    Fax_Num nvarchar(40),
    Website nvarchar(50)
);

CREATE TABLE Currencies (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar(40) NOT NULL,
    Name nvarchar(250) NOT NULL,
    ForeignExchange float,
    HomeExchange float,
    Status int,
    Descripttion nvarchar(1000),
    Symbol nvarchar(5),
    IsDefault bit
);

CREATE TABLE Categories (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Name nvarchar(50) NOT NULL,
    Description nvarchar(50),
    Remark nvarchar(250)
);

CREATE TABLE ProductType (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Name nvarchar(250) NOT NULL,
    Description nvarchar(1000),
    Status int,
    Remark nvarchar(250)
);

CREATE TABLE UOMs (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar,
    Name nvarchar,
    Quantity int,
    Description nvarchar,
    RoundPrecision float,
    Active bit,
    Type int,
    Ratio float
);

CREATE TABLE Users (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    UserName nvarchar,
    FullName nvarchar,
    Password nvarchar,
    Email nvarchar,
    Phone nvarchar,
    Avartar nvarchar,
    GroupID int,
    Active bit,
    LastLoginDate datetime,
    LastPasswordChangedDate datetime,
    CreatedDate datetime,
    CompanyID int
);

CREATE TABLE Stocks (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar,
    Name nvarchar,
    Address nvarchar,
    Description nvarchar,
    MaxQuatity float,
    CurrentCompanyID int
);

CREATE TABLE Goods (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar(40) NOT NULL,
    Name nvarchar(250),
    Attachment nvarchar(250),
    ContactID int,
    ProductTypeID int NOT NULL REFERENCES ProductType (ID),
    UOMID int NOT NULL REFERENCES UOMs (ID),
    InputPrice float,
    OutputPrice float,
    DomesticPrice float,
    Description nvarchar(1000),
    Active bit,
    Lock bit,
    CategoryID int REFERENCES Categories (ID)
);

CREATE TABLE Purchases (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    Code nvarchar(40),
    Note nvarchar(1000),
    Attactment nvarchar(250),
    CreatedDate datetime,
    CreatedUserID int REFERENCES Users (ID),
    ApprovalUserID int REFERENCES Users (ID),
    DueDate datetime,
    ContactID int REFERENCES Contacts (ID),
    ContactName nvarchar(255),
    Discount float,
    SubTotal float,
    Tax float,
    TotalMoney float,
    Status int,
    UseVAT bit,
    StockID int REFERENCES Stocks (ID),
    ApprovalDate datetime,
    CompanyID int REFERENCES Companies (ID),
    ContactAddress nvarchar(250)
);

CREATE TABLE PurchaseDetails (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    GoodID int NOT NULL REFERENCES Goods (ID),
    UOMID int NOT NULL REFERENCES UOMs (ID),
    PurchaseID int NOT NULL REFERENCES Purchases (ID),
    Quantity float,
    Price float,
    Discount float,
    TotalMoney float,
    Description nvarchar(1000)
);

CREATE TABLE ActualGoodInStocks (
    ID integer PRIMARY KEY AUTOINCREMENT NOT NULL,
    StockID int REFERENCES Stocks (ID),
    GoodID int REFERENCES Goods (ID),
    DateIn datetime,
    UOMID int,
    InputQuantity float,
    RemainQuantity float,
    OutputQuantity float,
    InputPrice float,
    CompanyID int REFERENCES Companies (ID)
);
