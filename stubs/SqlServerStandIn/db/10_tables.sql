-- 10_tables.sql: the tables of the WMS database stand-in (PostgreSQL 15, schema dbo).
--
-- Holds every table that the program reads or writes: the EF6 entities of
-- 004_Views/src/WMSPDA.Model (PDAEntities maps class X to dbo.X) and the tables named in the Dapper
-- and ADO.NET SQL of 001_WMSPDABusiness / 002_WMSPDA, each with the union of the columns that the
-- entity class, the Dapper DTOs and the SQL text use, plus the few columns the views of
-- 20_views.sql draw from (line numbers, quantities, links between a temp row and its line).
-- Names are lower-case and unquoted: the TDS stand-in lower-cases the T-SQL [bracketed] names.
-- Re-runnable: each table is dropped (cascade, which also drops the views over it) and created
-- again, so load 20_views.sql after this file. Settings rows are not here (SYS_CONFIG codes,
-- SYS_PARAMETER flags). Load order: ../wms.sql (schema dbo, sys_language), this file, 20_views.sql.
--
-- Conventions:
--   * ids are varchar(50) without default (the code and the procedures assign them); a table that
--     the code inserts into without an id gets default gen_random_uuid()::text.
--   * columns are nullable unless an entity/view property is a non-nullable value type (decimal,
--     int, DateTime), which gets NOT NULL with a default, so that EF inserts and reads work.
--   * document numbers: cticketcode = WMS number, cerpcode = ERP number; type codes (itype, otype,
--     worktype) are varchar codes that match intype/outtype.cerpcode and sys_parameter.flag_id;
--     date codes (datecode, batch yyMMdd) are numeric(18,0); quantities numeric(18,4).
--   * status codes (varchar(10)) as the code and these views read them: documents '0' new,
--     '1' in progress, '2' done, '3' cancelled/closed; temp scan rows '0' scanned, '1' submitted,
--     '2' put away/finished, '5' revoked (revoked rows no longer count as scanned).
--   * a temp scan row's id holds the notice's cticketcode (temp_inbill_d.id = inasn.cticketcode,
--     temp_outbill_d.id = outasn.cticketcode), as TemporaryController and BaseQuery read it.

create schema if not exists dbo;

-- ---------------------------------------------------------------------------------------------
-- System
-- ---------------------------------------------------------------------------------------------

-- SYS_LANGUAGE (语言, DapperBaseQuery.GetSysLanguages) is not here: ../wms.sql creates dbo.sys_language
-- with its zh-cn row (load wms.sql before this file; v_sys_parameter of 20_views.sql reads it).

-- 系统配置 (db.SYS_CONFIG; code e.g. 120001 SN type, 120003 box mode, 145001 remnant, 500002 ...)
drop table if exists dbo.sys_config cascade;
create table dbo.sys_config (
    id           varchar(50) primary key default gen_random_uuid()::text,
    code         varchar(50) not null,                  -- 配置编码
    config_value varchar(500),                          -- 配置值
    config_name  varchar(200),
    cmemo        varchar(500)
);

-- 系统参数 (flag_type + flag_id -> flag_name; GetSiteType orders by sortid)
drop table if exists dbo.sys_parameter cascade;
create table dbo.sys_parameter (
    id        varchar(50) primary key default gen_random_uuid()::text,
    flag_type varchar(50) not null,                     -- 参数类型, e.g. SNTYPE, SITETYPE, OUTBILL
    flag_id   varchar(50) not null,                     -- 参数值
    flag_name varchar(200),                             -- 参数名称
    sortid    integer,
    cmemo     varchar(500)
);

-- 用户业务类型权限 (UserFunction: extend1 = intype/outtype code the user may work on; modno 'I' ...)
drop table if exists dbo.userfunction cascade;
create table dbo.userfunction (
    id      varchar(50) primary key default gen_random_uuid()::text,
    userno  varchar(50) not null,                       -- 用户账号
    modno   varchar(10),                                -- 模块
    extend1 varchar(50)                                 -- 业务类型编码
);

-- 入库类型 / 出库类型
drop table if exists dbo.intype cascade;
create table dbo.intype (
    id        varchar(50) primary key default gen_random_uuid()::text,
    cerpcode  varchar(50) not null,                     -- 类型编码 (= inasn.itype)
    typename  varchar(200),                             -- 类型名称
    is_query  integer,                                  -- 1: only for queries
    cstatus   varchar(10) default '0'
);

drop table if exists dbo.outtype cascade;
create table dbo.outtype (
    id        varchar(50) primary key default gen_random_uuid()::text,
    cerpcode  varchar(50) not null,                     -- 类型编码 (= outasn.itype, outbill.otype)
    typename  varchar(200),
    is_query  integer,
    cstatus   varchar(10) default '0'
);

-- ---------------------------------------------------------------------------------------------
-- Base data
-- ---------------------------------------------------------------------------------------------

-- 仓库 (cdefine2 '0' = flat warehouse, CheckPositionCode)
drop table if exists dbo.base_warehouse cascade;
create table dbo.base_warehouse (
    id               varchar(50) primary key,
    cwarehousecode   varchar(50),
    cwarehousename   varchar(200),
    cdefine1         varchar(50),
    cdefine2         varchar(50) default '0',
    cstatus          varchar(10) default '0'
);

-- 区域 (is_temporary_area '1' = 暂存区)
drop table if exists dbo.base_area cascade;
create table dbo.base_area (
    id                varchar(50) primary key,
    careacode         varchar(50),
    careaname         varchar(200),
    warehouseid       varchar(50),
    is_temporary_area varchar(10) default '0',
    cstatus           varchar(10) default '0'
);

-- 储位 (cstatus '0' usable, '4' deleted; cdefine1 = base_area.id)
drop table if exists dbo.base_cargospace cascade;
create table dbo.base_cargospace (
    id             varchar(50) primary key,
    cpositioncode  varchar(50) not null,                -- 储位编码
    cposition      varchar(200),                        -- 储位名称
    cstatus        varchar(10) default '0',
    warehouseid    varchar(50),                         -- base_warehouse.id
    cdefine1       varchar(50),                         -- base_area.id
    cpositiontype  varchar(50),                         -- CARGOSPACETYPE
    cmemo          varchar(500)
);

-- 线边仓储位 (vendor_code '0': line-side position, no put-away)
drop table if exists dbo.base_line_info cascade;
create table dbo.base_line_info (
    id            varchar(50) primary key,
    cpositioncode varchar(50),
    vendor_code   varchar(50),
    line_code     varchar(50),
    line_name     varchar(200)
);

-- 物料 (needserial 1: the part needs serial numbers; critical_part 1: 关键件)
drop table if exists dbo.base_part cascade;
create table dbo.base_part (
    id              varchar(50) primary key,
    cpartnumber     varchar(50) not null,               -- 物料编码
    cpartname       varchar(200),                       -- 物料名称
    cspecifications varchar(200),                       -- 规格型号
    calias          varchar(200),                       -- 别名
    cunit           varchar(50),
    cstatus         varchar(10) default '0',
    needserial      integer default 0,
    critical_part   integer default 0
);

-- 序列号 (DapperBaseQuery.*SerialNo; dtype 1 inbound, 2 outbound).
-- cstatus is integer: the SQL compares it with the number 0 (cstatus=0) and with '0'.
drop table if exists dbo.base_serial_number cascade;
create table dbo.base_serial_number (
    id              varchar(50) primary key,
    cticketcode     varchar(50),
    billcticketcode varchar(50),
    cerpcode        varchar(200),
    cinvcode        varchar(200),
    serialno        varchar(200),
    quantity        numeric(18,4) not null default 0,
    dtype           varchar(10),
    cstatus         integer not null default 0,
    dcreatetime     timestamp not null default now(),
    ccreateuser     varchar(50),
    lastupdateuser  varchar(50),
    lastupdatetime  timestamp not null default now(),
    cdefine1        varchar(200),
    cdefine2        varchar(200),
    cdefine3        varchar(200),
    cdefine4        varchar(200),
    cdefine5        varchar(200),
    cdefine6        varchar(200)
);

-- 设备/线体 (PLCType 'SJJ', 'RGV', 'CAR', ...)
drop table if exists dbo.base_craneconfig cascade;
create table dbo.base_craneconfig (
    id              varchar(50) primary key,
    craneid         varchar(50),
    cranename       varchar(200),
    craneip         varchar(50),
    groupid         varchar(50),
    sitecount       integer,
    flag            varchar(10) default '0',
    remark          varchar(500),
    createtime      timestamp,
    modifytime      timestamp,
    plctype         varchar(50),
    supplier        varchar(200),
    createuser      varchar(50),
    modifyuser      varchar(50),
    equipmentname   varchar(200),
    ttype           varchar(50),
    discontinueuser varchar(50),
    discontinuetime timestamp
);

-- 站台 (ids = base_craneconfig.id; sitetype 0 conveyor, 1 position, 2 lift, 3 stacker;
-- agvsitetype 1/2 mixing end sites, 4 mixing line; monitortype 0 LK, 2 CAR)
drop table if exists dbo.base_craneconfig_detial cascade;
create table dbo.base_craneconfig_detial (
    id              varchar(50) primary key,
    craneid         varchar(50),
    siteid          varchar(50),
    sitename        varchar(200),
    sitetype        varchar(10),
    flag            varchar(10) default '0',
    createtime      timestamp,
    createuser      varchar(50),
    updateuser      varchar(50),
    updatetime      timestamp,
    defulsite       varchar(50),
    format          varchar(50),
    remark          varchar(500),
    ids             varchar(50),
    relationsite    varchar(50),
    iswhole         varchar(10),
    ismonitor       varchar(10),
    plcregion       varchar(50),
    discontinueuser varchar(50),
    discontinuetime timestamp,
    storey          varchar(50),
    storeylimit     varchar(50),
    agvsite         varchar(50),
    rgvsite         varchar(50),
    agvsitetype     varchar(10),
    storagesite     varchar(50),
    yorderby        varchar(50),
    is_occupy       varchar(10),
    is_default_in   varchar(10),
    monitortype     varchar(10)
);

-- ---------------------------------------------------------------------------------------------
-- Inbound
-- ---------------------------------------------------------------------------------------------

-- 入库通知单 (到货单)
drop table if exists dbo.inasn cascade;
create table dbo.inasn (
    id               varchar(50) primary key,
    cticketcode      varchar(50) not null,              -- 单号
    cerpcode         varchar(200),                      -- ERP单号
    itype            varchar(50),                       -- 单据类型 (intype.cerpcode)
    worktype         varchar(50),                       -- 业务类型 ('1' ...)
    cstatus          varchar(10) default '0',
    specil_return    numeric(18,4) default 0,           -- 特殊退料标识
    cvender          varchar(50),                       -- 供应商
    ccreateownercode varchar(50),                       -- 客户编码
    cpo              varchar(50),                       -- 订单号
    caccountid       varchar(50),
    ccreateuser      varchar(50),                       -- 创建人/操作人
    dcreatetime      timestamp default now(),
    cmemo            varchar(500)
);

-- 入库通知单明细
drop table if exists dbo.inasn_d cascade;
create table dbo.inasn_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- inasn.id
    lineid          integer,                            -- 行号
    cerpcodeline    varchar(50),                        -- ERP行号
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cspecifications varchar(200),
    iquantity       numeric(18,4) not null default 0,   -- 应收数量
    datecode        numeric(18,0),
    cstatus         varchar(10) default '0',
    cmemo           varchar(500)
);

-- 入库指引单 (casnid = inasn.id)
drop table if exists dbo.inassit cascade;
create table dbo.inassit (
    id          varchar(50) primary key,
    cticketcode varchar(50) not null,
    casnid      varchar(50),
    cstatus     varchar(10) default '0',
    ccreateuser varchar(50),
    dcreatetime timestamp default now(),
    cmemo       varchar(500)
);

-- 入库指引单明细 (what to put where)
drop table if exists dbo.inassit_d cascade;
create table dbo.inassit_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- inassit.id
    asn_d_ids       varchar(50),                        -- inasn_d.ids
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cspecifications varchar(200),
    cpositioncode   varchar(50),                        -- 指引储位
    cposition       varchar(200),
    inum            numeric(18,4) not null default 0,   -- 指引数量
    caccountid      varchar(50),
    cstatus         varchar(10) default '0'
);

-- 入库临时扫描记录 (id = inasn.cticketcode; cdefine2 = inasn.cticketcode too for receipt scans;
-- asn_d_ids = the notice line, inassit_ids = the guide line the scan belongs to)
drop table if exists dbo.temp_inbill_d cascade;
create table dbo.temp_inbill_d (
    ids                  varchar(50) primary key,
    id                   varchar(50) not null,
    cstatus              varchar(10) default '0',
    cinvcode             varchar(50),
    cinvname             varchar(200),
    cspecifications      varchar(200),
    iquantity            numeric(18,4) not null default 0,
    cinvbarcode          varchar(200),                  -- 扫描的条码 (SN/箱码)
    cerpcodeline         varchar(50),
    cmemo                varchar(500),
    cpositioncode        varchar(50),
    cposition            varchar(200),
    dindate              timestamp default now(),       -- 入库时间
    cinpersoncode        varchar(50),                   -- 入库人员
    iasnline             numeric(18,4),
    cdefine1             numeric(18,4),
    cdefine2             varchar(200),
    ddefine3             timestamp,
    ddefine4             timestamp,
    idefine5             numeric(18,4),
    stockcurrentdetailid varchar(50),
    inbillcticketcode    varchar(50),                   -- 入库单号 once submitted
    line_qty             numeric(18,4),
    sntype               numeric(18,0),
    asn_d_ids            varchar(50),                   -- inasn_d.ids
    inassit_ids          varchar(50),                   -- inassit_d.ids
    scantype             numeric(18,0),
    sn_code20            varchar(200),
    site                 varchar(50),
    wire                 varchar(50),
    worktype             varchar(50),
    palletcode           varchar(200),                  -- 托盘码
    rulecode             varchar(50),                   -- 产线
    istemporary          varchar(10) default '0',       -- '1': 暂存
    datecode             numeric(18,0)                  -- 批号
);

-- 入库合托 (GetJson: count where inasncode_pallet = .. and palletcode = .. and cstatus = '0')
drop table if exists dbo.in_merge_pallete cascade;
create table dbo.in_merge_pallete (
    id               varchar(50) primary key default gen_random_uuid()::text,
    inasncode_pallet varchar(200),
    palletcode       varchar(200),
    cstatus          varchar(10) default '0',
    createuser       varchar(50),
    createtime       timestamp default now()
);

-- ---------------------------------------------------------------------------------------------
-- Outbound
-- ---------------------------------------------------------------------------------------------

-- 出库通知单 (mergeflag '1': 合并出库, listed by the Merge* pages instead of the plain ones)
drop table if exists dbo.outasn cascade;
create table dbo.outasn (
    id               varchar(50) primary key,
    cticketcode      varchar(50) not null,
    cerpcode         varchar(200),
    itype            varchar(50),                       -- 出库类型 (outtype.cerpcode; 1 领料, 10 成套)
    cstatus          varchar(10) default '0',
    cso              varchar(50),                       -- 销售订单
    shift            varchar(50),
    start_date       timestamp,
    sec_cinvcode     varchar(50),
    special          varchar(10),                       -- 特殊的标识
    smttype          varchar(50),                       -- 数据类型
    critical_part    integer default 0,
    mergeflag        varchar(10) default '0',
    ccreateownercode varchar(50),                       -- 客户编码
    ccreateuser      varchar(50),
    dcreatetime      timestamp default now(),
    cmemo            varchar(500)
);

drop table if exists dbo.outasn_d cascade;
create table dbo.outasn_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- outasn.id
    lineid          integer,
    cerpcodeline    varchar(50),
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cspecifications varchar(200),
    iquantity       numeric(18,4) not null default 0,   -- 应发数量
    sourcecode      varchar(50),
    cstatus         varchar(10) default '0',
    cmemo           varchar(500)
);

-- 出库指引单 (coutasnid = outasn.id)
drop table if exists dbo.outassit cascade;
create table dbo.outassit (
    id          varchar(50) primary key,
    cticketcode varchar(50) not null,
    coutasnid   varchar(50),
    cstatus     varchar(10) default '0',
    ccreateuser varchar(50),
    dcreatetime timestamp default now()
);

-- 出库指引单明细. cstatus is integer: SearchAssitItem compares it with the number 0.
drop table if exists dbo.outassit_d cascade;
create table dbo.outassit_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- outassit.id
    asn_d_ids       varchar(50),                        -- outasn_d.ids
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cspecifications varchar(200),
    cpositioncode   varchar(50),
    cposition       varchar(200),
    inum            numeric(18,4) not null default 0,   -- 指引数量
    sourcecode      varchar(50),                        -- matched with temp_outbill_d.cso
    cstatus         integer not null default 0
);

-- 出库临时扫描记录 (id = outasn.cticketcode; outassitcticketcode empty = free picking)
drop table if exists dbo.temp_outbill_d cascade;
create table dbo.temp_outbill_d (
    ids                 varchar(50) primary key,
    id                  varchar(50) not null,
    outassitcticketcode varchar(50),
    outbillcticketcode  varchar(50),
    cstatus             varchar(10) default '0',
    istemporary         varchar(10) default '0',
    asn_d_ids           varchar(50),                    -- outasn_d.ids
    cinvcode            varchar(50),
    cinvname            varchar(200),
    cspecifications     varchar(200),
    cinvbarcode         varchar(200),
    palletcode          varchar(200),
    cpositioncode       varchar(50),
    cposition           varchar(200),
    iquantity           numeric(18,4) not null default 0,
    line_qty            numeric(18,4),
    datecode            numeric(18,0),
    sntype              numeric(18,0),
    cso                 varchar(50),
    coutpersoncode      varchar(50),
    doutdate            timestamp default now(),
    cmemo               varchar(500)
);

-- 出库单 (otype = outtype.cerpcode; outasncticketcode = the notice it came from)
drop table if exists dbo.outbill cascade;
create table dbo.outbill (
    id                varchar(50) primary key,
    cticketcode       varchar(50) not null,
    cerpcode          varchar(200),
    otype             varchar(50),
    cstatus           varchar(10) default '0',
    dindate           timestamp default now(),
    palletcode        varchar(200),
    outasncticketcode varchar(50),
    cso               varchar(50),
    ccreateuser       varchar(50),
    dcreatetime       timestamp default now(),
    cmemo             varchar(500)
);

drop table if exists dbo.outbill_d cascade;
create table dbo.outbill_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- outbill.id
    outasn_d_ids    varchar(50),
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cspecifications varchar(200),
    iquantity       numeric(18,4) not null default 0,   -- 应发数量
    line_qty        numeric(18,4),
    cstatus         varchar(10) default '0',
    cmemo           varchar(500)
);

-- 出库单托盘/SN (GetOutBillList: sn.outbill_id = bill.id, sn.sn_code = the pallet scanned)
drop table if exists dbo.outbill_d_sn cascade;
create table dbo.outbill_d_sn (
    ids           varchar(50) primary key default gen_random_uuid()::text,
    outbill_id    varchar(50) not null,
    outbill_d_ids varchar(50),
    sn_code       varchar(200),
    cinvcode      varchar(50),
    qty           numeric(18,4) default 0,
    cstatus       varchar(10) default '0',
    createuser    varchar(50),
    createtime    timestamp default now()
);

-- 出库单拣货临时记录 (outbillcticketcode = outbill.cticketcode)
drop table if exists dbo.temp_outbill_d_t cascade;
create table dbo.temp_outbill_d_t (
    ids                varchar(50) primary key,
    outbillcticketcode varchar(50) not null,
    outbill_d_ids      varchar(50),
    cinvcode           varchar(50),
    cinvname           varchar(200),
    cinvbarcode        varchar(200),
    palletcode         varchar(200),
    cpositioncode      varchar(50),
    datecode           numeric(18,0),
    iquantity          numeric(18,4) not null default 0,
    cstatus            varchar(10) default '0',
    createuser         varchar(50),
    createtime         timestamp default now()
);

-- 出库交接记录 (SearchOutDeliverItems)
drop table if exists dbo.out_handover cascade;
create table dbo.out_handover (
    id           varchar(50) primary key default gen_random_uuid()::text,
    outbill_d_id varchar(50) not null,                  -- outbill_d.ids
    qty          numeric(18,4) not null default 0,
    createtime   timestamp not null default now(),
    createowner  varchar(50)
);

-- ---------------------------------------------------------------------------------------------
-- Allocation (调拨)
-- ---------------------------------------------------------------------------------------------

-- 调拨单 (cdefine1 '1' + cstatus '2': outbound allocation posted, CheckOutBillAssit;
-- cerpcode = outbill.cticketcode for those)
drop table if exists dbo.allocate cascade;
create table dbo.allocate (
    id               varchar(50) primary key,
    cticketcode      varchar(50) not null unique,       -- V_PDA_AllocateList keys on it
    cerpcode         varchar(200),
    cstatus          varchar(10) default '0',
    cdefine1         varchar(50),
    allotype         varchar(50),                       -- 调拨类型
    coperatorname    varchar(50),                       -- 业务员
    ccreateownercode varchar(50),                       -- 创建人
    special          numeric(18,4) default 0,           -- 是否加急
    dcreatetime      timestamp default now(),
    cmemo            varchar(500)
);

drop table if exists dbo.allocate_d cascade;
create table dbo.allocate_d (
    ids             varchar(50) primary key,
    id              varchar(50) not null,               -- allocate.id
    cinvcode        varchar(50),
    cinvname        varchar(200),
    cpositioncode   varchar(50),                        -- 源库位
    ctopositioncode varchar(50),                        -- 目标库位
    iquantity       numeric(18,4) not null default 0,   -- 应移动数量
    cstatus         varchar(10) default '0',
    cmemo           varchar(500)
);

-- 调拨扫描记录 (allo_ids = allocate_d.ids)
drop table if exists dbo.stock_allo_scan_d cascade;
create table dbo.stock_allo_scan_d (
    id              varchar(50) primary key default gen_random_uuid()::text,
    allo_ids        varchar(50),
    cticketcode     varchar(50),                        -- allocate.cticketcode
    guid            varchar(50),
    cinvcode        varchar(50),
    iquantity       numeric(18,4) not null default 0,
    cpositioncode   varchar(50),
    ctopositioncode varchar(50),
    csn             varchar(200),
    cdatecode       numeric(18,0),
    cstatus         varchar(10) default '0',
    createuser      varchar(50),
    createtime      timestamp default now()
);

-- ---------------------------------------------------------------------------------------------
-- Stock
-- ---------------------------------------------------------------------------------------------

-- 现存量 (allo_status: 暂存区调拨状态, '0' 未处理 / '1' 已确认, V_PDA_TemporaryAlloList)
drop table if exists dbo.stock_current cascade;
create table dbo.stock_current (
    id              varchar(50) primary key,
    cwarehousecode  varchar(50),
    cpositioncode   varchar(50),
    cposition       varchar(200),
    cinvcode        varchar(50),
    cinvname        varchar(200),
    iqty            numeric(18,4) not null default 0,
    palletcode      varchar(200),
    datecode        numeric(18,0),
    cstatus         varchar(10) default '0',
    allo_status     varchar(10) default '0',
    createtime      timestamp default now(),
    lastupdatetime  timestamp
);

-- 现存量SN (stock_id = stock_current.id; hasremnant '1' = 尾箱)
drop table if exists dbo.stock_current_sn cascade;
create table dbo.stock_current_sn (
    ids        varchar(50) primary key,
    stock_id   varchar(50) not null,
    sncode     varchar(200),
    palletcode varchar(200),
    qty        numeric(18,4) not null default 0,
    datecode   numeric(18,0),
    hasremnant varchar(10),
    cstatus    varchar(10) default '0',
    createtime timestamp default now()
);

-- 库存重排/全盘临时记录 (id = the count's guid; flag 0 new)
drop table if exists dbo.temp_stock_snreset cascade;
create table dbo.temp_stock_snreset (
    ids           varchar(50) primary key,
    id            varchar(50) not null,
    cinvcode      varchar(200),
    cpositioncode varchar(200),
    sncode        varchar(200),
    datecode      numeric(18,0),
    sn_qty        numeric(18,4) not null default 0,
    flag          numeric(18,0) not null default 0,
    sntype        numeric(18,0) not null default 0,
    createuser    varchar(50),
    createtime    timestamp default now()
);

-- 盘点单
drop table if exists dbo.stock_checkbill cascade;
create table dbo.stock_checkbill (
    id                    varchar(50) primary key,
    cticketcode           varchar(50) not null,
    cerpcode              varchar(200),
    ccheckname            varchar(200),
    worktype              varchar(50),
    checktype             varchar(50),
    cstatus               varchar(10) default '0',
    dcreatetime           timestamp default now(),
    dcirclecheckbegindate timestamp,
    dcirclecheckenddate   timestamp,
    max_part_ium          integer
);

drop table if exists dbo.stock_checkbill_d cascade;
create table dbo.stock_checkbill_d (
    ids           varchar(50) primary key,
    id            varchar(50) not null,                 -- stock_checkbill.id
    cpositioncode varchar(50),
    cposition     varchar(200),
    cinvcode      varchar(50),
    cinvname      varchar(200),
    palletcode    varchar(200),
    iquantity     numeric(18,4) not null default 0,
    cstatus       varchar(10) default '0'
);

-- 盘点扫描记录 (checkbill_d_ids = stock_checkbill.cticketcode; EF inserts it with a Guid id)
drop table if exists dbo.stock_checkedbill cascade;
create table dbo.stock_checkedbill (
    id               varchar(50) primary key,
    checkbill_d_ids  varchar(50),
    cpositioncode    varchar(50),
    cposition        varchar(200),
    cinvbarcode      varchar(200),
    cinvcode         varchar(50),
    cinvname         varchar(200),
    iquantity        numeric(18,4) not null default 0,
    dcheckdate       timestamp,
    ccheckpersoncode varchar(50),
    cmemo            varchar(500),
    cdefine1         varchar(200),
    cdefine2         varchar(200),
    ddefine3         timestamp,
    ddefine4         timestamp,
    idefine5         numeric(18,4),
    cstatus          varchar(10) default '0',
    palletcode       varchar(200)
);

-- ---------------------------------------------------------------------------------------------
-- Mixing / called material (配料 / 叫料)
-- ---------------------------------------------------------------------------------------------

-- 配料单 (cstatus: '0' new, '1' mixing, '2' done, '3' called)
drop table if exists dbo.outmixed cascade;
create table dbo.outmixed (
    id             varchar(50) primary key,
    mixedcode      varchar(50),                         -- 配料/拼合单号
    erpcode        varchar(200),
    otype          varchar(50),                         -- 出库类型 (outtype.cerpcode)
    outcticketcode varchar(50),                         -- 出库单号
    fg_cinvcode    varchar(50),                         -- 成品料号
    fg_qty         numeric(18,4),
    wo             varchar(50),                         -- 生产批号
    iqty           integer,                             -- 应拼合数
    cstatus        varchar(10) default '0',
    creatertime    timestamp default now(),
    createuser     varchar(50),
    remark         varchar(500)
);

-- 配料单明细 (cstatus '5' = 正在移料, '2' = done)
drop table if exists dbo.outmixed_d cascade;
create table dbo.outmixed_d (
    ids           varchar(50) primary key,
    id            varchar(50) not null,                 -- outmixed.id
    cinvcode      varchar(50),
    cinvname      varchar(200),
    cinvbarcode   varchar(200),
    palletcode    varchar(200),
    qty           numeric(18,4) not null default 0,
    cpositioncode varchar(50),                          -- PLC target position
    agvsite       varchar(50),                          -- agv路线
    remark        varchar(500),
    cstatus       varchar(10) default '0',
    creatertime   timestamp default now(),
    createuser    varchar(50)
);

-- ---------------------------------------------------------------------------------------------
-- WCS / AGV
-- ---------------------------------------------------------------------------------------------

-- WCS任务 (cmdsts '7' = done, InventoryController)
drop table if exists dbo.cmd_mst cascade;
create table dbo.cmd_mst (
    id          varchar(50) primary key,
    cticketcode varchar(50),                            -- 任务单号 / source document
    packageno   varchar(200),                           -- 栈板号
    cmdsts      varchar(10) default '0',                -- 任务状态
    tasktype    varchar(50),
    sourcecode  varchar(50),                            -- 源库位
    targetcode  varchar(50),                            -- 目标库位
    priority    varchar(10),                            -- 优先级别
    senddate    timestamp,                              -- 下发任务时间
    beginsiteid varchar(50),
    endsiteid   varchar(50),
    createtime  timestamp default now(),
    createuser  varchar(50),
    remark      varchar(500),
    updatedtime timestamp,
    steps       integer default 0
);

-- AGV任务 (AgvController: status = the callback's method, 'end' finishes it)
drop table if exists dbo.cmd_agvtask cascade;
create table dbo.cmd_agvtask (
    id          varchar(50) primary key default gen_random_uuid()::text,
    reqcode     varchar(100),
    taskcode    varchar(100),
    cticketcode varchar(50),                            -- cmd_mst.cticketcode
    tasktype    varchar(50),
    podcode     varchar(100),
    palletcode  varchar(200),
    beginsite   varchar(50),
    endsite     varchar(50),
    status      varchar(50),
    createtime  timestamp default now(),
    updatetime  timestamp
);

-- AGV回调记录 (AgvController inserts one row per callback)
drop table if exists dbo.wcsagvcallbacknotice cascade;
create table dbo.wcsagvcallbacknotice (
    id                  varchar(50) primary key default gen_random_uuid()::text,
    reqcode             varchar(100),
    reqtime             timestamp,
    clientcode          varchar(100),
    tokencode           varchar(100),
    interfacename       varchar(100),
    method              varchar(100),
    taskcode            varchar(100),
    wbcode              varchar(100),
    podcode             varchar(100),
    areacode            varchar(100),
    materiallot         varchar(100),
    currentpositioncode varchar(100),
    data                text,
    createtime          timestamp default now()
);
