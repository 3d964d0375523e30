-- Basic-information database (bin/DB/Kihon.db): the kihon row that the launcher (FormKihon),
-- the converter (基本) and the staff program read and write.
CREATE TABLE kihon (
  keyno INTEGER PRIMARY KEY, schoolname TEXT, abbreviation TEXT, headmastername TEXT,
  pursername TEXT, schoolno TEXT, course TEXT, postno TEXT, address TEXT,
  tel TEXT, fax TEXT, email TEXT, drive TEXT);
