-- 授業料システム PrjFee.exe (not in this code; stubs/PrjStandIn.cs stands in): launcher menu 4 only checks that this file exists.
PRAGMA user_version = 0;
