-- Master database (EVNETO_Master.sqlite3): attribute sets (Category PROJECT, PAGE, Tag, Prompt, ...; Info_1..Info_50),
-- the standards, families and drawing kinds, and the wire styles. Columns from the SQL in src/.
CREATE TABLE M_Attribute (InfoID INTEGER NOT NULL, BaseID INTEGER NOT NULL, Category TEXT NOT NULL, InfoName TEXT NOT NULL, Info_1 TEXT, Info_2 TEXT, Info_3 TEXT, Info_4 TEXT, Info_5 TEXT, Info_6 TEXT, Info_7 TEXT, Info_8 TEXT, Info_9 TEXT, Info_10 TEXT, Info_11 TEXT, Info_12 TEXT, Info_13 TEXT, Info_14 TEXT, Info_15 TEXT, Info_16 TEXT, Info_17 TEXT, Info_18 TEXT, Info_19 TEXT, Info_20 TEXT, Info_21 TEXT, Info_22 TEXT, Info_23 TEXT, Info_24 TEXT, Info_25 TEXT, Info_26 TEXT, Info_27 TEXT, Info_28 TEXT, Info_29 TEXT, Info_30 TEXT, Info_31 TEXT, Info_32 TEXT, Info_33 TEXT, Info_34 TEXT, Info_35 TEXT, Info_36 TEXT, Info_37 TEXT, Info_38 TEXT, Info_39 TEXT, Info_40 TEXT, Info_41 TEXT, Info_42 TEXT, Info_43 TEXT, Info_44 TEXT, Info_45 TEXT, Info_46 TEXT, Info_47 TEXT, Info_48 TEXT, Info_49 TEXT, Info_50 TEXT, PRIMARY KEY (InfoID, Category, InfoName));
CREATE TABLE M_StandardList (StandardName TEXT NOT NULL, PRIMARY KEY (StandardName));
INSERT INTO M_StandardList (StandardName) VALUES ('JIS');
CREATE TABLE M_FamilyList (Standard TEXT NOT NULL, Family TEXT NOT NULL, FamilyName TEXT, PRIMARY KEY (Standard, Family));
CREATE TABLE M_DrawingKindList (KindID INTEGER NOT NULL, DrawingKind TEXT NOT NULL, PRIMARY KEY (KindID));
INSERT INTO M_DrawingKindList (KindID, DrawingKind) VALUES (1, '回路図');
CREATE TABLE IF NOT EXISTS M_WireStyleList (WireName     TEXT     NOT NULL,Color        TEXT,Kind         TEXT,Width        TEXT,Desc         TEXT,PRIMARY KEY (WireName));
CREATE TABLE M_CommentList (Comment TEXT NOT NULL, PRIMARY KEY (Comment));
