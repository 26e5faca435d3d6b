-- Stand-in data for the in-house BusCom database library: seed rows for runs and tests of the local
-- SQLite database (apply after the schema, e.g. cat Database/*.sql seed.sql | sqlite3 WinPos.db).
INSERT INTO tb_Profile (BranchID, BranchName, ContactPerson, HomeAddress, Road, District, Amphur, Province, PostalCode, Telephone, Mobile1, CompanyName, TaxID, cutoff_time, Sender_PostalCode, Sender_Province, operating_datetime, is_shopeelabel_enable)
VALUES ('BKK01', 'สาขาสีลม', 'สมชาย ใจดี', '99/1 อาคารสีลม', 'ถนนสีลม', 'สีลม', 'บางรัก', 'กรุงเทพมหานคร', '10500', '02-000-0001', '0810000001', 'บริษัท ดรอปออฟ จำกัด', '0105500000001', '17:00', '10500', 'กรุงเทพมหานคร', 'เปิดทุกวัน 08:00-20:00', 0);

INSERT INTO tb_User (UserID, UserName, PWD, Status, LastLogin) VALUES ('DROPOFF', 'DROPOFF', 'dropoff', 1, '2024-01-01 08:00:00');

INSERT INTO tb_Devices (cutoff_time) VALUES ('2024-01-01 17:00:00');

INSERT INTO tb_branch_config (is_enable_label_presort, Allow_dropoff_kerryfriend) VALUES (0, 1);

INSERT INTO tb_payer (payerid, payer_name, payer_prefix, payer_address1, payer_address2, payer_zipcode, payer_country, payer_telephone, payer_status, cust_id, payer_drop_off) VALUES
('GENERAL', 'ลูกค้าทั่วไป', 'GEN', '99/1 ถนนสีลม', 'บางรัก กรุงเทพมหานคร', '10500', 'THAILAND', '020000001', 1, 'GENERAL', 1),
('LAZADA', 'LAZADA', 'LZD', '1 ถนนสาทร', 'สาทร กรุงเทพมหานคร', '10120', 'THAILAND', '020000002', 1, 'LAZADA', 1),
('JALVIDOR', 'JALVIDOR', 'JVD', '2 ถนนพระราม 4', 'คลองเตย กรุงเทพมหานคร', '10110', 'THAILAND', '020000003', 1, 'JALVIDOR', 1),
('GRAB', 'GRAB', 'GRB', '3 ถนนสุขุมวิท', 'วัฒนา กรุงเทพมหานคร', '10110', 'THAILAND', '020000004', 1, 'GRAB', 1),
('KERRYFRIENDS', 'KERRYFRIENDS', 'KF', '4 ถนนเพชรบุรี', 'ราชเทวี กรุงเทพมหานคร', '10400', 'THAILAND', '020000005', 1, 'KERRYFRIENDS', 1);

INSERT INTO tb_PostalCode (PostalCodeID, PostalCode, District, route_code, linehual_route, service_code) VALUES
('1011001', '10110', 'คลองเตย', 'R101', 'KSLC01', 'ND'),
('1050001', '10500', 'สีลม', 'R105', 'KBLC02', 'ND'),
('5000001', '50000', 'ศรีภูมิ', 'R500', 'CNXLC01', '2D');

INSERT INTO tb_Service (Service_Code, transit_day) VALUES ('ND', 1), ('2D', 2), ('3D', 3);

INSERT INTO tb_Branch_Open (Branch_Id, Is_Open_Mon, Is_Open_Tue, Is_Open_Wed, Is_Open_Thu, Is_Open_Fri, Is_Open_Sat, Is_Open_Sun) VALUES ('BKK01', 1, 1, 1, 1, 1, 1, 0);
