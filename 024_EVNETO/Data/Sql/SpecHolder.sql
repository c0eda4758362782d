-- Spec-holder database (EVNETO_SpecHolder.sqlite3): the pattern boxes, one JSON row each (the layout SpecHolderManager.SaveDb writes).
CREATE TABLE SPEC_HOLDER (ID LONG NOT NULL, DATA TEXT NOT NULL, PRIMARY KEY (ID));
