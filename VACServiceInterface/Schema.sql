-- Tables of the VAC service (003) and of users, authorities and licences (004, RenveRa).
-- SQL Server script; column types follow the parameters the DALs declare.

CREATE TABLE VACJcZb (
    ID int IDENTITY(1,1) PRIMARY KEY,
    HospitalID varchar(30),
    DeptCode varchar(20),
    DeptName varchar(50),
    CardNO varchar(20),
    HxjBH varchar(20),
    Code varchar(30),
    Sjsj datetime,
    CreateDate datetime
);

CREATE TABLE VACJCMX (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Code varchar(30),
    InDate datetime,
    Sjts int,
    MinPeep int,
    MinFio2 int,
    MinTw bit,
    MaxTw bit,
    MinBxb bit,
    MaxBxb bit,
    IsKjywfhtj bit,
    VAELX varchar(20),
    HospitalID varchar(20)
);

CREATE TABLE VACKjywZb (
    ID int IDENTITY(1,1) PRIMARY KEY,
    Code varchar(30),
    VACDate datetime,
    HospitalID varchar(20),
    Q2IsXsy bit,
    Q1IsXsy bit,
    IsXsy bit,
    H1IsXsy bit,
    H2IsXsy bit,
    H3IsXsy bit,
    H4IsXsy bit,
    H5IsXsy bit,
    H6IsXsy bit,
    H7IsXsy bit,
    H8IsXsy bit,
    HJ int,
    ZbCode varchar(30)
);

CREATE TABLE VACJCKjywmx (
    ID int IDENTITY(1,1) PRIMARY KEY,
    HospitalID varchar(20),
    VACDate datetime,
    Code varchar(30),
    KjywName varchar(100),
    IsNew bit,
    Q4IsSy bit,
    Q3IsSy bit,
    Q2IsSy bit,
    Q1IsSy bit,
    VACIsSy bit,
    H1IsSy bit,
    H2IsSy bit,
    H3IsSy bit,
    H4IsSy bit,
    H5IsSy bit,
    H6IsSy bit,
    H7IsSy bit,
    H8IsSy bit,
    ZbCode varchar(30)
);

CREATE TABLE UserInfoEx (
    UserNumber varchar(20) PRIMARY KEY,
    HospitalID varchar(30),
    SeeAreas varchar(2000)
);

CREATE TABLE UserInfo (
    Number varchar(20) PRIMARY KEY,
    Password nvarchar(100),
    Name varchar(50),
    Pym varchar(50),
    Department varchar(50),
    Post varchar(50),
    Sex varchar(8),
    Age varchar(20),
    Phone varchar(20),
    Email varchar(50),
    Birthday datetime,
    Employer varchar(100),
    Address varchar(100),
    AdministrativeDivisions varchar(50),
    CreateDate datetime,
    Yxbz bit,
    Yhlx varchar(2),
    JobNum varchar(20)
);

CREATE TABLE Authority (
    Id int IDENTITY(1,1) PRIMARY KEY,
    ModelName varchar(50),
    OperName varchar(100),
    OperDescribe varchar(100),
    Pym varchar(100),
    userCode varchar(20)
);

CREATE TABLE UserAuthority (
    id int IDENTITY(1,1) PRIMARY KEY,
    UserNumber varchar(10),
    OperName varchar(50),
    userType varchar(50)
);

CREATE TABLE QuickAuthority (
    QaCode int IDENTITY(1,1) PRIMARY KEY,
    QaName varchar(50),
    QaDescribe varchar(100),
    Pym varchar(50)
);

CREATE TABLE HospitalInfo (
    ID int,
    Name varchar(200),
    Code varchar(100) PRIMARY KEY,
    Pym varchar(200),
    Xxklxr varchar(50),
    Xxklxdh varchar(50),
    Yydz varchar(100),
    Yydj varchar(50),
    Zt varchar(50),
    Qyrq datetime,
    Fyxq datetime,
    Bz varchar(200),
    LIC varchar(50),
    MCode varchar(50),
    EditUser varchar(50),
    EditTime datetime
);

CREATE TABLE SystemSetting (
    xtmc varchar(50) PRIMARY KEY,
    UserName varchar(200),
    LIC varchar(50)
);
