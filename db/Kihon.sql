-- 基本情報データベース Kihon.db: the school's basic information (one row), read by 002/003, written by 002's FormKihon and 001's converter.
CREATE TABLE kihon (
  keyno INTEGER PRIMARY KEY,
  schoolname TEXT, abbreviation TEXT, headmastername TEXT, pursername TEXT, schoolno TEXT, course TEXT,
  postno TEXT, address TEXT, tel TEXT, fax TEXT, email TEXT, drive TEXT
);
