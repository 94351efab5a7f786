-- The ISCMS database (SQLite). Transaction_Type_ID: 1 incoming, 2 outgoing. Transaction_Status_ID:
-- 1 Current, 2 Expected, 3 InProcess, 4 Sold, 5 Finished, 6 Waste. Dates are stored as yyyy-MM-dd.
create table Client (
    Client_ID integer primary key,
    Name text not null
);

create table Goods (
    Goods_ID integer primary key,
    Name text not null,
    Is_Raw_Material BOOLEAN not null default 0,
    Is_Dual BOOLEAN not null default 0,
    Unit_Cost REAL not null default 0
);

create table Transactions (
    Transaction_ID integer primary key,
    Goods_ID integer not null references Goods (Goods_ID),
    Transaction_Type_ID integer not null,
    Transaction_Status_ID integer not null,
    Date DATETIME not null,
    Unit REAL not null,
    Unit_Cost REAL not null
);
