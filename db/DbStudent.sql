-- 生徒データベース（DbStudent.db）: 生徒台帳。FormA020AtenaPrint が在学生を読む。
CREATE TABLE SeitoDaicyo (
    SeitoCode TEXT PRIMARY KEY,
    Gakka TEXT,
    Gakunen INTEGER,
    Class INTEGER,
    SyssekiNo INTEGER,
    Name TEXT,
    NameKana TEXT,
    Sex TEXT,
    SeirekiBirthDay TEXT,
    ParentName TEXT,
    PostNo TEXT,
    ParentAddress TEXT,
    ZaigakuCD TEXT
);
