CREATE TABLE User (
  UserName TEXT,
  Password TEXT,
  Authority1 INTEGER
);
