CREATE TABLE LoginUser (
    Id varchar(36) PRIMARY KEY,
    ServiceTime timestamp,
    StationCode varchar(50),
    UserName varchar(50),
    LoginName varchar(50),
    "localtime" timestamp,
    VersionNo varchar(50),
    MacAddress varchar(50)
);

CREATE TABLE SystemParam (
    Id varchar(36),
    Key varchar(100),
    Value varchar(500),
    IsUser int,
    UserRange varchar(500),
    Remark varchar(500)
);
