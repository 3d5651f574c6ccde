-- Données d'exemple de referencedb.db (à lire après src/WelmeNo/referencedb.sql) : trois visites de
-- quelques minutes de l'animal 4521 à l'auge 15, et leurs périodes d'alimentation vues en vidéo.
INSERT INTO visite (id, subject, trough, start_date, end_date) VALUES
    (1, '4521', 15, '2019-06-10 10:00:00', '2019-06-10 10:04:00'),
    (2, '4521', 15, '2019-06-10 10:10:00', '2019-06-10 10:13:00'),
    (3, '4521', 15, '2019-06-10 10:20:00', '2019-06-10 10:22:30');

INSERT INTO eating (id_visit, start_date, end_date) VALUES
    (1, '2019-06-10 10:00:20', '2019-06-10 10:01:10'),
    (1, '2019-06-10 10:01:40', '2019-06-10 10:03:00'),
    (1, '2019-06-10 10:03:20', '2019-06-10 10:03:50'),
    (2, '2019-06-10 10:10:10', '2019-06-10 10:11:30'),
    (2, '2019-06-10 10:12:00', '2019-06-10 10:12:45'),
    (3, '2019-06-10 10:20:30', '2019-06-10 10:22:00');
