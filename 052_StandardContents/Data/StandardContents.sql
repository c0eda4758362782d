-- Contents database (StandardContents.db beside StandardContents.dll): one table per shaped-steel kind, named as
-- ShapedSteelType names it, with the columns ShapedSteelDataList reads (Name, Standards, StandardsName and the sizes of
-- the kind's data class, in mm; IsExternal and IsSquare are 0 or 1). The rows are a few standard sizes of each kind,
-- listed in the order written. BulbFlats has no data class and no table; T steel ships no sizes (they are typed).
CREATE TABLE EqualAngel (Name TEXT, Standards TEXT, StandardsName TEXT, AB REAL, T REAL, R1 REAL, R2 REAL);
INSERT INTO EqualAngel VALUES ('L40x40x3', 'JIS G 3192', 'JIS', 40, 3, 4.5, 2);
INSERT INTO EqualAngel VALUES ('L40x40x5', 'JIS G 3192', 'JIS', 40, 5, 4.5, 3);
INSERT INTO EqualAngel VALUES ('L50x50x4', 'JIS G 3192', 'JIS', 50, 4, 6.5, 3);
INSERT INTO EqualAngel VALUES ('L50x50x6', 'JIS G 3192', 'JIS', 50, 6, 6.5, 4.5);
INSERT INTO EqualAngel VALUES ('L65x65x6', 'JIS G 3192', 'JIS', 65, 6, 8.5, 4);
INSERT INTO EqualAngel VALUES ('L75x75x6', 'JIS G 3192', 'JIS', 75, 6, 8.5, 4);
INSERT INTO EqualAngel VALUES ('L100x100x10', 'JIS G 3192', 'JIS', 100, 10, 10, 7);

CREATE TABLE UnequalAngel (Name TEXT, Standards TEXT, StandardsName TEXT, A REAL, B REAL, T REAL, R1 REAL, R2 REAL);
INSERT INTO UnequalAngel VALUES ('L90x75x9', 'JIS G 3192', 'JIS', 90, 75, 9, 8.5, 6);
INSERT INTO UnequalAngel VALUES ('L100x75x7', 'JIS G 3192', 'JIS', 100, 75, 7, 10, 5);
INSERT INTO UnequalAngel VALUES ('L125x75x7', 'JIS G 3192', 'JIS', 125, 75, 7, 10, 5);
INSERT INTO UnequalAngel VALUES ('L150x90x9', 'JIS G 3192', 'JIS', 150, 90, 9, 12, 6);

CREATE TABLE UnequalAngelThickness (Name TEXT, Standards TEXT, StandardsName TEXT, A REAL, B REAL, T1 REAL, T2 REAL, R1 REAL, R2 REAL);
INSERT INTO UnequalAngelThickness VALUES ('L200x90x9x14', 'JIS G 3192', 'JIS', 200, 90, 9, 14, 14, 7);
INSERT INTO UnequalAngelThickness VALUES ('L250x90x10x15', 'JIS G 3192', 'JIS', 250, 90, 10, 15, 17, 8.5);
INSERT INTO UnequalAngelThickness VALUES ('L300x90x11x16', 'JIS G 3192', 'JIS', 300, 90, 11, 16, 19, 9.5);

CREATE TABLE Channel (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, B REAL, T1 REAL, T2 REAL, R1 REAL, R2 REAL);
INSERT INTO Channel VALUES ('[75x40x5x7', 'JIS G 3192', 'JIS', 75, 40, 5, 7, 8, 4);
INSERT INTO Channel VALUES ('[100x50x5x7.5', 'JIS G 3192', 'JIS', 100, 50, 5, 7.5, 8, 4);
INSERT INTO Channel VALUES ('[125x65x6x8', 'JIS G 3192', 'JIS', 125, 65, 6, 8, 8, 4);
INSERT INTO Channel VALUES ('[150x75x6.5x10', 'JIS G 3192', 'JIS', 150, 75, 6.5, 10, 10, 5);
INSERT INTO Channel VALUES ('[200x80x7.5x11', 'JIS G 3192', 'JIS', 200, 80, 7.5, 11, 12, 6);
INSERT INTO Channel VALUES ('[300x90x9x13', 'JIS G 3192', 'JIS', 300, 90, 9, 13, 14, 7);

CREATE TABLE HBeams (Name TEXT, Standards TEXT, StandardsName TEXT, IsExternal INTEGER, H REAL, B REAL, T1 REAL, T2 REAL, R REAL);
INSERT INTO HBeams VALUES ('H100x100x6x8', 'JIS G 3192', 'JIS', 0, 100, 100, 6, 8, 8);
INSERT INTO HBeams VALUES ('H150x150x7x10', 'JIS G 3192', 'JIS', 0, 150, 150, 7, 10, 8);
INSERT INTO HBeams VALUES ('H200x100x5.5x8', 'JIS G 3192', 'JIS', 0, 200, 100, 5.5, 8, 8);
INSERT INTO HBeams VALUES ('H200x200x8x12', 'JIS G 3192', 'JIS', 0, 200, 200, 8, 12, 13);
INSERT INTO HBeams VALUES ('H300x150x6.5x9', 'JIS G 3192', 'JIS', 0, 300, 150, 6.5, 9, 13);
INSERT INTO HBeams VALUES ('H300x300x10x15', 'JIS G 3192', 'JIS', 0, 300, 300, 10, 15, 13);
INSERT INTO HBeams VALUES ('H400x200x8x13', 'JIS G 3192', 'JIS', 0, 400, 200, 8, 13, 13);
INSERT INTO HBeams VALUES ('H400x200x9x12', '外法一定H形鋼', '外法一定', 1, 400, 200, 9, 12, 13);
INSERT INTO HBeams VALUES ('H500x200x9x16', '外法一定H形鋼', '外法一定', 1, 500, 200, 9, 16, 13);

CREATE TABLE IBeams (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, B REAL, T1 REAL, T2 REAL, R1 REAL, R2 REAL);
INSERT INTO IBeams VALUES ('I100x75x5x8', 'JIS G 3192', 'JIS', 100, 75, 5, 8, 7, 3.5);
INSERT INTO IBeams VALUES ('I150x75x5.5x9.5', 'JIS G 3192', 'JIS', 150, 75, 5.5, 9.5, 9, 4.5);
INSERT INTO IBeams VALUES ('I200x100x7x10', 'JIS G 3192', 'JIS', 200, 100, 7, 10, 10, 5);
INSERT INTO IBeams VALUES ('I300x150x8x13', 'JIS G 3192', 'JIS', 300, 150, 8, 13, 12, 6);

CREATE TABLE CTSteel (Name TEXT, Standards TEXT, StandardsName TEXT, IsExternal INTEGER, H REAL, B REAL, T1 REAL, T2 REAL, R REAL);
INSERT INTO CTSteel VALUES ('CT100x100x5.5x8', 'JIS G 3192', 'JIS', 0, 100, 100, 5.5, 8, 8);
INSERT INTO CTSteel VALUES ('CT100x200x8x12', 'JIS G 3192', 'JIS', 0, 100, 200, 8, 12, 13);
INSERT INTO CTSteel VALUES ('CT150x150x6.5x9', 'JIS G 3192', 'JIS', 0, 150, 150, 6.5, 9, 13);
INSERT INTO CTSteel VALUES ('CT200x200x9x12', '外法一定H形鋼', '外法一定', 1, 200, 200, 9, 12, 13);

CREATE TABLE TSteel (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, B REAL, T1 REAL, T2 REAL, R1 REAL, R2 REAL);

CREATE TABLE LightGaugeAngel (Name TEXT, Standards TEXT, StandardsName TEXT, A REAL, B REAL, T REAL);
INSERT INTO LightGaugeAngel VALUES ('L40x40x3.2', 'JIS G 3350', 'JIS', 40, 40, 3.2);
INSERT INTO LightGaugeAngel VALUES ('L50x50x3.2', 'JIS G 3350', 'JIS', 50, 50, 3.2);

CREATE TABLE LightGaugeChannel (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, A REAL, B REAL, T REAL);
INSERT INTO LightGaugeChannel VALUES ('[60x30x30x2.3', 'JIS G 3350', 'JIS', 60, 30, 30, 2.3);
INSERT INTO LightGaugeChannel VALUES ('[100x50x50x3.2', 'JIS G 3350', 'JIS', 100, 50, 50, 3.2);
INSERT INTO LightGaugeChannel VALUES ('[150x50x50x3.2', 'JIS G 3350', 'JIS', 150, 50, 50, 3.2);

CREATE TABLE LightGaugeCChannel (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, A REAL, C REAL, T REAL);
INSERT INTO LightGaugeCChannel VALUES ('C60x30x10x2.3', 'JIS G 3350', 'JIS', 60, 30, 10, 2.3);
INSERT INTO LightGaugeCChannel VALUES ('C100x50x20x2.3', 'JIS G 3350', 'JIS', 100, 50, 20, 2.3);
INSERT INTO LightGaugeCChannel VALUES ('C100x50x20x3.2', 'JIS G 3350', 'JIS', 100, 50, 20, 3.2);
INSERT INTO LightGaugeCChannel VALUES ('C150x75x20x3.2', 'JIS G 3350', 'JIS', 150, 75, 20, 3.2);

CREATE TABLE LightGaugeZ (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, A REAL, B REAL, T REAL);
INSERT INTO LightGaugeZ VALUES ('Z100x50x50x3.2', 'JIS G 3350', 'JIS', 100, 50, 50, 3.2);

CREATE TABLE LightGaugeZChannel (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, A REAL, C REAL, T REAL);
INSERT INTO LightGaugeZChannel VALUES ('Z100x50x20x2.3', 'JIS G 3350', 'JIS', 100, 50, 20, 2.3);
INSERT INTO LightGaugeZChannel VALUES ('Z100x50x20x3.2', 'JIS G 3350', 'JIS', 100, 50, 20, 3.2);

CREATE TABLE LightGaugeHat (Name TEXT, Standards TEXT, StandardsName TEXT, H REAL, A REAL, B REAL, T REAL);
INSERT INTO LightGaugeHat VALUES ('60x30x25x2.3', 'JIS G 3350', 'JIS', 60, 30, 25, 2.3);
INSERT INTO LightGaugeHat VALUES ('60x30x25x3.2', 'JIS G 3350', 'JIS', 60, 30, 25, 3.2);

CREATE TABLE FlatSteel (Name TEXT, Standards TEXT, StandardsName TEXT, A REAL, B REAL);
INSERT INTO FlatSteel VALUES ('FB50x6', 'JIS G 3194', 'JIS', 50, 6);
INSERT INTO FlatSteel VALUES ('FB65x6', 'JIS G 3194', 'JIS', 65, 6);
INSERT INTO FlatSteel VALUES ('FB75x9', 'JIS G 3194', 'JIS', 75, 9);
INSERT INTO FlatSteel VALUES ('FB100x9', 'JIS G 3194', 'JIS', 100, 9);

CREATE TABLE RoundBar (Name TEXT, Standards TEXT, StandardsName TEXT, D REAL);
INSERT INTO RoundBar VALUES ('φ9', 'JIS G 3191', 'JIS', 9);
INSERT INTO RoundBar VALUES ('φ13', 'JIS G 3191', 'JIS', 13);
INSERT INTO RoundBar VALUES ('φ16', 'JIS G 3191', 'JIS', 16);
INSERT INTO RoundBar VALUES ('φ19', 'JIS G 3191', 'JIS', 19);
INSERT INTO RoundBar VALUES ('φ22', 'JIS G 3191', 'JIS', 22);
INSERT INTO RoundBar VALUES ('φ25', 'JIS G 3191', 'JIS', 25);

CREATE TABLE SquareBar (Name TEXT, Standards TEXT, StandardsName TEXT, A REAL);
INSERT INTO SquareBar VALUES ('□9', 'JIS G 3191', 'JIS', 9);
INSERT INTO SquareBar VALUES ('□13', 'JIS G 3191', 'JIS', 13);
INSERT INTO SquareBar VALUES ('□16', 'JIS G 3191', 'JIS', 16);
INSERT INTO SquareBar VALUES ('□19', 'JIS G 3191', 'JIS', 19);
INSERT INTO SquareBar VALUES ('□22', 'JIS G 3191', 'JIS', 22);

CREATE TABLE SteelTube (Name TEXT, Standards TEXT, StandardsName TEXT, D REAL, T REAL);
INSERT INTO SteelTube VALUES ('φ48.6x2.3', 'JIS G 3444', 'JIS', 48.6, 2.3);
INSERT INTO SteelTube VALUES ('φ60.5x2.3', 'JIS G 3444', 'JIS', 60.5, 2.3);
INSERT INTO SteelTube VALUES ('φ76.3x2.8', 'JIS G 3444', 'JIS', 76.3, 2.8);
INSERT INTO SteelTube VALUES ('φ89.1x3.2', 'JIS G 3444', 'JIS', 89.1, 3.2);
INSERT INTO SteelTube VALUES ('φ114.3x3.5', 'JIS G 3444', 'JIS', 114.3, 3.5);
INSERT INTO SteelTube VALUES ('φ139.8x4.5', 'JIS G 3444', 'JIS', 139.8, 4.5);

CREATE TABLE SquareSteelTube (Name TEXT, Standards TEXT, StandardsName TEXT, IsSquare INTEGER, A REAL, B REAL, T REAL);
INSERT INTO SquareSteelTube VALUES ('□100x100x3.2', 'JIS G 3466', 'JIS', 1, 100, 100, 3.2);
INSERT INTO SquareSteelTube VALUES ('□100x100x4.5', 'JIS G 3466', 'JIS', 1, 100, 100, 4.5);
INSERT INTO SquareSteelTube VALUES ('□125x125x4.5', 'JIS G 3466', 'JIS', 1, 125, 125, 4.5);
INSERT INTO SquareSteelTube VALUES ('□150x150x6', 'JIS G 3466', 'JIS', 1, 150, 150, 6);
INSERT INTO SquareSteelTube VALUES ('□100x50x3.2', 'JIS G 3466', 'JIS', 0, 100, 50, 3.2);
INSERT INTO SquareSteelTube VALUES ('□125x75x4.5', 'JIS G 3466', 'JIS', 0, 125, 75, 4.5);
INSERT INTO SquareSteelTube VALUES ('□150x100x4.5', 'JIS G 3466', 'JIS', 0, 150, 100, 4.5);
