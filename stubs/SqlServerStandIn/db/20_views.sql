-- 20_views.sql: the views of the WMS database stand-in (PostgreSQL 15, schema dbo), over the tables
-- of 10_tables.sql (load that file first).
--
-- Holds every database view that the program reads:
--   * the EF6 view classes (004_Views/src/WMSPDA.Model/Views,
--     V_PDA_OutAssit_All / V_PDA_QueryOutASND / V_PDA_QueryTEMP_OutBill_D of DapperOutQuery.cs), each
--     with exactly the columns of its class (lower-case), types matching the property types, and
--     the EF key (PDAEntities.OnModelCreating) unique and non-null;
--   * the views that Dapper / EF SqlQuery / SqlDBHelp SQL text selects from (V_PDA_OutAssitList,
--     V_PDA_MergeOutAssitList, V_PDA_OutBillDeliverList, V_PDA_MergeOutBillDeliverList,
--     V_PDA_OutBill_Items, V_PDA_QueryINASSIT, PDA_V_*, V_ScanIn*Info, V_SYS_PARAMETER,
--     v_notuse_positioncode), with the columns of the DTO they fill plus the columns the SQL filters on.
-- Non-nullable value-type properties (decimal, int, DateTime) are coalesced so EF can read them.
-- Names shown from sys_parameter use these flag_type values (rows are settings, not created here):
--   INASN, OUTASN, OUTBILL_D, ALLOCATE, OUTMIXED, OUTMIXED_D, TEMP_INBILL_D, WORKTYPE, CMDSTS, SNTYPE,
--   and INTYPE / OUTTYPE as a fallback for intype/outtype.typename.
-- Scanned quantities: temp rows count unless revoked (cstatus '5'). A notice line's scanned quantity
-- comes from the temp rows whose asn_d_ids names it; a guide line's from the rows whose inassit_ids
-- names it (inbound), or, as DapperOutQuery.SearchAssitItem counts, from the temp_outbill_d rows of
-- the notice with the guide's number, position, part and cso (outbound).
-- Re-runnable: each view is dropped (cascade) and created again.

-- =============================================================================================
-- System
-- =============================================================================================

-- Parameters by language: every sys_parameter row under each language the system knows
-- (sys_language.code as stored, e.g. zh-cn, and as the .NET culture name, e.g. zh-CN, which is what
-- the code puts in LANGUAGEID='{0}') and under the invariant culture ('').
drop view if exists dbo.v_sys_parameter cascade;
create view dbo.v_sys_parameter as
select p.id,
       p.flag_type,
       p.flag_id,
       p.flag_name,
       p.sortid,
       l.languageid::varchar(50) as languageid
from dbo.sys_parameter p
cross join (
    select x as languageid
    from dbo.sys_language lg,
         unnest(array[lg.code,
                      lower(lg.code),
                      case when position('-' in lg.code) > 0
                           then lower(split_part(lg.code, '-', 1)) || '-' || upper(split_part(lg.code, '-', 2))
                           else lg.code end]) as x
    union
    select ''
) l;

-- Positions that exist but take no put-away (BaseQuery.CheckCpositionExists): line-side positions
-- (base_line_info with vendor_code '0', as CheckPositionCode refuses them).
drop view if exists dbo.v_notuse_positioncode cascade;
create view dbo.v_notuse_positioncode as
select distinct li.cpositioncode::varchar(50) as positioncode
from dbo.base_line_info li
where li.cpositioncode is not null
  and coalesce(li.vendor_code, '') = '0';

-- =============================================================================================
-- Inbound: notices (inasn / inasn_d), guides (inassit / inassit_d), scans (temp_inbill_d)
-- =============================================================================================

-- 采购到货单 list: one row per line of an open guide (inassit cstatus 0/1) with its notice.
-- EF key ids (inassit_d.ids). cticketcode / casnid: the notice's number (what the next pages take
-- as asncode / iacticketcode); id: the notice's id (GetInAssitList: inasn_d d where v.id = d.id);
-- typecode: the notice type (UserFunction.extend1).
drop view if exists dbo.v_pda_queryinassit cascade;
create view dbo.v_pda_queryinassit as
select d.ids,
       a.id,
       a.cticketcode,
       a.cticketcode                                                       as casnid,
       a.cpo,
       a.cerpcode,
       a.dcreatetime,
       (case when coalesce(p.critical_part, 0) = 1 then '是' else '否' end)::varchar(10) as ocritical_part,
       coalesce(p.critical_part, 0)::numeric(18,0)                         as critical_part,
       coalesce((select max(t.typename) from dbo.intype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'INTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       a.itype                                                             as typecode,
       a.cvender,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                     as cinvname,
       coalesce(d.cspecifications, p.cspecifications)::varchar(200)        as cspecifications,
       coalesce(d.caccountid, a.caccountid)::varchar(50)                   as caccountid,
       coalesce(s.ccreateuser, a.ccreateuser)::varchar(50)                 as userno
from dbo.inassit_d d
join dbo.inassit s on s.id = d.id
join dbo.inasn a on a.id = s.casnid
left join lateral (select bp.cpartname, bp.cspecifications, bp.critical_part
                   from dbo.base_part bp where bp.cpartnumber = d.cinvcode limit 1) p on true
where coalesce(s.cstatus, '0') in ('0', '1');

-- Notice lines by part: ordered (inum), scanned (yjnum), still open (synum). EF key (cticketcode, cinvcode).
drop view if exists dbo.v_pda_queryinasnd cascade;
create view dbo.v_pda_queryinasnd as
with l as (
    select a.cticketcode,
           coalesce(d.cinvcode, '')                          as cinvcode,
           max(coalesce(d.cinvname, p.cpartname))            as cinvname,
           max(coalesce(d.cspecifications, p.cspecifications)) as cspecifications,
           sum(d.iquantity)                                  as inum
    from dbo.inasn a
    join dbo.inasn_d d on d.id = a.id
    left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                       where bp.cpartnumber = d.cinvcode limit 1) p on true
    group by a.cticketcode, coalesce(d.cinvcode, '')
), s as (
    select t.id as cticketcode, coalesce(t.cinvcode, '') as cinvcode, sum(t.iquantity) as qty
    from dbo.temp_inbill_d t
    where coalesce(t.cstatus, '0') <> '5'
    group by t.id, coalesce(t.cinvcode, '')
)
select l.cticketcode,
       l.cinvcode,
       l.cinvname::varchar(200)                          as cinvname,
       l.inum::numeric(18,4)                             as inum,
       coalesce(s.qty, 0)::numeric(18,4)                 as yjnum,
       (l.inum - coalesce(s.qty, 0))::numeric(18,4)      as synum,
       l.cspecifications::varchar(200)                   as cspecifications
from l
left join s on s.cticketcode = l.cticketcode and s.cinvcode = l.cinvcode;

-- The same, for DapperBaseQuery.GetInAsnDetails (Dapper_PDA_V_InAsnList).
drop view if exists dbo.pda_v_inasnlist cascade;
create view dbo.pda_v_inasnlist as
with l as (
    select a.cticketcode,
           coalesce(d.cinvcode, '')               as cinvcode,
           max(coalesce(d.cinvname, p.cpartname)) as cinvname,
           sum(d.iquantity)                       as inum
    from dbo.inasn a
    join dbo.inasn_d d on d.id = a.id
    left join lateral (select bp.cpartname from dbo.base_part bp
                       where bp.cpartnumber = d.cinvcode limit 1) p on true
    group by a.cticketcode, coalesce(d.cinvcode, '')
), s as (
    select t.id as cticketcode, coalesce(t.cinvcode, '') as cinvcode, sum(t.iquantity) as qty
    from dbo.temp_inbill_d t
    where coalesce(t.cstatus, '0') <> '5'
    group by t.id, coalesce(t.cinvcode, '')
)
select l.cinvcode,
       l.cinvname::varchar(200)                     as cinvname,
       l.inum::numeric(18,4)                        as inum,
       coalesce(s.qty, 0)::numeric(18,4)            as yjnum,
       (l.inum - coalesce(s.qty, 0))::numeric(18,4) as synum,
       l.cticketcode
from l
left join s on s.cticketcode = l.cticketcode and s.cinvcode = l.cinvcode;

-- Guide lines summed by guide, part and position. EF key (cticketcode, cinvcode, cpositioncode);
-- cticketcode is the guide's number.
drop view if exists dbo.v_pda_inassit_all cascade;
create view dbo.v_pda_inassit_all as
select s.cticketcode,
       (case when max(coalesce(p.critical_part, 0)) = 1 then '是' else '否' end)::varchar(10) as ocritical_part,
       coalesce(d.cinvcode, '')                                          as cinvcode,
       max(coalesce(d.cinvname, p.cpartname))::varchar(200)              as cinvname,
       sum(d.inum)::numeric(18,4)                                        as inum,
       coalesce(d.cpositioncode, '')                                     as cpositioncode,
       max(d.cposition)::varchar(200)                                    as cposition,
       sum(coalesce(t.qty, 0))::numeric(18,4)                            as yjnum,
       (sum(d.inum) - sum(coalesce(t.qty, 0)))::numeric(18,4)            as synum,
       max(coalesce(d.cspecifications, p.cspecifications))::varchar(200) as cspecifications,
       max(d.caccountid)::varchar(50)                                    as caccountid
from dbo.inassit_d d
join dbo.inassit s on s.id = d.id
left join (select x.inassit_ids, sum(x.iquantity) as qty
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.inassit_ids is not null
           group by x.inassit_ids) t on t.inassit_ids = d.ids
left join lateral (select bp.cpartname, bp.cspecifications, bp.critical_part
                   from dbo.base_part bp where bp.cpartnumber = d.cinvcode limit 1) p on true
group by s.cticketcode, coalesce(d.cinvcode, ''), coalesce(d.cpositioncode, '');

-- Guide lines of a notice (DapperBaseQuery.GetInAssitDetails: asncticketcode = the notice's number;
-- cstatus = the guide's status, filtered with <>).
drop view if exists dbo.pda_v_inassitdetails cascade;
create view dbo.pda_v_inassitdetails as
select s.cticketcode,
       a.cticketcode                                                       as asncticketcode,
       (case when coalesce(p.critical_part, 0) = 1 then '是' else '否' end)::varchar(10) as ocritical_part,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                     as cinvname,
       d.inum::numeric(18,4)                                               as inum,
       d.cpositioncode,
       d.cposition,
       coalesce(t.qty, 0)::numeric(18,4)                                   as yjnum,
       (d.inum - coalesce(t.qty, 0))::numeric(18,4)                        as synum,
       d.caccountid,
       coalesce(s.cstatus, '0')::varchar(10)                               as cstatus
from dbo.inassit_d d
join dbo.inassit s on s.id = d.id
join dbo.inasn a on a.id = s.casnid
left join (select x.inassit_ids, sum(x.iquantity) as qty
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.inassit_ids is not null
           group by x.inassit_ids) t on t.inassit_ids = d.ids
left join lateral (select bp.cpartname, bp.critical_part
                   from dbo.base_part bp where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- Guide lines to scan one after another (DapperBaseQuery.GetInAssitScanDetails adds rownum itself):
-- acticketcode = guide number, asncticketcode = notice number, dounted = scanned, bz 1 = line done.
drop view if exists dbo.pda_v_inassitscan cascade;
create view dbo.pda_v_inassitscan as
select s.cticketcode                                                  as acticketcode,
       a.cticketcode                                                  as asncticketcode,
       d.cpositioncode,
       d.cposition,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                as cinvname,
       d.inum::numeric(18,4)                                          as inum,
       coalesce(t.qty, 0)::numeric(18,4)                              as dounted,
       (d.inum - coalesce(t.qty, 0))::numeric(18,4)                   as synum,
       (case when d.inum - coalesce(t.qty, 0) <= 0 then 1 else 0 end)::integer as bz,
       d.ids
from dbo.inassit_d d
join dbo.inassit s on s.id = d.id
join dbo.inasn a on a.id = s.casnid
left join (select x.inassit_ids, sum(x.iquantity) as qty
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.inassit_ids is not null
           group by x.inassit_ids) t on t.inassit_ids = d.ids
left join lateral (select bp.cpartname from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- Guide lines still to put away (BaseQuery.ScanInAssitInfo: t.cticketcode = the guide's number).
drop view if exists dbo.v_scaninassitinfo cascade;
create view dbo.v_scaninassitinfo as
select d.cpositioncode,
       d.cposition,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                   as cinvname,
       coalesce(d.cspecifications, p.cspecifications)::varchar(200)      as cspecifications,
       d.inum::numeric(18,4)                                             as inum,
       s.cticketcode,
       coalesce(p.critical_part, 0)::integer                             as critical_part,
       d.caccountid,
       coalesce(t.qty, 0)::numeric(18,4)                                 as dounted
from dbo.inassit_d d
join dbo.inassit s on s.id = d.id
left join (select x.inassit_ids, sum(x.iquantity) as qty
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.inassit_ids is not null
           group by x.inassit_ids) t on t.inassit_ids = d.ids
left join lateral (select bp.cpartname, bp.cspecifications, bp.critical_part
                   from dbo.base_part bp where bp.cpartnumber = d.cinvcode limit 1) p on true
where d.inum - coalesce(t.qty, 0) > 0;

-- Scanned (not revoked) inbound temp rows. EF key ids; id = the notice's number.
drop view if exists dbo.v_pda_querytemp_inbill_d cascade;
create view dbo.v_pda_querytemp_inbill_d as
select t.ids,
       t.id,
       t.cinvcode,
       coalesce(t.cinvname, p.cpartname)::varchar(200)                 as cinvname,
       t.cinvbarcode,
       t.datecode::numeric(18,0)                                       as datecode,
       t.cpositioncode,
       t.cposition,
       t.iquantity::numeric(18,4)                                      as iquantity,
       t.sntype::numeric(18,0)                                         as sntype,
       coalesce(t.cspecifications, p.cspecifications)::varchar(200)    as cspecifications,
       coalesce(t.dindate, timestamp '1900-01-01')                     as dindate
from dbo.temp_inbill_d t
left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                   where bp.cpartnumber = t.cinvcode limit 1) p on true
where coalesce(t.cstatus, '0') <> '5';

-- 暂存入库 list: open notices (cstatus 0/1). EF key id.
drop view if exists dbo.v_pda_temporaryinlist cascade;
create view dbo.v_pda_temporaryinlist as
select a.id,
       a.cerpcode,
       a.cticketcode,
       coalesce(a.cstatus, '0')::varchar(10)                                  as cstatus,
       a.itype,
       coalesce((select max(t.typename) from dbo.intype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'INTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'INASN' and sp.flag_id = coalesce(a.cstatus, '0'))::varchar(200) as statusname,
       a.ccreateownercode
from dbo.inasn a
where coalesce(a.cstatus, '0') in ('0', '1');

-- 暂存入库 items: one row per notice line; iquantity ordered, qty still open (ordered minus the
-- temp rows on that line, asn_d_ids). EF key ids; id = inasn.id.
drop view if exists dbo.v_pda_temporaryinitems cascade;
create view dbo.v_pda_temporaryinitems as
select d.ids,
       d.id,
       a.cerpcode,
       a.cticketcode,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)    as cinvname,
       d.iquantity::numeric(18,4)                         as iquantity,
       d.cerpcodeline,
       d.lineid,
       (d.iquantity - coalesce(t.qty, 0))::numeric(18,4)  as qty
from dbo.inasn_d d
join dbo.inasn a on a.id = d.id
left join (select x.asn_d_ids, sum(x.iquantity) as qty
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.asn_d_ids is not null
           group by x.asn_d_ids) t on t.asn_d_ids = d.ids
left join lateral (select bp.cpartname from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- 辅材入库 notices (InAsnAndEMT): open notices; extend1 = the notice type (UserFunction.extend1).
drop view if exists dbo.v_emt_inasnlist cascade;
create view dbo.v_emt_inasnlist as
select a.id,
       a.cticketcode,
       a.cerpcode       as erpcode,
       a.itype          as extend1,
       a.dcreatetime
from dbo.inasn a
where coalesce(a.cstatus, '0') in ('0', '1');

-- 辅材入库 scanned rows. EF key ids (temp_inbill_d.ids); cticketcode = the notice's number.
drop view if exists dbo.v_emt_inemtlist cascade;
create view dbo.v_emt_inemtlist as
select t.ids,
       t.id           as cticketcode,
       a.cerpcode     as erpcode,
       t.dindate      as creatertime
from dbo.temp_inbill_d t
left join dbo.inasn a on a.cticketcode = t.id
where coalesce(t.cstatus, '0') <> '5';

-- 入库通知单 list of the EMT pages: open notices. EF key id.
drop view if exists dbo.v_pda_inasnemtlist cascade;
create view dbo.v_pda_inasnemtlist as
select a.cerpcode                                               as erpcode,
       a.cticketcode,
       a.cvender                                                as ownercode,
       coalesce(a.dcreatetime, timestamp '1900-01-01')          as dcreatetime,
       a.worktype,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'WORKTYPE' and sp.flag_id = a.worktype)::varchar(200) as worktypename,
       a.ccreateuser                                            as userno,
       a.id,
       a.itype,
       coalesce((select max(t.typename) from dbo.intype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'INTYPE' and sp.flag_id = a.itype))::varchar(200) as typename
from dbo.inasn a
where coalesce(a.cstatus, '0') in ('0', '1');

-- 入库扫描记录 (INBillPick): scanned, not revoked temp rows with their notice.
-- EF key (cticketcode, sn_code): cticketcode = the notice's number, sn_code = the scanned code
-- (the row id when no code was stored).
drop view if exists dbo.v_pda_inemtquerylist cascade;
create view dbo.v_pda_inemtquerylist as
select coalesce(nullif(t.cinvbarcode, ''), t.ids)::varchar(200)             as sn_code,
       t.palletcode                                                         as palledcode,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'TEMP_INBILL_D' and sp.flag_id = coalesce(t.cstatus, '0'))::varchar(200) as statusname,
       coalesce(t.cstatus, '0')::varchar(10)                                as cstatus,
       a.cerpcode                                                           as erpcode,
       t.cinvcode,
       t.iquantity::numeric(18,4)                                           as qty,
       t.dindate                                                            as emttime,
       t.cinpersoncode                                                      as emtuserno,
       t.id                                                                 as cticketcode,
       t.ids                                                                as id,
       coalesce(a.worktype, t.worktype)::varchar(50)                        as worktype,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'WORKTYPE' and sp.flag_id = coalesce(a.worktype, t.worktype))::varchar(200) as worktypename
from dbo.temp_inbill_d t
left join dbo.inasn a on a.cticketcode = t.id
where coalesce(t.cstatus, '0') <> '5';

-- 入库明细清单 (INEmtList): one row per notice line: needed (iquantity), scanned (qty), left
-- (surplusqty), last scanning user. EF key ids (inasn_d.ids).
drop view if exists dbo.v_pda_inemtlist cascade;
create view dbo.v_pda_inemtlist as
select (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'INASN' and sp.flag_id = coalesce(d.cstatus, '0'))::varchar(200) as statusname,
       coalesce(d.cstatus, '0')::varchar(10)               as cstatus,
       d.cerpcodeline,
       d.lineid,
       d.ids,
       d.cinvcode,
       a.cticketcode,
       coalesce(t.qty, 0)::numeric(18,4)                   as qty,
       t.userno::varchar(50)                               as userno,
       d.iquantity::numeric(18,4)                          as iquantity,
       (d.iquantity - coalesce(t.qty, 0))::numeric(18,4)   as surplusqty,
       a.worktype,
       a.cerpcode
from dbo.inasn_d d
join dbo.inasn a on a.id = d.id
left join (select x.asn_d_ids, sum(x.iquantity) as qty, max(x.cinpersoncode) as userno
           from dbo.temp_inbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.asn_d_ids is not null
           group by x.asn_d_ids) t on t.asn_d_ids = d.ids;

-- 入库撤销 list: scanned rows that can still be revoked (cstatus not 2 finished / 5 revoked).
-- EF key ids; username = the scanning user, cticketcode = the notice's number.
drop view if exists dbo.v_pda_inbillrevoke cascade;
create view dbo.v_pda_inbillrevoke as
select a.itype,
       t.palletcode                                                    as palledcode,
       a.cerpcode                                                      as erpcode,
       to_char(t.dindate, 'YYYY-MM-DD HH24:MI:SS')::varchar(30)        as creatertime,
       t.id                                                            as cticketcode,
       coalesce(t.cstatus, '0')::varchar(10)                           as cstatus,
       coalesce(a.worktype, t.worktype)::varchar(50)                   as worktype,
       coalesce(p.critical_part, 0)::numeric(18,0)                     as critical_part,
       a.cerpcode,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'WORKTYPE' and sp.flag_id = coalesce(a.worktype, t.worktype))::varchar(200) as worktypename,
       t.cinpersoncode                                                 as username,
       t.cinvbarcode                                                   as sn_code,
       t.cinvcode,
       t.ids
from dbo.temp_inbill_d t
left join dbo.inasn a on a.cticketcode = t.id
left join lateral (select bp.critical_part from dbo.base_part bp
                   where bp.cpartnumber = t.cinvcode limit 1) p on true
where coalesce(t.cstatus, '0') not in ('2', '5');

-- =============================================================================================
-- Outbound: notices (outasn / outasn_d), guides (outassit / outassit_d), scans (temp_outbill_d),
-- out bills (outbill / outbill_d / temp_outbill_d_t / out_handover)
-- =============================================================================================

-- 出库拣货 list: one row per line of a guide of an open notice. EF key ids (outassit_d.ids);
-- cticketcode / casnid = the notice's number (asncode of OutASN), itype its type as a number.
drop view if exists dbo.v_pda_queryoutassit cascade;
create view dbo.v_pda_queryoutassit as
select d.ids,
       a.cticketcode,
       a.cticketcode                                                       as casnid,
       a.cso,
       a.cerpcode,
       coalesce(a.dcreatetime, timestamp '1900-01-01')                     as dcreatetime,
       (case when coalesce(p.critical_part, a.critical_part, 0) = 1 then '是' else '否' end)::varchar(10) as ocritical_part,
       coalesce(p.critical_part, a.critical_part, 0)::numeric(18,0)        as critical_part,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       a.shift,
       a.start_date,
       a.sec_cinvcode,
       (case when a.itype ~ '^[0-9]+(\.[0-9]+)?$' then a.itype::numeric(18,0) else 0 end)::numeric(18,0) as itype,
       d.cinvcode,
       a.special,
       a.smttype
from dbo.outassit_d d
join dbo.outassit s on s.id = d.id
join dbo.outasn a on a.id = s.coutasnid
left join lateral (select bp.critical_part from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true
where coalesce(a.cstatus, '0') in ('0', '1')
  and coalesce(s.cstatus, '0') in ('0', '1');

-- 出库单出库 list (DapperOutQuery.Query, joined to UserFunction on itype): open notices that are not
-- merged ones (mergeflag <> '1'); asnqty = ordered, tempqty = scanned.
drop view if exists dbo.v_pda_outassitlist cascade;
create view dbo.v_pda_outassitlist as
select a.id,
       a.cticketcode,
       a.cerpcode,
       coalesce(a.dcreatetime, timestamp '1900-01-01')                     as dcreatetime,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       a.shift,
       a.start_date,
       a.sec_cinvcode,
       a.itype,
       coalesce((select sum(d.iquantity) from dbo.outasn_d d where d.id = a.id), 0)::numeric(18,4) as asnqty,
       coalesce((select sum(t.iquantity) from dbo.temp_outbill_d t
                  where t.id = a.cticketcode and coalesce(t.cstatus, '0') <> '5'), 0)::numeric(18,4) as tempqty
from dbo.outasn a
where coalesce(a.cstatus, '0') in ('0', '1')
  and coalesce(a.mergeflag, '0') <> '1';

-- 合并出库 list (DapperOutQuery.MergeAssitQuery): the same for notices with mergeflag '1'.
drop view if exists dbo.v_pda_mergeoutassitlist cascade;
create view dbo.v_pda_mergeoutassitlist as
select a.id,
       a.cticketcode,
       a.cerpcode,
       coalesce(a.dcreatetime, timestamp '1900-01-01')                     as dcreatetime,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       a.shift,
       a.start_date,
       a.sec_cinvcode,
       a.itype,
       coalesce((select sum(d.iquantity) from dbo.outasn_d d where d.id = a.id), 0)::numeric(18,4) as asnqty,
       coalesce((select sum(t.iquantity) from dbo.temp_outbill_d t
                  where t.id = a.cticketcode and coalesce(t.cstatus, '0') <> '5'), 0)::numeric(18,4) as tempqty
from dbo.outasn a
where coalesce(a.cstatus, '0') in ('0', '1')
  and coalesce(a.mergeflag, '0') = '1';

-- Notice lines by part: ordered (inum), scanned (yjnum), open (synum), not yet in a guide (wzynum).
-- EF key (cticketcode, cinvcode); cticketcode = the notice's number.
drop view if exists dbo.v_pda_queryoutasnd cascade;
create view dbo.v_pda_queryoutasnd as
with l as (
    select a.id as asnid,
           a.cticketcode,
           coalesce(d.cinvcode, '')                            as cinvcode,
           max(coalesce(d.cinvname, p.cpartname))              as cinvname,
           max(coalesce(d.cspecifications, p.cspecifications)) as cspecifications,
           max(d.cmemo)                                        as cmemo,
           sum(d.iquantity)                                    as inum
    from dbo.outasn a
    join dbo.outasn_d d on d.id = a.id
    left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                       where bp.cpartnumber = d.cinvcode limit 1) p on true
    group by a.id, a.cticketcode, coalesce(d.cinvcode, '')
), s as (
    select t.id as cticketcode, coalesce(t.cinvcode, '') as cinvcode, sum(t.iquantity) as qty
    from dbo.temp_outbill_d t
    where coalesce(t.cstatus, '0') <> '5'
    group by t.id, coalesce(t.cinvcode, '')
), g as (
    select o.coutasnid, coalesce(od.cinvcode, '') as cinvcode, sum(od.inum) as qty
    from dbo.outassit o
    join dbo.outassit_d od on od.id = o.id
    where coalesce(o.cstatus, '0') <> '3'
    group by o.coutasnid, coalesce(od.cinvcode, '')
)
select l.cticketcode,
       l.cinvcode,
       l.cinvname::varchar(200)                          as cinvname,
       l.inum::numeric(18,4)                             as inum,
       coalesce(s.qty, 0)::numeric(18,4)                 as yjnum,
       (l.inum - coalesce(s.qty, 0))::numeric(18,4)      as synum,
       l.cmemo::varchar(500)                             as cmemo,
       l.cspecifications::varchar(200)                   as cspecifications,
       (l.inum - coalesce(g.qty, 0))::numeric(18,4)      as wzynum
from l
left join s on s.cticketcode = l.cticketcode and s.cinvcode = l.cinvcode
left join g on g.coutasnid = l.asnid and g.cinvcode = l.cinvcode;

-- Guide lines with what is scanned on them. EF key ids (outassit_d.ids); cticketcode = the guide's
-- number, asncticketcode = the notice's number.
drop view if exists dbo.v_pda_outassit_all cascade;
create view dbo.v_pda_outassit_all as
select d.ids,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                 as cinvname,
       d.cpositioncode,
       d.cposition,
       d.inum::numeric(18,4)                                           as inum,
       coalesce(t.qty, 0)::numeric(18,4)                               as yjnum,
       (d.inum - coalesce(t.qty, 0))::numeric(18,4)                    as synum,
       coalesce(d.cspecifications, p.cspecifications)::varchar(200)    as cspecifications,
       s.cticketcode,
       a.cticketcode                                                   as asncticketcode
from dbo.outassit_d d
join dbo.outassit s on s.id = d.id
join dbo.outasn a on a.id = s.coutasnid
left join lateral (select sum(x.iquantity) as qty
                   from dbo.temp_outbill_d x
                   where x.id = a.cticketcode
                     and x.outassitcticketcode = s.cticketcode
                     and x.cpositioncode = d.cpositioncode
                     and x.cinvcode = d.cinvcode
                     and coalesce(x.cso, '') = coalesce(d.sourcecode, '')
                     and coalesce(x.cstatus, '0') <> '5') t on true
left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- Scanned (not revoked) outbound temp rows. EF key ids; id = the notice's number.
drop view if exists dbo.v_pda_querytemp_outbill_d cascade;
create view dbo.v_pda_querytemp_outbill_d as
select t.ids,
       t.id,
       t.cinvcode,
       coalesce(t.cinvname, p.cpartname)::varchar(200)                 as cinvname,
       t.cinvbarcode,
       t.datecode::varchar(50)                                         as datecode,
       t.cpositioncode,
       t.cposition,
       t.iquantity::numeric(18,4)                                      as iquantity,
       t.sntype::numeric(18,0)                                         as sntype,
       coalesce(t.cspecifications, p.cspecifications)::varchar(200)    as cspecifications
from dbo.temp_outbill_d t
left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                   where bp.cpartnumber = t.cinvcode limit 1) p on true
where coalesce(t.cstatus, '0') <> '5';

-- 暂存出库 list: open notices. EF key id; itype as a number.
drop view if exists dbo.v_pda_temporaryoutlist cascade;
create view dbo.v_pda_temporaryoutlist as
select a.id,
       a.cerpcode,
       a.cticketcode,
       coalesce(a.cstatus, '0')::varchar(10)                                  as cstatus,
       (case when a.itype ~ '^[0-9]+(\.[0-9]+)?$' then a.itype::numeric(18,0) else 0 end)::numeric(18,0) as itype,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = a.itype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = a.itype))::varchar(200) as typename,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'OUTASN' and sp.flag_id = coalesce(a.cstatus, '0'))::varchar(200) as statusname,
       a.ccreateownercode
from dbo.outasn a
where coalesce(a.cstatus, '0') in ('0', '1');

-- 暂存出库 items: one row per notice line; qty = ordered minus the temp rows on that line.
-- EF key ids; id = outasn.id.
drop view if exists dbo.v_pda_temporaryoutitems cascade;
create view dbo.v_pda_temporaryoutitems as
select d.ids,
       d.id,
       a.cerpcode,
       a.cticketcode,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)    as cinvname,
       d.iquantity::numeric(18,4)                         as iquantity,
       d.cerpcodeline,
       d.lineid,
       (d.iquantity - coalesce(t.qty, 0))::numeric(18,4)  as qty
from dbo.outasn_d d
join dbo.outasn a on a.id = d.id
left join (select x.asn_d_ids, sum(x.iquantity) as qty
           from dbo.temp_outbill_d x
           where coalesce(x.cstatus, '0') <> '5' and x.asn_d_ids is not null
           group by x.asn_d_ids) t on t.asn_d_ids = d.ids
left join lateral (select bp.cpartname from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- 出库单拣货 list: out bills not yet picked (cstatus 0/1). EF key id; otype = type name,
-- otypeid = type code as a number.
drop view if exists dbo.v_pda_queryoutbill cascade;
create view dbo.v_pda_queryoutbill as
select b.id,
       b.cerpcode,
       b.cticketcode,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = b.otype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = b.otype))::varchar(200) as otype,
       (case when b.otype ~ '^[0-9]+(\.[0-9]+)?$' then b.otype::numeric(18,0) else 0 end)::numeric(18,0) as otypeid,
       coalesce(b.dindate, timestamp '1900-01-01')                            as dindate,
       coalesce(b.cstatus, '0')::varchar(10)                                  as cstatus,
       b.palletcode
from dbo.outbill b
where coalesce(b.cstatus, '0') in ('0', '1');

-- 出库交接 list (SearchOutBillDeliverList, joined to UserFunction on otype): out bills not yet
-- delivered (cstatus <> '3') of notices that are not merged ones. outcticketcode = the notice's
-- number (temp_outbill_d.id).
drop view if exists dbo.v_pda_outbilldeliverlist cascade;
create view dbo.v_pda_outbilldeliverlist as
select b.id,
       b.cticketcode,
       b.cerpcode,
       coalesce(b.cso, a.cso)::varchar(50)   as cso,
       b.outasncticketcode                   as outcticketcode,
       b.otype
from dbo.outbill b
left join dbo.outasn a on a.cticketcode = b.outasncticketcode
where coalesce(b.cstatus, '0') <> '3'
  and coalesce(a.mergeflag, '0') <> '1';

-- 合并出库交接 list: the same for out bills of merged notices (mergeflag '1').
drop view if exists dbo.v_pda_mergeoutbilldeliverlist cascade;
create view dbo.v_pda_mergeoutbilldeliverlist as
select b.id,
       b.cticketcode,
       b.cerpcode,
       coalesce(b.cso, a.cso)::varchar(50)   as cso,
       b.outasncticketcode                   as outcticketcode,
       b.otype
from dbo.outbill b
join dbo.outasn a on a.cticketcode = b.outasncticketcode
where coalesce(b.cstatus, '0') <> '3'
  and a.mergeflag = '1';

-- Out bill lines for hand-over (SearchOutBillItems: vl.ID = outbill.id). yfnum = to deliver,
-- yjfsl = handed over (out_handover), ccjfsl = still to hand over, total = yfnum.
drop view if exists dbo.v_pda_outbill_items cascade;
create view dbo.v_pda_outbill_items as
select d.ids,
       d.id,
       coalesce((select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTBILL_D' and sp.flag_id = coalesce(d.cstatus, '0')),
                coalesce(d.cstatus, '0'))::varchar(200)                  as status,
       d.cinvcode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                   as cinvname,
       d.iquantity::numeric(18,4)                                        as yfnum,
       d.iquantity::numeric(18,4)                                        as iquantity,
       coalesce(h.qty, 0)::numeric(18,4)                                 as yjfsl,
       coalesce(d.line_qty, 0)::numeric(18,4)                            as line_qty,
       d.iquantity::numeric(18,4)                                        as total,
       (d.iquantity - coalesce(h.qty, 0))::numeric(18,4)                 as ccjfsl
from dbo.outbill_d d
left join (select x.outbill_d_id, sum(x.qty) as qty from dbo.out_handover x
           group by x.outbill_d_id) h on h.outbill_d_id = d.ids
left join lateral (select bp.cpartname from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- =============================================================================================
-- Allocation (allocate / allocate_d / stock_allo_scan_d)
-- =============================================================================================

-- 调拨单 list: open allocations (cstatus 0/1). EF key cticketcode; cinvcode = the parts of its
-- lines, comma-separated (so the part search with Contains finds it); critical_part '1' if a line
-- is a critical part.
drop view if exists dbo.v_pda_allocatelist cascade;
create view dbo.v_pda_allocatelist as
select al.cticketcode,
       al.cerpcode,
       al.coperatorname,
       al.ccreateownercode,
       to_char(al.dcreatetime, 'YYYY-MM-DD HH24:MI:SS')::varchar(30)                      as dcreatetime,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'ALLOCATE' and sp.flag_id = coalesce(al.cstatus, '0'))::varchar(200) as flag_name,
       al.allotype,
       coalesce(al.special, 0)::numeric(18,4)                                              as special,
       (case when exists (select 1 from dbo.allocate_d d join dbo.base_part bp on bp.cpartnumber = d.cinvcode
                          where d.id = al.id and bp.critical_part = 1) then '1' else '0' end)::varchar(10) as critical_part,
       (select string_agg(distinct d.cinvcode, ',') from dbo.allocate_d d where d.id = al.id)::varchar(2000) as cinvcode
from dbo.allocate al
where coalesce(al.cstatus, '0') in ('0', '1');

-- Allocation lines: to move (iquantity), scanned (yjnum), left (synum). EF key ids.
drop view if exists dbo.v_pda_allocate_d cascade;
create view dbo.v_pda_allocate_d as
select d.cinvcode,
       d.iquantity::numeric(18,4)                                        as iquantity,
       al.cticketcode,
       coalesce(s.qty, 0)::numeric(18,4)                                 as yjnum,
       d.cpositioncode,
       d.ctopositioncode,
       coalesce(d.cinvname, p.cpartname)::varchar(200)                   as cinvname,
       d.id,
       d.ids,
       (case when coalesce(p.critical_part, 0) = 1 then '1' else '0' end)::varchar(10) as critical_part,
       (d.iquantity - coalesce(s.qty, 0))::numeric(18,4)                 as synum
from dbo.allocate_d d
join dbo.allocate al on al.id = d.id
left join (select x.allo_ids, sum(x.iquantity) as qty from dbo.stock_allo_scan_d x
           group by x.allo_ids) s on s.allo_ids = d.ids
left join lateral (select bp.cpartname, bp.critical_part from dbo.base_part bp
                   where bp.cpartnumber = d.cinvcode limit 1) p on true;

-- Allocation lines for the scan page. EF key ids.
drop view if exists dbo.v_pda_allocate_editshow cascade;
create view dbo.v_pda_allocate_editshow as
select d.ids,
       d.id,
       d.cinvcode,
       d.cpositioncode,
       d.ctopositioncode,
       d.iquantity::numeric(18,4)                            as iquantity,
       al.cticketcode,
       coalesce(s.qty, 0)::numeric(18,4)                     as yjsl,
       (d.iquantity - coalesce(s.qty, 0))::numeric(18,4)     as synum
from dbo.allocate_d d
join dbo.allocate al on al.id = d.id
left join (select x.allo_ids, sum(x.iquantity) as qty from dbo.stock_allo_scan_d x
           group by x.allo_ids) s on s.allo_ids = d.ids;

-- Allocation lines still to scan (BaseQuery.ScanInAllocateInfo: by cticketcode or IDS).
drop view if exists dbo.v_scaninallocateinfo cascade;
create view dbo.v_scaninallocateinfo as
select d.cinvcode,
       d.cpositioncode,
       d.ctopositioncode,
       d.iquantity::numeric(18,4)                            as iquantity,
       d.ids,
       d.id,
       al.cticketcode,
       coalesce(s.qty, 0)::numeric(18,4)                     as yjsl,
       (d.iquantity - coalesce(s.qty, 0))::numeric(18,4)     as synum
from dbo.allocate_d d
join dbo.allocate al on al.id = d.id
left join (select x.allo_ids, sum(x.iquantity) as qty from dbo.stock_allo_scan_d x
           group by x.allo_ids) s on s.allo_ids = d.ids
where d.iquantity - coalesce(s.qty, 0) > 0;

-- Allocation scans. EF key id; cticketcode = the allocation's number.
drop view if exists dbo.v_pda_stock_allo_scan_d cascade;
create view dbo.v_pda_stock_allo_scan_d as
select coalesce(x.cinvcode, d.cinvcode)::varchar(50)              as cinvcode,
       x.iquantity::numeric(18,4)                                 as iquantity,
       coalesce(x.cpositioncode, d.cpositioncode)::varchar(50)    as cpositioncode,
       coalesce(x.ctopositioncode, d.ctopositioncode)::varchar(50) as ctopositioncode,
       x.csn,
       x.cdatecode::numeric(18,0)                                 as cdatecode,
       x.id,
       coalesce(x.cticketcode, al.cticketcode)::varchar(50)       as cticketcode
from dbo.stock_allo_scan_d x
left join dbo.allocate_d d on d.ids = x.allo_ids
left join dbo.allocate al on al.id = d.id;

-- =============================================================================================
-- Stock
-- =============================================================================================

-- 库存查询 (GetStockQueryList; SN search goes through stock_current_sn). sn = its SNs, comma-separated.
drop view if exists dbo.pda_v_stockquery cascade;
create view dbo.pda_v_stockquery as
select sc.id,
       sc.cwarehousecode,
       sc.cpositioncode,
       sc.cinvcode,
       sc.iqty::numeric(18,4)                                                          as iqty,
       (select bp.calias from dbo.base_part bp where bp.cpartnumber = sc.cinvcode limit 1)::varchar(200) as calias,
       (select string_agg(sn.sncode, ',') from dbo.stock_current_sn sn where sn.stock_id = sc.id)::varchar(4000) as sn
from dbo.stock_current sc;

-- 库存重排 scans (GetStockResetList, filtered by userno). sntype = the SN type's name, typecode its
-- code; weeks = ISO year-week of the date code (yyMMdd).
drop view if exists dbo.pda_v_stockreset cascade;
create view dbo.pda_v_stockreset as
select r.ids,
       r.sncode,
       coalesce(r.datecode, 0)::numeric(18,0)                                as datecode,
       r.sn_qty::numeric(18,4)                                               as sn_qty,
       coalesce((select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'SNTYPE' and sp.flag_id = r.sntype::varchar),
                r.sntype::varchar)::varchar(200)                             as sntype,
       r.sntype::numeric(18,0)                                               as typecode,
       (case when lpad(r.datecode::varchar, 6, '0') ~ '^[0-9]{2}(0[1-9]|1[0-2])[0-9]{2}$'
             then to_char(make_date(2000 + substr(lpad(r.datecode::varchar, 6, '0'), 1, 2)::int,
                                    substr(lpad(r.datecode::varchar, 6, '0'), 3, 2)::int, 1)
                          + (substr(lpad(r.datecode::varchar, 6, '0'), 5, 2)::int - 1), 'IYYY-IW')
        end)::varchar(20)                                                    as weeks,
       r.cpositioncode,
       r.cinvcode,
       r.createuser                                                          as userno
from dbo.temp_stock_snreset r;

-- SN stock by position, part and date code (GetStockInfoList); a stock row without SN rows counts
-- with its own quantity and date code.
drop view if exists dbo.pda_v_snpdstockinfo cascade;
create view dbo.pda_v_snpdstockinfo as
select coalesce(sn.datecode, sc.datecode, 0)::numeric(18,0)   as datecode,
       sum(coalesce(sn.qty, sc.iqty))::numeric(18,4)          as qty,
       sc.cpositioncode,
       sc.cinvcode
from dbo.stock_current sc
left join dbo.stock_current_sn sn on sn.stock_id = sc.id
group by coalesce(sn.datecode, sc.datecode, 0), sc.cpositioncode, sc.cinvcode;

-- 暂存区调拨 list: stock rows on positions of temporary areas (base_area.is_temporary_area '1').
-- EF key id (stock_current.id); cstatus = stock_current.allo_status as a number (0 未处理, 1 已确认).
drop view if exists dbo.v_pda_temporaryallolist cascade;
create view dbo.v_pda_temporaryallolist as
select sc.id,
       sc.cpositioncode,
       sc.cinvcode,
       coalesce(sc.cinvname, (select bp.cpartname from dbo.base_part bp
                               where bp.cpartnumber = sc.cinvcode limit 1))::varchar(200) as cinvname,
       sc.iqty::numeric(18,4)                                                  as iqty,
       sc.palletcode,
       (case when sc.allo_status = '1' then 1 else 0 end)::integer             as cstatus
from dbo.stock_current sc
where sc.iqty > 0
  and exists (select 1
              from dbo.base_cargospace c
              join dbo.base_area ar on ar.id = c.cdefine1
              where c.cpositioncode = sc.cpositioncode
                and ar.is_temporary_area = '1');

-- =============================================================================================
-- Mixing / called material (outmixed / outmixed_d)
-- =============================================================================================

-- 配料单 list. EF key id; flag_id = the order's status, otype as a number, calias = the finished
-- part's alias, iqty = pieces to mix.
drop view if exists dbo.v_pda_outmixedlist cascade;
create view dbo.v_pda_outmixedlist as
select m.id,
       m.mixedcode,
       m.erpcode,
       (case when m.otype ~ '^[0-9]+(\.[0-9]+)?$' then m.otype::numeric(18,0) else 0 end)::numeric(18,0) as otype,
       m.outcticketcode,
       (select bp.calias from dbo.base_part bp where bp.cpartnumber = m.fg_cinvcode limit 1)::varchar(200) as calias,
       m.fg_cinvcode,
       m.fg_qty::numeric(18,4)                                                  as fg_qty,
       coalesce(m.cstatus, '0')::varchar(10)                                    as flag_id,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'OUTMIXED' and sp.flag_id = coalesce(m.cstatus, '0'))::varchar(200) as flag_name,
       m.wo,
       m.creatertime,
       m.iqty
from dbo.outmixed m;

-- 配料单明细 with the order. EF key ids (outmixed_d.ids); flag_id / mixstatusname = the order's
-- status, outmixed_dcstatus / outmixed_dcstatusname = the line's.
drop view if exists dbo.v_pda_outmixed_dlist cascade;
create view dbo.v_pda_outmixed_dlist as
select m.id,
       m.mixedcode,
       m.erpcode,
       (case when m.otype ~ '^[0-9]+(\.[0-9]+)?$' then m.otype::numeric(18,0) end)::numeric(18,0) as otype,
       m.outcticketcode,
       (select bp.calias from dbo.base_part bp where bp.cpartnumber = m.fg_cinvcode limit 1)::varchar(200) as calias,
       m.fg_cinvcode,
       m.fg_qty::numeric(18,4)                                                  as fg_qty,
       coalesce(m.cstatus, '0')::varchar(10)                                    as flag_id,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'OUTMIXED' and sp.flag_id = coalesce(m.cstatus, '0'))::varchar(200) as flag_name,
       d.ids,
       d.cinvcode,
       coalesce(d.cinvname, (select bp.cpartname from dbo.base_part bp
                              where bp.cpartnumber = d.cinvcode limit 1))::varchar(200) as cinvname,
       d.cinvbarcode,
       d.qty::numeric(18,4)                                                     as qty,
       d.remark,
       coalesce(d.cstatus, '0')::varchar(10)                                    as cstatus,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'OUTMIXED' and sp.flag_id = coalesce(m.cstatus, '0'))::varchar(200) as mixstatusname,
       d.agvsite,
       m.wo,
       d.creatertime,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'OUTMIXED_D' and sp.flag_id = coalesce(d.cstatus, '0'))::varchar(200) as outmixed_dcstatusname,
       coalesce(d.cstatus, '0')::varchar(10)                                    as outmixed_dcstatus,
       m.iqty
from dbo.outmixed_d d
join dbo.outmixed m on m.id = d.id;

-- 已出去返架 by ERP number and out type. EF key (erpcode, otype).
--   sumqty total on the mixing lines, ymixedqty done (line cstatus '2'), wmixedqty not done,
--   kmixedqty still free to mix (line cstatus '0'/'1'), kjfqty to return to shelf (lines of
--   finished orders, order cstatus '2', that are not done).
drop view if exists dbo.v_outmixed_jf_list cascade;
create view dbo.v_outmixed_jf_list as
with g as (
    select coalesce(m.erpcode, '') as erpcode,
           (case when m.otype ~ '^[0-9]+(\.[0-9]+)?$' then m.otype::numeric(18,0) else 0 end)::numeric(18,0) as otype,
           max(m.otype) as otypecode,
           sum(coalesce(d.qty, 0)) as sumqty,
           sum(case when d.cstatus = '2' then coalesce(d.qty, 0) else 0 end) as ymixedqty,
           sum(case when coalesce(d.cstatus, '0') in ('0', '1') then coalesce(d.qty, 0) else 0 end) as kmixedqty,
           sum(case when m.cstatus = '2' and coalesce(d.cstatus, '0') <> '2' then coalesce(d.qty, 0) else 0 end) as kjfqty
    from dbo.outmixed m
    left join dbo.outmixed_d d on d.id = m.id
    group by coalesce(m.erpcode, ''),
             (case when m.otype ~ '^[0-9]+(\.[0-9]+)?$' then m.otype::numeric(18,0) else 0 end)::numeric(18,0)
)
select row_number() over (order by g.erpcode, g.otype)                         as rownum,
       g.erpcode,
       g.otype,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = g.otypecode),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = g.otypecode))::varchar(200) as otypename,
       g.sumqty::numeric(18,4)                                                 as sumqty,
       g.ymixedqty::numeric(18,4)                                              as ymixedqty,
       (g.sumqty - g.ymixedqty)::numeric(18,4)                                 as wmixedqty,
       g.kmixedqty::numeric(18,4)                                              as kmixedqty,
       g.kjfqty::numeric(18,4)                                                 as kjfqty
from g;

-- 已出去返架明细: quantity per mixing order and barcode. EF key (id, cinvbarcode).
drop view if exists dbo.v_outmixed_jf_detials_list cascade;
create view dbo.v_outmixed_jf_detials_list as
with g as (
    select m.id,
           max(m.erpcode) as erpcode,
           max(m.otype) as otypecode,
           max(m.mixedcode) as mixedcode,
           coalesce(d.cinvbarcode, '') as cinvbarcode,
           sum(d.qty) as sumqty
    from dbo.outmixed m
    join dbo.outmixed_d d on d.id = m.id
    group by m.id, coalesce(d.cinvbarcode, '')
)
select row_number() over (order by g.erpcode, g.mixedcode, g.cinvbarcode)     as rownum,
       g.id,
       g.erpcode::varchar(200)                                                 as erpcode,
       (case when g.otypecode ~ '^[0-9]+(\.[0-9]+)?$' then g.otypecode::numeric(18,0) else 0 end)::numeric(18,0) as otype,
       g.mixedcode::varchar(50)                                                as mixedcode,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = g.otypecode),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = g.otypecode))::varchar(200) as otypename,
       g.cinvbarcode::varchar(200)                                             as cinvbarcode,
       g.sumqty::numeric(18,4)                                                 as sumqty
from g;

-- 快速混盘: the lines of mixing orders that are not done, by pallet. EF key ids (outmixed_d.ids);
-- cticketcode = the mixing number, cpositioncode / cposition = the PLC target position.
drop view if exists dbo.v_quickmixed cascade;
create view dbo.v_quickmixed as
select m.id,
       d.ids,
       m.erpcode                                                                as cerpcode,
       m.mixedcode                                                              as cticketcode,
       d.palletcode,
       d.qty::numeric(18,4)                                                     as qty,
       d.cpositioncode,
       (select c.cposition from dbo.base_cargospace c
         where c.cpositioncode = d.cpositioncode limit 1)::varchar(200)         as cposition,
       d.cinvbarcode,
       d.cinvcode,
       coalesce(d.cinvname, (select bp.cpartname from dbo.base_part bp
                              where bp.cpartnumber = d.cinvcode limit 1))::varchar(200) as cinvname,
       (case when m.otype ~ '^[0-9]+(\.[0-9]+)?$' then m.otype::numeric(18,0) else 0 end)::numeric(18,0) as otype,
       coalesce((select max(t.typename) from dbo.outtype t where t.cerpcode = m.otype),
                (select max(sp.flag_name) from dbo.sys_parameter sp
                  where sp.flag_type = 'OUTTYPE' and sp.flag_id = m.otype))::varchar(200) as otypename
from dbo.outmixed_d d
join dbo.outmixed m on m.id = d.id
where coalesce(m.cstatus, '0') <> '2'
  and coalesce(d.cstatus, '0') <> '2';

-- =============================================================================================
-- Sites and WCS tasks
-- =============================================================================================

-- Sites (GetAllEndSite / GetAllEndLineSite by agvsitetype). EF key ids: here the site row's own
-- id, so that it is unique (in the table, ids names the line, base_craneconfig.id).
drop view if exists dbo.v_pda_base_craneconfig_detiallist cascade;
create view dbo.v_pda_base_craneconfig_detiallist as
select d.id,
       d.craneid,
       d.siteid,
       d.sitename,
       d.sitetype,
       d.flag,
       d.createtime,
       d.createuser,
       d.updateuser,
       d.updatetime,
       d.defulsite,
       d.format,
       d.remark,
       d.id            as ids,
       d.relationsite,
       d.iswhole,
       d.ismonitor,
       d.plcregion,
       d.discontinueuser,
       d.discontinuetime,
       d.storey,
       d.storeylimit,
       d.agvsite,
       d.rgvsite,
       d.agvsitetype,
       d.storagesite,
       d.yorderby,
       d.is_occupy,
       d.is_default_in,
       d.monitortype
from dbo.base_craneconfig_detial d
where coalesce(d.flag, '0') = '0';

-- WCS任务处理情况: the WCS tasks (cmd_mst). EF key id; cstatus = cmdsts; cdefiend1 target
-- position, cdefiend2 priority, cdefiend3 send time.
drop view if exists dbo.v_wcs_taskprocess cascade;
create view dbo.v_wcs_taskprocess as
select c.id,
       c.cticketcode,
       c.packageno,
       c.tasktype,
       coalesce(c.cmdsts, '0')::varchar(10)                                     as cstatus,
       c.sourcecode,
       c.targetcode                                                             as cdefiend1,
       c.priority                                                               as cdefiend2,
       to_char(c.senddate, 'YYYY-MM-DD HH24:MI:SS')::varchar(30)                as cdefiend3,
       c.createtime,
       c.createuser,
       c.remark,
       c.updatedtime,
       c.steps,
       c.beginsiteid,
       c.endsiteid,
       (select max(sp.flag_name) from dbo.sys_parameter sp
         where sp.flag_type = 'CMDSTS' and sp.flag_id = coalesce(c.cmdsts, '0'))::varchar(200) as statusname
from dbo.cmd_mst c;
