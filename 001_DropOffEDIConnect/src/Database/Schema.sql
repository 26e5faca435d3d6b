-- Local database of the drop-off point (SQLite dialect, read by the BusCom.DBHelper stand-in).
CREATE TABLE tb_shipment_drop_off (
    consignment_no varchar(20) COLLATE NOCASE PRIMARY KEY,
    cust_id varchar(20) COLLATE NOCASE,
    payerid varchar(20) COLLATE NOCASE,
    payer_name nvarchar(200) COLLATE NOCASE,
    payer_prefix varchar(10) COLLATE NOCASE,
    payer_address1 nvarchar(200) COLLATE NOCASE,
    payer_address2 nvarchar(200) COLLATE NOCASE,
    payer_zipcode varchar(5) COLLATE NOCASE,
    payer_country nvarchar(100) COLLATE NOCASE,
    payer_telephone varchar(50) COLLATE NOCASE,
    sender_name nvarchar(200) COLLATE NOCASE,
    sender_address nvarchar(200) COLLATE NOCASE,
    sender_moo nvarchar(100) COLLATE NOCASE,
    sender_village nvarchar(100) COLLATE NOCASE,
    sender_soi nvarchar(100) COLLATE NOCASE,
    sender_road nvarchar(100) COLLATE NOCASE,
    sender_subdistrict nvarchar(100) COLLATE NOCASE,
    sender_district nvarchar(100) COLLATE NOCASE,
    sender_province nvarchar(100) COLLATE NOCASE,
    sender_zipcode varchar(5) COLLATE NOCASE,
    sender_mobile1 varchar(20) COLLATE NOCASE,
    sender_mobile2 varchar(20) COLLATE NOCASE,
    sender_telephone varchar(20) COLLATE NOCASE,
    sender_email nvarchar(100) COLLATE NOCASE,
    sender_contactperson nvarchar(100) COLLATE NOCASE,
    recipient_name nvarchar(200) COLLATE NOCASE,
    recipient_address nvarchar(200) COLLATE NOCASE,
    recipient_moo nvarchar(100) COLLATE NOCASE,
    recipient_village nvarchar(100) COLLATE NOCASE,
    recipient_soi nvarchar(100) COLLATE NOCASE,
    recipient_road nvarchar(100) COLLATE NOCASE,
    recipient_subdistrict nvarchar(100) COLLATE NOCASE,
    recipient_district nvarchar(100) COLLATE NOCASE,
    recipient_province nvarchar(100) COLLATE NOCASE,
    recipient_zipcode varchar(5) COLLATE NOCASE,
    recipient_mobile1 varchar(20) COLLATE NOCASE,
    recipient_mobile2 varchar(20) COLLATE NOCASE,
    recipient_telephone varchar(20) COLLATE NOCASE,
    recipient_email nvarchar(100) COLLATE NOCASE,
    recipient_contactperson nvarchar(100) COLLATE NOCASE,
    recipient_postalcode_id varchar(10) COLLATE NOCASE,
    special_note nvarchar(200) COLLATE NOCASE,
    service_code varchar(10) COLLATE NOCASE,
    cod_amount decimal(18,2),
    cod_type varchar(10) COLLATE NOCASE,
    tot_pkg int,
    qty int,
    created_date datetime,
    created_by varchar(20) COLLATE NOCASE,
    declare_value decimal(18,2),
    ref_no varchar(50) COLLATE NOCASE,
    merchant_id varchar(50) COLLATE NOCASE,
    route_code varchar(10) COLLATE NOCASE,
    route varchar(10) COLLATE NOCASE,
    linehual_route varchar(20) COLLATE NOCASE,
    is_bsd bit,
    received_type varchar(20) COLLATE NOCASE,
    total_amount decimal(18,2),
    dc_code varchar(10) COLLATE NOCASE,
    dc_zone varchar(10) COLLATE NOCASE,
    batch_type varchar(10) COLLATE NOCASE,
    est_del_date date,
    box_weight float,
    is_save bit,
    drop_off_location varchar(10) COLLATE NOCASE,
    Received_DropOff_No varchar(20) COLLATE NOCASE,
    status_code varchar(3) COLLATE NOCASE,
    status_datetime datetime,
    picked_up bit,
    picked_up_date datetime
);

CREATE TABLE tb_shipment_drop_off_package (
    Consignment_No varchar(20) COLLATE NOCASE,
    Pkg_No int,
    ScanSIP bit,
    ScanSIPDate datetime,
    ScanPup bit,
    ScanPupDate datetime,
    BatchNo varchar(20) COLLATE NOCASE,
    PackageType varchar(10) COLLATE NOCASE,
    Weight float,
    Length float,
    Breadth float,
    Height float,
    PRIMARY KEY (Consignment_No, Pkg_No)
);

CREATE TABLE tb_ReceivedDropOffHead (
    Received_No varchar(20) COLLATE NOCASE PRIMARY KEY,
    Received_Date datetime,
    CompanyName nvarchar(50) COLLATE NOCASE,
    BranchID varchar(10) COLLATE NOCASE,
    BranchName nvarchar(150) COLLATE NOCASE,
    Address1 nvarchar(100) COLLATE NOCASE,
    Address2 nvarchar(100) COLLATE NOCASE,
    PostalCode varchar(5) COLLATE NOCASE,
    Telephone nvarchar(50) COLLATE NOCASE,
    TaxID varchar(20) COLLATE NOCASE,
    UserID varchar(20) COLLATE NOCASE,
    UserName nvarchar(50) COLLATE NOCASE,
    TotalShipment int,
    TotalBoxes int,
    is_bsd bit,
    canceled_con bit,
    received_ref varchar(20) COLLATE NOCASE,
    is_connon bit,
    canceled bit,
    canceled_remark nvarchar(200) COLLATE NOCASE,
    canceled_by varchar(20) COLLATE NOCASE,
    canceled_date datetime
);

CREATE TABLE tb_ReceivedDropOffDetail (
    Received_No varchar(20) COLLATE NOCASE,
    ConsignmentNo varchar(20) COLLATE NOCASE,
    QTY int,
    payerid varchar(20) COLLATE NOCASE,
    PostalCode varchar(5) COLLATE NOCASE,
    Recepient_Name nvarchar(50) COLLATE NOCASE,
    Sender_Name nvarchar(50) COLLATE NOCASE,
    Recepient_Mobile varchar(20) COLLATE NOCASE,
    merchant_id varchar(20) COLLATE NOCASE,
    canceled bit,
    canceled_date datetime
);

CREATE TABLE tb_payer (
    payerid varchar(20) COLLATE NOCASE PRIMARY KEY,
    payer_name nvarchar(200) COLLATE NOCASE,
    payer_prefix varchar(10) COLLATE NOCASE,
    payer_address1 nvarchar(200) COLLATE NOCASE,
    payer_address2 nvarchar(200) COLLATE NOCASE,
    payer_zipcode varchar(5) COLLATE NOCASE,
    payer_country nvarchar(100) COLLATE NOCASE,
    payer_telephone varchar(50) COLLATE NOCASE,
    payer_status bit,
    cust_id varchar(20) COLLATE NOCASE,
    payer_drop_off bit
);

CREATE TABLE tb_PostalCode (
    PostalCodeID varchar(10) COLLATE NOCASE PRIMARY KEY,
    PostalCode varchar(5) COLLATE NOCASE,
    District nvarchar(100) COLLATE NOCASE,
    route_code varchar(10) COLLATE NOCASE,
    linehual_route varchar(20) COLLATE NOCASE,
    service_code varchar(10) COLLATE NOCASE
);

CREATE TABLE tb_Profile (
    BranchID varchar(10) COLLATE NOCASE PRIMARY KEY,
    BranchName nvarchar(150) COLLATE NOCASE,
    ContactPerson nvarchar(100) COLLATE NOCASE,
    HomeAddress nvarchar(100) COLLATE NOCASE,
    Road nvarchar(100) COLLATE NOCASE,
    District nvarchar(100) COLLATE NOCASE,
    Amphur nvarchar(100) COLLATE NOCASE,
    Province nvarchar(100) COLLATE NOCASE,
    PostalCode varchar(5) COLLATE NOCASE,
    Telephone nvarchar(50) COLLATE NOCASE,
    Mobile1 varchar(20) COLLATE NOCASE,
    CompanyName nvarchar(50) COLLATE NOCASE,
    TaxID varchar(20) COLLATE NOCASE,
    cutoff_time varchar(8) COLLATE NOCASE,
    Sender_PostalCode varchar(5) COLLATE NOCASE,
    Sender_Province nvarchar(100) COLLATE NOCASE,
    operating_datetime nvarchar(200) COLLATE NOCASE,
    is_shopeelabel_enable bit
);

CREATE TABLE tb_User (
    UserID varchar(20) COLLATE NOCASE PRIMARY KEY,
    UserName nvarchar(50) COLLATE NOCASE,
    PWD varchar(100) COLLATE NOCASE,
    Status smallint,
    LastLogin datetime
);

CREATE TABLE tb_Devices (
    cutoff_time datetime
);

CREATE TABLE tb_branch_config (
    is_enable_label_presort bit,
    Allow_dropoff_kerryfriend bit
);

CREATE TABLE tb_EOD (
    ReportDate date
);

CREATE TABLE tb_Export (
    tb_Name varchar(50) COLLATE NOCASE,
    FK varchar(20) COLLATE NOCASE,
    Created_Date datetime
);

CREATE TABLE tb_tmp_shipment_dropoff (
    consignment_no varchar(20) COLLATE NOCASE,
    package_no int,
    package_type varchar(10) COLLATE NOCASE,
    dim_weight float,
    dim_length float,
    dim_breadth float,
    dim_height float,
    user_id varchar(50) COLLATE NOCASE,
    shipment_status int,
    received_no varchar(20) COLLATE NOCASE
);

CREATE TABLE tb_JalratroQueue (
    QueueNo varchar(4) COLLATE NOCASE,
    QueueDate date,
    QueueTime varchar(5) COLLATE NOCASE,
    CreatedDate datetime,
    CreatedBy varchar(50) COLLATE NOCASE,
    IP varchar(50) COLLATE NOCASE,
    CustomerName nvarchar(100) COLLATE NOCASE,
    CustomerTier varchar(20) COLLATE NOCASE,
    CustomerTel varchar(10) COLLATE NOCASE,
    CalledDateTime datetime
);

CREATE TABLE tb_Branch_Open (
    Branch_Id varchar(10) COLLATE NOCASE PRIMARY KEY,
    Is_Open_Mon bit,
    Is_Open_Tue bit,
    Is_Open_Wed bit,
    Is_Open_Thu bit,
    Is_Open_Fri bit,
    Is_Open_Sat bit,
    Is_Open_Sun bit
);

CREATE TABLE tb_Service (
    Service_Code varchar(10) COLLATE NOCASE PRIMARY KEY,
    transit_day int
);

CREATE TABLE tb_operation_holiday (
    holiday_date datetime,
    holiday_name nvarchar(100) COLLATE NOCASE,
    is_active bit
);
