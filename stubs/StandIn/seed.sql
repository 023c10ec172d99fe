-- Seed for the SQLite stand-in (stubs/StandIn), for trying GALVEVIA by hand; the tests do not load it.
-- Runs after GALVEVIA/src/Database/Schema.sql. It is SQLite: times are made with datetime('now', ...)
-- so the rows fall inside the screens' default "today" periods.
-- {IMAGES} is replaced, when the seed is loaded, by the absolute path of the images/ folder beside this
-- file, so image paths resolve whatever the working directory of GALVEVIA is.

-- ADMIN / admin123 and USER01 / user123 (ids in capitals, as the id boxes type them); user_pw = lowercase hex SHA-256 of the UTF-8 password.
INSERT INTO users (user_id, user_pw, name, depart, group_i, cr_time, login_time, comment) VALUES
 ('ADMIN',  '240be518fabd2724ddb6f04eeb1da5967448d7e831c08c8fa822809f74c720a9', 'Administrator', 'QA',         1, datetime('now', 'localtime', '-2 days'), NULL, 'first administrator'),
 ('USER01', 'e606e38b0d8c19b24cf0ee3808183162ea7cd63ff7912dbb22b5e803286b4446', 'Operator One',  'Production', 9, datetime('now', 'localtime', '-1 days'), NULL, 'operator');

INSERT INTO eqp (eqp_id, ftp_path, comment) VALUES
 ('EQP01', '{IMAGES}', 'line 1 vision'),
 ('EQP02', '{IMAGES}', 'line 2 vision');

INSERT INTO review_pc (review_pc_ip, id, comment) VALUES
 ('127.0.0.1', 'RPC01', 'this PC'),
 ('127.0.0.2', 'RPC02', 'spare');

INSERT INTO dispatch_rule (eqp_id, review_pc_ip) VALUES
 ('EQP01', '127.0.0.1'),
 ('EQP02', '127.0.0.2');

INSERT INTO reason (r_type, reason) VALUES
 ('DIRT', 'Dirt (write the cause)'),
 ('SCR',  'Scratch'),
 ('STN',  'Stain');

-- judge 3000 ms, confirm 2 s; keys F1, F2, F3, F4, Space (System.Windows.Forms.Keys codes)
INSERT INTO review_info (limit_time_judge, limit_time_confirm, shortcut_key, sound_name, sound_data) VALUES
 (3000, 2, '112,113,114,115,32', NULL, NULL);

INSERT INTO trans_hist (seq, req_time, insp_time, comp_time, eqp_id, lot_id, tray_id, product_id, model, ng_cat_qty, end_code, judge, user_id) VALUES
 (1, datetime('now', 'localtime', '-3 hours'), datetime('now', 'localtime', '-3 hours', '+10 seconds'), datetime('now', 'localtime', '-3 hours', '+25 seconds'), 'EQP01', 'LOT001', 'TRAY01', 'P0001', 'MDL-A', 0, 'END', 'OK', 'USER01'),
 (2, datetime('now', 'localtime', '-2 hours'), datetime('now', 'localtime', '-2 hours', '+12 seconds'), datetime('now', 'localtime', '-2 hours', '+30 seconds'), 'EQP01', 'LOT001', 'TRAY02', 'P0002', 'MDL-A', 1, 'END', 'NG', 'USER01'),
 (3, datetime('now', 'localtime', '-1 hours'), datetime('now', 'localtime', '-1 hours', '+8 seconds'),  datetime('now', 'localtime', '-1 hours', '+20 seconds'), 'EQP02', 'LOT002', 'TRAY01', 'P0003', 'MDL-B', 0, 'TIMEOUT', 'NG', 'ADMIN');

INSERT INTO insp_hist (insp_time, eqp_id, lot_id, tray_id, product_id, judge, user_id, message) VALUES
 (datetime('now', 'localtime', '-3 hours'), 'EQP01', 'LOT001', 'TRAY01', 'P0001', 'OK', 'USER01', 'INSP_EQP_ID=EQP01 LOT_ID=LOT001 CELL_ID=P0001 IMG_FILE={IMAGES}/sample1.png,{IMAGES}/sample2.png'),
 (datetime('now', 'localtime', '-2 hours'), 'EQP01', 'LOT001', 'TRAY02', 'P0002', 'NG', 'USER01', 'INSP_EQP_ID=EQP01 LOT_ID=LOT001 CELL_ID=P0002 IMG_FILE={IMAGES}/sample3.png'),
 (datetime('now', 'localtime', '-1 hours'), 'EQP02', 'LOT002', 'TRAY01', 'P0003', 'NG', 'ADMIN',  'INSP_EQP_ID=EQP02 LOT_ID=LOT002 CELL_ID=P0003 IMG_FILE={IMAGES}/missing.png');

-- Held cells: the image is {eqp.ftp_path}/{part of pathnname after DFS_CLUn/}. flag 'Y' held, 'N' released.
INSERT INTO hold_data (insp_time, insp_eqp_id, cell_id, insp_judge, insp_ng_cause, j_file_name, img_create_time, lot_id, uuid, pathnname, flag) VALUES
 (datetime('now', 'localtime', '-50 minutes'), 'EQP01', 'CELL001', 'NG', '', 'J_EQP01_0001', strftime('%Y%m%d%H%M%S', 'now', 'localtime', '-50 minutes'), 'LOT001', 'b3a1c2d4-0001', 'X:/DATA/DFS_CLU1/sample2.png', 'Y'),
 (datetime('now', 'localtime', '-49 minutes'), 'EQP01', 'CELL002', 'NG', '', 'J_EQP01_0001', strftime('%Y%m%d%H%M%S', 'now', 'localtime', '-49 minutes'), 'LOT001', 'b3a1c2d4-0002', 'X:/DATA/DFS_CLU1/sample3.png', 'Y'),
 (datetime('now', 'localtime', '-40 minutes'), 'EQP02', 'CELL101', 'NG', '', 'J_EQP02_0001', strftime('%Y%m%d%H%M%S', 'now', 'localtime', '-40 minutes'), 'LOT002', 'b3a1c2d4-0101', 'X:/DATA/DFS_CLU2/sample1.png', 'Y'),
 (datetime('now', 'localtime', '-90 minutes'), 'EQP01', 'CELL000', 'OK', '', 'J_EQP01_0000', strftime('%Y%m%d%H%M%S', 'now', 'localtime', '-90 minutes'), 'LOT001', 'b3a1c2d4-0000', 'X:/DATA/DFS_CLU1/sample1.png', 'N');
