-- Base de référence de CyteNor (PostgreSQL) : communes, bureaux des hypothèques, pays et
-- paramètres de l'étude. Rechargeable : les tables sont recréées à chaque chargement.
SET client_min_messages = warning;
DROP TABLE IF EXISTS commune, bureau_hypotheques, pays, parametre_etude;

-- Bureaux des hypothèques : code SAGES, numéro et libellé ("<VILLE> <n> BUREAU").
CREATE TABLE bureau_hypotheques (
    csages VARCHAR(7) PRIMARY KEY,
    numech VARCHAR(4) NOT NULL,
    libech VARCHAR(60) NOT NULL
);

-- Communes : code postal, libellé, code INSEE, codes TOPAD (département et commune) et bureau
-- des hypothèques (aucun en Alsace-Moselle).
CREATE TABLE commune (
    codpos VARCHAR(5) NOT NULL,
    comlib VARCHAR(60) NOT NULL,
    comcod VARCHAR(5) NOT NULL,
    depcod VARCHAR(3) NOT NULL,
    topcod VARCHAR(3) NOT NULL,
    csages VARCHAR(7) REFERENCES bureau_hypotheques,
    PRIMARY KEY (codpos, comcod)
);

-- Pays : libellé, code INSEE et numéro Télé@ctes.
CREATE TABLE pays (
    lil1li VARCHAR(60) PRIMARY KEY,
    codins VARCHAR(5) NOT NULL,
    numtel INTEGER
);

-- Paramètres de l'étude : booléens en 'O' / 'N'.
CREATE TABLE parametre_etude (
    nom VARCHAR(60) PRIMARY KEY,
    valeur VARCHAR(255) NOT NULL
);

INSERT INTO bureau_hypotheques VALUES
    ('4404P01', '4401', 'NANTES 1 BUREAU'),
    ('4404P02', '4402', 'NANTES 2 BUREAU'),
    ('3504P01', '3501', 'RENNES 1 BUREAU'),
    ('3304P01', '3301', 'BORDEAUX 1 BUREAU'),
    ('9304P01', '9301', 'BOBIGNY 1 BUREAU'),
    ('9744P01', '9741', 'SAINT-DENIS 1 BUREAU');

INSERT INTO commune VALUES
    ('44000', 'NANTES', '44109', '44', '109', '4404P01'),
    ('44300', 'NANTES', '44109', '44', '109', '4404P01'),
    ('44800', 'SAINT-HERBLAIN', '44162', '44', '162', '4404P02'),
    ('35000', 'RENNES', '35238', '35', '238', '3504P01'),
    ('33000', 'BORDEAUX', '33063', '33', '063', '3304P01'),
    ('93200', 'SAINT-DENIS', '93066', '93', '066', '9304P01'),
    ('97400', 'SAINT-DENIS', '97411', '974', '411', '9744P01'),
    ('67000', 'STRASBOURG', '67482', '67', '482', NULL);

INSERT INTO pays (lil1li, codins) VALUES
    ('FRANCE', '99100'),
    ('ALLEMAGNE', '99109'),
    ('ITALIE', '99127'),
    ('BELGIQUE', '99131'),
    ('ROYAUME-UNI', '99132'),
    ('ESPAGNE', '99134'),
    ('LUXEMBOURG', '99137'),
    ('SUISSE', '99140');

INSERT INTO parametre_etude VALUES ('ModeInternational', 'N');
