-- Spec-holder database (EVNETO_SpecHolder.sqlite3): made empty; SpecHolderManager creates its table on first use.
PRAGMA user_version = 0;
