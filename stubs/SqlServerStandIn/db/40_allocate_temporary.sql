-- 40_allocate_temporary.sql: put-away allocation and location moves (调拨, 立库/平库移库) and temporary
-- storage (暂存入库, 暂存出库, 暂存调拨): PDAController (InAllocate*, AddAllocateLK/PK), GetJsonController
-- (CheckAlloPosition*, CheckSNAllocatePK) and TemporaryController.
-- Also the shared barcode and number functions they call: Fun_CheckCinvBarCode(EXP), Fun_CreateNo.
-- Re-runnable: create or replace; settings rows only where missing.
set search_path = dbo, tsql, pg_catalog, public;
set client_min_messages = warning;

-- ---------------------------------------------------------------------------------------------
-- Settings: status names (SYS_PARAMETER) that the lists show
--   ALLOCATE (V_PDA_AllocateList.flag_name), INASN / OUTASN (V_PDA_Temporary*List.statusname)
-- ---------------------------------------------------------------------------------------------
insert into dbo.sys_parameter (flag_type, flag_id, flag_name, sortid)
select v.flag_type, v.flag_id, v.flag_name, v.sortid
from (values ('ALLOCATE', '0', '新建', 0), ('ALLOCATE', '1', '调拨中', 1), ('ALLOCATE', '2', '已完成', 2),
             ('ALLOCATE', '3', '已关闭', 3),
             ('INASN', '0', '新建', 0), ('INASN', '1', '收货中', 1), ('INASN', '2', '已完成', 2),
             ('OUTASN', '0', '新建', 0), ('OUTASN', '1', '出库中', 1), ('OUTASN', '2', '已完成', 2))
     as v(flag_type, flag_id, flag_name, sortid)
where not exists (select 1 from dbo.sys_parameter p where p.flag_type = v.flag_type and p.flag_id = v.flag_id);

-- Running numbers of Fun_CreateNo: one counter per prefix and day.
create table if not exists dbo.sys_createno (
    prefix varchar(20) not null,
    day    varchar(8)  not null,
    seq    integer     not null default 0,
    primary key (prefix, day)
);

-- ---------------------------------------------------------------------------------------------
-- Shared functions
-- ---------------------------------------------------------------------------------------------

-- Fun_CreateNo(caseType): a new document number, prefix + yyyyMMdd + 4-digit running number of the day
-- (ALLOCATE DB, INBILL RK, OUTBILL CK, otherwise the case type itself).
create or replace function dbo.fun_createno(casetype varchar) returns varchar language plpgsql volatile as $$
declare
    v_prefix varchar := case upper(coalesce(casetype, ''))
                            when 'ALLOCATE' then 'DB' when 'INBILL' then 'RK' when 'OUTBILL' then 'CK'
                            else upper(coalesce(casetype, '')) end;
    v_day    varchar := to_char(localtimestamp, 'YYYYMMDD');
    v_seq    integer;
begin
    insert into dbo.sys_createno as c (prefix, day, seq) values (v_prefix, v_day, 1)
    on conflict (prefix, day) do update set seq = c.seq + 1
    returning c.seq into v_seq;
    return v_prefix || v_day || lpad(v_seq::text, 4, '0');
end $$;

-- Fun_CheckCinvBarCode(barcode): what a scanned barcode is. ReturnValue '0' with the part (CinvCode,
-- CinvName, cspecifications) and, for a box label or an SN, its quantity (PerQty) and date code;
-- '1' with ReturnMsg when the barcode is empty or unknown. Forms: a part number; a box label
-- "part+qty[+datecode]"; an SN or pallet code in stock (STOCK_CURRENT_SN).
drop function if exists dbo.fun_checkcinvbarcode(varchar);
create or replace function dbo.fun_checkcinvbarcode(p_barcode varchar)
returns table (returnvalue varchar, returnmsg varchar, cinvcode varchar, cinvname varchar, perqty varchar,
               boxnum varchar, cspecifications varchar, datecode varchar)
language plpgsql stable as $$
#variable_conflict use_variable
declare
    v_code  varchar := trim(coalesce(p_barcode, ''));
    v_parts text[];
    p       record;
    s       record;
begin
    if v_code = '' then
        return query select '1'::varchar, '条码不能为空！'::varchar, null::varchar, null::varchar, null::varchar,
                            null::varchar, null::varchar, null::varchar;
        return;
    end if;
    v_parts := string_to_array(v_code, '+');
    select bp.cpartnumber, bp.cpartname, bp.cspecifications into p
    from dbo.base_part bp where bp.cpartnumber = v_parts[1] and coalesce(bp.cstatus, '0') <> '4' limit 1;
    if found and (array_length(v_parts, 1) = 1
                  or (v_parts[2] ~ '^[0-9]+(\.[0-9]+)?$' and coalesce(v_parts[3], '0') ~ '^[0-9]*$')) then
        return query select '0'::varchar, ''::varchar, p.cpartnumber::varchar, p.cpartname::varchar,
                            (case when array_length(v_parts, 1) > 1 then v_parts[2] else '' end)::varchar,
                            (case when array_length(v_parts, 1) > 1 then '1' else '' end)::varchar,
                            p.cspecifications::varchar, coalesce(v_parts[3], '')::varchar;
        return;
    end if;
    select sc.cinvcode, coalesce(sc.cinvname, bp.cpartname) as cinvname, bp.cspecifications,
           sum(sn.qty) as qty, max(coalesce(sn.datecode, sc.datecode)) as datecode, count(*) as boxes into s
    from dbo.stock_current_sn sn
    join dbo.stock_current sc on sc.id = sn.stock_id
    left join dbo.base_part bp on bp.cpartnumber = sc.cinvcode
    where (sn.sncode = v_code or sn.palletcode = v_code) and sn.qty > 0
    group by sc.cinvcode, coalesce(sc.cinvname, bp.cpartname), bp.cspecifications
    limit 1;
    if found then
        return query select '0'::varchar, ''::varchar, s.cinvcode::varchar, s.cinvname::varchar,
                            trim_scale(s.qty)::varchar, s.boxes::varchar, s.cspecifications::varchar,
                            coalesce(s.datecode::varchar, '');
        return;
    end if;
    return query select '1'::varchar, ('条码[' || v_code || ']无法识别，不是物料编码、箱标签或库存序列号！')::varchar,
                        null::varchar, null::varchar, null::varchar, null::varchar, null::varchar, null::varchar;
end $$;

-- Fun_CheckCinvBarCodeEXP(barcode, sn, istemparea): as Fun_CheckCinvBarCode; on a temporary area
-- (istemparea '1') an SN that is already in stock answers ReturnValue '2' with a warning.
drop function if exists dbo.fun_checkcinvbarcodeexp(varchar, varchar, varchar);
create or replace function dbo.fun_checkcinvbarcodeexp(p_barcode varchar, p_sn varchar, p_istemparea varchar)
returns table (returnvalue varchar, returnmsg varchar, cinvcode varchar, cinvname varchar, perqty varchar,
               boxnum varchar, cspecifications varchar, datecode varchar)
language plpgsql stable as $$
#variable_conflict use_variable
declare
    r record;
begin
    select * into r from dbo.fun_checkcinvbarcode(p_barcode) f;
    if r.returnvalue = '0' and coalesce(p_istemparea, '0') = '1' and coalesce(trim(p_sn), '') <> ''
       and exists (select 1 from dbo.stock_current_sn x where x.sncode = trim(p_sn) and x.qty > 0) then
        r.returnvalue := '2';
        r.returnmsg := '序列号[' || trim(p_sn) || ']已在库存中！';
    end if;
    return query select r.returnvalue, r.returnmsg, r.cinvcode, r.cinvname, r.perqty, r.boxnum,
                        r.cspecifications, r.datecode;
end $$;

-- ---------------------------------------------------------------------------------------------
-- Positions and stock moves (helpers of this file)
-- ---------------------------------------------------------------------------------------------

-- The refusal for a move from p_from to p_to ('' when both are fine): each must exist (BASE_CARGOSPACE,
-- not deleted), they must differ, and the source must hold stock. An empty p_to is not checked.
create or replace function dbo.allo_check_positions(p_from varchar, p_to varchar) returns varchar
language plpgsql stable as $$
begin
    if coalesce(trim(p_from), '') = '' then return '原货位不能为空！'; end if;
    if not exists (select 1 from dbo.base_cargospace c where c.cpositioncode = trim(p_from) and coalesce(c.cstatus, '0') <> '4') then
        return '原货位[' || trim(p_from) || ']不存在！';
    end if;
    if not exists (select 1 from dbo.stock_current sc where sc.cpositioncode = trim(p_from) and sc.iqty > 0) then
        return '原货位[' || trim(p_from) || ']没有库存！';
    end if;
    if coalesce(trim(p_to), '') <> '' then
        if not exists (select 1 from dbo.base_cargospace c where c.cpositioncode = trim(p_to) and coalesce(c.cstatus, '0') <> '4') then
            return '目标货位[' || trim(p_to) || ']不存在！';
        end if;
        if trim(p_to) = trim(p_from) then
            return '目标货位不能与原货位相同！';
        end if;
    end if;
    return '';
end $$;

-- The STOCK_CURRENT row at p_to that takes stock like p_src (same part, date code, pallet); made if missing.
create or replace function dbo.allo_target_row(p_src dbo.stock_current, p_to varchar) returns varchar
language plpgsql as $$
declare
    v_id varchar;
begin
    select sc.id into v_id from dbo.stock_current sc
    where sc.cpositioncode = p_to and sc.cinvcode = p_src.cinvcode
      and coalesce(sc.datecode, -1) = coalesce(p_src.datecode, -1)
      and coalesce(sc.palletcode, '') = coalesce(p_src.palletcode, '')
    order by sc.createtime limit 1;
    if v_id is null then
        v_id := gen_random_uuid()::text;
        insert into dbo.stock_current (id, cwarehousecode, cpositioncode, cposition, cinvcode, cinvname, iqty,
                                       palletcode, datecode, cstatus, allo_status, createtime)
        values (v_id, p_src.cwarehousecode, p_to,
                (select c.cposition from dbo.base_cargospace c where c.cpositioncode = p_to limit 1),
                p_src.cinvcode, p_src.cinvname, 0, p_src.palletcode, p_src.datecode, p_src.cstatus, '0', localtimestamp);
    end if;
    return v_id;
end $$;

-- Moves p_qty of part p_cinvcode (or of SN p_sn) from p_from to p_to in STOCK_CURRENT / STOCK_CURRENT_SN.
-- Returns '' or why it cannot.
create or replace function dbo.allo_move_stock(p_cinvcode varchar, p_from varchar, p_to varchar, p_qty numeric,
                                               p_sn varchar) returns varchar
language plpgsql as $$
declare
    v_left numeric := p_qty;
    v_take numeric;
    v_to   varchar;
    r      dbo.stock_current;
    s      record;
begin
    if coalesce(p_sn, '') <> '' then
        select sn.ids, sn.qty, sn.stock_id into s
        from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
        where sn.sncode = p_sn and sc.cpositioncode = p_from and sc.cinvcode = p_cinvcode and sn.qty > 0
        limit 1;
        if not found then return '序列号[' || p_sn || ']不在原货位[' || p_from || ']！'; end if;
        if s.qty < p_qty then return '序列号[' || p_sn || ']数量不足！'; end if;
        select * into r from dbo.stock_current where id = s.stock_id;
        v_to := dbo.allo_target_row(r, p_to);
        if s.qty = p_qty then
            update dbo.stock_current_sn set stock_id = v_to where ids = s.ids;
        else
            update dbo.stock_current_sn set qty = qty - p_qty where ids = s.ids;
            insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty, datecode, hasremnant, cstatus, createtime)
            select gen_random_uuid()::text, v_to, x.sncode, x.palletcode, p_qty, x.datecode, x.hasremnant, x.cstatus, localtimestamp
            from dbo.stock_current_sn x where x.ids = s.ids;
        end if;
        update dbo.stock_current set iqty = iqty - p_qty, lastupdatetime = localtimestamp where id = r.id;
        update dbo.stock_current set iqty = iqty + p_qty, lastupdatetime = localtimestamp where id = v_to;
    else
        if (select coalesce(sum(sc.iqty), 0) from dbo.stock_current sc
            where sc.cpositioncode = p_from and sc.cinvcode = p_cinvcode) < p_qty then
            return '原货位[' || p_from || ']物料[' || p_cinvcode || ']库存不足！';
        end if;
        for r in select * from dbo.stock_current sc
                 where sc.cpositioncode = p_from and sc.cinvcode = p_cinvcode and sc.iqty > 0
                 order by sc.createtime, sc.id loop
            exit when v_left <= 0;
            v_take := least(r.iqty, v_left);
            v_to := dbo.allo_target_row(r, p_to);
            if v_take = r.iqty then
                update dbo.stock_current_sn set stock_id = v_to where stock_id = r.id;
            else
                -- whole SNs of the row go along while they fit in what is moved
                update dbo.stock_current_sn set stock_id = v_to
                where ids in (select x.ids from (select sn.ids, sum(sn.qty) over (order by sn.createtime, sn.ids) as run
                                                 from dbo.stock_current_sn sn where sn.stock_id = r.id) x
                              where x.run <= v_take);
            end if;
            update dbo.stock_current set iqty = iqty - v_take, lastupdatetime = localtimestamp where id = r.id;
            update dbo.stock_current set iqty = iqty + v_take, lastupdatetime = localtimestamp where id = v_to;
            v_left := v_left - v_take;
        end loop;
    end if;
    delete from dbo.stock_current sc
    where sc.cpositioncode = p_from and sc.iqty <= 0
      and not exists (select 1 from dbo.stock_current_sn sn where sn.stock_id = sc.id and sn.qty > 0);
    return '';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Put-away allocation orders (调拨单): InAllocate_DEdit
-- ---------------------------------------------------------------------------------------------

-- Proc_Save_Allo_StockScan: P_BZ '1' submits the allocation's scans (of line P_Allo_D_IDS if given):
-- each moves its stock and is marked submitted; lines fully moved and the allocation are done.
-- Otherwise it records one scan: part P_CinvCode on the allocation line (P_Allo_D_IDS, or the open line of
-- that part), moved from P_PositionCode to P_ToPositionCode (default: the line's), P_Qty (optional SN).
-- P_return_Value '0' / '1' with errText.
drop function if exists dbo.proc_save_allo_stockscan(varchar, varchar, varchar, varchar, varchar, varchar, numeric,
    varchar, varchar, varchar, varchar, varchar, varchar, varchar);
create or replace function dbo.proc_save_allo_stockscan(
    p_allo_code varchar, p_allo_d_ids varchar, p_cinvcode varchar, p_positioncode varchar,
    p_topositioncode varchar, p_sn varchar, p_qty numeric, p_userno varchar, p_bz varchar,
    p_reservedfiled1 varchar, p_reservedfiled2 varchar, p_datecode varchar,
    inout errtext varchar, inout p_return_value varchar)
language plpgsql as $$
declare
    al      record;
    d       record;
    x       record;
    v_from  varchar;
    v_to    varchar;
    v_msg   varchar;
    v_avail numeric;
begin
    p_return_value := '1';
    if coalesce(p_allo_code, '') <> '' then
        select * into al from dbo.allocate a where a.cticketcode = p_allo_code;
    elsif coalesce(p_allo_d_ids, '') <> '' then
        select a.* into al from dbo.allocate a join dbo.allocate_d ad on ad.id = a.id where ad.ids = p_allo_d_ids;
    end if;
    if al.id is null then
        errtext := '调拨单[' || coalesce(p_allo_code, p_allo_d_ids, '') || ']不存在！'; return;
    end if;
    if coalesce(al.cstatus, '0') in ('2', '3') then
        errtext := '调拨单[' || al.cticketcode || ']已完成，不能再操作！'; return;
    end if;

    if coalesce(p_bz, '0') = '1' then
        if not exists (select 1 from dbo.stock_allo_scan_d s where s.cticketcode = al.cticketcode and s.cstatus = '0'
                       and (coalesce(p_allo_d_ids, '') = '' or s.allo_ids = p_allo_d_ids)) then
            errtext := '调拨单[' || al.cticketcode || ']没有待提交的扫描记录！'; return;
        end if;
        begin
            for x in select * from dbo.stock_allo_scan_d s where s.cticketcode = al.cticketcode and s.cstatus = '0'
                     and (coalesce(p_allo_d_ids, '') = '' or s.allo_ids = p_allo_d_ids)
                     order by s.createtime, s.id loop
                v_msg := dbo.allo_move_stock(x.cinvcode, x.cpositioncode, x.ctopositioncode, x.iquantity, x.csn);
                if v_msg <> '' then raise exception using message = v_msg, errcode = 'WMS01'; end if;
                update dbo.stock_allo_scan_d set cstatus = '1' where id = x.id;
            end loop;
        exception when sqlstate 'WMS01' then
            errtext := sqlerrm; return;
        end;
        update dbo.allocate_d ad set cstatus = '2'
        where ad.id = al.id and ad.iquantity <= (select coalesce(sum(s.iquantity), 0) from dbo.stock_allo_scan_d s
                                                  where s.allo_ids = ad.ids and s.cstatus = '1');
        update dbo.allocate set cstatus = case when exists (select 1 from dbo.allocate_d ad where ad.id = al.id
                                                            and coalesce(ad.cstatus, '0') <> '2') then '1' else '2' end
        where id = al.id;
        errtext := '';
        p_return_value := '0';
        return;
    end if;

    if coalesce(trim(p_cinvcode), '') = '' then errtext := '物料编码不能为空！'; return; end if;
    if coalesce(p_allo_d_ids, '') <> '' then
        select * into d from dbo.v_pda_allocate_d v where v.ids = p_allo_d_ids and v.id = al.id;
        if d.ids is null then errtext := '调拨明细[' || p_allo_d_ids || ']不在调拨单[' || al.cticketcode || ']中！'; return; end if;
        if d.cinvcode <> trim(p_cinvcode) then
            errtext := '物料[' || trim(p_cinvcode) || ']不是该调拨明细的物料[' || d.cinvcode || ']！'; return;
        end if;
    else
        select * into d from dbo.v_pda_allocate_d v where v.id = al.id and v.cinvcode = trim(p_cinvcode)
        order by (v.synum > 0) desc,
                 (coalesce(p_positioncode, '') = '' or v.cpositioncode = p_positioncode) desc, v.ids
        limit 1;
        if d.ids is null then
            errtext := '物料[' || trim(p_cinvcode) || ']不在调拨单[' || al.cticketcode || ']中！'; return;
        end if;
    end if;
    v_from := coalesce(nullif(trim(p_positioncode), ''), d.cpositioncode);
    v_to := coalesce(nullif(trim(p_topositioncode), ''), d.ctopositioncode);
    if coalesce(v_to, '') = '' then errtext := '目标货位不能为空！'; return; end if;
    v_msg := dbo.allo_check_positions(v_from, v_to);
    if v_msg <> '' then errtext := v_msg; return; end if;
    if coalesce(p_qty, 0) <= 0 then errtext := '数量必须大于0！'; return; end if;
    if p_qty > d.synum then
        errtext := '扫描数量[' || trim_scale(p_qty) || ']超出未扫描数量[' || trim_scale(d.synum) || ']！'; return;
    end if;
    if coalesce(trim(p_sn), '') <> '' then
        select coalesce(sum(sn.qty), 0) into v_avail
        from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
        where sn.sncode = trim(p_sn) and sc.cpositioncode = v_from and sc.cinvcode = d.cinvcode;
        if v_avail <= 0 then
            errtext := '序列号[' || trim(p_sn) || ']不在原货位[' || v_from || ']！'; return;
        end if;
        v_avail := v_avail - (select coalesce(sum(s.iquantity), 0) from dbo.stock_allo_scan_d s
                              where s.csn = trim(p_sn) and s.cpositioncode = v_from and s.cstatus = '0');
    else
        select coalesce(sum(sc.iqty), 0) into v_avail from dbo.stock_current sc
        where sc.cpositioncode = v_from and sc.cinvcode = d.cinvcode;
        v_avail := v_avail - (select coalesce(sum(s.iquantity), 0) from dbo.stock_allo_scan_d s
                              where s.cinvcode = d.cinvcode and s.cpositioncode = v_from and s.cstatus = '0');
    end if;
    if v_avail < p_qty then
        errtext := '原货位[' || v_from || ']物料[' || d.cinvcode || ']库存不足，可调拨数量[' || trim_scale(greatest(v_avail, 0)) || ']！';
        return;
    end if;
    insert into dbo.stock_allo_scan_d (id, allo_ids, cticketcode, cinvcode, iquantity, cpositioncode, ctopositioncode,
                                       csn, cdatecode, cstatus, createuser, createtime)
    values (gen_random_uuid()::text, d.ids, al.cticketcode, d.cinvcode, p_qty, v_from, v_to,
            nullif(trim(p_sn), ''), case when p_datecode ~ '^[0-9]{1,18}$' then p_datecode::numeric end,
            '0', p_userno, localtimestamp);
    update dbo.allocate set cstatus = '1' where id = al.id and coalesce(cstatus, '0') = '0';
    errtext := '';
    p_return_value := '0';
end $$;

-- Proc_Delete_Allo_StockScan: deletes one scan (STOCK_ALLO_SCAN_D.id) that is not submitted yet.
create or replace function dbo.proc_delete_allo_stockscan(p_scan_id varchar, p_userno varchar,
    inout errtext varchar, inout p_return_value varchar)
language plpgsql as $$
declare
    v_status varchar;
begin
    p_return_value := '1';
    select s.cstatus into v_status from dbo.stock_allo_scan_d s where s.id = p_scan_id;
    if not found then errtext := '扫描记录[' || coalesce(p_scan_id, '') || ']不存在！'; return; end if;
    if v_status <> '0' then errtext := '扫描记录已提交，不能删除！'; return; end if;
    delete from dbo.stock_allo_scan_d where id = p_scan_id;
    errtext := '';
    p_return_value := '0';
end $$;

-- ---------------------------------------------------------------------------------------------
-- High-bay move (立库移库): AddAllocateLK
-- ---------------------------------------------------------------------------------------------

-- Fun_PDACheckPostionCode(from, to, worktype, flag): '' or why the move is refused.
create or replace function dbo.fun_pdacheckpostioncode(oripositioncode varchar, topositioncode varchar,
    worktype varchar, flag varchar) returns varchar
language plpgsql stable as $$
begin
    return dbo.allo_check_positions(oripositioncode, topositioncode);
end $$;

-- PRC_CreateAllocateDetails_Add: moves everything on P_PostionFrom to P_PostionTo and records it as a
-- done allocation (ALLOCATE type LK, a line per part, the scans). P_ReturnValue '0' / '1', INFOTEXT.
create or replace function dbo.prc_createallocatedetails_add(p_postionfrom varchar, p_postionto varchar,
    p_userno varchar, inout infotext varchar, inout p_returnvalue varchar)
language plpgsql as $$
declare
    v_id   varchar := gen_random_uuid()::text;
    v_code varchar;
    v_msg  varchar;
begin
    p_returnvalue := '1';
    if coalesce(trim(p_postionto), '') = '' then infotext := '目标货位不能为空！'; return; end if;
    v_msg := dbo.allo_check_positions(p_postionfrom, p_postionto);
    if v_msg <> '' then infotext := v_msg; return; end if;
    v_code := dbo.fun_createno('ALLOCATE');
    insert into dbo.allocate (id, cticketcode, cerpcode, cstatus, allotype, coperatorname, ccreateownercode, dcreatetime, cmemo)
    values (v_id, v_code, '', '2', 'LK', p_userno, p_userno, localtimestamp,
            '立库移库 ' || trim(p_postionfrom) || ' -> ' || trim(p_postionto));
    insert into dbo.allocate_d (ids, id, cinvcode, cinvname, cpositioncode, ctopositioncode, iquantity, cstatus)
    select gen_random_uuid()::text, v_id, sc.cinvcode, max(sc.cinvname), trim(p_postionfrom), trim(p_postionto), sum(sc.iqty), '2'
    from dbo.stock_current sc where sc.cpositioncode = trim(p_postionfrom) and sc.iqty > 0
    group by sc.cinvcode;
    insert into dbo.stock_allo_scan_d (id, allo_ids, cticketcode, cinvcode, iquantity, cpositioncode, ctopositioncode,
                                       cdatecode, cstatus, createuser, createtime)
    select gen_random_uuid()::text, ad.ids, v_code, sc.cinvcode, sc.iqty, sc.cpositioncode, trim(p_postionto),
           sc.datecode, '1', p_userno, localtimestamp
    from dbo.stock_current sc join dbo.allocate_d ad on ad.id = v_id and ad.cinvcode = sc.cinvcode
    where sc.cpositioncode = trim(p_postionfrom) and sc.iqty > 0;
    update dbo.stock_current
    set cpositioncode = trim(p_postionto), lastupdatetime = localtimestamp,
        cposition = (select c.cposition from dbo.base_cargospace c where c.cpositioncode = trim(p_postionto) limit 1)
    where cpositioncode = trim(p_postionfrom);
    infotext := '移库成功，调拨单号：' || v_code;
    p_returnvalue := '0';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Floor move (平库移库): AddAllocatePK
-- ---------------------------------------------------------------------------------------------

-- Fun_GetInfo_FromSN(sn, type): 'qty+part+position' of the SN in stock, or null when it is not.
create or replace function dbo.fun_getinfo_fromsn(sn varchar, ptype varchar) returns varchar
language sql stable as $$
    select trim_scale(x.qty)::varchar || '+' || sc.cinvcode || '+' || sc.cpositioncode
    from dbo.stock_current_sn x join dbo.stock_current sc on sc.id = x.stock_id
    where x.sncode = trim(sn) and x.qty > 0
    order by x.createtime limit 1
$$;

-- Fun_PDACheckPostionCodePK(from, to, worktype, flag, sn, part, qty, user): '' or why the floor move is
-- refused: the positions, then (when given) the SN on the source, its part, and the quantity.
create or replace function dbo.fun_pdacheckpostioncodepk(oripositioncode varchar, topositioncode varchar,
    worktype varchar, flag varchar, sn varchar, cinvcode varchar, qty varchar, userno varchar) returns varchar
language plpgsql stable as $$
#variable_conflict use_variable
declare
    v_msg   varchar := dbo.allo_check_positions(oripositioncode, topositioncode);
    v_sn    varchar := coalesce(trim(sn), '');
    v_part  varchar := coalesce(trim(cinvcode), '');
    v_avail numeric;
    s       record;
begin
    if v_msg <> '' then return v_msg; end if;
    if v_sn <> '' then
        select x.qty, sc.cinvcode, sc.cpositioncode into s
        from dbo.stock_current_sn x join dbo.stock_current sc on sc.id = x.stock_id
        where x.sncode = v_sn and x.qty > 0 order by (sc.cpositioncode = trim(oripositioncode)) desc limit 1;
        if not found then return '序列号[' || v_sn || ']不在库存中！'; end if;
        if s.cpositioncode <> trim(oripositioncode) then
            return '序列号[' || v_sn || ']在货位[' || s.cpositioncode || ']，不在原货位[' || trim(oripositioncode) || ']！';
        end if;
        if v_part <> '' and v_part <> s.cinvcode then
            return '序列号[' || v_sn || ']的物料是[' || s.cinvcode || ']，不是[' || v_part || ']！';
        end if;
        v_avail := s.qty;
    elsif v_part <> '' then
        select coalesce(sum(sc.iqty), 0) into v_avail from dbo.stock_current sc
        where sc.cpositioncode = trim(oripositioncode) and sc.cinvcode = v_part;
        if v_avail <= 0 then return '原货位[' || trim(oripositioncode) || ']没有物料[' || v_part || ']！'; end if;
    end if;
    if coalesce(trim(qty), '') <> '' then
        if trim(qty) !~ '^[0-9]+(\.[0-9]+)?$' or trim(qty)::numeric <= 0 then return '数量必须大于0！'; end if;
        if v_avail is not null and trim(qty)::numeric > v_avail then
            return '数量[' || trim(qty) || ']超出可调拨数量[' || trim_scale(v_avail) || ']！';
        end if;
    end if;
    return '';
end $$;

-- Proc_Save_Allo_SN_Add: one line of a floor move: P_Qty of SN P_SN (part P_CinvCode) from P_PositionCode
-- to P_ToPositionCode; moves the stock and records the scan under the batch P_Guid.
create or replace function dbo.proc_save_allo_sn_add(p_guid varchar, p_sn varchar, p_cinvcode varchar,
    p_positioncode varchar, p_topositioncode varchar, p_models varchar, p_qty numeric, p_userno varchar,
    p_datecode varchar, p_reservedfiled1 varchar, p_reservedfiled2 varchar,
    inout errtext varchar, inout p_return_value varchar)
language plpgsql as $$
declare
    v_msg  varchar;
    v_part varchar;
begin
    p_return_value := '1';
    if coalesce(trim(p_sn), '') = '' then errtext := '序列号不能为空！'; return; end if;
    if coalesce(trim(p_topositioncode), '') = '' then errtext := '目标货位不能为空！'; return; end if;
    if coalesce(p_qty, 0) <= 0 then errtext := '数量必须大于0！'; return; end if;
    v_msg := dbo.fun_pdacheckpostioncodepk(p_positioncode, p_topositioncode, '', '', p_sn, p_cinvcode,
                                           trim_scale(p_qty)::varchar, p_userno);
    if v_msg <> '' then errtext := v_msg; return; end if;
    select sc.cinvcode into v_part from dbo.stock_current_sn x join dbo.stock_current sc on sc.id = x.stock_id
    where x.sncode = trim(p_sn) and sc.cpositioncode = trim(p_positioncode) and x.qty > 0 limit 1;
    v_msg := dbo.allo_move_stock(v_part, trim(p_positioncode), trim(p_topositioncode), p_qty, trim(p_sn));
    if v_msg <> '' then errtext := v_msg; return; end if;
    insert into dbo.stock_allo_scan_d (id, guid, cinvcode, iquantity, cpositioncode, ctopositioncode, csn, cdatecode,
                                       cstatus, createuser, createtime)
    values (gen_random_uuid()::text, p_guid, v_part, p_qty, trim(p_positioncode), trim(p_topositioncode), trim(p_sn),
            case when p_datecode ~ '^[0-9]{1,18}$' then p_datecode::numeric end, '1', p_userno, localtimestamp);
    errtext := '';
    p_return_value := '0';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Temporary storage (暂存区): TemporaryController
-- ---------------------------------------------------------------------------------------------

-- V_PDA_TemporaryAlloList as in 20_views.sql, but with palletcode and cinvcode never null: the
-- TemporaryAllo* actions call palletcode.Contains / cinvcode.Contains on every row of it, and stock moved
-- onto a temporary position without a pallet would otherwise break the search for everyone.
create or replace view dbo.v_pda_temporaryallolist as
select sc.id,
       sc.cpositioncode,
       coalesce(sc.cinvcode, '')::varchar(50)                                  as cinvcode,
       coalesce(sc.cinvname, (select bp.cpartname from dbo.base_part bp
                               where bp.cpartnumber = sc.cinvcode limit 1))::varchar(200) as cinvname,
       sc.iqty::numeric(18,4)                                                  as iqty,
       coalesce(sc.palletcode, '')::varchar(200)                               as palletcode,
       (case when sc.allo_status = '1' then 1 else 0 end)::integer             as cstatus
from dbo.stock_current sc
where sc.iqty > 0
  and exists (select 1
              from dbo.base_cargospace c
              join dbo.base_area ar on ar.id = c.cdefine1
              where c.cpositioncode = sc.cpositioncode
                and ar.is_temporary_area = '1');

-- '' when p_pos is a usable position of a temporary area (BASE_AREA.is_temporary_area '1'), else why not.
create or replace function dbo.temp_check_position(p_pos varchar) returns varchar
language plpgsql stable as $$
begin
    if coalesce(trim(p_pos), '') = '' then return '储位不能为空！'; end if;
    if not exists (select 1 from dbo.base_cargospace c where c.cpositioncode = trim(p_pos) and coalesce(c.cstatus, '0') = '0') then
        return '储位[' || trim(p_pos) || ']不存在！';
    end if;
    if not exists (select 1 from dbo.base_cargospace c join dbo.base_area a on a.id = c.cdefine1
                   where c.cpositioncode = trim(p_pos) and coalesce(c.cstatus, '0') = '0' and a.is_temporary_area = '1') then
        return '储位[' || trim(p_pos) || ']不是暂存区储位！';
    end if;
    return '';
end $$;

-- Proc_PDA_TemporaryInSave: records P_Qty of part P_CinvCode of notice P_ID (INASN.id) on temporary
-- position P_CpositionCode, pallet P_PalledCode, as TEMP_INBILL_D rows (IsTemporary '1', cstatus '0') on
-- the notice's open lines. P_ReturnValue 0 / 1 with P_INFOTEXT.
create or replace function dbo.proc_pda_temporaryinsave(p_id varchar, p_palledcode varchar, p_cpositioncode varchar,
    p_cinvcode varchar, p_qty numeric, p_userno varchar, p_datecode varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    a      record;
    l      record;
    v_msg  varchar;
    v_open numeric;
    v_left numeric := p_qty;
    v_take numeric;
begin
    p_returnvalue := 1;
    select * into a from dbo.inasn x where x.id = p_id;
    if a.id is null then p_infotext := '入库通知单不存在！'; return; end if;
    if coalesce(a.cstatus, '0') not in ('0', '1') then p_infotext := '入库通知单[' || a.cticketcode || ']已完成！'; return; end if;
    v_msg := dbo.temp_check_position(p_cpositioncode);
    if v_msg <> '' then p_infotext := v_msg; return; end if;
    if coalesce(trim(p_palledcode), '') = '' then p_infotext := '托盘码不能为空！'; return; end if;
    if coalesce(trim(p_cinvcode), '') = '' then p_infotext := '物料编码不能为空！'; return; end if;
    select coalesce(sum(v.qty), 0), count(*) into v_open, v_take
    from dbo.v_pda_temporaryinitems v where v.id = a.id and v.cinvcode = trim(p_cinvcode);
    if v_take = 0 then p_infotext := '物料[' || trim(p_cinvcode) || ']不在通知单中！'; return; end if;
    if coalesce(p_qty, 0) <= 0 then p_infotext := '数量必须大于0！'; return; end if;
    if p_qty > v_open then
        p_infotext := '数量[' || trim_scale(p_qty) || ']超出未收数量[' || trim_scale(greatest(v_open, 0)) || ']！'; return;
    end if;
    for l in select v.* from dbo.v_pda_temporaryinitems v
             where v.id = a.id and v.cinvcode = trim(p_cinvcode) and v.qty > 0 order by v.lineid, v.ids loop
        exit when v_left <= 0;
        v_take := least(l.qty, v_left);
        insert into dbo.temp_inbill_d (ids, id, cstatus, cinvcode, cinvname, iquantity, cerpcodeline, cpositioncode,
                                       cposition, dindate, cinpersoncode, cdefine2, asn_d_ids, palletcode, istemporary,
                                       datecode, worktype)
        values (gen_random_uuid()::text, a.cticketcode, '0', l.cinvcode, l.cinvname, v_take, l.cerpcodeline,
                trim(p_cpositioncode),
                (select c.cposition from dbo.base_cargospace c where c.cpositioncode = trim(p_cpositioncode) limit 1),
                localtimestamp, p_userno, a.cticketcode, l.ids, trim(p_palledcode), '1',
                case when p_datecode ~ '^[0-9]{1,18}$' then p_datecode::numeric end, a.worktype);
        v_left := v_left - v_take;
    end loop;
    update dbo.inasn set cstatus = '1' where id = a.id and coalesce(cstatus, '0') = '0';
    p_infotext := '';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryInComplete: puts the notice's temporary scans (cstatus '0') into stock on their
-- temporary positions (STOCK_CURRENT, allo_status '0' = waiting for the temporary allocation), marks them
-- submitted and completes the notice and its lines.
create or replace function dbo.proc_pda_temporaryincomplete(p_id varchar, p_userno varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    a    record;
    t    record;
    v_sc varchar;
begin
    p_returnvalue := 1;
    select * into a from dbo.inasn x where x.id = p_id;
    if a.id is null then p_infotext := '入库通知单不存在！'; return; end if;
    if coalesce(a.cstatus, '0') not in ('0', '1') then p_infotext := '入库通知单[' || a.cticketcode || ']已完成！'; return; end if;
    if not exists (select 1 from dbo.temp_inbill_d x where x.id = a.cticketcode and x.istemporary = '1' and x.cstatus = '0') then
        p_infotext := '入库通知单[' || a.cticketcode || ']没有暂存扫描记录！'; return;
    end if;
    for t in select * from dbo.temp_inbill_d x where x.id = a.cticketcode and x.istemporary = '1' and x.cstatus = '0'
             order by x.dindate, x.ids loop
        select sc.id into v_sc from dbo.stock_current sc
        where sc.cpositioncode = t.cpositioncode and sc.cinvcode = t.cinvcode
          and coalesce(sc.palletcode, '') = coalesce(t.palletcode, '')
          and coalesce(sc.datecode, -1) = coalesce(t.datecode, -1) and coalesce(sc.allo_status, '0') = '0'
        limit 1;
        if v_sc is null then
            v_sc := gen_random_uuid()::text;
            insert into dbo.stock_current (id, cwarehousecode, cpositioncode, cposition, cinvcode, cinvname, iqty,
                                           palletcode, datecode, cstatus, allo_status, createtime)
            values (v_sc, (select w.cwarehousecode from dbo.base_cargospace c join dbo.base_warehouse w on w.id = c.warehouseid
                           where c.cpositioncode = t.cpositioncode limit 1),
                    t.cpositioncode, t.cposition, t.cinvcode, t.cinvname, t.iquantity, t.palletcode, t.datecode, '0', '0',
                    localtimestamp);
        else
            update dbo.stock_current set iqty = iqty + t.iquantity, lastupdatetime = localtimestamp where id = v_sc;
        end if;
        update dbo.temp_inbill_d set cstatus = '1', stockcurrentdetailid = v_sc where ids = t.ids;
    end loop;
    update dbo.inasn_d set cstatus = '2' where id = a.id;
    update dbo.inasn set cstatus = '2' where id = a.id;
    p_infotext := '';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryOutSave: records P_Qty of part P_CinvCode of outbound notice P_ID (OUTASN.id) taken
-- from temporary position P_CpositionCode (pallet P_PalledCode if given), as TEMP_OUTBILL_D rows
-- (IsTemporary '1', cstatus '0') on the notice's open lines, within the stock there not yet scanned.
create or replace function dbo.proc_pda_temporaryoutsave(p_id varchar, p_palledcode varchar, p_cpositioncode varchar,
    p_cinvcode varchar, p_qty numeric, p_userno varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    a       record;
    l       record;
    v_msg   varchar;
    v_open  numeric;
    v_lines integer;
    v_avail numeric;
    v_left  numeric := p_qty;
    v_take  numeric;
    v_pos   varchar := trim(coalesce(p_cpositioncode, ''));
    v_pal   varchar := trim(coalesce(p_palledcode, ''));
begin
    p_returnvalue := 1;
    select * into a from dbo.outasn x where x.id = p_id;
    if a.id is null then p_infotext := '出库通知单不存在！'; return; end if;
    if coalesce(a.cstatus, '0') not in ('0', '1') then p_infotext := '出库通知单[' || a.cticketcode || ']已完成！'; return; end if;
    v_msg := dbo.temp_check_position(v_pos);
    if v_msg <> '' then p_infotext := v_msg; return; end if;
    if coalesce(trim(p_cinvcode), '') = '' then p_infotext := '物料编码不能为空！'; return; end if;
    select coalesce(sum(v.qty), 0), count(*) into v_open, v_lines
    from dbo.v_pda_temporaryoutitems v where v.id = a.id and v.cinvcode = trim(p_cinvcode);
    if v_lines = 0 then p_infotext := '物料[' || trim(p_cinvcode) || ']不在通知单中！'; return; end if;
    if coalesce(p_qty, 0) <= 0 then p_infotext := '数量必须大于0！'; return; end if;
    if p_qty > v_open then
        p_infotext := '数量[' || trim_scale(p_qty) || ']超出未发数量[' || trim_scale(greatest(v_open, 0)) || ']！'; return;
    end if;
    select coalesce(sum(sc.iqty), 0) into v_avail from dbo.stock_current sc
    where sc.cpositioncode = v_pos and sc.cinvcode = trim(p_cinvcode) and (v_pal = '' or sc.palletcode = v_pal);
    v_avail := v_avail - (select coalesce(sum(t.iquantity), 0) from dbo.temp_outbill_d t
                          where t.istemporary = '1' and t.cstatus = '0' and t.cpositioncode = v_pos
                            and t.cinvcode = trim(p_cinvcode) and (v_pal = '' or t.palletcode = v_pal));
    if v_avail < p_qty then
        p_infotext := '暂存区储位[' || v_pos || ']物料[' || trim(p_cinvcode) || ']库存不足，可出数量['
                      || trim_scale(greatest(v_avail, 0)) || ']！';
        return;
    end if;
    for l in select v.* from dbo.v_pda_temporaryoutitems v
             where v.id = a.id and v.cinvcode = trim(p_cinvcode) and v.qty > 0 order by v.lineid, v.ids loop
        exit when v_left <= 0;
        v_take := least(l.qty, v_left);
        insert into dbo.temp_outbill_d (ids, id, cstatus, istemporary, asn_d_ids, cinvcode, cinvname, palletcode,
                                        cpositioncode, cposition, iquantity, cso, coutpersoncode, doutdate)
        values (gen_random_uuid()::text, a.cticketcode, '0', '1', l.ids, l.cinvcode, l.cinvname, nullif(v_pal, ''),
                v_pos, (select c.cposition from dbo.base_cargospace c where c.cpositioncode = v_pos limit 1),
                v_take, a.cso, p_userno, localtimestamp);
        v_left := v_left - v_take;
    end loop;
    update dbo.outasn set cstatus = '1' where id = a.id and coalesce(cstatus, '0') = '0';
    p_infotext := '';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryOutComplete: takes the notice's temporary scans (cstatus '0') out of stock on their
-- temporary positions, marks them submitted and completes the notice and its lines.
create or replace function dbo.proc_pda_temporaryoutcomplete(p_id varchar, p_userno varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    a      record;
    t      record;
    r      record;
    v_left numeric;
    v_take numeric;
begin
    p_returnvalue := 1;
    select * into a from dbo.outasn x where x.id = p_id;
    if a.id is null then p_infotext := '出库通知单不存在！'; return; end if;
    if coalesce(a.cstatus, '0') not in ('0', '1') then p_infotext := '出库通知单[' || a.cticketcode || ']已完成！'; return; end if;
    if not exists (select 1 from dbo.temp_outbill_d x where x.id = a.cticketcode and x.istemporary = '1' and x.cstatus = '0') then
        p_infotext := '出库通知单[' || a.cticketcode || ']没有暂存扫描记录！'; return;
    end if;
    begin
        for t in select * from dbo.temp_outbill_d x where x.id = a.cticketcode and x.istemporary = '1' and x.cstatus = '0'
                 order by x.doutdate, x.ids loop
            v_left := t.iquantity;
            for r in select sc.id, sc.iqty from dbo.stock_current sc
                     where sc.cpositioncode = t.cpositioncode and sc.cinvcode = t.cinvcode and sc.iqty > 0
                       and (coalesce(t.palletcode, '') = '' or sc.palletcode = t.palletcode)
                     order by sc.createtime, sc.id loop
                exit when v_left <= 0;
                v_take := least(r.iqty, v_left);
                update dbo.stock_current set iqty = iqty - v_take, lastupdatetime = localtimestamp where id = r.id;
                delete from dbo.stock_current_sn sn using dbo.stock_current sc where sn.stock_id = sc.id and sc.id = r.id and sc.iqty <= 0;
                delete from dbo.stock_current sc where sc.id = r.id and sc.iqty <= 0;
                v_left := v_left - v_take;
            end loop;
            if v_left > 0 then
                raise exception using errcode = 'WMS01',
                    message = '暂存区储位[' || t.cpositioncode || ']物料[' || t.cinvcode || ']库存不足！';
            end if;
            update dbo.temp_outbill_d set cstatus = '1' where ids = t.ids;
        end loop;
    exception when sqlstate 'WMS01' then
        p_infotext := sqlerrm; return;
    end;
    update dbo.outasn_d set cstatus = '2' where id = a.id;
    update dbo.outasn set cstatus = '2' where id = a.id;
    p_infotext := '';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryItemDelete: deletes a temporary scan not yet submitted (P_Type IN: TEMP_INBILL_D,
-- OUT: TEMP_OUTBILL_D).
create or replace function dbo.proc_pda_temporaryitemdelete(p_ids varchar, p_type varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
declare
    v_status varchar;
begin
    p_returnvalue := 1;
    if upper(coalesce(p_type, '')) = 'IN' then
        select x.cstatus into v_status from dbo.temp_inbill_d x where x.ids = p_ids and x.istemporary = '1';
    elsif upper(coalesce(p_type, '')) = 'OUT' then
        select x.cstatus into v_status from dbo.temp_outbill_d x where x.ids = p_ids and x.istemporary = '1';
    else
        p_infotext := '类型[' || coalesce(p_type, '') || ']错误！'; return;
    end if;
    if v_status is null then p_infotext := '暂存记录[' || coalesce(p_ids, '') || ']不存在！'; return; end if;
    if v_status <> '0' then p_infotext := '暂存记录已提交，不能删除！'; return; end if;
    if upper(p_type) = 'IN' then
        delete from dbo.temp_inbill_d where ids = p_ids;
    else
        delete from dbo.temp_outbill_d where ids = p_ids;
    end if;
    p_infotext := '删除成功！';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryAlloSave: confirms the pallet's stock on the temporary area for allocation
-- (STOCK_CURRENT.allo_status '1' 已确认).
create or replace function dbo.proc_pda_temporaryallosave(p_palletcode varchar, p_userno varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
begin
    p_returnvalue := 1;
    if coalesce(trim(p_palletcode), '') = '' then p_infotext := '托盘码不能为空！'; return; end if;
    if not exists (select 1 from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode)) then
        p_infotext := '托盘[' || trim(p_palletcode) || ']不在暂存区！'; return;
    end if;
    if not exists (select 1 from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode) and v.cstatus = 0) then
        p_infotext := '托盘[' || trim(p_palletcode) || ']已确认！'; return;
    end if;
    update dbo.stock_current set allo_status = '1', lastupdatetime = localtimestamp
    where id in (select v.id from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode));
    p_infotext := '';
    p_returnvalue := 0;
end $$;

-- Proc_PDA_TemporaryAlloCancel: takes back the confirmation of the pallet (allo_status '0').
create or replace function dbo.proc_pda_temporaryallocancel(p_palletcode varchar, p_userno varchar,
    inout p_returnvalue int, inout p_infotext varchar)
language plpgsql as $$
begin
    p_returnvalue := 1;
    if coalesce(trim(p_palletcode), '') = '' then p_infotext := '托盘码不能为空！'; return; end if;
    if not exists (select 1 from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode)) then
        p_infotext := '托盘[' || trim(p_palletcode) || ']不在暂存区！'; return;
    end if;
    if not exists (select 1 from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode) and v.cstatus = 1) then
        p_infotext := '托盘[' || trim(p_palletcode) || ']未确认，无需取消！'; return;
    end if;
    update dbo.stock_current set allo_status = '0', lastupdatetime = localtimestamp
    where id in (select v.id from dbo.v_pda_temporaryallolist v where v.palletcode = trim(p_palletcode));
    p_infotext := '';
    p_returnvalue := 0;
end $$;
