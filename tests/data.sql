INSERT INTO MenuGroup VALUES (1, 'Food'), (2, 'Drinks');
INSERT INTO MenuDept VALUES (1, 1, 'Mains'), (2, 2, 'Coffee');
INSERT INTO ProductLevel VALUES (1, 'Regular'), (2, 'Large');
INSERT INTO MenuItem SELECT seq, CONCAT('C', seq), CONCAT('Item ', seq), IF(seq > 25, 2, 1), 2 - seq % 2, IF(seq < 3, CONCAT(seq, '.png'), NULL) FROM seq_1_to_30;
INSERT INTO ProductPrice SELECT seq, seq * 10 FROM seq_1_to_29;
