-- Manager database (EVNETO_Manager.sqlite3 in AppData): the symbol attributes offered to report sheets: the attributes
-- the program gives a device (CmdInsertDevice.CreateDeviceAttributes: tag and prompt), in that order.
CREATE TABLE M_Symbol (Tag TEXT NOT NULL, Prompt TEXT, SortOrder INTEGER, PRIMARY KEY (Tag));
INSERT INTO M_Symbol (Tag, Prompt, SortOrder) VALUES ('TAG', '器具番号', 1);
INSERT INTO M_Symbol (Tag, Prompt, SortOrder) VALUES ('LOCATION', 'ロケーション', 2);
INSERT INTO M_Symbol (Tag, Prompt, SortOrder) VALUES ('MAKER', '製造元', 3);
INSERT INTO M_Symbol (Tag, Prompt, SortOrder) VALUES ('CATALOGNO', '型番', 4);
