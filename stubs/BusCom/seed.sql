-- Stand-in data for the in-house BusCom database library: seed rows for runs and tests of the local
-- SQLite database (apply after the schema, e.g. cat Database/*.sql seed.sql | sqlite3 WinPos.db).
INSERT INTO tb_Profile (BranchID, BranchName, ContactPerson, HomeAddress, Road, District, Amphur, Province, PostalCode, Telephone, Mobile1, CompanyName, TaxID, cutoff_time, Sender_PostalCode, Sender_Province, operating_datetime, is_shopeelabel_enable)
VALUES ('BKK01', 'สาขาสีลม', 'สมชาย ใจดี', '99/1 อาคารสีลม', 'ถนนสีลม', 'สีลม', 'บางรัก', 'กรุงเทพมหานคร', '10500', '02-000-0001', '0810000001', 'บริษัท ดรอปออฟ จำกัด', '0105500000001', '17:00', '10500', 'กรุงเทพมหานคร', 'เปิดทุกวัน 08:00-20:00', 0);

INSERT INTO tb_User (UserID, UserName, PWD, Status, LastLogin) VALUES ('DROPOFF', 'DROPOFF', 'dropoff', 1, '2024-01-01 08:00:00'), ('U001', 'Counter 1', '', 1, '2024-01-01 08:00:00');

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

-- Parcels recorded for the branch user U001 by the program that records them (status 1: waiting for the
-- self drop-off screen), with the shipments they belong to.
INSERT INTO tb_shipment_drop_off (consignment_no, cust_id, payerid, payer_name, sender_name, sender_address, sender_province, sender_zipcode, sender_mobile1, recipient_name, recipient_address, recipient_subdistrict, recipient_district, recipient_province, recipient_zipcode, recipient_mobile1, service_code, tot_pkg, qty, ref_no, merchant_id, created_date, created_by, is_bsd, is_save) VALUES
('BKK0000000105', 'LAZADA', 'LAZADA', 'LAZADA', 'บริษัท ตัวอย่าง จำกัด', '99 ถนนพระราม 4', 'กรุงเทพมหานคร', '10110', '0811111111', 'มาลี ศรีสุข', '3 ถนนสุขุมวิท', 'บางปลาสร้อย', 'เมืองชลบุรี', 'ชลบุรี', '20000', '0821000105', 'ND', 1, 1, 'LZ-7790', '', '2024-01-01 09:00:00', 'U001', 0, 1),
('BKK0000000107', 'GENERAL', 'GENERAL', 'ลูกค้าทั่วไป', 'บริษัท ตัวอย่าง จำกัด', '99 ถนนพระราม 4', 'กรุงเทพมหานคร', '10110', '0811111111', 'วิภา แสงทอง', '12 ถนนสีลม', 'สีลม', 'เขตบางรัก', 'กรุงเทพมหานคร', '10500', '0821000107', 'ND', 2, 2, '', '', '2024-01-01 09:00:00', 'U001', 0, 1);

INSERT INTO tb_tmp_shipment_dropoff (consignment_no, package_no, package_type, dim_weight, dim_length, dim_breadth, dim_height, user_id, shipment_status) VALUES
('BKK0000000105', 1, 'S', 0.9, 20, 15, 10, 'U001', 1),
('BKK0000000107', 1, 'M', 2.0, 40, 30, 20, 'U001', 1),
('BKK0000000107', 2, 'S', 1.0, 20, 15, 10, 'U001', 1);
