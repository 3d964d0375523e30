-- Staff database (PrjStaff, bin/DB/DbStaff.db): every table the staff program reads or writes,
-- with the columns its SQL and column lists name. INTEGER where the code reads the value as a
-- number (Field<long>, Int64), TEXT elsewhere.

-- 初期設定 masters (FormMaster TableNo 0-15); FormMaster saves them by their key (first) column
CREATE TABLE Syokumei (Code INTEGER PRIMARY KEY, SyokuCD INTEGER, SyokuMei TEXT, Ryakusyo TEXT);
CREATE TABLE Gakka (Code INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Kyouka (Code INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Zokugara (Code INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE KoumuBunsyou (Code INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE KinmuSeirisya (No TEXT PRIMARY KEY, CD TEXT, Name TEXT);
CREATE TABLE KinmuJyokyo (SyokuCD INTEGER PRIMARY KEY, SyokuMei TEXT);
CREATE TABLE SinsaiHoliday (Month INTEGER PRIMARY KEY, Nitisu TEXT);
CREATE TABLE JikankyuDayKansan (No TEXT PRIMARY KEY, TimeHour TEXT, TimeMinute TEXT);
CREATE TABLE JidoTeateSikyuGakuSet (No TEXT PRIMARY KEY, A TEXT, B TEXT, C TEXT, D TEXT, E TEXT);
-- 児童手当 (menu 5) reads row No 1: monthly amounts A 3歳未満, B 3歳以上小学校修了前, C 第3子以降, D 中学生, E 特例給付
INSERT INTO JidoTeateSikyuGakuSet VALUES ('1', '15000', '10000', '15000', '10000', '5000');
CREATE TABLE Kukan (No INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Teikiken (No INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Tuukin (No INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Katei (Code INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Class (CD INTEGER PRIMARY KEY, Name TEXT);
CREATE TABLE Kessaisya (CD INTEGER PRIMARY KEY, Name TEXT);

-- 職員台帳
CREATE TABLE SyokuinDaichoC (
  No INTEGER, SyokuCD INTEGER, SyokuMei TEXT, SyokuinNo TEXT, SyokuinName TEXT,
  Syokunenkubun TEXT, SyokuinKana TEXT, BirthdayWago TEXT, BirthdayYMD TEXT, Nenrei INTEGER,
  KyoukaCD INTEGER, TantoKyouka TEXT, BunsyouCD INTEGER, Bunsyou TEXT, KumiJun TEXT,
  ClassTannin TEXT, SainenWago TEXT, SainenYMD TEXT, KinzokuNensu INTEGER, KonenWago TEXT,
  KonenYMD TEXT, GenzaiKonensu INTEGER, PostCD TEXT, Address TEXT, Tel TEXT,
  Money TEXT, License TEXT, A TEXT, B TEXT, Flg TEXT,
  Groupe TEXT, Katei TEXT, GakkaCD INTEGER, Gakka TEXT, Gakunen TEXT,
  Class TEXT, YukoKigenGengo TEXT, YukoKigen TEXT, Etc TEXT, NenreiW TEXT,
  KinzokuNenW TEXT, GenzaikonenW TEXT, FlgA TEXT, FlgB TEXT, KyusyokuFlg TEXT,
  TennyuFlg TEXT, PrintFlg1 TEXT, PrintFlg2 TEXT, PrintFlg3 TEXT, PrintFlg4 TEXT,
  PrintFlg5 TEXT, KinmuJyokyoFlg TEXT, KateiCD INTEGER);

-- 扶養台帳
CREATE TABLE FuyouDaichoC (
  No INTEGER, SyokuinName TEXT, SyokuinNo TEXT, SyokunenKubun TEXT, HifuyousyaName TEXT,
  BirthdayWago TEXT, BirthdayYMD TEXT, ZokugaraCD INTEGER, Zokugara TEXT, Nenrei INTEGER,
  YoSyoCyuKo TEXT, Gakunenn TEXT, FuyouTeateUM TEXT, TokureiKyufuUM TEXT, Nenrei1 TEXT,
  NobeTukiSu TEXT, SikyuTukiSu TEXT, SikyuGaku TEXT, SyometuWaYM TEXT, SyometuYM TEXT,
  SyometuMoney TEXT, Flg TEXT, SyokuCD INTEGER);

-- 勤務状況
CREATE TABLE KinmuJyokyoC (
  YearWa TEXT, Year INTEGER, Month INTEGER, No INTEGER, SyokuCD INTEGER,
  SyokunenKubun TEXT, SyokuNo TEXT, SyokuMei TEXT, SyokuinName TEXT, SyutuNitisu TEXT,
  Syukkinsu TEXT, Syucyosu TEXT, KensyuDay TEXT, KensyuHour TEXT, NenkyuDay TEXT,
  NenkyuHour TEXT, NenkyuMin TEXT, KosaiDay TEXT, KosaiHour TEXT, SyobyoDay TEXT,
  SyobyoHour TEXT, EtcHolidayDay TEXT, EtcHolidayHour TEXT, KekkinDay TEXT, KekkinHour TEXT,
  JosanDay TEXT, Flg TEXT, KyusyokuKubun TEXT, TennyuFlg TEXT);

-- 年次休暇繰越
CREATE TABLE KurikosiDayC (
  SyokunenKubun TEXT, SyokuinNo TEXT, SyokuCD INTEGER, SyokuMei TEXT, SaiyouWaYMD TEXT,
  SaiyouYMD TEXT, SyokuinName TEXT, KoyomiYear TEXT, KinmuYear INTEGER, SaiyouMonth TEXT,
  PreYearDay TEXT, PreUsedDay TEXT, KurikosiDay TEXT, HonnenUsedDay TEXT, A TEXT,
  Flg TEXT, PreKoyomiYear TEXT, PrePreYearDay TEXT, PrePreUsedDay TEXT, PreKurikosiDay TEXT,
  PreHonnenUsedDay TEXT);

-- 児童手当計算保存
CREATE TABLE JidoTeateCalcHozonC (
  NendoWa INTEGER, Nendo INTEGER, SyokuinNo TEXT, SyokuinName TEXT, SyokunenKubun TEXT,
  No TEXT, HifuyousyaName TEXT, Birthday TEXT, ZokugaraCD INTEGER, Zokugara TEXT,
  Nenrei INTEGER, NenreiInfo INTEGER, Etc TEXT, FuyouTeateUM TEXT, TokureiKyufuUM TEXT,
  Month02 INTEGER, Month03 INTEGER, Month04 INTEGER, Month05 INTEGER, Month06 INTEGER,
  Month07 INTEGER, Month08 INTEGER, Month09 INTEGER, Month10 INTEGER, Month11 INTEGER,
  Month12 INTEGER, Month01 INTEGER, SikyuM06 INTEGER, SikyuM10 INTEGER, SikyuM02 INTEGER,
  SikyuYear INTEGER, Ninsu INTEGER, M06Ymd TEXT, M10Ymd TEXT, M02Ymd TEXT);

-- 通勤台帳 (職名変更 writes it)
CREATE TABLE TuukinDaicyo (SyokuinNo TEXT, SyokuCD INTEGER, SyokuMei TEXT, SyokuinName TEXT, Address TEXT);
