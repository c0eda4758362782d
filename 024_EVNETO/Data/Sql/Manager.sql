-- Manager database (EVNETO_Manager.sqlite3 in AppData): the symbol attributes offered to report sheets.
CREATE TABLE M_Symbol (Tag TEXT NOT NULL, Prompt TEXT, SortOrder INTEGER, PRIMARY KEY (Tag));
