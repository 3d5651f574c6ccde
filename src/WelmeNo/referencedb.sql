-- Schéma de referencedb.db : les visites et leurs périodes d'alimentation (vidéo).
-- GenerateDatabase le remplit ; VisitesService lit les colonnes 3 et 4 de visite, 2 et 3 de eating,
-- comme des dates : l'ordre des colonnes compte.
CREATE TABLE IF NOT EXISTS visite (
    id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE,
    subject TEXT NOT NULL,
    trough INTEGER NOT NULL,
    start_date DATETIME NOT NULL,
    end_date DATETIME NOT NULL
);

CREATE TABLE IF NOT EXISTS eating (
    id INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE,
    id_visit INTEGER NOT NULL,
    start_date DATETIME NOT NULL,
    end_date DATETIME NOT NULL
);
