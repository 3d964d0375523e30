-- 文書データベース 02bunsho.db: the tables the document-data converter (001) writes.
CREATE TABLE DbunshoD (
  nendo INTEGER, rsbango TEXT, rsyymmdd TEXT, sjyymmdd TEXT, bango INTEGER, hsyymmdd TEXT, hsn TEXT, jsn TEXT, title TEXT,
  daicd TEXT, chucd TEXT, shocd TEXT, hozon TEXT, ansyymmdd TEXT,
  kaigiyymmdd1 TEXT, kaigiKigo1 TEXT, kaigiyymmdd2 TEXT, kaigiKigo2 TEXT, kaigiyymmdd3 TEXT, kaigiKigo3 TEXT, kaigiyymmdd4 TEXT,
  basho TEXT, basho1 TEXT, deai TEXT, deai1 TEXT, haifusaki TEXT, etc TEXT, biko TEXT, haifuyymmdd TEXT, hassoho TEXT,
  kankoubutu TEXT, flnm TEXT, ukagai TEXT,
  seq INTEGER PRIMARY KEY
);
CREATE TABLE Mhsn100 (no INTEGER, name TEXT);
CREATE TABLE Mjsn100 (no INTEGER, name TEXT);
CREATE TABLE Myyt100 (no INTEGER, name TEXT);
CREATE TABLE Myyb100 (no INTEGER, name TEXT);
CREATE TABLE Haifusaki (no INTEGER, name TEXT);
CREATE TABLE MbnruiA (
  daicd TEXT, dainame TEXT, chucd TEXT, chuname TEXT, shocd TEXT, shoname TEXT,
  boban TEXT, bosatuna TEXT, hozon TEXT, hokanko TEXT, biko TEXT, kakari TEXT
);
