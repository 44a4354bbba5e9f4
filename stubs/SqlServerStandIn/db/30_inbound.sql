-- 30_inbound.sql: inbound receipts (issues 6 and 7): arrival notices, auxiliary material receipt and
-- put-away scanning, inbound with move tasks, pallet and box picking, serial numbers, inbound revoke,
-- and the CheckData checks of the INASSITEdit page. Loads after 20_views.sql; re-runnable.
--
-- Conventions these functions share:
--   * a scan is a dbo.temp_inbill_d row: id = cdefine2 = the notice's cticketcode, cstatus '0' scanned,
--     '1' submitted (inbillcticketcode = the inbound bill), '5' revoked; asn_d_ids = the notice line,
--     inassit_ids = the guide line, cinvbarcode = the scanned SN / box code, palletcode = the pallet
--     (in box mode, SYS_CONFIG 120003 = '1', the box code).
--   * a label (SN, box code) reads  <cinvcode>[+<quantity>[+<datecode yyMMdd>[+<serial>]]] (the box label of
--     Fun_CheckCinvBarCode in 40_allocate_temporary.sql, with a serial to tell boxes apart); a code that is
--     already in stock (stock_current_sn.sncode) or scanned (temp_inbill_d.cinvbarcode) takes its part from
--     there. dbo.fun_inbound_labelinfo(sn, '2') gives the part, '1' the date code, '3' the quantity.
--   * used from other files: dbo.Fun_SN_Analyzing and dbo.Fun_CheckOutPickBoxData (GetPickInfoBySN,
--     CheckPickInfoBoxData) of 50_outbound.sql, which read SNs / boxes in stock; dbo.Fun_CreateNo
--     (the INBILL number of INAssitSubmit) of 40_allocate_temporary.sql.
--   * check functions answer '' (or 'OK' / '0' where their caller reads that) when the input fits and the
--     message to show otherwise.
set search_path = dbo, tsql, pg_catalog, public;
set client_min_messages = warning;

-- ---------------------------------------------------------------------------------------------
-- Settings the inbound code reads
-- ---------------------------------------------------------------------------------------------
insert into dbo.sys_config (code, config_value, config_name)
select v.code, v.config_value, v.config_name
from (values ('120003', '0', '入库/出库按箱模式 (1 箱, 0 栈板)'),
             ('145001', '0', '尾箱入库 (1 启用)'),
             ('500002', '0', '入库指引单可总收货 (1 启用)'),
             ('100100', 'yyMMdd', 'DateCode 格式'),
             ('140114', '1', '入库序列号收集 (1 启用)'),
             ('140115', '1', '出库序列号收集 (1 启用)')) v(code, config_value, config_name)
where not exists (select 1 from dbo.sys_config c where c.code = v.code);

insert into dbo.sys_parameter (flag_type, flag_id, flag_name, sortid)
select v.flag_type, v.flag_id, v.flag_name, v.sortid
from (values ('TEMP_INBILL_D', '0', '已扫描', 1),
             ('TEMP_INBILL_D', '1', '已提交', 2),
             ('TEMP_INBILL_D', '2', '已上架', 3),
             ('TEMP_INBILL_D', '5', '已撤销', 4),
             ('WORKTYPE', '1', '采购入库', 1)) v(flag_type, flag_id, flag_name, sortid)
where not exists (select 1 from dbo.sys_parameter p where p.flag_type = v.flag_type and p.flag_id = v.flag_id);

-- 入库单 (PROC_CREATEINBILLHEAD): the inbound bill head a submit creates over the scanned rows.
create table if not exists dbo.inbill (
    id          varchar(50) primary key,
    cticketcode varchar(50) not null unique,            -- Fun_CreateNo('INBILL')
    casnid      varchar(50),                            -- inasn.id
    asncode     varchar(50),                            -- inasn.cticketcode
    cerpcode    varchar(200),
    itype       varchar(50),
    worktype    varchar(50),
    cstatus     varchar(10) default '0',
    iquantity   numeric(18,4) not null default 0,
    ccreateuser varchar(50),
    dcreatetime timestamp default localtimestamp
);

-- ---------------------------------------------------------------------------------------------
-- Numbers and labels
-- ---------------------------------------------------------------------------------------------
-- What an inbound label says (flag '2': part, '1': date code, '3': quantity); a message (Chinese)
-- when the label cannot be read. (dbo.Fun_SN_Analyzing of 50_outbound.sql reads SNs in stock only.)
create or replace function dbo.fun_inbound_labelinfo(p_sn varchar, p_flag varchar) returns varchar
language plpgsql stable as $$
declare
    v_sn   varchar := trim(coalesce(p_sn, ''));
    v_part varchar;
    v_date varchar;
    v_qty  varchar;
begin
    if v_sn = '' then
        return '条码不能为空!';
    end if;
    select c.cinvcode, s.datecode::varchar, s.qty::varchar into v_part, v_date, v_qty
    from dbo.stock_current_sn s join dbo.stock_current c on c.id = s.stock_id
    where s.sncode = v_sn order by s.createtime desc limit 1;
    if v_part is null then
        select t.cinvcode, t.datecode::varchar, t.iquantity::varchar into v_part, v_date, v_qty
        from dbo.temp_inbill_d t
        where t.cinvbarcode = v_sn and coalesce(t.cstatus, '0') <> '5' order by t.dindate desc limit 1;
    end if;
    if v_part is null then
        v_part := split_part(v_sn, '+', 1);
        v_qty  := nullif(split_part(v_sn, '+', 2), '');
        v_date := nullif(split_part(v_sn, '+', 3), '');
        if not exists (select 1 from dbo.base_part p where p.cpartnumber = v_part and coalesce(p.cstatus, '0') = '0') then
            return '条码' || v_sn || '解析不到物料!';
        end if;
    end if;
    if p_flag = '1' then
        return case when v_date ~ '^\d{6}$' then v_date else to_char(localtimestamp, 'YYMMDD') end;
    elsif p_flag = '3' then
        return case when v_qty ~ '^\d+(\.\d+)?$' then v_qty else '0' end;
    end if;
    return v_part;
end $$;

-- BaseQuery.GetDateCode (CheckData/GetDateCode): the date code of a label.
create or replace function dbo.fun_checksncode(p_sn varchar, p_flag varchar) returns varchar
language sql stable as $$
    select case when coalesce(trim(p_sn), '') = '' then ''
                when dbo.fun_inbound_labelinfo(p_sn, '2') ~ '[一-龥]' then dbo.fun_inbound_labelinfo(p_sn, '2')
                else dbo.fun_inbound_labelinfo(p_sn, coalesce(nullif(p_flag, ''), '1')) end
$$;

-- dbo.Get_InAsnCode(code, pallet): the notice number (InAsn...) a document code (notice or ERP number)
-- or a merged pallet belongs to; a message when the pallet is taken by another notice or nothing fits.
create or replace function dbo.get_inasncode(p_code varchar, p_pallet varchar) returns varchar
language plpgsql stable as $$
declare
    v_code   varchar := trim(coalesce(p_code, ''));
    v_pallet varchar := trim(coalesce(p_pallet, ''));
    v_asn    varchar;
    v_other  varchar;
begin
    select a.cticketcode into v_asn from dbo.inasn a
    where a.cticketcode = v_code or (v_code <> '' and a.cerpcode = v_code)
    order by (a.cticketcode = v_code) desc, a.dcreatetime desc limit 1;
    if v_pallet <> '' then
        select t.id into v_other from dbo.temp_inbill_d t
        where t.palletcode = v_pallet and coalesce(t.cstatus, '0') not in ('2', '5')
          and t.id is distinct from v_asn limit 1;
        if v_other is not null then
            return '托盘' || v_pallet || '已被入库通知单' || v_other || '使用!';
        end if;
        if v_asn is null then
            select m.inasncode_pallet into v_asn from dbo.in_merge_pallete m
            where m.palletcode = v_pallet and m.cstatus = '0' limit 1;
        end if;
    end if;
    if v_asn is null then
        return '入库通知单' || v_code || '不存在!';
    end if;
    return v_asn;
end $$;

-- ---------------------------------------------------------------------------------------------
-- CheckData checks of the put-away page (INASSITEdit)
-- ---------------------------------------------------------------------------------------------

-- The label's part checked against a guide line (ids) and not yet scanned; '' when it fits.
create or replace function dbo.fun_inbound_checklabel(p_sn varchar, p_casetype varchar, p_ids varchar)
returns varchar language plpgsql stable as $$
declare
    v_sn   varchar := trim(coalesce(p_sn, ''));
    v_part varchar;
    v_line varchar;
begin
    if v_sn = '' then
        return 'SN不能为空!';
    end if;
    v_part := dbo.fun_inbound_labelinfo(v_sn, '2');
    if v_part ~ '[一-龥]' then
        return v_part;
    end if;
    if coalesce(p_ids, '') <> '' then
        select d.cinvcode into v_line from dbo.inassit_d d where d.ids = p_ids;
        if v_line is not null and v_line <> v_part then
            return 'SN中的物料' || v_part || '与指引单物料' || v_line || '不一致!';
        end if;
    end if;
    if exists (select 1 from dbo.temp_inbill_d t where t.cinvbarcode = v_sn and coalesce(t.cstatus, '0') <> '5') then
        return coalesce(p_casetype, '') || 'SN' || v_sn || '已扫描!';
    end if;
    return '';
end $$;

-- BaseQuery.CheckSN20: an 18- or 20-character SN, its part on the guide line, not scanned yet.
drop function if exists dbo.fun_check20sn(varchar, varchar, varchar, varchar, int);
create or replace function dbo.fun_check20sn(p_sncode varchar, p_casetype varchar, p_invcode varchar, p_ids varchar, p_bz int)
returns varchar language plpgsql stable as $$
begin
    if length(trim(coalesce(p_sncode, ''))) not in (0, 18, 20) and position('+' in p_sncode) = 0 then
        return 'SN' || p_sncode || '长度应为18位或20位!';
    end if;
    return dbo.fun_inbound_checklabel(p_sncode, p_casetype, p_ids);
end $$;

-- BaseQuery.CheckSN50 (辅到货 SN): the label's part on the guide line, not scanned, not in stock yet.
drop function if exists dbo.fun_checksn(varchar, varchar, varchar, varchar, varchar);
create or replace function dbo.fun_checksn(p_sncode varchar, p_casetype varchar, p_invcode varchar, p_ids varchar, p_bz varchar)
returns varchar language plpgsql stable as $$
declare
    v_msg varchar;
begin
    v_msg := dbo.fun_inbound_checklabel(p_sncode, p_casetype, p_ids);
    if v_msg <> '' then
        return v_msg;
    end if;
    if exists (select 1 from dbo.stock_current_sn s where s.sncode = trim(p_sncode) and s.qty > 0 and coalesce(s.cstatus, '0') = '0') then
        return 'SN' || trim(p_sncode) || '已在库存中!';
    end if;
    return '';
end $$;

-- BaseQuery.CheckSN75 (FUN_CheckAllocateData(sn,'','','','','',0,caseType)): the SN is in stock with a
-- quantity that is not allocated yet; '' when it is.
create or replace function dbo.fun_checkallocatedata(p_sn varchar, p_cinvcode varchar, p_position varchar, p_toposition varchar,
                                                     p_cticketcode varchar, p_userno varchar, p_qty numeric, p_casetype varchar)
returns varchar language plpgsql stable as $$
declare
    v_sn  varchar := trim(coalesce(p_sn, ''));
    v_qty numeric;
    v_allo varchar;
begin
    if v_sn = '' then
        return 'SN不能为空!';
    end if;
    select sum(s.qty), max(c.allo_status) into v_qty, v_allo
    from dbo.stock_current_sn s join dbo.stock_current c on c.id = s.stock_id
    where s.sncode = v_sn and coalesce(s.cstatus, '0') = '0';
    if coalesce(v_qty, 0) <= 0 then
        return coalesce(p_casetype, '') || 'SN' || v_sn || '不在库存中!';
    end if;
    if v_allo = '1' then
        return coalesce(p_casetype, '') || 'SN' || v_sn || '没有可分配数量!';
    end if;
    if exists (select 1 from dbo.stock_allo_scan_d x where x.csn = v_sn and coalesce(x.cstatus, '0') = '0') then
        return coalesce(p_casetype, '') || 'SN' || v_sn || '已分配!';
    end if;
    return '';
end $$;

-- BaseQuery.CheckCinvCode: 'OK' when the part (bz '1': the part of a label) is on the guide of the
-- guide line idcode (or on the notice with ERP number erpcode); the message otherwise.
create or replace function dbo.fun_checkcinvcodemodify(p_erpcode varchar, p_idcode varchar, p_cinvcode varchar, p_bz varchar)
returns varchar language plpgsql stable as $$
declare
    v_part varchar := trim(coalesce(p_cinvcode, ''));
begin
    if v_part = '' then
        return '物料不能为空!';
    end if;
    if p_bz = '1' then
        v_part := dbo.fun_inbound_labelinfo(v_part, '2');
        if v_part ~ '[一-龥]' then
            return v_part;
        end if;
    end if;
    if exists (select 1 from dbo.inassit_d d
               where d.cinvcode = v_part
                 and d.id in (select x.id from dbo.inassit_d x where x.ids = p_idcode))
       or exists (select 1 from dbo.inasn a join dbo.inasn_d d on d.id = a.id
                  where coalesce(p_erpcode, '') <> '' and a.cerpcode = p_erpcode and d.cinvcode = v_part) then
        return 'OK';
    end if;
    return '物料' || v_part || '不在指引单中!';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Auxiliary receipt and put-away (issue 6)
-- ---------------------------------------------------------------------------------------------

-- Proc_Save_InBill_D (PDA/INAssitSave): one scan of a notice (P_Inasn_Code) on a guide line
-- (P_Inassit_ids) into a position: a temp_inbill_d row. Refuses an unknown notice, guide line, part or
-- position, a part other than the line's, a quantity beyond what is open, a scanned or stocked SN.
drop function if exists dbo.proc_save_inbill_d(varchar, varchar, varchar, varchar, varchar, varchar, varchar, numeric, numeric, varchar, varchar, varchar, varchar, varchar, int, varchar);
create or replace function dbo.proc_save_inbill_d(
    p_inasn_code varchar, p_inassit_ids varchar, p_cpositioncode varchar, p_sn varchar, p_snt varchar,
    p_datecode varchar, p_cinvcode varchar, p_qty numeric, p_iasnline numeric, p_bz varchar, p_userno varchar,
    p_inasnd_ids varchar, p_reservedfiled1 varchar, p_reservedfiled2 varchar,
    inout p_return_value int, inout errtext varchar, out return_value int)
language plpgsql as $$
declare
    v_asn   dbo.inasn%rowtype;
    v_line  dbo.inassit_d%rowtype;
    v_pos   dbo.base_cargospace%rowtype;
    v_part  varchar := trim(coalesce(p_cinvcode, ''));
    v_sn    varchar := nullif(trim(coalesce(p_sn, '')), '');
    v_open  numeric;
    v_asnd  varchar;
    v_msg   varchar;
begin
    select * into v_asn from dbo.inasn a where a.cticketcode = p_inasn_code;
    if v_asn.id is null then
        v_msg := '入库通知单' || coalesce(p_inasn_code, '') || '不存在!';
    elsif coalesce(v_asn.cstatus, '0') not in ('0', '1') then
        v_msg := '入库通知单' || p_inasn_code || '已完成或已关闭!';
    elsif v_part = '' then
        v_msg := '物料不能为空!';
    elsif coalesce(p_qty, 0) <= 0 then
        v_msg := '数量必须大于0!';
    elsif coalesce(trim(p_cpositioncode), '') = '' then
        v_msg := '储位不能为空!';
    end if;
    if v_msg is null then
        select * into v_pos from dbo.base_cargospace c where c.cpositioncode = trim(p_cpositioncode);
        if v_pos.id is null then
            v_msg := trim(p_cpositioncode) || '储位不存在!';
        elsif coalesce(v_pos.cstatus, '0') <> '0' then
            v_msg := '储位' || trim(p_cpositioncode) || '不是可用的状态!';
        end if;
    end if;
    if v_msg is null and coalesce(p_inassit_ids, '') <> '' then
        select d.* into v_line from dbo.inassit_d d join dbo.inassit s on s.id = d.id
        where d.ids = p_inassit_ids and s.casnid = v_asn.id;
        if v_line.ids is null then
            v_msg := '指引单明细' || p_inassit_ids || '不属于入库通知单' || p_inasn_code || '!';
        elsif v_line.cinvcode <> v_part then
            v_msg := '物料' || v_part || '与指引单物料' || v_line.cinvcode || '不一致!';
        else
            select v_line.inum - coalesce(sum(t.iquantity), 0) into v_open from dbo.temp_inbill_d t
            where t.inassit_ids = v_line.ids and coalesce(t.cstatus, '0') <> '5';
            v_asnd := v_line.asn_d_ids;
        end if;
    elsif v_msg is null then
        if not exists (select 1 from dbo.inasn_d d where d.id = v_asn.id and d.cinvcode = v_part) then
            v_msg := '物料' || v_part || '不在入库通知单' || p_inasn_code || '中!';
        else
            select sum(d.iquantity) - coalesce((select sum(t.iquantity) from dbo.temp_inbill_d t
                                                 where t.id = v_asn.cticketcode and t.cinvcode = v_part
                                                   and coalesce(t.cstatus, '0') <> '5'), 0)
              into v_open from dbo.inasn_d d where d.id = v_asn.id and d.cinvcode = v_part;
        end if;
    end if;
    if v_msg is null and p_qty > v_open then
        v_msg := '物料' || v_part || '扫描数量' || trim(to_char(p_qty, 'FM999999999990.####')) || '超出未收数量'
                 || trim(to_char(v_open, 'FM999999999990.####')) || '!';
    end if;
    if v_msg is null and v_sn is not null then
        if exists (select 1 from dbo.temp_inbill_d t where t.cinvbarcode = v_sn and coalesce(t.cstatus, '0') <> '5') then
            v_msg := 'SN' || v_sn || '已扫描!';
        elsif exists (select 1 from dbo.stock_current_sn s where s.sncode = v_sn and s.qty > 0 and coalesce(s.cstatus, '0') = '0') then
            v_msg := 'SN已存在!';
        end if;
    end if;
    if v_msg is null and coalesce(trim(p_datecode), '') <> '' and trim(p_datecode) !~ '^\d{1,18}$' then
        v_msg := 'DateCode' || p_datecode || '格式不正确!';
    end if;
    if v_msg is not null then
        p_return_value := 1; errtext := v_msg; return_value := 1;
        raise notice '%', v_msg;
        return;
    end if;
    if v_asnd is null then
        select d.ids into v_asnd from dbo.inasn_d d where d.id = v_asn.id and d.cinvcode = v_part
        order by d.lineid limit 1;
    end if;
    insert into dbo.temp_inbill_d (ids, id, cstatus, cinvcode, cinvname, cspecifications, iquantity, cinvbarcode,
                                   cpositioncode, cposition, dindate, cinpersoncode, iasnline, cdefine2,
                                   asn_d_ids, inassit_ids, worktype, datecode)
    select gen_random_uuid()::text, v_asn.cticketcode, '0', v_part, p.cpartname, p.cspecifications, p_qty, v_sn,
           v_pos.cpositioncode, v_pos.cposition, localtimestamp, p_userno, p_iasnline, v_asn.cticketcode,
           v_asnd, nullif(p_inassit_ids, ''), v_asn.worktype, nullif(trim(coalesce(p_datecode, '')), '')::numeric
    from (select 1) x
    left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                       where bp.cpartnumber = v_part limit 1) p on true;
    update dbo.inasn a set cstatus = '1' where a.id = v_asn.id and coalesce(a.cstatus, '0') = '0';
    p_return_value := 0; errtext := ''; return_value := 0;
end $$;

-- PROC_CREATEINBILLHEAD (PDA/INAssitSubmit): the inbound bill head P_CTICKETCODE over the notice's
-- scanned rows, which become submitted; the notice is done when every line is scanned in full, a
-- guide when every guide line is.
drop function if exists dbo.proc_createinbillhead(varchar, varchar, varchar, varchar, varchar, int, varchar);
create or replace function dbo.proc_createinbillhead(
    loginuser varchar, p_inasn_id varchar, p_inassit_ids varchar, p_cticketcode varchar, p_iasnline varchar,
    inout p_return_value int, inout errtext varchar, out return_value int)
language plpgsql as $$
declare
    v_asn dbo.inasn%rowtype;
    v_qty numeric;
    v_msg varchar;
begin
    select * into v_asn from dbo.inasn a where a.cticketcode = p_inasn_id or a.id = p_inasn_id
    order by (a.cticketcode = p_inasn_id) desc limit 1;
    if v_asn.id is null then
        v_msg := '入库通知单' || coalesce(p_inasn_id, '') || '不存在!';
    elsif coalesce(p_cticketcode, '') = '' then
        v_msg := '入库单号生成失败!';
    elsif exists (select 1 from dbo.inbill b where b.cticketcode = p_cticketcode) then
        v_msg := '入库单' || p_cticketcode || '已存在!';
    else
        select sum(t.iquantity) into v_qty from dbo.temp_inbill_d t
        where t.id = v_asn.cticketcode and coalesce(t.cstatus, '0') = '0';
        if v_qty is null then
            v_msg := '入库通知单' || v_asn.cticketcode || '没有待提交的扫描记录!';
        end if;
    end if;
    if v_msg is not null then
        p_return_value := 1; errtext := v_msg; return_value := 1;
        raise notice '%', v_msg;
        return;
    end if;
    insert into dbo.inbill (id, cticketcode, casnid, asncode, cerpcode, itype, worktype, cstatus, iquantity, ccreateuser, dcreatetime)
    values (gen_random_uuid()::text, p_cticketcode, v_asn.id, v_asn.cticketcode, v_asn.cerpcode, v_asn.itype,
            v_asn.worktype, '0', v_qty, loginuser, localtimestamp);
    update dbo.temp_inbill_d t set cstatus = '1', inbillcticketcode = p_cticketcode
    where t.id = v_asn.cticketcode and coalesce(t.cstatus, '0') = '0';
    update dbo.inassit s set cstatus = '2'
    where s.casnid = v_asn.id and coalesce(s.cstatus, '0') in ('0', '1')
      and not exists (select 1 from dbo.inassit_d d
                      where d.id = s.id
                        and d.inum > coalesce((select sum(t.iquantity) from dbo.temp_inbill_d t
                                                where t.inassit_ids = d.ids and t.cstatus = '1'), 0));
    update dbo.inasn a
    set cstatus = case when not exists (select 1 from dbo.inasn_d d
                                         where d.id = a.id
                                           and d.iquantity > coalesce((select sum(t.iquantity) from dbo.temp_inbill_d t
                                                                        where t.id = a.cticketcode and t.cinvcode = d.cinvcode
                                                                          and t.cstatus = '1'), 0))
                       then '2' else '1' end
    where a.id = v_asn.id;
    p_return_value := 0; errtext := ''; return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- Picking into storage by pallet or box, delete, revoke (issue 7)
-- ---------------------------------------------------------------------------------------------

-- What both picks check: the notice (by number, ERP number given), the part on it, the quantity open.
create or replace function dbo.fun_inbound_checkpick(p_cticketcode varchar, p_cinvcode varchar, p_qty numeric)
returns varchar language plpgsql stable as $$
declare
    v_asn  dbo.inasn%rowtype;
    v_need numeric;
    v_done numeric;
begin
    select * into v_asn from dbo.inasn a where a.cticketcode = p_cticketcode;
    if v_asn.id is null then
        return '入库通知单' || coalesce(p_cticketcode, '') || '不存在!';
    elsif coalesce(v_asn.cstatus, '0') not in ('0', '1') then
        return '入库通知单' || p_cticketcode || '已完成或已关闭!';
    elsif coalesce(trim(p_cinvcode), '') = '' then
        return '物料不能为空!';
    elsif coalesce(p_qty, 0) <= 0 then
        return '数量必须大于0!';
    end if;
    select sum(d.iquantity) into v_need from dbo.inasn_d d where d.id = v_asn.id and d.cinvcode = trim(p_cinvcode);
    if v_need is null then
        return '物料' || trim(p_cinvcode) || '不在入库通知单' || p_cticketcode || '中!';
    end if;
    select coalesce(sum(t.iquantity), 0) into v_done from dbo.temp_inbill_d t
    where t.id = v_asn.cticketcode and t.cinvcode = trim(p_cinvcode) and coalesce(t.cstatus, '0') <> '5';
    if p_qty > v_need - v_done then
        return '物料' || trim(p_cinvcode) || '入库数量' || trim(to_char(p_qty, 'FM999999999990.####')) || '超出未收数量'
               || trim(to_char(v_need - v_done, 'FM999999999990.####')) || '!';
    end if;
    return '';
end $$;

-- The scanned row of a pick.
create or replace function dbo.fun_inbound_insertpick(p_cticketcode varchar, p_cinvcode varchar, p_qty numeric,
                                                      p_sn varchar, p_pallet varchar, p_datecode numeric, p_userno varchar)
returns void language plpgsql as $$
declare
    v_asn dbo.inasn%rowtype;
begin
    select * into v_asn from dbo.inasn a where a.cticketcode = p_cticketcode;
    insert into dbo.temp_inbill_d (ids, id, cstatus, cinvcode, cinvname, cspecifications, iquantity, cinvbarcode,
                                   dindate, cinpersoncode, cdefine2, asn_d_ids, worktype, palletcode, datecode, cerpcodeline)
    select gen_random_uuid()::text, v_asn.cticketcode, '0', trim(p_cinvcode), coalesce(d.cinvname, p.cpartname),
           coalesce(d.cspecifications, p.cspecifications), p_qty, nullif(trim(coalesce(p_sn, '')), ''),
           localtimestamp, p_userno, v_asn.cticketcode, d.ids, v_asn.worktype, nullif(trim(coalesce(p_pallet, '')), ''),
           p_datecode, d.cerpcodeline
    from (select 1) x
    left join lateral (select dd.* from dbo.inasn_d dd where dd.id = v_asn.id and dd.cinvcode = trim(p_cinvcode)
                       order by dd.lineid limit 1) d on true
    left join lateral (select bp.cpartname, bp.cspecifications from dbo.base_part bp
                       where bp.cpartnumber = trim(p_cinvcode) limit 1) p on true;
    update dbo.inasn a set cstatus = '1' where a.id = v_asn.id and coalesce(a.cstatus, '0') = '0';
end $$;

-- Proc_SaveStorageEmt (box mode, PDA/INPickSave): one box (P_PalledCode = the box code) of a part into
-- the notice; refuses a box of another part, a box scanned already, a bad date code, too much.
drop function if exists dbo.proc_savestorageemt(varchar, varchar, varchar, varchar, numeric, varchar, varchar, varchar, varchar, int, varchar);
create or replace function dbo.proc_savestorageemt(
    p_erpcode varchar, p_cticketcode varchar, p_palledcode varchar, p_cinvcode varchar, p_qty numeric,
    p_userno varchar, p_crane varchar, p_site varchar, p_datecode varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    v_box varchar := trim(coalesce(p_palledcode, ''));
    v_msg varchar;
begin
    v_msg := dbo.fun_inbound_checkpick(p_cticketcode, p_cinvcode, p_qty);
    if v_msg = '' and v_box = '' then
        v_msg := '箱码不能为空!';
    end if;
    if v_msg = '' then
        v_msg := dbo.fun_inbound_labelinfo(v_box, '2');
        if v_msg ~ '[一-龥]' then
            null;
        elsif v_msg <> trim(p_cinvcode) then
            v_msg := '箱码' || v_box || '的物料' || v_msg || '与物料' || trim(p_cinvcode) || '不一致!';
        elsif exists (select 1 from dbo.temp_inbill_d t where t.cinvbarcode = v_box and coalesce(t.cstatus, '0') <> '5') then
            v_msg := '箱码' || v_box || '已扫描!';
        else
            v_msg := '';
        end if;
    end if;
    if v_msg = '' and coalesce(trim(p_datecode), '') !~ '^\d{6}$' then
        v_msg := 'DateCode' || coalesce(p_datecode, '') || '格式不正确!';
    end if;
    if v_msg <> '' then
        p_returnvalue := 1; p_infotext := v_msg;
        return;
    end if;
    perform dbo.fun_inbound_insertpick(p_cticketcode, p_cinvcode, p_qty, v_box, v_box, trim(p_datecode)::numeric, p_userno);
    p_returnvalue := 0; p_infotext := '箱码' || v_box || '保存成功!';
end $$;

-- Proc_SaveStorageEmtPallet (pallet mode, PDA/INPickSave): a label (P_SNCode, optional) or a quantity
-- of a part onto a pallet of the notice; the pallet must not be in use by another notice. The first
-- row on a pallet merges it with the notice (in_merge_pallete).
drop function if exists dbo.proc_savestorageemtpallet(varchar, varchar, varchar, varchar, varchar, numeric, varchar, varchar, varchar, int, varchar);
create or replace function dbo.proc_savestorageemtpallet(
    p_erpcode varchar, p_cticketcode varchar, p_palledcode varchar, p_sncode varchar, p_cinvcode varchar,
    p_qty numeric, p_userno varchar, p_crane varchar, p_site varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    v_pallet varchar := trim(coalesce(p_palledcode, ''));
    v_sn     varchar := trim(coalesce(p_sncode, ''));
    v_qty    numeric := coalesce(p_qty, 0);
    v_part   varchar;
    v_date   numeric;
    v_msg    varchar := '';
begin
    if v_pallet = '' then
        v_msg := '托盘号不能为空!';
    elsif v_sn <> '' then
        v_part := dbo.fun_inbound_labelinfo(v_sn, '2');
        if v_part ~ '[一-龥]' then
            v_msg := v_part;
        elsif v_part <> trim(coalesce(p_cinvcode, '')) then
            v_msg := '条码' || v_sn || '的物料' || v_part || '与物料' || coalesce(p_cinvcode, '') || '不一致!';
        elsif exists (select 1 from dbo.temp_inbill_d t where t.cinvbarcode = v_sn and coalesce(t.cstatus, '0') <> '5') then
            v_msg := '条码' || v_sn || '已扫描!';
        else
            if v_qty = 0 then v_qty := dbo.fun_inbound_labelinfo(v_sn, '3')::numeric; end if;
            v_date := dbo.fun_inbound_labelinfo(v_sn, '1')::numeric;
        end if;
    end if;
    if v_msg = '' then
        v_msg := dbo.fun_inbound_checkpick(p_cticketcode, p_cinvcode, v_qty);
    end if;
    if v_msg = '' then
        v_msg := dbo.get_inasncode(p_cticketcode, v_pallet);
        if v_msg = p_cticketcode then v_msg := ''; end if;
    end if;
    if v_msg <> '' then
        p_returnvalue := 1; p_infotext := v_msg;
        return;
    end if;
    perform dbo.fun_inbound_insertpick(p_cticketcode, p_cinvcode, v_qty, nullif(v_sn, ''), v_pallet, v_date, p_userno);
    if not exists (select 1 from dbo.in_merge_pallete m
                   where m.inasncode_pallet = p_cticketcode and m.palletcode = v_pallet and m.cstatus = '0') then
        insert into dbo.in_merge_pallete (inasncode_pallet, palletcode, cstatus, createuser)
        values (p_cticketcode, v_pallet, '0', p_userno);
    end if;
    p_returnvalue := 0; p_infotext := '托盘' || v_pallet || '保存成功!';
end $$;

-- The delete of a scanned (not yet submitted) row of a notice; '' or the message.
create or replace function dbo.fun_inbound_deletepick(p_code varchar, p_ids varchar)
returns varchar language plpgsql as $$
declare
    v_row dbo.temp_inbill_d%rowtype;
begin
    select * into v_row from dbo.temp_inbill_d t where t.ids = p_ids;
    if v_row.ids is null or v_row.id is distinct from p_code then
        return '入库通知单' || coalesce(p_code, '') || '没有扫描记录' || coalesce(p_ids, '') || '!';
    elsif coalesce(v_row.cstatus, '0') <> '0' then
        return '扫描记录已提交或已撤销，不能删除!';
    end if;
    delete from dbo.temp_inbill_d t where t.ids = p_ids;
    if v_row.palletcode is not null
       and not exists (select 1 from dbo.temp_inbill_d t
                       where t.id = p_code and t.palletcode = v_row.palletcode and coalesce(t.cstatus, '0') <> '5') then
        update dbo.in_merge_pallete m set cstatus = '1'
        where m.inasncode_pallet = p_code and m.palletcode = v_row.palletcode and m.cstatus = '0';
    end if;
    return '';
end $$;

-- Proc_Del_TempInBill_D (box mode) / Proc_Del_TempInBill_DPallet (pallet mode): PDA/DeleteTempINBill_D.
create or replace function dbo.proc_del_tempinbill_d(p_code varchar, p_ids varchar, p_userno varchar,
                                                     inout p_infotext varchar, inout p_returnvalue int)
language plpgsql as $$
begin
    p_infotext := dbo.fun_inbound_deletepick(p_code, p_ids);
    p_returnvalue := case when p_infotext = '' then 0 else 1 end;
    if p_returnvalue = 0 then p_infotext := '删除成功!'; end if;
end $$;

create or replace function dbo.proc_del_tempinbill_dpallet(p_code varchar, p_ids varchar, p_userno varchar,
                                                           inout p_infotext varchar, inout p_returnvalue int)
language plpgsql as $$
begin
    p_infotext := dbo.fun_inbound_deletepick(p_code, p_ids);
    p_returnvalue := case when p_infotext = '' then 0 else 1 end;
    if p_returnvalue = 0 then p_infotext := '删除成功!'; end if;
end $$;

-- The revoke of the receipt of a pallet (or box): its scanned or submitted rows on ordinary notices
-- (worktype '1', no special return) become revoked, the pallet leaves the notice, and the notice and
-- its guides are open again. Answers the number of rows, or the message.
create or replace function dbo.fun_inbound_revoke(p_code varchar, p_bybox boolean, p_userno varchar)
returns varchar language plpgsql as $$
declare
    v_code varchar := trim(coalesce(p_code, ''));
    v_n    int;
begin
    if v_code = '' then
        return (case when p_bybox then '箱码' else '托盘号' end) || '不能为空!';
    end if;
    with r as (
        update dbo.temp_inbill_d t set cstatus = '5'
        from dbo.inasn a
        where a.cticketcode = t.cdefine2 and coalesce(a.specil_return, 0) = 0 and a.worktype = '1'
          and coalesce(t.cstatus, '0') not in ('2', '5')
          and (t.palletcode = v_code or (p_bybox and t.cinvbarcode = v_code))
        returning t.id)
    select count(*) into v_n from r;
    if v_n = 0 then
        return (case when p_bybox then '箱码' else '托盘' end) || v_code || '没有可撤销的入库记录!';
    end if;
    update dbo.in_merge_pallete m set cstatus = '1' where m.palletcode = v_code and m.cstatus = '0';
    update dbo.inasn a set cstatus = '1'
    where coalesce(a.cstatus, '0') = '2'
      and exists (select 1 from dbo.temp_inbill_d t where t.id = a.cticketcode and t.cstatus = '5'
                    and (t.palletcode = v_code or (p_bybox and t.cinvbarcode = v_code)));
    update dbo.inassit s set cstatus = '1'
    where coalesce(s.cstatus, '0') = '2'
      and s.casnid in (select a.id from dbo.inasn a join dbo.temp_inbill_d t on t.id = a.cticketcode
                       where t.cstatus = '5' and (t.palletcode = v_code or (p_bybox and t.cinvbarcode = v_code)));
    return '';
end $$;

-- Proc_RevokeInTempBill_D (InBill/RevokeTempInBill, pallet mode; class Proc_Revoke_TempInBill_D).
drop function if exists dbo.proc_revokeintempbill_d(varchar, varchar, varchar, varchar);
create or replace function dbo.proc_revokeintempbill_d(palledcode varchar, p_userno varchar,
                                                       inout p_returnvalue varchar, inout p_infotext varchar,
                                                       out return_value int)
language plpgsql as $$
declare
    v_msg varchar;
begin
    v_msg := dbo.fun_inbound_revoke(palledcode, false, p_userno);
    if v_msg <> '' then
        p_returnvalue := '1'; p_infotext := v_msg; return_value := 1;
        raise notice '%', v_msg;
        return;
    end if;
    p_returnvalue := '0'; p_infotext := ''; return_value := 0;
end $$;

-- Proc_RevokeInTempBill_D_BOX (InBill/RevokeTempInBill, box mode): by box code.
drop function if exists dbo.proc_revokeintempbill_d_box(varchar, varchar, varchar, varchar);
create or replace function dbo.proc_revokeintempbill_d_box(sncode varchar, p_userno varchar,
                                                           inout p_returnvalue varchar, inout p_infotext varchar,
                                                           out return_value int)
language plpgsql as $$
declare
    v_msg varchar;
begin
    v_msg := dbo.fun_inbound_revoke(sncode, true, p_userno);
    if v_msg <> '' then
        p_returnvalue := '1'; p_infotext := v_msg; return_value := 1;
        raise notice '%', v_msg;
        return;
    end if;
    p_returnvalue := '0'; p_infotext := ''; return_value := 0;
end $$;
