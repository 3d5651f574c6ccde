-- Données d'exemple de rapiddb.db : une pesée par seconde de l'auge 15 pendant les trois visites
-- d'exemple. L'auge perd 1 g par seconde de repas, et l'appui de la tête y ajoute une oscillation de
-- 60 g sur 6 s ; hors repas le poids est stable. L'horloge de la balance avance de 13 s sur celle de
-- la vidéo (le déphasage par défaut du programme). Table au format de RapidDatabase.GenerateAllTable.
CREATE TABLE 'Auge 15'('id'	INTEGER NOT NULL PRIMARY KEY AUTOINCREMENT UNIQUE,	'poid'	INTEGER NOT NULL,'date' INTEGER NOT NULL,'animal' INTEGER NOT NULL);

WITH RECURSIVE
    visites(debut, fin) AS (VALUES ('2019-06-10 10:00:00', '2019-06-10 10:04:00'),
                                   ('2019-06-10 10:10:00', '2019-06-10 10:13:00'),
                                   ('2019-06-10 10:20:00', '2019-06-10 10:22:30')),
    repas(debut, fin) AS (VALUES ('2019-06-10 10:00:20', '2019-06-10 10:01:10'),
                                 ('2019-06-10 10:01:40', '2019-06-10 10:03:00'),
                                 ('2019-06-10 10:03:20', '2019-06-10 10:03:50'),
                                 ('2019-06-10 10:10:10', '2019-06-10 10:11:30'),
                                 ('2019-06-10 10:12:00', '2019-06-10 10:12:45'),
                                 ('2019-06-10 10:20:30', '2019-06-10 10:22:00')),
    secondes(t) AS (SELECT 0 UNION ALL SELECT t + 1 FROM secondes WHERE t < 1400),
    pesees(date, video, t) AS (SELECT datetime('2019-06-10 10:00:00', '+' || t || ' seconds'),
                                      datetime('2019-06-10 10:00:13', '+' || t || ' seconds'), t FROM secondes),
    etats(date, t, mange) AS (
        SELECT date, t, EXISTS (SELECT 1 FROM repas WHERE video >= repas.debut AND video < repas.fin)
        FROM pesees WHERE EXISTS (SELECT 1 FROM visites WHERE date BETWEEN visites.debut AND visites.fin))
INSERT INTO 'Auge 15' (poid, date, animal)
SELECT 5000 - (SELECT COUNT(*) FROM etats AS avant WHERE avant.mange AND avant.t < etats.t)
            + CASE WHEN mange THEN 20 * min(t % 6, 6 - t % 6) ELSE 0 END,
       date, 4521
FROM etats ORDER BY t;
