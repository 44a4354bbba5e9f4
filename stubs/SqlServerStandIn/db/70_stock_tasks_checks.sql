-- 70_stock_tasks_checks.sql: stock query and SN reset (StockController), warehouse tasks, transport calls
-- and manual RGV commands (TaskController, DispatchController, ManualController, the GetJson site trees),
-- the CheckData checks outside the inbound page, and the AGV callbacks (AgvController). Re-runnable.
--
-- The flow these procedures keep:
--   * a transport call or RGV command is a WCS task, a dbo.cmd_mst row (V_WCS_TaskProcess lists it):
--     cticketcode 'T' + yyMMddHHmmss + running number, packageno = the pallet, cmdsts '0' new ... '7'
--     done, sourcecode / targetcode = the sites (siteid), tasktype:
--       '1' 手动入库 (Proc_CreateRGVCommandManually)   '2' 手动返库 (Proc_OutBillHandBack)
--       '3' 站到站叫车 (PROC_CreateSiteToSite)          '4' 餐盒去已出 / '5' 已出去返架 / '6' 转储 (PROC_CreateDispatch)
--       '7' 快速混盘叫车 (PROC_QuickMixedCallCar)
--     A car call (tasktypes 3-7) also gets its AGV task, a dbo.cmd_agvtask row with taskcode = reqcode =
--     the task's cticketcode and status 'create'; the AGV system's callbacks set its status (the method)
--     and on 'end' Proc_CompleteTaskProcess finishes the WCS task (cmdsts '7'; the quick-mixed lines of
--     the pallet become done).
--   * a pallet is known when it is in stock (stock_current / stock_current_sn), scanned into a receipt
--     (temp_inbill_d) or on a mixing line (outmixed_d); a pallet with an unfinished task gets no other.
--   * SN reset (全盘): Proc_SNReSet_LockorUnLock locks ('6' 盘点锁定) or frees the stock of a position
--     (and part); the scans are temp_stock_snreset rows (id = the page's guid, flag 0); proc_inventory_turnin
--     replaces the stock of each counted position and part with the counted SNs and frees it (flag 1).
set search_path = dbo, tsql, pg_catalog, public;
set client_min_messages = warning;

-- ---------------------------------------------------------------------------------------------
-- Settings
--   SYS_CONFIG 140111 '1': transport calls run on the RGV lines (PLCType 'RGV'); 140112 '1' the CAR lines;
--   140113 '2': the manual pages offer the position height list.
--   SYS_PARAMETER SITETYPE (GetDropDownBO3), CARGOSPACETYPE (GetDropDownBO1Height), CMDSTS (task status).
-- ---------------------------------------------------------------------------------------------
insert into dbo.sys_config (id, code, config_value, config_name)
select v.id, v.code, v.config_value, v.config_name
from (values ('CFG-140111', '140111', '1', '叫车走RGV'),
             ('CFG-140112', '140112', '0', '叫车走CAR'),
             ('CFG-140113', '140113', '2', '逐层显示库位 (2 显示高度)')) v(id, code, config_value, config_name)
where not exists (select 1 from dbo.sys_config c where c.code = v.code)
on conflict do nothing;

insert into dbo.sys_parameter (id, flag_type, flag_id, flag_name, sortid)
select v.id, v.flag_type, v.flag_id, v.flag_name, v.sortid
from (values ('SITETYPE-0',       'SITETYPE',       '0', '输送线',   0),
             ('SITETYPE-1',       'SITETYPE',       '1', '储位',     1),
             ('SITETYPE-2',       'SITETYPE',       '2', '提升机',   2),
             ('SITETYPE-3',       'SITETYPE',       '3', '堆垛机',   3),
             ('SITETYPE-4',       'SITETYPE',       '4', '配料线',   4),
             ('CARGOSPACETYPE-1', 'CARGOSPACETYPE', '1', '低位',     1),
             ('CARGOSPACETYPE-2', 'CARGOSPACETYPE', '2', '高位',     2),
             ('CMDSTS-0',         'CMDSTS',         '0', '新建',     0),
             ('CMDSTS-1',         'CMDSTS',         '1', '已下发',   1),
             ('CMDSTS-2',         'CMDSTS',         '2', '执行中',   2),
             ('CMDSTS-7',         'CMDSTS',         '7', '已完成',   7)) v(id, flag_type, flag_id, flag_name, sortid)
where not exists (select 1 from dbo.sys_parameter p where p.flag_type = v.flag_type and p.flag_id = v.flag_id)
on conflict do nothing;

create sequence if not exists dbo.seq_cmd_task;

-- ---------------------------------------------------------------------------------------------
-- Tasks
-- ---------------------------------------------------------------------------------------------

-- '' when the pallet may get a task, else the message.
create or replace function dbo.fun_task_checkpallet(p_palletcode varchar) returns varchar
language plpgsql stable as $$
declare v_task varchar;
begin
    if coalesce(trim(p_palletcode), '') = '' then
        return '请先扫描栈板';
    end if;
    if not exists (select 1 from dbo.stock_current s where s.palletcode = p_palletcode)
       and not exists (select 1 from dbo.stock_current_sn s where s.palletcode = p_palletcode)
       and not exists (select 1 from dbo.temp_inbill_d t where t.palletcode = p_palletcode and coalesce(t.cstatus, '0') <> '5')
       and not exists (select 1 from dbo.outmixed_d d where d.palletcode = p_palletcode) then
        return '托盘[' || p_palletcode || ']不存在';
    end if;
    select c.cticketcode into v_task from dbo.cmd_mst c
    where c.packageno = p_palletcode and coalesce(c.cmdsts, '0') <> '7' limit 1;
    if v_task is not null then
        return '托盘[' || p_palletcode || ']已有未完成的任务' || v_task;
    end if;
    return '';
end $$;

-- Creates the WCS task (and the AGV task of a car call); answers its number.
create or replace function dbo.fun_task_create(p_tasktype varchar, p_palletcode varchar, p_from varchar, p_to varchar,
                                               p_user varchar, p_remark varchar, p_agv boolean) returns varchar
language plpgsql as $$
declare v_code varchar := 'T' || to_char(localtimestamp, 'YYMMDDHH24MISS') || lpad(nextval('dbo.seq_cmd_task')::text, 4, '0');
begin
    insert into dbo.cmd_mst (id, cticketcode, packageno, cmdsts, tasktype, sourcecode, targetcode, priority,
                             beginsiteid, endsiteid, createtime, createuser, remark, steps)
    values (gen_random_uuid()::text, v_code, p_palletcode, '0', p_tasktype, p_from, p_to, '1',
            p_from, p_to, localtimestamp, p_user, p_remark, 0);
    if p_agv then
        insert into dbo.cmd_agvtask (reqcode, taskcode, cticketcode, tasktype, palletcode, beginsite, endsite, status, createtime)
        values (v_code, v_code, v_code, p_tasktype, p_palletcode, p_from, p_to, 'create', localtimestamp);
    end if;
    return v_code;
end $$;

-- 手动叫车 (TaskController.CreateDispatch): begin / end are site ids (siteid); type 5 names its mixing order.
drop function if exists dbo.proc_createdispatch(varchar, varchar, varchar, varchar, varchar, varchar);
create function dbo.proc_createdispatch(p_type varchar, p_beginsitecode varchar, p_endsitecode varchar,
                                        p_packageno varchar, p_sourcecode varchar, p_loginuser varchar,
                                        out p_return_value int, out errtext varchar)
language plpgsql as $$
declare v_msg varchar; v_code varchar;
begin
    p_return_value := 1;
    if not exists (select 1 from dbo.base_craneconfig_detial d where d.siteid = p_beginsitecode and coalesce(d.flag, '0') = '0') then
        errtext := '起点[' || coalesce(p_beginsitecode, '') || ']不存在'; return;
    end if;
    if not exists (select 1 from dbo.base_craneconfig_detial d where d.siteid = p_endsitecode and coalesce(d.flag, '0') = '0') then
        errtext := '终点[' || coalesce(p_endsitecode, '') || ']不存在'; return;
    end if;
    if p_beginsitecode = p_endsitecode then
        errtext := '起点与终点不能相同'; return;
    end if;
    if p_type not in ('4', '5', '6') then
        errtext := '任务类型[' || coalesce(p_type, '') || ']不正确'; return;
    end if;
    if p_type = '5' and not exists (select 1 from dbo.outmixed m where m.mixedcode = p_sourcecode) then
        errtext := '配料单[' || coalesce(p_sourcecode, '') || ']不存在'; return;
    end if;
    v_msg := dbo.fun_task_checkpallet(p_packageno);
    if v_msg <> '' then
        errtext := v_msg; return;
    end if;
    v_code := dbo.fun_task_create(p_type, p_packageno, p_beginsitecode, p_endsitecode, p_loginuser, nullif(p_sourcecode, ''), true);
    p_return_value := 0;
    errtext := '叫车成功，任务号' || v_code;
end $$;

-- 新建叫车 (DispatchController.CreateCallCar): from / to are site rows (base_craneconfig_detial.id).
drop function if exists dbo.proc_createsitetosite(varchar, varchar, varchar, varchar);
create function dbo.proc_createsitetosite(p_palletcode varchar, p_fromsite varchar, p_tosite varchar, p_loginuser varchar,
                                          out p_returnvalue varchar, out p_returnmsg varchar)
language plpgsql as $$
declare f dbo.base_craneconfig_detial; t dbo.base_craneconfig_detial; v_msg varchar; v_code varchar;
begin
    p_returnvalue := '1';
    select * into f from dbo.base_craneconfig_detial d where d.id = p_fromsite and coalesce(d.flag, '0') = '0';
    if f.id is null then
        p_returnmsg := '起点站台[' || p_fromsite || ']不存在'; return;
    end if;
    select * into t from dbo.base_craneconfig_detial d where d.id = p_tosite and coalesce(d.flag, '0') = '0';
    if t.id is null then
        p_returnmsg := '目的站台[' || p_tosite || ']不存在'; return;
    end if;
    if f.id = t.id then
        p_returnmsg := '起点与终点不能相同'; return;
    end if;
    v_msg := dbo.fun_task_checkpallet(p_palletcode);
    if v_msg <> '' then
        p_returnmsg := v_msg; return;
    end if;
    v_code := dbo.fun_task_create('3', p_palletcode, f.siteid, t.siteid, p_loginuser, f.sitename || ' -> ' || t.sitename, true);
    p_returnvalue := '0';
    p_returnmsg := '叫车成功，任务号' || v_code;
end $$;

-- 快速混盘叫车: the pallet's open mixing lines go to their target position (outmixed_d.cpositioncode).
drop function if exists dbo.proc_quickmixedcallcar(varchar, varchar);
create function dbo.proc_quickmixedcallcar(p_palletcode varchar, p_userno varchar,
                                           out p_returnvalue int, out p_infotext varchar)
language plpgsql as $$
declare v_target varchar; v_mixed varchar; v_from varchar; v_msg varchar; v_code varchar;
begin
    p_returnvalue := 1;
    if coalesce(trim(p_palletcode), '') = '' then
        p_infotext := '请先扫描栈板'; return;
    end if;
    select q.cpositioncode, q.cticketcode into v_target, v_mixed
    from dbo.v_quickmixed q where q.palletcode = p_palletcode order by q.cpositioncode nulls last limit 1;
    if v_mixed is null then
        p_infotext := '托盘[' || p_palletcode || ']没有待混盘的配料明细'; return;
    end if;
    if coalesce(v_target, '') = '' then
        p_infotext := '配料单[' || v_mixed || ']未设置目标位置'; return;
    end if;
    v_msg := dbo.fun_task_checkpallet(p_palletcode);
    if v_msg <> '' then
        p_infotext := v_msg; return;
    end if;
    select s.cpositioncode into v_from from dbo.stock_current s where s.palletcode = p_palletcode limit 1;
    v_code := dbo.fun_task_create('7', p_palletcode, v_from, v_target, p_userno, v_mixed, true);
    p_returnvalue := 0;
    p_infotext := '叫车成功，任务号' || v_code;
end $$;

-- 手动入库 / 手动返库 (ManualController): a pallet at a site of an RGV line goes into storage (the site's
-- storagesite). Hand-back needs stock on the pallet.
create or replace function dbo.fun_task_rgvmanual(p_tasktype varchar, p_lineid varchar, p_siteid varchar, p_type varchar,
                                                  p_palletcode varchar, p_userno varchar) returns table (rv int, msg varchar)
language plpgsql as $$
declare s dbo.base_craneconfig_detial; v_msg varchar; v_code varchar;
begin
    if coalesce(trim(p_palletcode), '') = '' then
        return query select 1, '请先扫描栈板'::varchar; return;
    end if;
    if not exists (select 1 from dbo.base_craneconfig c where c.craneid = p_lineid and coalesce(c.flag, '0') = '0') then
        return query select 1, ('线体[' || p_lineid || ']不存在')::varchar; return;
    end if;
    select * into s from dbo.base_craneconfig_detial d
    where d.siteid = p_siteid and d.craneid = p_lineid and coalesce(d.flag, '0') = '0' limit 1;
    if s.id is null then
        return query select 1, ('站台[' || p_siteid || ']不属于线体[' || p_lineid || ']')::varchar; return;
    end if;
    if coalesce(p_type, '') not in ('1', '2') then
        return query select 1, ('类型[' || coalesce(p_type, '') || ']不正确')::varchar; return;
    end if;
    if p_tasktype = '2' and not exists (select 1 from dbo.stock_current c where c.palletcode = p_palletcode and c.iqty > 0) then
        return query select 1, ('托盘[' || p_palletcode || ']没有库存，不能返库')::varchar; return;
    end if;
    v_msg := dbo.fun_task_checkpallet(p_palletcode);
    if v_msg <> '' then
        return query select 1, v_msg; return;
    end if;
    v_code := dbo.fun_task_create(p_tasktype, p_palletcode, s.siteid, s.storagesite, p_userno,
                                  case p_type when '2' then '退货' else '正常' end, false);
    return query select 0, ('RGV指令已创建，任务号' || v_code)::varchar;
end $$;

drop function if exists dbo.proc_creatergvcommandmanually(varchar, varchar, varchar, varchar, varchar, varchar);
create function dbo.proc_creatergvcommandmanually(p_lineid varchar, p_siteid varchar, p_type varchar, p_areaid varchar,
                                                  p_palletcode varchar, p_userno varchar,
                                                  out p_infotext varchar, out p_returnvalue int)
language sql as $$
    select r.msg, r.rv from dbo.fun_task_rgvmanual('1', p_lineid, p_siteid, p_type, p_palletcode, p_userno) r
$$;

drop function if exists dbo.proc_outbillhandback(varchar, varchar, varchar, varchar, varchar, varchar);
create function dbo.proc_outbillhandback(p_lineid varchar, p_siteid varchar, p_type varchar, p_areaid varchar,
                                         p_palletcode varchar, p_userno varchar,
                                         out p_infotext varchar, out p_returnvalue int)
language sql as $$
    select r.msg, r.rv from dbo.fun_task_rgvmanual('2', p_lineid, p_siteid, p_type, p_palletcode, p_userno) r
$$;

-- AGV callback 'end' (EXEC [dbo].[Proc_CompleteTaskProcess] 'code'; code = the task code, or the request
-- code from agvCallback_old): the AGV task ends, its WCS task is done (cmdsts '7'), the quick-mixed
-- lines of its pallet are done. Return 1 when no AGV task has that code.
drop function if exists dbo.proc_completetaskprocess(varchar);
create function dbo.proc_completetaskprocess(p_taskcode varchar, out return_value int)
language plpgsql as $$
declare a dbo.cmd_agvtask; c dbo.cmd_mst;
begin
    select * into a from dbo.cmd_agvtask t where t.taskcode = p_taskcode or t.reqcode = p_taskcode
    order by t.createtime desc limit 1;
    if a.id is null then
        raise notice '%', 'AGV任务[' || coalesce(p_taskcode, '') || ']不存在';
        return_value := 1; return;
    end if;
    update dbo.cmd_agvtask set status = 'end', updatetime = localtimestamp where id = a.id;
    update dbo.cmd_mst set cmdsts = '7', updatedtime = localtimestamp
    where cticketcode = a.cticketcode and coalesce(cmdsts, '0') <> '7'
    returning * into c;
    if c.tasktype = '7' then
        update dbo.outmixed_d d set cstatus = '2'
        where d.palletcode = c.packageno and coalesce(d.cstatus, '0') <> '2'
          and exists (select 1 from dbo.outmixed m where m.id = d.id and m.mixedcode = c.remark);
    end if;
    return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- SN reset (全盘)
-- ---------------------------------------------------------------------------------------------

-- 盘点锁定 (P_BZ '1') / 取消 ('0') of the stock on a position (and part, when given).
drop function if exists dbo.proc_snreset_lockorunlock(varchar, varchar, varchar, varchar, varchar, varchar, varchar, varchar);
create function dbo.proc_snreset_lockorunlock(p_guid varchar, p_cpositioncode varchar, p_cinvcode varchar, p_bz varchar,
                                              p_inasncode varchar, p_userno varchar, p_reservefield1 varchar,
                                              p_reservefield2 varchar, out errtext varchar, out p_return_value varchar)
language plpgsql as $$
declare v_n int;
begin
    p_return_value := '1';
    if coalesce(trim(p_cpositioncode), '') = '' then
        errtext := '请扫描库位'; return;
    end if;
    if not exists (select 1 from dbo.base_cargospace c where c.cpositioncode = p_cpositioncode and coalesce(c.cstatus, '0') <> '4') then
        errtext := '库位[' || p_cpositioncode || ']不存在'; return;
    end if;
    if p_bz = '1' then
        if exists (select 1 from dbo.stock_current s where s.cpositioncode = p_cpositioncode
                   and (coalesce(p_cinvcode, '') = '' or s.cinvcode = p_cinvcode) and s.cstatus = '6') then
            errtext := '库位[' || p_cpositioncode || ']已盘点锁定'; return;
        end if;
        update dbo.stock_current s set cstatus = '6', lastupdatetime = localtimestamp
        where s.cpositioncode = p_cpositioncode and (coalesce(p_cinvcode, '') = '' or s.cinvcode = p_cinvcode);
        get diagnostics v_n = row_count;
        if v_n = 0 then
            errtext := '库位[' || p_cpositioncode || ']没有' || coalesce('料号[' || nullif(p_cinvcode, '') || ']的', '') || '库存'; return;
        end if;
        errtext := '锁定成功';
    else
        update dbo.stock_current s set cstatus = '0', lastupdatetime = localtimestamp
        where s.cpositioncode = p_cpositioncode and (coalesce(p_cinvcode, '') = '' or s.cinvcode = p_cinvcode) and s.cstatus = '6';
        get diagnostics v_n = row_count;
        if v_n = 0 then
            errtext := '库位[' || p_cpositioncode || ']未盘点锁定'; return;
        end if;
        errtext := '取消锁定成功';
    end if;
    p_return_value := '0';
end $$;

-- 全盘提交 (SNQuanPanSubmit): the scans of count pID replace the stock of each counted position and part.
-- pReserveField1 '1' accepts a count that differs from the stock; otherwise the difference is refused.
drop function if exists dbo.proc_inventory_turnin(varchar, varchar, varchar, varchar);
create function dbo.proc_inventory_turnin(pid varchar, puserno varchar, preservefield1 varchar, preservefield2 varchar,
                                          out pretmsg varchar, out pretcode int)
language plpgsql as $$
declare g record; v_stock numeric; v_id varchar;
begin
    pretcode := 1;
    if not exists (select 1 from dbo.temp_stock_snreset r where r.id = pid and r.flag = 0) then
        pretmsg := '没有可提交的盘点记录'; return;
    end if;
    for g in select r.cpositioncode, r.cinvcode, sum(r.sn_qty) as qty
             from dbo.temp_stock_snreset r where r.id = pid and r.flag = 0
             group by r.cpositioncode, r.cinvcode order by 1, 2 loop
        if exists (select 1 from dbo.stock_current s where s.cpositioncode = g.cpositioncode
                   and s.cinvcode = g.cinvcode and coalesce(s.cstatus, '0') <> '6') then
            pretmsg := '库位[' || g.cpositioncode || ']料号[' || g.cinvcode || ']未盘点锁定'; return;
        end if;
        select coalesce(sum(s.iqty), 0) into v_stock from dbo.stock_current s
        where s.cpositioncode = g.cpositioncode and s.cinvcode = g.cinvcode;
        if v_stock <> g.qty and coalesce(preservefield1, '') <> '1' then
            pretmsg := '库位[' || g.cpositioncode || ']料号[' || g.cinvcode || ']盘点数量' || trim_scale(g.qty)
                       || '与库存数量' || trim_scale(v_stock) || '不一致'; return;
        end if;
    end loop;
    for g in select r.cpositioncode, r.cinvcode, sum(r.sn_qty) as qty, max(r.datecode) as datecode
             from dbo.temp_stock_snreset r where r.id = pid and r.flag = 0
             group by r.cpositioncode, r.cinvcode loop
        select s.id into v_id from dbo.stock_current s
        where s.cpositioncode = g.cpositioncode and s.cinvcode = g.cinvcode order by s.createtime limit 1;
        if v_id is null then
            v_id := gen_random_uuid()::text;
            insert into dbo.stock_current (id, cwarehousecode, cpositioncode, cposition, cinvcode, cinvname, iqty, datecode, cstatus, createtime)
            select v_id, w.cwarehousecode, g.cpositioncode, c.cposition, g.cinvcode,
                   (select p.cpartname from dbo.base_part p where p.cpartnumber = g.cinvcode limit 1), 0, g.datecode, '0', localtimestamp
            from (select 1) x
            left join dbo.base_cargospace c on c.cpositioncode = g.cpositioncode and coalesce(c.cstatus, '0') <> '4'
            left join dbo.base_warehouse w on w.id = c.warehouseid
            limit 1;
        end if;
        delete from dbo.stock_current_sn sn using dbo.stock_current s
        where sn.stock_id = s.id and s.cpositioncode = g.cpositioncode and s.cinvcode = g.cinvcode;
        delete from dbo.stock_current s where s.cpositioncode = g.cpositioncode and s.cinvcode = g.cinvcode and s.id <> v_id;
        update dbo.stock_current set iqty = g.qty, datecode = coalesce(g.datecode, datecode), cstatus = '0',
                                     lastupdatetime = localtimestamp
        where id = v_id;
        insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty, datecode, cstatus, createtime)
        select gen_random_uuid()::text, v_id, r.sncode, (select s.palletcode from dbo.stock_current s where s.id = v_id),
               r.sn_qty, r.datecode, '0', localtimestamp
        from dbo.temp_stock_snreset r
        where r.id = pid and r.flag = 0 and r.cpositioncode = g.cpositioncode and r.cinvcode = g.cinvcode;
    end loop;
    update dbo.temp_stock_snreset set flag = 1 where id = pid and flag = 0;
    pretcode := 0;
    pretmsg := '提交成功';
end $$;

-- ---------------------------------------------------------------------------------------------
-- Barcodes and scan checks (CheckDataController)
-- ---------------------------------------------------------------------------------------------

-- Fun_GetInfoFromBarCode(sn): one row that reads a label, as 30_inbound.sql reads them: an SN in stock or
-- scanned takes its part, date code and quantity from there, else <cinvcode>+<qty>+<datecode> of a known part.
drop function if exists dbo.fun_getinfofrombarcode(varchar);
create function dbo.fun_getinfofrombarcode(p_sn varchar)
returns table (returnvalue varchar, errormsg varchar, rulecode varchar, cinvcode varchar, datecode varchar, quantity numeric)
language plpgsql stable as $$
declare v_sn varchar := trim(coalesce(p_sn, '')); v_part varchar; v_date varchar; v_qty varchar; v_rule varchar;
begin
    if v_sn = '' then
        return query select '1'::varchar, '条码不能为空'::varchar, ''::varchar, ''::varchar, ''::varchar, 0::numeric; return;
    end if;
    select c.cinvcode, s.datecode::varchar, s.qty::varchar, 'STOCK' into v_part, v_date, v_qty, v_rule
    from dbo.stock_current_sn s join dbo.stock_current c on c.id = s.stock_id
    where s.sncode = v_sn order by s.createtime desc limit 1;
    if v_part is null then
        select t.cinvcode, t.datecode::varchar, t.iquantity::varchar, 'SCAN' into v_part, v_date, v_qty, v_rule
        from dbo.temp_inbill_d t where t.cinvbarcode = v_sn and coalesce(t.cstatus, '0') <> '5'
        order by t.dindate desc limit 1;
    end if;
    if v_part is null then
        v_part := split_part(v_sn, '+', 1);
        v_qty  := nullif(split_part(v_sn, '+', 2), '');
        v_date := nullif(split_part(v_sn, '+', 3), '');
        v_rule := 'LABEL';
        if not exists (select 1 from dbo.base_part p where p.cpartnumber = v_part and coalesce(p.cstatus, '0') = '0') then
            return query select '1'::varchar, ('条码[' || v_sn || ']解析不到物料')::varchar, ''::varchar, ''::varchar,
                                ''::varchar, 0::numeric;
            return;
        end if;
    end if;
    return query select '0'::varchar, ''::varchar, v_rule, v_part,
                        (case when v_date ~ '^\d{6}$' then v_date else '' end)::varchar,
                        (case when v_qty ~ '^\d+(\.\d+)?$' then v_qty::numeric else 0 end);
end $$;

-- Fun_SNReSet_CheckSN(sn, cinvcode, reserve, bz): '<code>+<message>', 0 when the SN may be counted: not
-- empty, not scanned already into an open count, and of the part counted (when given).
drop function if exists dbo.fun_snreset_checksn(varchar, varchar, varchar, int);
create function dbo.fun_snreset_checksn(p_sn varchar, p_cinvcode varchar, p_reserve varchar, p_bz int) returns varchar
language plpgsql stable as $$
declare i record;
begin
    if coalesce(trim(p_sn), '') = '' then
        return '1+SN不能为空';
    end if;
    if exists (select 1 from dbo.temp_stock_snreset r where r.sncode = p_sn and r.flag = 0) then
        return '1+SN[' || p_sn || ']已扫描';
    end if;
    select * into i from dbo.fun_getinfofrombarcode(p_sn);
    if i.returnvalue = '0' and coalesce(p_cinvcode, '') <> '' and i.cinvcode <> p_cinvcode then
        return '1+SN[' || p_sn || ']的料号[' || i.cinvcode || ']与料号[' || p_cinvcode || ']不一致';
    end if;
    return '0+OK';
end $$;

-- Fun_CheckCinvBarCodeEXP (CheckData/CheckCinvCodeRemnant) is the one of 40_allocate_temporary.sql.
