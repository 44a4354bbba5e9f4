-- 50_outbound.sql: outbound picking (OutController: notices, picking by out bill, quick pick by pallet)
-- and guided picking and delivery (OutAssitController with DapperOutQuery, and the Merge* pages).
-- Settings rows these pages read, and the procedures and functions they call. Re-runnable.
--
-- The flow these procedures keep (status codes as in 10_tables.sql):
--   guided picking  Proc_Save_OutBill_D     an SN in stock -> temp_outbill_d (id = notice number, '0')
--   confirm         Proc_OutBill_Allocate   temp rows '0' -> outbill ('1') + outbill_d per part +
--                                           outbill_d_sn per pallet/SN + the outbound allocation
--                                           (allocate cdefine1 '1', cerpcode = bill number); rows '1'
--   pick by bill    PRC_OUTBILL_D_TEMP(_BOX) SAVE  an SN/box of a bill line -> temp_outbill_d_t ('0')
--                   ... COMPLETE            picked rows '0' -> '1'
--                   Proc_DeliverAndOUTStockCurrent  rows '1': stock out of stock_current(_sn),
--                                           outbill_d_sn, line_qty; rows '2', bill '2'
--   quick pick      PRC_OUTBILLQuickPick    a pallet of a bill ('1'): its whole stock out, bill '2'
--   delivery        Proc_oubillDeliverDebit_D  out_handover for what is open, stock of the bill's
--                                           temp_outbill_d rows still '1' taken out; bill '3'
set search_path = dbo, tsql, pg_catalog, public;

-- ---------------------------------------------------------------------------------------------
-- Settings
--   SYS_CONFIG 120003 box mode ('1': OutBillPickBOX / PRC_OUTBILL_D_TEMP_BOX; not set = pallet mode),
--   120001 SN type shown as the scan label (SNTYPE), 145001 remnant boxes, 500002 free picking
--   ('1': notices without a guide listed and "不用指引拣货" offered). Only added when no other file
--   set the code first.
--   SYS_PARAMETER OUTBILL (GetOutBillList cstatusname), OUTBILL_D (V_PDA_OutBill_Items.status).
-- ---------------------------------------------------------------------------------------------
insert into dbo.sys_config (id, code, config_value, config_name)
select v.id, v.code, v.config_value, v.config_name
from (values ('CFG-120003', '120003', '0', '序列号+栈板+数量校验模式(箱)'),
             ('CFG-120001', '120001', '1', '条码类型'),
             ('CFG-145001', '145001', '0', '尾箱管理'),
             ('CFG-500002', '500002', '0', '不用指引拣货')) v(id, code, config_value, config_name)
where not exists (select 1 from dbo.sys_config c where c.code = v.code)
on conflict do nothing;

insert into dbo.sys_parameter (id, flag_type, flag_id, flag_name, sortid)
select v.id, v.flag_type, v.flag_id, v.flag_name, v.sortid
from (values ('SNTYPE-1',    'SNTYPE',    '1', '托盘码',   1),
             ('SNTYPE-2',    'SNTYPE',    '2', '箱码',     2),
             ('OUTBILL-0',   'OUTBILL',   '0', '新建',     0),
             ('OUTBILL-1',   'OUTBILL',   '1', '拣货中',   1),
             ('OUTBILL-2',   'OUTBILL',   '2', '拣货完成', 2),
             ('OUTBILL-3',   'OUTBILL',   '3', '已发货',   3),
             ('OUTBILL_D-0', 'OUTBILL_D', '0', '未拣货',   0),
             ('OUTBILL_D-1', 'OUTBILL_D', '1', '拣货中',   1),
             ('OUTBILL_D-2', 'OUTBILL_D', '2', '拣货完成', 2),
             ('OUTBILL_D-3', 'OUTBILL_D', '3', '已发货',   3)) v(id, flag_type, flag_id, flag_name, sortid)
where not exists (select 1 from dbo.sys_parameter p where p.flag_type = v.flag_type and p.flag_id = v.flag_id)
on conflict do nothing;

-- ---------------------------------------------------------------------------------------------
-- Barcodes
-- ---------------------------------------------------------------------------------------------

-- The part of an SN (BaseQuery.GetCinvCodeBySN, p_type '2' = outbound: the SN must be in stock);
-- a message (Chinese text, which the callers test for) when it is not.
create or replace function dbo.fun_sn_analyzing(p_sn varchar, p_type varchar) returns varchar
language plpgsql as $$
declare v_cinvcode varchar;
begin
    if coalesce(trim(p_sn), '') = '' then
        return '请扫描条码！';
    end if;
    select sc.cinvcode into v_cinvcode
    from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
    where sn.sncode = p_sn and sn.qty > 0
    order by sn.createtime limit 1;
    if v_cinvcode is null then
        return '条码[' || p_sn || ']不在库存中！';
    end if;
    return v_cinvcode;
end $$;

-- Part barcode parsing (Fun_CheckCinvBarCode, CheckOutBillCheckBoxData): 40_allocate_temporary.sql.

-- Box check of out-bill picking (OutController.CheckOutBillCheckBoxData; the inbound pick check
-- calls it without a bill): '0' or the message. The part must be a line of the bill (when one is
-- given), the box must be in stock and hold that part.
create or replace function dbo.fun_checkoutpickboxdata(p_sn varchar, p_cinvcode varchar,
                                                       p_outbillcode varchar, p_erpcode varchar) returns varchar
language plpgsql as $$
declare v_stockpart varchar;
begin
    if coalesce(p_cinvcode, '') = '' then
        return '请扫描物料条码！';
    end if;
    if coalesce(p_outbillcode, '') <> '' and not exists (
        select 1 from dbo.outbill b join dbo.outbill_d d on d.id = b.id
        where b.cticketcode = p_outbillcode and d.cinvcode = p_cinvcode) then
        return '物料[' || p_cinvcode || ']不在出库单[' || p_outbillcode || ']中！';
    end if;
    if coalesce(p_sn, '') <> '' then
        if not exists (select 1 from dbo.stock_current_sn sn where sn.sncode = p_sn and sn.qty > 0) then
            return '箱码[' || p_sn || ']不在库存中！';
        end if;
        if not exists (select 1 from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
                       where sn.sncode = p_sn and sn.qty > 0 and sc.cinvcode = p_cinvcode) then
            select sc.cinvcode into v_stockpart from dbo.stock_current_sn sn
            join dbo.stock_current sc on sc.id = sn.stock_id where sn.sncode = p_sn and sn.qty > 0 limit 1;
            return '箱码[' || p_sn || ']的物料为[' || coalesce(v_stockpart, '') || ']，与物料[' || p_cinvcode || ']不符！';
        end if;
    end if;
    return '0';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Stock helpers
-- ---------------------------------------------------------------------------------------------

-- Takes p_qty of part p_cinvcode under SN p_sn out of stock_current_sn and stock_current (rows
-- that reach zero are removed). Answers the quantity it could not find (0 when all was there).
create or replace function dbo.fun_out_takestock(p_sn varchar, p_cinvcode varchar, p_qty numeric) returns numeric
language plpgsql as $$
declare r record; v_left numeric := p_qty; v_take numeric;
begin
    for r in select sn.ids, sn.stock_id, sn.qty from dbo.stock_current_sn sn
             join dbo.stock_current sc on sc.id = sn.stock_id
             where sn.sncode = p_sn and sc.cinvcode = p_cinvcode and sn.qty > 0
             order by sn.createtime, sn.ids loop
        exit when v_left <= 0;
        v_take := least(r.qty, v_left);
        update dbo.stock_current_sn set qty = qty - v_take where ids = r.ids;
        update dbo.stock_current set iqty = iqty - v_take, lastupdatetime = localtimestamp where id = r.stock_id;
        v_left := v_left - v_take;
    end loop;
    delete from dbo.stock_current_sn where sncode = p_sn and qty <= 0;
    delete from dbo.stock_current sc where sc.iqty <= 0 and sc.cinvcode = p_cinvcode
       and not exists (select 1 from dbo.stock_current_sn sn where sn.stock_id = sc.id);
    return v_left;
end $$;

-- ---------------------------------------------------------------------------------------------
-- Picking by out bill (OutController.OutPickSave / OutPickSubmit)
-- ---------------------------------------------------------------------------------------------

-- SAVE: the SN/box p_sn of part p_cinvcode, p_qty of it, against the open line of the bill.
-- COMPLETE: the picked rows of the bill are submitted ('1'). Answers '' or a message.
create or replace function dbo.fun_outbill_d_temp(p_outbillcode varchar, p_cinvcode varchar, p_sn varchar,
                                                  p_qty numeric, p_userno varchar, p_type varchar) returns varchar
language plpgsql as $$
declare b dbo.outbill; v_line dbo.outbill_d; v_open numeric; v_stockqty numeric; v_picked numeric;
        s record;
begin
    select * into b from dbo.outbill where cticketcode = p_outbillcode limit 1;
    if b.id is null then
        return '出库单[' || coalesce(p_outbillcode, '') || ']不存在！';
    end if;
    if coalesce(b.cstatus, '0') not in ('0', '1') then
        return '出库单[' || p_outbillcode || ']已拣货完成，不能再操作！';
    end if;
    if upper(coalesce(p_type, '')) = 'COMPLETE' then
        if not exists (select 1 from dbo.temp_outbill_d_t t
                       where t.outbillcticketcode = p_outbillcode and coalesce(t.cstatus, '0') = '0') then
            return '出库单[' || p_outbillcode || ']没有拣货记录，不能提交！';
        end if;
        update dbo.temp_outbill_d_t set cstatus = '1'
        where outbillcticketcode = p_outbillcode and coalesce(cstatus, '0') = '0';
        return '';
    end if;
    if coalesce(trim(p_sn), '') = '' then
        return '请扫描条码！';
    end if;
    if coalesce(p_qty, 0) <= 0 then
        return '拣货数量必须大于0！';
    end if;
    select * into v_line from dbo.outbill_d d where d.id = b.id and d.cinvcode = p_cinvcode
    order by (select coalesce(sum(t.iquantity), 0) from dbo.temp_outbill_d_t t where t.outbill_d_ids = d.ids) - d.iquantity
    limit 1;
    if v_line.ids is null then
        return '物料[' || coalesce(p_cinvcode, '') || ']不在出库单[' || p_outbillcode || ']中！';
    end if;
    select sc.cinvcode, sc.cinvname, sc.cpositioncode, sn.palletcode, sn.datecode, sum(sn.qty) over () as qty
      into s
    from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
    where sn.sncode = p_sn and sn.qty > 0
    order by (sc.cinvcode = p_cinvcode) desc limit 1;
    if s.cinvcode is null then
        return '条码[' || p_sn || ']不在库存中！';
    end if;
    if s.cinvcode <> p_cinvcode then
        return '条码[' || p_sn || ']的物料为[' || s.cinvcode || ']，与物料[' || p_cinvcode || ']不符！';
    end if;
    select coalesce(sum(sn.qty), 0) into v_stockqty from dbo.stock_current_sn sn
    join dbo.stock_current sc on sc.id = sn.stock_id where sn.sncode = p_sn and sc.cinvcode = p_cinvcode;
    select coalesce(sum(t.iquantity), 0) into v_picked from dbo.temp_outbill_d_t t
    where t.cinvbarcode = p_sn and t.cinvcode = p_cinvcode and coalesce(t.cstatus, '0') in ('0', '1');
    if p_qty > v_stockqty - v_picked then
        return '条码[' || p_sn || ']可拣数量为' || trim(to_char(v_stockqty - v_picked, 'FM999999990.####'), '.')
               || '，拣货数量' || trim(to_char(p_qty, 'FM999999990.####'), '.') || '超出！';
    end if;
    select v_line.iquantity - coalesce(sum(t.iquantity), 0) into v_open
    from dbo.temp_outbill_d_t t where t.outbill_d_ids = v_line.ids;
    if p_qty > v_open then
        return '物料[' || p_cinvcode || ']未拣数量为' || trim(to_char(v_open, 'FM999999990.####'), '.')
               || '，拣货数量' || trim(to_char(p_qty, 'FM999999990.####'), '.') || '超出！';
    end if;
    insert into dbo.temp_outbill_d_t (ids, outbillcticketcode, outbill_d_ids, cinvcode, cinvname, cinvbarcode,
                                      palletcode, cpositioncode, datecode, iquantity, cstatus, createuser, createtime)
    values (gen_random_uuid()::text, p_outbillcode, v_line.ids, p_cinvcode, coalesce(v_line.cinvname, s.cinvname),
            p_sn, s.palletcode, s.cpositioncode, s.datecode, p_qty, '0', p_userno, localtimestamp);
    update dbo.outbill_d set cstatus = '1' where ids = v_line.ids and coalesce(cstatus, '0') = '0';
    update dbo.outbill set cstatus = '1' where id = b.id and coalesce(cstatus, '0') = '0';
    return '';
end $$;

drop function if exists dbo.prc_outbill_d_temp(varchar, varchar, varchar, varchar, varchar, numeric, varchar, varchar);
create function dbo.prc_outbill_d_temp(p_erpcode varchar, p_outbillcode varchar, p_palletcode varchar,
                                       p_cinvcode varchar, p_bncode varchar, p_qty numeric, p_userno varchar,
                                       p_type varchar, out return_value int)
language plpgsql as $$
declare v_msg varchar;
begin
    v_msg := dbo.fun_outbill_d_temp(p_outbillcode, p_cinvcode, p_bncode, p_qty, p_userno, p_type);
    if v_msg <> '' then
        raise notice '%', v_msg;
        return_value := 1;
    else
        return_value := 0;
    end if;
end $$;

-- Box mode: the box code comes as P_PALLETCODE.
drop function if exists dbo.prc_outbill_d_temp_box(varchar, varchar, varchar, varchar, numeric, varchar, varchar);
create function dbo.prc_outbill_d_temp_box(p_erpcode varchar, p_outbillcode varchar, p_palletcode varchar,
                                           p_cinvcode varchar, p_qty numeric, p_userno varchar,
                                           p_type varchar, out return_value int)
language plpgsql as $$
declare v_msg varchar;
begin
    v_msg := dbo.fun_outbill_d_temp(p_outbillcode, p_cinvcode, p_palletcode, p_qty, p_userno, p_type);
    if v_msg <> '' then
        raise notice '%', v_msg;
        return_value := 1;
    else
        return_value := 0;
    end if;
end $$;

-- Deletes a picked row not yet submitted (box mode). P_INFOTEXT '' when deleted.
drop function if exists dbo.proc_del_tempoutbill_d_t(varchar);
create function dbo.proc_del_tempoutbill_d_t(p_ids varchar, out p_infotext varchar, out p_returnvalue int)
language plpgsql as $$
declare t dbo.temp_outbill_d_t;
begin
    select * into t from dbo.temp_outbill_d_t where ids = p_ids;
    if t.ids is null then
        p_infotext := '拣货记录不存在！'; p_returnvalue := 1; return;
    end if;
    if coalesce(t.cstatus, '0') <> '0' then
        p_infotext := '拣货记录已提交，不能删除！'; p_returnvalue := 1; return;
    end if;
    delete from dbo.temp_outbill_d_t where ids = p_ids;
    update dbo.outbill_d d set cstatus = '0' where d.ids = t.outbill_d_ids
       and not exists (select 1 from dbo.temp_outbill_d_t x where x.outbill_d_ids = d.ids);
    p_infotext := ''; p_returnvalue := 0;
end $$;

-- After COMPLETE: takes the submitted rows ('1') of the bill out of stock, records them as the
-- bill's SNs and picked quantities, and completes the bill. RETURN 0, or 1 with the message.
drop function if exists dbo.proc_deliverandoutstockcurrent(varchar, varchar, varchar);
create function dbo.proc_deliverandoutstockcurrent(p_outbill_id varchar, p_userno varchar, p_guid varchar,
                                                   out p_returnvalue double precision, out return_value int)
language plpgsql as $$
declare b dbo.outbill; r record; v_short numeric;
begin
    select * into b from dbo.outbill where id = p_outbill_id;
    if b.id is null then
        raise notice '出库单不存在！'; p_returnvalue := 1; return_value := 1; return;
    end if;
    if not exists (select 1 from dbo.temp_outbill_d_t where outbillcticketcode = b.cticketcode and cstatus = '1') then
        raise notice '出库单[%]没有已提交的拣货记录！', b.cticketcode; p_returnvalue := 1; return_value := 1; return;
    end if;
    -- every SN must still hold what was picked from it
    for r in select t.cinvbarcode, t.cinvcode, sum(t.iquantity) as qty,
                    (select coalesce(sum(sn.qty), 0) from dbo.stock_current_sn sn
                     join dbo.stock_current sc on sc.id = sn.stock_id
                     where sn.sncode = t.cinvbarcode and sc.cinvcode = t.cinvcode) as stockqty
             from dbo.temp_outbill_d_t t
             where t.outbillcticketcode = b.cticketcode and t.cstatus = '1'
             group by t.cinvbarcode, t.cinvcode loop
        if r.stockqty < r.qty then
            raise notice '条码[%]库存数量不足！', r.cinvbarcode; p_returnvalue := 1; return_value := 1; return;
        end if;
    end loop;
    for r in select * from dbo.temp_outbill_d_t t
             where t.outbillcticketcode = b.cticketcode and t.cstatus = '1' order by t.createtime loop
        v_short := dbo.fun_out_takestock(r.cinvbarcode, r.cinvcode, r.iquantity);
        insert into dbo.outbill_d_sn (outbill_id, outbill_d_ids, sn_code, cinvcode, qty, cstatus, createuser, createtime)
        values (b.id, r.outbill_d_ids, r.cinvbarcode, r.cinvcode, r.iquantity, '1', p_userno, localtimestamp);
        update dbo.outbill_d set line_qty = coalesce(line_qty, 0) + r.iquantity where ids = r.outbill_d_ids;
        update dbo.temp_outbill_d set cstatus = '2'
        where outbillcticketcode = b.cticketcode and cinvbarcode = r.cinvbarcode and cstatus = '1';
    end loop;
    update dbo.temp_outbill_d_t set cstatus = '2' where outbillcticketcode = b.cticketcode and cstatus = '1';
    update dbo.outbill_d set cstatus = '2' where id = b.id;
    update dbo.outbill set cstatus = '2' where id = b.id;
    p_returnvalue := 0; return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- Quick pick by pallet (OutController.OutBillQuickPickSave)
-- ---------------------------------------------------------------------------------------------

-- The whole pallet goes out for the open bill (cstatus '1') that it was allotted to (outbill_d_sn).
drop function if exists dbo.prc_outbillquickpick(varchar, varchar);
create function dbo.prc_outbillquickpick(p_palletcode varchar, p_userno varchar,
                                         out p_infotext varchar, out p_return_value int)
language plpgsql as $$
declare b dbo.outbill; r record; v_line dbo.outbill_d; v_open numeric; v_cnt int;
begin
    if coalesce(trim(p_palletcode), '') = '' then
        p_infotext := '请扫描托盘码！'; p_return_value := 1; return;
    end if;
    select bill.* into b from dbo.outbill bill
    where bill.cstatus = '1'
      and exists (select 1 from dbo.outbill_d_sn sn where sn.outbill_id = bill.id and sn.sn_code = p_palletcode
                  and coalesce(sn.cstatus, '0') = '0')
    order by bill.dindate limit 1;
    if b.id is null then
        p_infotext := '托盘[' || p_palletcode || ']没有待拣货的出库单！'; p_return_value := 1; return;
    end if;
    if not exists (select 1 from dbo.stock_current sc where sc.palletcode = p_palletcode and sc.iqty > 0) then
        p_infotext := '托盘[' || p_palletcode || ']不在库存中！'; p_return_value := 1; return;
    end if;
    for r in select sc.cinvcode, sum(sc.iqty) as qty from dbo.stock_current sc
             where sc.palletcode = p_palletcode and sc.iqty > 0 group by sc.cinvcode loop
        select coalesce(sum(d.iquantity - coalesce(d.line_qty, 0)), 0), count(*) into v_open, v_cnt
        from dbo.outbill_d d where d.id = b.id and d.cinvcode = r.cinvcode;
        if v_cnt = 0 then
            p_infotext := '托盘[' || p_palletcode || ']的物料[' || r.cinvcode || ']不在出库单[' || b.cticketcode || ']中！';
            p_return_value := 1; return;
        end if;
        if r.qty > v_open then
            p_infotext := '托盘[' || p_palletcode || ']物料[' || r.cinvcode || ']数量'
                          || trim(to_char(r.qty, 'FM999999990.####'), '.') || '超出出库单未拣数量'
                          || trim(to_char(v_open, 'FM999999990.####'), '.') || '！';
            p_return_value := 1; return;
        end if;
    end loop;
    for r in select sc.id, sc.cinvcode, sc.iqty from dbo.stock_current sc
             where sc.palletcode = p_palletcode and sc.iqty > 0 loop
        select * into v_line from dbo.outbill_d d where d.id = b.id and d.cinvcode = r.cinvcode
        order by (d.iquantity - coalesce(d.line_qty, 0)) desc limit 1;
        update dbo.outbill_d set line_qty = coalesce(line_qty, 0) + r.iqty,
               cstatus = case when coalesce(line_qty, 0) + r.iqty >= iquantity then '2' else '1' end
        where ids = v_line.ids;
        delete from dbo.stock_current_sn where stock_id = r.id;
        delete from dbo.stock_current where id = r.id;
    end loop;
    update dbo.outbill_d_sn set cstatus = '1', createuser = coalesce(createuser, p_userno)
    where outbill_id = b.id and sn_code = p_palletcode;
    update dbo.temp_outbill_d set cstatus = '2'
    where outbillcticketcode = b.cticketcode and palletcode = p_palletcode and cstatus = '1';
    if not exists (select 1 from dbo.outbill_d d where d.id = b.id and coalesce(d.line_qty, 0) < d.iquantity) then
        update dbo.outbill set cstatus = '2' where id = b.id;
    end if;
    p_infotext := '托盘[' || p_palletcode || ']拣货成功！'; p_return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- Guided picking (OutAssitController.CheckSnCode / SaveOutBillD / ConfirmOutAssit)
-- ---------------------------------------------------------------------------------------------

-- '0' when the SN may be picked for the notice, else the message.
create or replace function dbo.fun_checksncanbeornotassit(p_asncode varchar, p_sn varchar, p_cso varchar) returns varchar
language plpgsql as $$
declare a dbo.outasn; v_cinvcode varchar; v_open numeric;
begin
    select * into a from dbo.outasn where cticketcode = p_asncode limit 1;
    if a.id is null then
        return '出库通知单[' || coalesce(p_asncode, '') || ']不存在！';
    end if;
    if coalesce(a.cstatus, '0') not in ('0', '1') then
        return '出库通知单[' || p_asncode || ']已完成，不能再拣货！';
    end if;
    if exists (select 1 from dbo.temp_outbill_d t where t.cinvbarcode = p_sn and coalesce(t.cstatus, '0') in ('0', '1')) then
        return 'SN[' || p_sn || ']已扫描，不能重复拣货！';
    end if;
    select sc.cinvcode into v_cinvcode from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
    where sn.sncode = p_sn and sn.qty > 0 limit 1;
    if v_cinvcode is null then
        return '0';   -- CheckSnCode answers "not in stock" itself
    end if;
    if not exists (select 1 from dbo.outasn_d d where d.id = a.id and d.cinvcode = v_cinvcode) then
        return 'SN[' || p_sn || ']的物料[' || v_cinvcode || ']不在出库通知单[' || p_asncode || ']中！';
    end if;
    select synum into v_open from dbo.v_pda_queryoutasnd v where v.cticketcode = p_asncode and v.cinvcode = v_cinvcode;
    if coalesce(v_open, 0) <= 0 then
        return '物料[' || v_cinvcode || ']已拣货完成！';
    end if;
    return '0';
end $$;

-- Saves a checked SN into temp_outbill_d (against the guide's line when a guide is given).
drop function if exists dbo.proc_save_outbill_d(varchar, varchar, varchar, varchar, varchar, varchar, numeric, numeric,
                                                numeric, varchar, varchar, varchar, varchar);
create function dbo.proc_save_outbill_d(p_outasn_code varchar, p_outassit_code varchar, p_cpositioncode varchar,
                                        p_sn varchar, p_datecode varchar, p_cinvcode varchar, p_qty numeric,
                                        p_line_qty numeric, p_iasnline numeric, p_userno varchar,
                                        p_outasn_d_ids varchar, p_reservedfiled1 varchar, p_reservedfiled2 varchar,
                                        out p_return_value varchar, out errtext varchar)
language plpgsql as $$
declare a dbo.outasn; g dbo.outassit; gl record; al record; s record;
        v_msg varchar; v_open numeric; v_pos varchar; v_cso varchar;
begin
    p_return_value := '1';
    select * into a from dbo.outasn where cticketcode = p_outasn_code limit 1;
    if a.id is null then
        errtext := '出库通知单[' || coalesce(p_outasn_code, '') || ']不存在！'; return;
    end if;
    if coalesce(trim(p_sn), '') = '' then
        errtext := '请扫描SN！'; return;
    end if;
    if coalesce(p_qty, 0) <= 0 then
        errtext := '拣货数量必须大于0！'; return;
    end if;
    v_msg := dbo.fun_checksncanbeornotassit(p_outasn_code, p_sn, null);
    if v_msg <> '0' then
        errtext := v_msg; return;
    end if;
    select sc.cinvcode, sc.cinvname, sc.cpositioncode, sc.cposition, sn.palletcode, sn.datecode, sn.qty into s
    from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id
    where sn.sncode = p_sn and sn.qty > 0 limit 1;
    if s.cinvcode is null then
        errtext := 'SN:' || p_sn || '不在库存中！'; return;
    end if;
    if coalesce(p_cinvcode, '') <> '' and s.cinvcode <> p_cinvcode then
        errtext := 'SN[' || p_sn || ']的物料为[' || s.cinvcode || ']，与拣货物料[' || p_cinvcode || ']不符！'; return;
    end if;
    if p_qty > s.qty then
        errtext := 'SN[' || p_sn || ']库存数量为' || trim(to_char(s.qty, 'FM999999990.####'), '.') || '，拣货数量超出！'; return;
    end if;
    v_pos := s.cpositioncode;
    if coalesce(p_outassit_code, '') <> '' then
        select * into g from dbo.outassit where cticketcode = p_outassit_code and coutasnid = a.id limit 1;
        if g.id is null then
            errtext := '拣货单[' || p_outassit_code || ']不存在！'; return;
        end if;
        select v.ids, v.cpositioncode, v.synum, d.sourcecode into gl
        from dbo.v_pda_outassit_all v join dbo.outassit_d d on d.ids = v.ids
        where v.cticketcode = p_outassit_code and v.cinvcode = s.cinvcode
        order by (v.cpositioncode = coalesce(p_cpositioncode, '')) desc, (v.cpositioncode = s.cpositioncode) desc,
                 v.synum desc limit 1;
        if gl.ids is null then
            errtext := 'SN[' || p_sn || ']的物料[' || s.cinvcode || ']不在拣货单[' || p_outassit_code || ']中！'; return;
        end if;
        if p_qty > gl.synum then
            errtext := '物料[' || s.cinvcode || ']拣货单未拣数量为' || trim(to_char(gl.synum, 'FM999999990.####'), '.')
                       || '，拣货数量超出！'; return;
        end if;
        v_pos := gl.cpositioncode;
        v_cso := gl.sourcecode;
    end if;
    select d.ids, d.iquantity - coalesce((select sum(t.iquantity) from dbo.temp_outbill_d t
                                           where t.asn_d_ids = d.ids and coalesce(t.cstatus, '0') <> '5'), 0) as open
      into al
    from dbo.outasn_d d where d.id = a.id and d.cinvcode = s.cinvcode
    order by 2 desc, d.lineid limit 1;
    select coalesce(v.synum, 0) into v_open from dbo.v_pda_queryoutasnd v
    where v.cticketcode = p_outasn_code and v.cinvcode = s.cinvcode;
    if p_qty > v_open then
        errtext := '物料[' || s.cinvcode || ']未拣数量为' || trim(to_char(v_open, 'FM999999990.####'), '.')
                   || '，拣货数量超出！'; return;
    end if;
    insert into dbo.temp_outbill_d (ids, id, outassitcticketcode, cstatus, istemporary, asn_d_ids, cinvcode, cinvname,
                                    cspecifications, cinvbarcode, palletcode, cpositioncode, cposition, iquantity,
                                    line_qty, datecode, cso, coutpersoncode, doutdate)
    select gen_random_uuid()::text, p_outasn_code, coalesce(p_outassit_code, ''), '0', '0', al.ids, s.cinvcode,
           coalesce(s.cinvname, p.cpartname), p.cspecifications, p_sn, s.palletcode, v_pos,
           coalesce((select c.cposition from dbo.base_cargospace c where c.cpositioncode = v_pos limit 1), s.cposition),
           p_qty, p_line_qty,
           coalesce(case when p_datecode ~ '^[0-9]+$' then p_datecode::numeric end, s.datecode),
           v_cso, p_userno, localtimestamp
    from (select 1) x left join dbo.base_part p on p.cpartnumber = s.cinvcode;
    update dbo.outasn set cstatus = '1' where id = a.id and coalesce(cstatus, '0') = '0';
    if g.id is not null then
        update dbo.outassit set cstatus = '1' where id = g.id and coalesce(cstatus, '0') = '0';
    end if;
    p_return_value := '0'; errtext := '';
end $$;

-- Confirm: the notice's scanned rows become an out bill (one line per part), its pallets/SNs, and
-- the outbound allocation that moves them (posted later by the allocation pages).
drop function if exists dbo.proc_outbill_allocate(varchar, varchar);
create function dbo.proc_outbill_allocate(p_outasncticketcode varchar, p_userno varchar,
                                          out p_returnvalue int, out p_outbillctcode varchar,
                                          out p_allocatectcode varchar, out p_infotext varchar)
language plpgsql as $$
declare a dbo.outasn; v_billid varchar := gen_random_uuid()::text; v_allocid varchar := gen_random_uuid()::text;
begin
    p_returnvalue := 1; p_outbillctcode := ''; p_allocatectcode := '';
    select * into a from dbo.outasn where cticketcode = p_outasncticketcode limit 1;
    if a.id is null then
        p_infotext := '出库通知单[' || coalesce(p_outasncticketcode, '') || ']不存在！'; return;
    end if;
    if not exists (select 1 from dbo.temp_outbill_d t where t.id = a.cticketcode and coalesce(t.cstatus, '0') = '0'
                   and coalesce(t.outbillcticketcode, '') = '') then
        p_infotext := '出库通知单[' || a.cticketcode || ']没有待确认的拣货记录！'; return;
    end if;
    p_outbillctcode := dbo.fun_createno('OUTBILL');      -- 40_allocate_temporary.sql
    p_allocatectcode := dbo.fun_createno('ALLOCATE');
    insert into dbo.outbill (id, cticketcode, cerpcode, otype, cstatus, dindate, palletcode, outasncticketcode, cso,
                             ccreateuser, dcreatetime)
    values (v_billid, p_outbillctcode, a.cerpcode, a.itype, '1', localtimestamp,
            (select min(t.palletcode) from dbo.temp_outbill_d t where t.id = a.cticketcode and t.cstatus = '0'
               and coalesce(t.outbillcticketcode, '') = ''),
            a.cticketcode, a.cso, p_userno, localtimestamp);
    insert into dbo.outbill_d (ids, id, outasn_d_ids, cinvcode, cinvname, cspecifications, iquantity, line_qty, cstatus)
    select gen_random_uuid()::text, v_billid, min(t.asn_d_ids), t.cinvcode, max(t.cinvname), max(t.cspecifications),
           sum(t.iquantity), 0, '0'
    from dbo.temp_outbill_d t
    where t.id = a.cticketcode and t.cstatus = '0' and coalesce(t.outbillcticketcode, '') = ''
    group by t.cinvcode;
    insert into dbo.outbill_d_sn (outbill_id, outbill_d_ids, sn_code, cinvcode, qty, cstatus, createuser, createtime)
    select v_billid, d.ids, coalesce(t.palletcode, t.cinvbarcode), t.cinvcode, sum(t.iquantity), '0', p_userno, localtimestamp
    from dbo.temp_outbill_d t join dbo.outbill_d d on d.id = v_billid and d.cinvcode = t.cinvcode
    where t.id = a.cticketcode and t.cstatus = '0' and coalesce(t.outbillcticketcode, '') = ''
    group by d.ids, coalesce(t.palletcode, t.cinvbarcode), t.cinvcode;
    insert into dbo.allocate (id, cticketcode, cerpcode, cstatus, cdefine1, ccreateownercode, dcreatetime, cmemo)
    values (v_allocid, p_allocatectcode, p_outbillctcode, '0', '1', p_userno, localtimestamp,
            '出库通知单' || a.cticketcode);
    insert into dbo.allocate_d (ids, id, cinvcode, cinvname, cpositioncode, iquantity, cstatus)
    select gen_random_uuid()::text, v_allocid, t.cinvcode, max(t.cinvname), t.cpositioncode, sum(t.iquantity), '0'
    from dbo.temp_outbill_d t
    where t.id = a.cticketcode and t.cstatus = '0' and coalesce(t.outbillcticketcode, '') = ''
    group by t.cinvcode, t.cpositioncode;
    update dbo.temp_outbill_d set outbillcticketcode = p_outbillctcode, cstatus = '1'
    where id = a.cticketcode and cstatus = '0' and coalesce(outbillcticketcode, '') = '';
    if not exists (select 1 from dbo.v_pda_queryoutasnd v where v.cticketcode = a.cticketcode and v.synum > 0) then
        update dbo.outasn set cstatus = '2' where id = a.id;
        update dbo.outassit set cstatus = '2' where coutasnid = a.id and coalesce(cstatus, '0') in ('0', '1');
    end if;
    p_returnvalue := 0; p_infotext := '';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Delivery (OutAssitController.OutBillAllDeliver): hands over what is open on each line of the bill
-- and debits the stock of its SNs not yet taken out. A bill with nothing picked (no temp_outbill_d
-- row '1', no line_qty) is refused. P_AllocateNo '0', or the message.
-- ---------------------------------------------------------------------------------------------
drop function if exists dbo.proc_oubilldeliverdebit_d(varchar, varchar);
create function dbo.proc_oubilldeliverdebit_d(p_inasn_id varchar, p_userno varchar, out p_allocateno varchar)
language plpgsql as $$
declare b dbo.outbill; r record;
begin
    select * into b from dbo.outbill where cticketcode = p_inasn_id limit 1;
    if b.id is null then
        p_allocateno := '出库单[' || coalesce(p_inasn_id, '') || ']不存在！'; return;
    end if;
    if coalesce(b.cstatus, '0') = '3' then
        p_allocateno := '出库单[' || b.cticketcode || ']已发货！'; return;
    end if;
    if not exists (select 1 from dbo.v_pda_outbill_items v where v.id = b.id and v.ccjfsl > 0) then
        p_allocateno := '出库单[' || b.cticketcode || ']没有待发货的明细！'; return;
    end if;
    if not exists (select 1 from dbo.temp_outbill_d t where t.outbillcticketcode = b.cticketcode and t.cstatus = '1')
       and not exists (select 1 from dbo.outbill_d d where d.id = b.id and coalesce(d.line_qty, 0) > 0) then
        p_allocateno := '出库单[' || b.cticketcode || ']没有拣货记录，不能发货！'; return;
    end if;
    for r in select t.cinvbarcode, t.cinvcode, sum(t.iquantity) as qty,
                    (select coalesce(sum(sn.qty), 0) from dbo.stock_current_sn sn
                     join dbo.stock_current sc on sc.id = sn.stock_id
                     where sn.sncode = t.cinvbarcode and sc.cinvcode = t.cinvcode) as stockqty
             from dbo.temp_outbill_d t
             where t.outbillcticketcode = b.cticketcode and t.cstatus = '1'
             group by t.cinvbarcode, t.cinvcode loop
        if r.stockqty < r.qty then
            p_allocateno := 'SN[' || r.cinvbarcode || ']库存数量不足，不能发货！'; return;
        end if;
    end loop;
    for r in select t.cinvbarcode, t.cinvcode, sum(t.iquantity) as qty from dbo.temp_outbill_d t
             where t.outbillcticketcode = b.cticketcode and t.cstatus = '1'
             group by t.cinvbarcode, t.cinvcode loop
        perform dbo.fun_out_takestock(r.cinvbarcode, r.cinvcode, r.qty);
    end loop;
    update dbo.temp_outbill_d set cstatus = '2' where outbillcticketcode = b.cticketcode and cstatus = '1';
    insert into dbo.out_handover (outbill_d_id, qty, createtime, createowner)
    select v.ids, v.ccjfsl, localtimestamp, p_userno from dbo.v_pda_outbill_items v where v.id = b.id and v.ccjfsl > 0;
    update dbo.outbill_d set cstatus = '3' where id = b.id;
    update dbo.outbill set cstatus = '3' where id = b.id;
    p_allocateno := '0';
end $$;
