-- OrderWater: schema for PostgreSQL 15, loaded once into an empty database, e.g.
--   psql -h 127.0.0.1 -U orderwater -d orderwater -v ON_ERROR_STOP=1 -f OrderWater.sql
-- One table per DAL in MELNEMEX.OrderWater.DALDatabase; the columns are those its
-- GetHashByEntity writes. Identifiers are unquoted (PostgreSQL folds them to lower case).
-- Enums (OrderStatus, PaymentType) are stored by name as text.
-- Basic_: master data; All_: customer running data; Head_: document headers and details.

BEGIN;

CREATE TABLE Basic_Shop (
    ID text PRIMARY KEY,
    ShopName text,
    ShopCode text,
    Manager text,
    Password text,
    Telephone1 text,
    Telephone2 text,
    Telephone3 text,
    Telephone4 text,
    Telephone5 text,
    Mobile text,
    Address text,
    Email text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_Admin (
    ID text PRIMARY KEY,
    LoginName text,
    Password text,
    ShopName text,
    Shop_ID text,
    RealName text,
    BirthDay timestamp,
    Telephone1 text,
    Telephone2 text,
    Mobile text,
    Address text,
    Email text,
    PwdQuestion text,
    PwdAnswer text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_DeliverMan (
    ID text PRIMARY KEY,
    Name text,
    Sex text,
    BirthDay timestamp,
    Telephone1 text,
    Telephone2 text,
    Mobile text,
    Address text,
    Email text,
    DisplayColor text,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_LoginLog (
    ID text PRIMARY KEY,
    User_ID text,
    LoginName text,
    RealName text,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_SystemMessage (
    ID text PRIMARY KEY,
    Title text,
    Content text,
    LastUpdated timestamp
);

CREATE TABLE Basic_CustomerArea (
    ID text PRIMARY KEY,
    Area text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_CustomerType (
    ID text PRIMARY KEY,
    CustomerType text,
    Discount double precision,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_CustomerAlarm (
    ID text PRIMARY KEY,
    AlarmDays integer,
    AlarmLeftTikets integer,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_ProductType (
    ID text PRIMARY KEY,
    Name text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_Manufacture (
    ID text PRIMARY KEY,
    Name text,
    Address text,
    Telephone1 text,
    Telephone2 text,
    ContactUser text,
    ContactMobile text,
    Email text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_Product (
    ID text PRIMARY KEY,
    ProductType text,
    ProductName text,
    Specification text,
    Model text,
    OfferPrice numeric(18,2),
    AdvisePrive numeric(18,2),
    SalePrice numeric(18,2),
    Manufacture text,
    Manufacture_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_QuantityDiscount (
    ID text PRIMARY KEY,
    Product_ID text,
    ProductName text,
    Quantity integer,
    Discount double precision,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Basic_Youhui (
    ID text PRIMARY KEY,
    Name text,
    StartDate timestamp,
    EndDate timestamp,
    Disable boolean,
    Product_ID text,
    ProductName text,
    Quantity integer,
    TotalMoney numeric(18,2),
    Gift_ID text,
    GiftName text,
    GiftQuantity integer,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_Customer (
    ID text PRIMARY KEY,
    Number text,
    Name text,
    Type text,
    Area text,
    Address text,
    Company text,
    Telephone1 text,
    Telephone2 text,
    Telephone3 text,
    Telephone4 text,
    Telephone5 text,
    Note text,
    CreateDate timestamp,
    Shop_ID text,
    LastUpdated timestamp
);

CREATE TABLE All_CustomerTrade (
    ID text PRIMARY KEY,
    CustomerName text,
    Customer_Number text,
    Customer_ID text,
    DebtTicket integer,
    DebtMoney numeric(18,2),
    DebtGood integer,
    LeftTickets integer,
    PayMoney numeric(18,2),
    PayDate timestamp,
    DepositMoney numeric(18,2),
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_ComingCall (
    ID text PRIMARY KEY,
    Shop_ID text,
    Customer_ID text,
    CustomerName text,
    CallNumber text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_BizIncome (
    ID text PRIMARY KEY,
    Customer_ID text,
    CustomerNumber text,
    CustomerName text,
    CustomerAddress text,
    DeliverMan text,
    Amount numeric(18,2),
    Operator text,
    OperateDate timestamp,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_OtherIncome (
    ID text PRIMARY KEY,
    Project text,
    OperateType text,
    Unit text,
    Quantity integer,
    Price numeric(18,2),
    Amount numeric(18,2),
    Operator text,
    OperateDate timestamp,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_Maintenace (
    ID text PRIMARY KEY,
    Customer_ID text,
    CustomerNumber text,
    CustomerName text,
    OperateType text,
    Operator text,
    OperateDate timestamp,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_TicketHistory (
    ID text PRIMARY KEY,
    Customer_ID text,
    CustomerNumber text,
    CustomerType text,
    CustomerName text,
    ProductType text,
    ProductName text,
    ProductPrice numeric(18,2),
    Quantity integer,
    SumMoney numeric(18,2),
    OrderDate timestamp,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE All_Stock (
    ID text PRIMARY KEY,
    ProductName text,
    Product_ID text,
    StockAmount integer,
    StockMoney numeric(18,2),
    SaleMoney numeric(18,2),
    LowWarning integer,
    HighWarning integer,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_Order (
    ID text PRIMARY KEY,
    OrderNumber text,
    Customer_ID text,
    CustomerNumber text,
    CustomerName text,
    Yinshou numeric(18,2),
    Shishou numeric(18,2),
    Operator text,
    OrderDate timestamp,
    RequiredDate timestamp,
    DeliverMan text,
    DeliverDateStart timestamp,
    DeliverDateEnd timestamp,
    PaymentType text,
    OrderStatus text,
    ShipRegion text,
    ShipAddress text,
    ShipTelephone text,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_OrderDetail (
    ID text PRIMARY KEY,
    OrderNumber text,
    Product_ID text,
    ProductType text,
    ProductName text,
    SalePrice numeric(18,2),
    OfferPrice numeric(18,2),
    Quantity integer,
    Discount double precision,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_Storage (
    ID text PRIMARY KEY,
    CreateDate timestamp,
    Operator text,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_StorageDetail (
    ID text PRIMARY KEY,
    Storage_ID text,
    ProductType text,
    ProductName text,
    Product_ID text,
    Quantity integer,
    StockMoney numeric(18,2),
    SaleMoney numeric(18,2),
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_TakeOut (
    ID text PRIMARY KEY,
    CreateDate timestamp,
    Operator text,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

CREATE TABLE Head_TakeOutDetail (
    ID text PRIMARY KEY,
    TakeOut_ID text,
    ProductName text,
    Product_ID text,
    Quantity integer,
    Shop_ID text,
    Note text,
    LastUpdated timestamp
);

-- Youhui.GetValidedYouhui filters with "Disable = 0": PostgreSQL has no boolean = integer
-- operator, so define one (true equals any non-zero integer, false equals 0).
CREATE FUNCTION bool_eq_int(boolean, integer) RETURNS boolean
    AS 'SELECT $1 = ($2 <> 0)'
    LANGUAGE sql IMMUTABLE;

CREATE OPERATOR = (
    LEFTARG = boolean,
    RIGHTARG = integer,
    FUNCTION = bool_eq_int
);

-- Seed for a first start: one shop (empty password) and one operator account admin/admin.
-- Passwords are stored as EncodeHelper.DesEncrypt(text): DesEncrypt("") = '/bRc6mRhmRE=',
-- DesEncrypt("admin") = 'fYLujVtNck8='.
INSERT INTO Basic_Shop (ID, ShopName, ShopCode, Manager, Password, Telephone1, Telephone2, Telephone3,
    Telephone4, Telephone5, Mobile, Address, Email, Note, LastUpdated)
VALUES ('59ffbf9c-e2b0-4efa-a7b2-1b362c07bb48', '总店', 'ZD', '', '/bRc6mRhmRE=', '', '', '',
    '', '', '', '', '', '', LOCALTIMESTAMP(0));

INSERT INTO Basic_Admin (ID, LoginName, Password, ShopName, Shop_ID, RealName, BirthDay, Telephone1,
    Telephone2, Mobile, Address, Email, PwdQuestion, PwdAnswer, Note, LastUpdated)
VALUES ('bf78d3e0-7cbe-4589-a0e8-c9057731439d', 'admin', 'fYLujVtNck8=', '总店',
    '59ffbf9c-e2b0-4efa-a7b2-1b362c07bb48', '管理员', LOCALTIMESTAMP(0), '',
    '', '', '', '', '', '', '', LOCALTIMESTAMP(0));

COMMIT;
