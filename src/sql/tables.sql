-- WMS schema: the tables the library reads and writes (T-SQL, SQL Server).
-- Batches are separated by GO lines.

CREATE TABLE t_authority (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    auth_uplevel int NULL,
    auth_name nvarchar(200) NULL,
    auth_link nvarchar(200) NULL,
    auth_class nvarchar(50) NULL,
    auth_public bit NULL,
    auth_desc nvarchar(500) NULL,
    auth_marqueen bit NULL,
    auth_publicInfomation bit NULL,
    auth_special bit NULL,
    auth_order int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Customer (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    customerId nvarchar(50) NULL,
    custType int NULL,
    pickType int NULL,
    pickGroup int NULL,
    pickStartOn int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_department (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    dep_name nvarchar(200) NULL,
    dep_mastdept int NULL,
    dep_code nvarchar(50) NULL,
    dep_desc nvarchar(500) NULL,
    dep_type int NULL,
    dep_manager int NULL,
    warehouse int NULL,
    svrAdress nvarchar(50) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_DEPTEMP (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    de_dept int NULL,
    de_employee int NULL,
    de_title nvarchar(200) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Employee (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    em_name nvarchar(200) NULL,
    em_sex bit NULL,
    em_birthday datetime NULL,
    em_education nvarchar(50) NULL,
    em_dept nvarchar(50) NULL,
    em_jobcode nvarchar(50) NULL,
    em_type nvarchar(50) NULL,
    em_idnum nvarchar(50) NULL,
    em_cellnum nvarchar(50) NULL,
    em_email nvarchar(50) NULL,
    em_account nvarchar(50) NULL,
    em_passwd nvarchar(50) NULL,
    em_profile nvarchar(500) NULL,
    token nvarchar(100) NULL,
    operater int NULL,
    em_isOnline bit NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_bussinessDoc (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entId nvarchar(50) NULL,
    businessId nvarchar(50) NULL,
    businessCode nvarchar(50) NULL,
    businessName nvarchar(200) NULL,
    type int NULL,
    address nvarchar(200) NULL,
    zipCode nvarchar(50) NULL,
    phone nvarchar(50) NULL,
    fax nvarchar(50) NULL,
    eMail nvarchar(50) NULL,
    dftAddress nvarchar(200) NULL,
    manger nvarchar(50) NULL,
    contact nvarchar(50) NULL,
    invoiceNo nvarchar(50) NULL,
    invoiceAddress nvarchar(200) NULL,
    invoiceHead nvarchar(200) NULL,
    status int NULL,
    mem nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_customer (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entId nvarchar(50) NULL,
    custId nvarchar(50) NULL,
    custName nvarchar(200) NULL,
    custType int NULL,
    alias nvarchar(50) NULL,
    address nvarchar(200) NULL,
    delivery nvarchar(200) NULL,
    phone1 nvarchar(50) NULL,
    phone2 nvarchar(50) NULL,
    manager nvarchar(50) NULL,
    contact nvarchar(50) NULL,
    zipcode nvarchar(50) NULL,
    fax nvarchar(50) NULL,
    eMail nvarchar(50) NULL,
    status int NULL,
    province nvarchar(50) NULL,
    city nvarchar(50) NULL,
    district nvarchar(50) NULL,
    invoiceNo nvarchar(50) NULL,
    invoiceAddress nvarchar(200) NULL,
    invoiceHead nvarchar(200) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_packing (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entId nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    barcode nvarchar(50) NULL,
    packingUnit nvarchar(50) NULL,
    spec nvarchar(50) NULL,
    packingQty decimal(18,2) NULL,
    chang decimal(18,2) NULL,
    kuan decimal(18,2) NULL,
    gao decimal(18,2) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_purch (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pur_order nvarchar(50) NULL,
    orderType int NULL,
    order_typeName nvarchar(200) NULL,
    storeType int NULL,
    vender nvarchar(50) NULL,
    venderName nvarchar(200) NULL,
    deliveryDate datetime NULL,
    shipDate datetime NULL,
    endDate datetime NULL,
    entid nvarchar(50) NULL,
    orgid nvarchar(50) NULL,
    remark nvarchar(500) NULL,
    receiveRemark nvarchar(500) NULL,
    erp_state int NULL,
    wms_state int NULL,
    canValid bit NULL,
    canInstore bit NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_purch_d (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pur_order nvarchar(50) NULL,
    pur_order_sn int NULL,
    packingQty int NULL,
    goods_id nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    arriveCount decimal(18,2) NULL,
    receiveCount decimal(18,2) NULL,
    receiveRemark nvarchar(500) NULL,
    rejectCount decimal(18,2) NULL,
    validCount decimal(18,2) NULL,
    onShelfCount decimal(18,2) NULL,
    storeType int NULL,
    zhitongPartion int NULL,
    customerId nvarchar(50) NULL,
    custQty decimal(18,2) NULL,
    custPoNo nvarchar(50) NULL,
    custNote nvarchar(500) NULL,
    add_date datetime NULL,
    erp_state int NULL,
    wms_state int NULL,
    price decimal(18,4) NULL,
    operater int NULL,
    ERP_Down bit NULL,
    ERP_Down_Date datetime NULL,
    ERP_Down_User nvarchar(50) NULL,
    entid nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_purch_receive_log (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    preInOrder nvarchar(50) NULL,
    pur_order nvarchar(50) NULL,
    purch_d_id int NULL,
    shipId int NULL,
    arriveCount decimal(18,2) NULL,
    receiveCount decimal(18,2) NULL,
    rejectCount decimal(18,2) NULL,
    temperature decimal(18,2) NULL,
    receiveRemark nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_purch_receive_pre (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    preInOrderNo nvarchar(50) NULL,
    pur_order nvarchar(50) NULL,
    orderType int NULL,
    purch_d_id int NULL,
    shipId int NULL,
    arriveCount decimal(18,2) NULL,
    receiveCount decimal(18,2) NULL,
    validCount decimal(18,2) NULL,
    onShelfCount decimal(18,2) NULL,
    mem nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_purch_ship (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    shipOrder nvarchar(50) NULL,
    driverID nvarchar(50) NULL,
    driverName nvarchar(200) NULL,
    driverPhone nvarchar(50) NULL,
    veNumber nvarchar(50) NULL,
    temperature decimal(18,2) NULL,
    company nvarchar(200) NULL,
    remark nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_receiveValidDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    flowNo nvarchar(50) NULL,
    receive_order nvarchar(50) NULL,
    purch_d_id int NULL,
    preInOrder nvarchar(50) NULL,
    goods_id nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    valid_count decimal(18,2) NULL,
    seeds_count decimal(18,2) NULL,
    inCount decimal(18,2) NULL,
    upShelfCount decimal(18,2) NULL,
    validResult int NULL,
    whType int NULL,
    reason nvarchar(500) NULL,
    wms_state int NULL,
    erp_state int NULL,
    price decimal(18,4) NULL,
    validby int NULL,
    validby1 int NULL,
    validbyTime datetime NULL,
    validbyTime1 datetime NULL,
    partion int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_sale (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sale_order nvarchar(50) NULL,
    order_typeName nvarchar(200) NULL,
    order_type int NULL,
    orderSource int NULL,
    priority int NULL,
    custor_id nvarchar(50) NULL,
    pickOrder nvarchar(50) NULL,
    waveOrder nvarchar(50) NULL,
    custor_name nvarchar(200) NULL,
    delivery int NULL,
    send_address nvarchar(200) NULL,
    tel_1 nvarchar(50) NULL,
    tel_2 nvarchar(50) NULL,
    receive_man nvarchar(50) NULL,
    salse_people nvarchar(50) NULL,
    total_num int NULL,
    entid nvarchar(50) NULL,
    orgid nvarchar(50) NULL,
    dueDate datetime NULL,
    orderDate datetime NULL,
    remark nvarchar(500) NULL,
    total_money decimal(18,2) NULL,
    erp_state int NULL,
    wms_state int NULL,
    fandian decimal(18,2) NULL,
    operater int NULL,
    liangdeng bit NULL,
    liangdengsj datetime NULL,
    fuhezt bit NULL,
    fuheren nvarchar(50) NULL,
    fuhesj datetime NULL,
    fuheren1 nvarchar(50) NULL,
    fuhesj1 datetime NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_erp_sale_d (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    sale_order nvarchar(50) NULL,
    sale_order_sn int NULL,
    order_type nvarchar(50) NULL,
    erp_state int NULL,
    wms_state int NULL,
    purchseOrder nvarchar(50) NULL,
    price decimal(18,4) NULL,
    packingQty decimal(18,2) NULL,
    priority int NULL,
    goods_id nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    product_date datetime NULL,
    save_date datetime NULL,
    count decimal(18,2) NULL,
    add_date datetime NULL,
    entid nvarchar(50) NULL,
    orgid nvarchar(50) NULL,
    oppcontid nvarchar(50) NULL,
    whtype int NULL,
    whname nvarchar(200) NULL,
    suppliersId nvarchar(50) NULL,
    validBy nvarchar(50) NULL,
    validByTime datetime NULL,
    validBy1 nvarchar(50) NULL,
    validByTime1 datetime NULL,
    operater int NULL,
    locationid nvarchar(50) NULL,
    liangdeng bit NULL,
    fuhezt bit NULL,
    dengmie bit NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_ERPGOODS (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    entId nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    goodsName nvarchar(200) NULL,
    manufacturer nvarchar(50) NULL,
    spec nvarchar(50) NULL,
    unit nvarchar(50) NULL,
    type nvarchar(50) NULL,
    regeditCode nvarchar(50) NULL,
    bigCount int NULL,
    middleCount int NULL,
    address nvarchar(200) NULL,
    station nvarchar(50) NULL,
    weight decimal(18,2) NULL,
    drug_code nvarchar(50) NULL,
    isDouChk nvarchar(50) NULL,
    barCode nvarchar(50) NULL,
    pinYin nvarchar(50) NULL,
    chang decimal(18,2) NULL,
    kuan decimal(18,2) NULL,
    gao decimal(18,2) NULL,
    curCycle int NULL,
    isimport bit NULL,
    shortName nvarchar(200) NULL,
    expiryDays int NULL,
    price decimal(18,4) NULL,
    minOperateCount int NULL,
    packingUnit nvarchar(50) NULL,
    minOperateUnit nvarchar(50) NULL,
    isZhitong int NULL,
    isQc bit NULL,
    isManufacture int NULL,
    messureModel int NULL,
    approvedBy nvarchar(50) NULL,
    region nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Filesmgr (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    File_type int NULL,
    File_Project int NULL,
    File_ProjectDetail int NULL,
    File_Emp int NULL,
    file_Dept int NULL,
    file_dest nvarchar(200) NULL,
    File_Desc nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_GoodsBarCode (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    barcode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    unitID int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_GoodsUnit (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    goodsId nvarchar(50) NULL,
    unit int NULL,
    isPrimary bit NULL,
    rate decimal(18,4) NULL,
    barcode nvarchar(50) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_LESSON (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    le_category int NULL,
    le_name nvarchar(200) NULL,
    le_desc nvarchar(500) NULL,
    le_startdate datetime NULL,
    le_enddate datetime NULL,
    le_location nvarchar(50) NULL,
    le_xuefen int NULL,
    le_trainer nvarchar(50) NULL,
    le_master int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_LESSONCATEGORY (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lc_uplevel int NULL,
    lc_name nvarchar(200) NULL,
    lc_desc nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Lot (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lotName nvarchar(200) NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_LotAtt (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lotId int NULL,
    attName nvarchar(200) NULL,
    attType int NULL,
    isList bit NULL,
    listId int NULL,
    isOptional bit NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_node (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    name nvarchar(200) NULL,
    value nvarchar(200) NULL,
    valueType int NULL,
    isOn bit NULL,
    description nvarchar(500) NULL,
    parentid int NULL,
    flag int NULL,
    isSystem bit NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_owner (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ownerCode nvarchar(50) NULL,
    lotId int NULL,
    isDateValid bit NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Project (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pk_t_project int NULL,
    pj_name nvarchar(200) NULL,
    pj_type nvarchar(50) NULL,
    pj_dept int NULL,
    pj_nextDept int NULL,
    pj_master int NULL,
    pj_planStartDate datetime NULL,
    pj_planEndDate datetime NULL,
    pj_finishDate datetime NULL,
    pj_percent int NULL,
    pj_status nvarchar(50) NULL,
    pj_mem nvarchar(500) NULL,
    pj_memPreSubmit nvarchar(500) NULL,
    pj_mem4del nvarchar(500) NULL,
    pj_memPreApprove nvarchar(500) NULL,
    pj_memApprove nvarchar(500) NULL,
    pj_memFinalApprove nvarchar(500) NULL,
    pj_score decimal(18,2) NULL,
    pj_progress int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_ProjectApproveList (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pk_projectApproveList int NULL,
    pa_isProj bit NULL,
    pa_id int NULL,
    pa_emp int NULL,
    pa_dept int NULL,
    pa_pass bit NULL,
    pa_score decimal(18,2) NULL,
    pa_mem nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_ProjectDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pk_projDetail int NULL,
    pd_project int NULL,
    pd_year nvarchar(50) NULL,
    pd_month nvarchar(50) NULL,
    pd_planTarget nvarchar(50) NULL,
    pd_finishedTarget nvarchar(50) NULL,
    pd_percent int NULL,
    pd_status nvarchar(50) NULL,
    pd_score decimal(18,2) NULL,
    pd_mem nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_publicnews (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    news_title nvarchar(200) NULL,
    news_content nvarchar(500) NULL,
    news_alert bit NULL,
    news_authority int NULL,
    news_startdate datetime NULL,
    news_endDate datetime NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Role (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    role_4Approve bit NULL,
    role_name nvarchar(200) NULL,
    role_desc nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_ROLEAUTHORITY (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ra_role int NULL,
    ra_authority int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_RoleEmp (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    re_role int NULL,
    re_employee int NULL,
    warehouse int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_Sku (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    skuCode nvarchar(50) NULL,
    skuName nvarchar(200) NULL,
    ownerCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    lotId int NULL,
    barcode nvarchar(50) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_SkuValue (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    skuId int NULL,
    attID int NULL,
    value nvarchar(200) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_tmsLineDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    lineId int NULL,
    custId nvarchar(50) NULL,
    lineOrder int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_tmsStock (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    locationId nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    count int NULL,
    state int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_tmsTranRequest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    transNo nvarchar(50) NULL,
    lineId int NULL,
    tranType int NULL,
    viechleNo nvarchar(50) NULL,
    contact nvarchar(50) NULL,
    driver int NULL,
    phone nvarchar(50) NULL,
    state int NULL,
    description nvarchar(500) NULL,
    thirdPart int NULL,
    sumVol decimal(18,2) NULL,
    sumWeight decimal(18,2) NULL,
    boxCnt int NULL,
    bulkBox int NULL,
    bulkBag int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_tmsTranRequestDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    transNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    state int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_tmsViechle (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    viechleId nvarchar(50) NULL,
    volume int NULL,
    [load] int NULL,
    airCondition int NULL,
    length decimal(18,2) NULL,
    width decimal(18,2) NULL,
    height decimal(18,2) NULL,
    weight decimal(18,2) NULL,
    owner int NULL,
    driver int NULL,
    state int NULL,
    transOrder nvarchar(50) NULL,
    transState int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_trainingDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    train_lesson int NULL,
    train_student int NULL,
    train_score int NULL,
    train_passed bit NULL,
    train_passedDate datetime NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_WaveRule (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    ruleName nvarchar(200) NULL,
    lineId int NULL,
    sales nvarchar(50) NULL,
    owner nvarchar(50) NULL,
    type int NULL,
    active bit NULL,
    interval int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsDealLocation (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    locationFrom nvarchar(50) NULL,
    locationTo nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    outCount decimal(18,2) NULL,
    manufacturer nvarchar(50) NULL,
    state int NULL,
    checkBy int NULL,
    description nvarchar(500) NULL,
    printCnt int NULL,
    finishedTime datetime NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsFlow (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    task nvarchar(50) NULL,
    flowNo nvarchar(50) NULL,
    orderNo nvarchar(50) NULL,
    type int NULL,
    typeName nvarchar(200) NULL,
    state int NULL,
    fromPartion int NULL,
    toPartion int NULL,
    fromLocationId nvarchar(50) NULL,
    toLocationId nvarchar(50) NULL,
    taskPartion int NULL,
    owner int NULL,
    taskCnt int NULL,
    finishedCnt int NULL,
    progress int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsGoods (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    goodsId nvarchar(50) NULL,
    goodsType int NULL,
    ownerCode nvarchar(50) NULL,
    plotId int NULL,
    pIsDateValid bit NULL,
    part int NULL,
    full_max decimal(18,2) NULL,
    bulkMax decimal(18,2) NULL,
    bulkMax1 decimal(18,2) NULL,
    batchMax1 decimal(18,2) NULL,
    batchMax2 decimal(18,2) NULL,
    batchMax3 decimal(18,2) NULL,
    batchMax4 decimal(18,2) NULL,
    length decimal(18,2) NULL,
    width decimal(18,2) NULL,
    height decimal(18,2) NULL,
    weight decimal(18,2) NULL,
    validTermDays int NULL,
    bigCount decimal(18,2) NULL,
    repType int NULL,
    ABC int NULL,
    lowStore decimal(18,2) NULL,
    highStore decimal(18,2) NULL,
    tempRequired bit NULL,
    temperature decimal(18,2) NULL,
    operater int NULL,
    minOperateUnit nvarchar(20) NULL,
    minOperateCount decimal(18,2) NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsInRequest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    orderType int NULL,
    orderTypeName nvarchar(200) NULL,
    venderNo int NULL,
    venderId nvarchar(50) NULL,
    vender nvarchar(50) NULL,
    ownerCode nvarchar(50) NULL,
    owner nvarchar(50) NULL,
    state int NULL,
    orderDate datetime NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsInRequestDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    validId int NULL,
    flowNo nvarchar(50) NULL,
    preInOrder nvarchar(50) NULL,
    purch_d_id int NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    orderNo nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    goodsName nvarchar(200) NULL,
    validCount decimal(18,2) NULL,
    countIn decimal(18,2) NULL,
    orderCount decimal(18,2) NULL,
    receiveCount decimal(18,2) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    barcode nvarchar(50) NULL,
    whType int NULL,
    validbyAccount1 nvarchar(50) NULL,
    validbyAccount nvarchar(50) NULL,
    validDate datetime NULL,
    regeditCode nvarchar(50) NULL,
    manufacturer nvarchar(50) NULL,
    state int NULL,
    description nvarchar(500) NULL,
    entid nvarchar(50) NULL,
    partion int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsInUpPort (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    id128 nvarchar(50) NULL,
    flowNo nvarchar(50) NULL,
    inPreOrder nvarchar(50) NULL,
    jobNo nvarchar(50) NULL,
    orderNo nvarchar(50) NULL,
    recType int NULL,
    recordId int NULL,
    detailId int NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    partion int NULL,
    volType int NULL,
    state int NULL,
    upCount decimal(18,2) NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsLocation (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    locationId nvarchar(50) NULL,
    locationId128 nvarchar(50) NULL,
    ownerCode nvarchar(50) NULL,
    warehouse int NULL,
    channel int NULL,
    shelf int NULL,
    layer int NULL,
    col int NULL,
    elabId int NULL,
    elabAddress int NULL,
    height decimal(18,2) NULL,
    width decimal(18,2) NULL,
    length decimal(18,2) NULL,
    weight decimal(18,2) NULL,
    port int NULL,
    part int NULL,
    bigPart nvarchar(50) NULL,
    goodsType int NULL,
    whType int NULL,
    whGoodsType int NULL,
    whVolType int NULL,
    volType int NULL,
    ABC int NULL,
    state int NULL,
    tranState int NULL,
    transLine int NULL,
    x decimal(18,2) NULL,
    y decimal(18,2) NULL,
    z decimal(18,2) NULL,
    storeType int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOrderDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    price decimal(18,4) NULL,
    state int NULL,
    whtype int NULL,
    toWhType int NULL,
    locationId nvarchar(50) NULL,
    partion int NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOrderRequest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    orderType int NULL,
    orderTypeName nvarchar(200) NULL,
    ownerCode nvarchar(50) NULL,
    owner nvarchar(50) NULL,
    state int NULL,
    orderDate datetime NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    requestBy int NULL,
    requestDate datetime NULL,
    approvedBy int NULL,
    approveDate datetime NULL,
    toWareHouse int NULL,
    WhType int NULL,
    toWhType int NULL,
    venderNo nvarchar(50) NULL,
    customerId int NULL,
    referOrderNo nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_WMSOUTBOX (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    boxid nvarchar(50) NULL,
    color int NULL,
    waveNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    transNo nvarchar(50) NULL,
    partion int NULL,
    locationId nvarchar(50) NULL,
    [load] int NULL,
    volume decimal(18,2) NULL,
    length decimal(18,2) NULL,
    width decimal(18,2) NULL,
    height decimal(18,2) NULL,
    type int NULL,
    state int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutDesk (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    color int NULL,
    deskName nvarchar(200) NULL,
    ip nvarchar(50) NULL,
    macaddress nvarchar(200) NULL,
    remark nvarchar(500) NULL,
    state int NULL,
    available bit NULL,
    port int NULL,
    seedsCount int NULL,
    startLabelId int NULL,
    deskType int NULL,
    seedsMinCount int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    lackCount decimal(18,2) NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    bulkCount decimal(18,2) NULL,
    batch1Count decimal(18,2) NULL,
    batch2Count decimal(18,2) NULL,
    boxcnt int NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    state int NULL,
    whtype int NULL,
    price decimal(18,4) NULL,
    priority int NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutLog (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    orderState int NULL,
    pickState int NULL,
    bulkPickState int NULL,
    batchPickState int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPick (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    outRequest nvarchar(50) NULL,
    outPickRequest nvarchar(50) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pickOrderNo nvarchar(50) NULL,
    customerId nvarchar(50) NULL,
    customerName nvarchar(200) NULL,
    custAddress nvarchar(200) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    lackCount decimal(18,2) NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    bulkCount decimal(18,2) NULL,
    batch1Count decimal(18,2) NULL,
    batch2Count decimal(18,2) NULL,
    boxcnt int NULL,
    batchPicked decimal(18,2) NULL,
    bulkPicked decimal(18,2) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    state int NULL,
    bulkPickState int NULL,
    batchPickState int NULL,
    whtype int NULL,
    description nvarchar(500) NULL,
    confirmedCount decimal(18,2) NULL,
    checkedBy int NULL,
    checkedBy1 int NULL,
    validReason int NULL,
    validSolution int NULL,
    validRemark nvarchar(500) NULL,
    solutionRemark nvarchar(500) NULL,
    checkedTime datetime NULL,
    price decimal(18,4) NULL,
    salesperson nvarchar(50) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickDetail_tmp (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    desk int NULL,
    orderState int NULL,
    waveOrder nvarchar(50) NULL,
    seedsPickNo nvarchar(50) NULL,
    seedsPort int NULL,
    seedsLabelId int NULL,
    pickDetailId int NULL,
    pickOrderNo nvarchar(50) NULL,
    customerId nvarchar(50) NULL,
    customerName nvarchar(200) NULL,
    custAddress nvarchar(200) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    lackCount decimal(18,2) NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    bulkCount decimal(18,2) NULL,
    batch1Count decimal(18,2) NULL,
    batch2Count decimal(18,2) NULL,
    boxcnt int NULL,
    batchPicked decimal(18,2) NULL,
    bulkPicked decimal(18,2) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    state int NULL,
    bulkPickState int NULL,
    batchPickState int NULL,
    whtype int NULL,
    description nvarchar(500) NULL,
    confirmedCount decimal(18,2) NULL,
    checkedBy int NULL,
    checkedBy1 int NULL,
    validReason int NULL,
    validSolution int NULL,
    validRemark nvarchar(500) NULL,
    solutionRemark nvarchar(500) NULL,
    checkedTime datetime NULL,
    price decimal(18,4) NULL,
    salesperson nvarchar(50) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickLable (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pickOrderNo nvarchar(50) NULL,
    dpsOrder nvarchar(50) NULL,
    color int NULL,
    orderDetailId int NULL,
    recordId int NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    elabId int NULL,
    port int NULL,
    elabAddress int NULL,
    state int NULL,
    pickCount decimal(18,2) NULL,
    description nvarchar(500) NULL,
    partion int NULL,
    plate nvarchar(50) NULL,
    calVol decimal(18,2) NULL,
    minOperateUnit nvarchar(50) NULL,
    minOperateCount decimal(18,2) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickLable_tmp (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pickOrderNo nvarchar(50) NULL,
    dpsOrder nvarchar(50) NULL,
    color int NULL,
    orderDetailId int NULL,
    recordId int NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    elabId int NULL,
    port int NULL,
    elabAddress int NULL,
    state int NULL,
    pickCount decimal(18,2) NULL,
    description nvarchar(500) NULL,
    partion int NULL,
    plate nvarchar(50) NULL,
    calVol decimal(18,2) NULL,
    minOperateUnit nvarchar(50) NULL,
    minOperateCount decimal(18,2) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickPort (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    id128 nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    flowNo nvarchar(50) NULL,
    waveOrder nvarchar(50) NULL,
    jobNo nvarchar(50) NULL,
    dpsOrder nvarchar(50) NULL,
    recordId int NULL,
    recType int NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    partion int NULL,
    volType int NULL,
    tranLocationId nvarchar(50) NULL,
    tranArea int NULL,
    state int NULL,
    pickCount decimal(18,2) NULL,
    description nvarchar(500) NULL,
    takeBy int NULL,
    printcnt int NULL,
    pickBy int NULL,
    pickTime datetime NULL,
    checkBy int NULL,
    checkTime datetime NULL,
    checkBy2 int NULL,
    checkByTime2 datetime NULL,
    pickDetailId int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutPickRequest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pickOrderNo nvarchar(50) NULL,
    waveOrder nvarchar(50) NULL,
    transNo nvarchar(50) NULL,
    orderType int NULL,
    orderTypeName nvarchar(200) NULL,
    outStoreType int NULL,
    owner nvarchar(50) NULL,
    customerId nvarchar(50) NULL,
    customerName nvarchar(200) NULL,
    custAddress nvarchar(200) NULL,
    phone1 nvarchar(50) NULL,
    phone2 nvarchar(50) NULL,
    contactperson nvarchar(50) NULL,
    desk int NULL,
    boxCnt int NULL,
    bulkCnt decimal(18,2) NULL,
    bulkBox int NULL,
    bulkBag int NULL,
    tranLocationId nvarchar(50) NULL,
    volume decimal(18,2) NULL,
    weight decimal(18,2) NULL,
    state int NULL,
    bulkPickState int NULL,
    batchPickState int NULL,
    orderDate datetime NULL,
    description nvarchar(500) NULL,
    pickedBy int NULL,
    pickedTime datetime NULL,
    checkedBy int NULL,
    checkedTime datetime NULL,
    batchCheckedby int NULL,
    batchCheckedTime datetime NULL,
    bulkCheckedby int NULL,
    bulkCheckedTime datetime NULL,
    waveStart datetime NULL,
    waveEnd datetime NULL,
    priority int NULL,
    seedsPickNo nvarchar(50) NULL,
    seedsPort int NULL,
    seedsLabelId int NULL,
    pickStartOn int NULL,
    pickGroup int NULL,
    dueDate datetime NULL,
    invoicedBy int NULL,
    invoiceNo nvarchar(50) NULL,
    invoicePrintCnt int NULL,
    docNo nvarchar(50) NULL,
    salesperson nvarchar(50) NULL,
    sumPrice decimal(18,4) NULL,
    fandian decimal(18,2) NULL,
    deliveryType int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutRequest (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    orderType int NULL,
    orderTypeName nvarchar(200) NULL,
    ownerCode nvarchar(50) NULL,
    owner nvarchar(50) NULL,
    customerId nvarchar(50) NULL,
    customerName nvarchar(200) NULL,
    custAddress nvarchar(200) NULL,
    delivery int NULL,
    phone1 nvarchar(50) NULL,
    phone2 nvarchar(50) NULL,
    salesperson nvarchar(50) NULL,
    contactperson nvarchar(50) NULL,
    totalnumber int NULL,
    remark nvarchar(500) NULL,
    orderDate datetime NULL,
    dueDate datetime NULL,
    state int NULL DEFAULT 0,
    isMergable bit NULL,
    priority int NULL,
    pickgroup int NULL,
    pickType int NULL,
    pickStartOn int NULL,
    pickStartAtHour int NULL,
    fandian decimal(18,2) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsOutRequestDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    orderSn int NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    locationId nvarchar(50) NULL,
    saleDate datetime NULL,
    state int NULL,
    whtype int NULL,
    price decimal(18,4) NULL,
    priority int NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsPlate (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    plateId nvarchar(50) NULL,
    color int NULL,
    preInOrderNo nvarchar(50) NULL,
    waveNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    customerId nvarchar(50) NULL,
    transNo nvarchar(50) NULL,
    partion int NULL,
    locationId nvarchar(50) NULL,
    [load] int NULL,
    volume decimal(18,2) NULL,
    length decimal(18,2) NULL,
    width decimal(18,2) NULL,
    height decimal(18,2) NULL,
    terminal int NULL,
    type int NULL,
    state int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsPlateStock (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    plateId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    validationTerm int NULL,
    count decimal(18,2) NULL,
    countLock decimal(18,2) NULL,
    countOut decimal(18,2) NULL,
    countIn decimal(18,2) NULL,
    countOuting decimal(18,2) NULL,
    preLockOut decimal(18,2) NULL,
    state int NULL,
    maintainDate datetime NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsPlateStock_tmp (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    plateId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    barcode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    state int NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStock (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    plateId nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    validationTerm int NULL,
    count decimal(18,2) NULL,
    countLock decimal(18,2) NULL,
    countOut decimal(18,2) NULL,
    countIn decimal(18,2) NULL,
    countOuting decimal(18,2) NULL,
    preLockOut decimal(18,2) NULL,
    state int NULL,
    maintainDate datetime NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockLack (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    goodsId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    lackCount decimal(18,2) NULL,
    type int NULL,
    description nvarchar(500) NULL,
    orderNo nvarchar(50) NULL,
    pickOrderNo nvarchar(50) NULL,
    whType int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockMaintain (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    goodsId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    mcount decimal(18,2) NULL,
    issueCount decimal(18,2) NULL,
    issueType int NULL,
    details nvarchar(500) NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockPandian (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    ownerId int NULL,
    type int NULL,
    status int NULL,
    planStartTime datetime NULL,
    planEndTime datetime NULL,
    startTime datetime NULL,
    endTime datetime NULL,
    createby int NULL,
    priority int NULL,
    approvedby int NULL,
    inputValus nvarchar(500) NULL,
    condition nvarchar(500) NULL,
    adjustStatus int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockPandianAdjust (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    count decimal(18,2) NULL,
    data int NULL,
    state int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockPandianResult (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    avCount decimal(18,2) NULL,
    state int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockPandianStockMirror (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderNo nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    plateId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    avCount decimal(18,2) NULL,
    state int NULL,
    result int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsStockPre (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    orderno nvarchar(50) NULL,
    orderDetailId int NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    goodsId nvarchar(50) NULL,
    productDate datetime NULL,
    validDate datetime NULL,
    batch nvarchar(50) NULL,
    partion int NULL,
    count decimal(18,2) NULL,
    preLockOut decimal(18,2) NULL,
    state int NULL,
    description nvarchar(500) NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsstockrecord (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    id128 nvarchar(50) NULL,
    orderNo nvarchar(50) NULL,
    orderDetailId int NULL,
    goodsId nvarchar(50) NULL,
    skuId int NULL,
    skuCode nvarchar(50) NULL,
    batch nvarchar(50) NULL,
    locationId nvarchar(50) NULL,
    count decimal(18,2) NULL,
    count1 decimal(18,2) NULL,
    countIn decimal(18,2) NULL,
    countOuting decimal(18,2) NULL,
    rectype int NULL,
    validDate datetime NULL,
    productDate datetime NULL,
    regeditCode nvarchar(50) NULL,
    description nvarchar(500) NULL,
    partion int NULL,
    printcnt int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsSyncLog (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    type int NULL,
    lastSyncTime datetime NULL,
    result int NULL,
    lastOrderNo nvarchar(50) NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_wmsWave (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    waveNo nvarchar(50) NULL,
    type int NULL,
    typeName nvarchar(200) NULL,
    state int NULL,
    operater int NULL,
    name nvarchar(50) NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    createtime datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE T_WORKPLAN (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wp_date datetime NULL,
    wp_emp int NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

CREATE TABLE t_workplanDetail (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    wpd_workplan int NULL,
    wpd_number int NULL,
    wpd_content nvarchar(500) NULL,
    wpd_mem nvarchar(500) NULL,
    operater int NULL,
    lastmodified datetime NULL DEFAULT getdate(),
    create_time datetime NOT NULL DEFAULT getdate(),
    dr bit NOT NULL DEFAULT 1
)
GO

-- Tables no model class maps: a copy of the ids and times of the ERP sales orders being
-- synchronised (INSERT ... SELECT ID, orderNo, timeFromErp, no column list), the order numbers
-- of one picking run (INSERT ... VALUES(@orderNo)), and the pick details reported as errors.
CREATE TABLE t_erp_sale_tmp (
    ID int NOT NULL,
    orderNo nvarchar(50) NULL,
    timeFromErp datetime NULL
)
GO

CREATE TABLE t_wmsOutRequestTmp (
    orderNo nvarchar(50) NULL
)
GO

CREATE TABLE t_wmsOutPickDetail_error (
    ID int IDENTITY(1,1) NOT NULL PRIMARY KEY,
    pickOrderNo nvarchar(50) NULL
)
GO

-- Order numbers (BaseModel.getNextSeq).
CREATE SEQUENCE seqOrderNo START WITH 1 INCREMENT BY 1
GO
