-- Catalogue database (EVNETO_Catalog.sqlite3): made empty; CatalogManager creates a table per group as it is filled.
PRAGMA user_version = 0;
