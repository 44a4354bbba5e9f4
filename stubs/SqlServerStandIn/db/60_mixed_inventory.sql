-- 60_mixed_inventory.sql: mixed outbound (配料), moving material to its destination, called material
-- (叫料) and stocktaking (立库/平库盘点): OutMixedController and InventoryController.
-- Settings rows these pages read, and the procedures OutMixedController calls. Re-runnable.
set search_path = dbo, tsql, pg_catalog, public;

-- ---------------------------------------------------------------------------------------------
-- Settings: status names (SYS_PARAMETER)
--   OUTMIXED   (GetAllCstatus flagType, V_PDA_OutMixedList.flag_name): the order's status
--   OUTMIXED_D (V_PDA_OutMixed_DList.outmixed_dcstatusname): the line's status ('5' moving)
--   CHECKSTATE (InventoryController joins it on stock_checkbill.cstatus): count sheet status
-- ---------------------------------------------------------------------------------------------
insert into dbo.sys_parameter (flag_type, flag_id, flag_name, sortid)
select v.flag_type, v.flag_id, v.flag_name, v.sortid
from (values ('OUTMIXED',   '0', '新建',     0),
             ('OUTMIXED',   '1', '配料中',   1),
             ('OUTMIXED',   '2', '配料完成', 2),
             ('OUTMIXED',   '3', '已叫料',   3),
             ('OUTMIXED_D', '0', '已配料',   0),
             ('OUTMIXED_D', '2', '配料完成', 2),
             ('OUTMIXED_D', '5', '正在移料', 5),
             ('CHECKSTATE', '0', '新建',     0),
             ('CHECKSTATE', '1', '已下发',   1),
             ('CHECKSTATE', '2', '已完成',   2),
             ('CHECKSTATE', '3', '已取消',   3),
             ('CHECKSTATE', '6', '盘点中',   6)) v(flag_type, flag_id, flag_name, sortid)
where not exists (select 1 from dbo.sys_parameter p where p.flag_type = v.flag_type and p.flag_id = v.flag_id);

-- ---------------------------------------------------------------------------------------------
-- Proc_CheckErpCodeAndSaveOutMix (OutMixed/CheckErpCode): an ERP number scanned on the
-- preparation page creates its preparation order (outmixed, id = P_GUID) from the outbound notice
-- (outasn) with that ERP number: out type, notice number, finished part (sec_cinvcode), sales order
-- as wo, number of lines to mix. P_ReturnValue = the order's id. An open order of that ERP number
-- (cstatus '0'/'1') is refused (1, "配料单[..]已存在"): the user opens it from the list. The page
-- reads the return status (0 ok) and the message (RAISE NOTICE).
-- ---------------------------------------------------------------------------------------------
drop function if exists dbo.proc_checkerpcodeandsaveoutmix(varchar, varchar, varchar);
create or replace function dbo.proc_checkerpcodeandsaveoutmix(
    p_erpcode varchar, p_userno varchar, p_guid varchar,
    out p_returnvalue varchar, out infotext varchar, out return_value int)
language plpgsql as $$
declare
    v_erp   varchar := trim(coalesce(p_erpcode, ''));
    v_mix   dbo.outmixed%rowtype;
    v_asn   dbo.outasn%rowtype;
    v_code  varchar;
begin
    if v_erp = '' then
        infotext := '请扫描ERP单号!';
    else
        select * into v_mix from dbo.outmixed m
         where m.erpcode = v_erp and coalesce(m.cstatus, '0') in ('0', '1')
         order by m.creatertime desc limit 1;
        if found then
            infotext := '配料单[' || coalesce(v_mix.mixedcode, '') || ']已存在';
        else
            select * into v_asn from dbo.outasn a where a.cerpcode = v_erp order by a.dcreatetime desc limit 1;
            if not found then
                infotext := 'ERP单号[' || v_erp || ']不存在!';
            end if;
        end if;
    end if;
    if infotext is not null then
        raise notice '%', infotext;
        return_value := 1;
        return;
    end if;

    select 'PL' || to_char(localtimestamp, 'YYYYMMDD')
           || lpad((coalesce(max(substr(m.mixedcode, 11)::int), 0) + 1)::text, 4, '0')
      into v_code
      from dbo.outmixed m
     where m.mixedcode ~ ('^PL' || to_char(localtimestamp, 'YYYYMMDD') || '[0-9]{4}$');
    insert into dbo.outmixed (id, mixedcode, erpcode, otype, outcticketcode, fg_cinvcode, fg_qty, wo, iqty,
                              cstatus, creatertime, createuser)
    select p_guid, v_code, v_erp, v_asn.itype, v_asn.cticketcode, v_asn.sec_cinvcode,
           (select sum(d.iquantity) from dbo.outasn_d d where d.id = v_asn.id and d.cinvcode = v_asn.sec_cinvcode),
           v_asn.cso, (select count(*) from dbo.outasn_d d where d.id = v_asn.id)::int,
           '0', localtimestamp, p_userno;
    p_returnvalue := p_guid;
    infotext := '配料单[' || v_code || ']创建成功';
    raise notice '%', infotext;
    return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- PRC_OutMixed_D_Save (OutMixed/OutMixedDetailSave): a pallet scanned onto a preparation order
-- with the AGV end site chosen (GetAllEndSite: agvsitetype 1/2). One line per stock row on the
-- pallet (stock_current by palletcode or through its SN rows); the order goes to '1' (mixing).
-- A pallet without stock, or already on an open line, is refused. A line's id is a number
-- from a sequence (MoveCinvcodeToDestination's list, "ID1：ID2：ID3：", holds up to 32 of them).
-- ---------------------------------------------------------------------------------------------
create sequence if not exists dbo.seq_outmixed_d;
create or replace function dbo.prc_outmixed_d_save(
    p_outmixedid varchar, p_palletcode varchar, p_agvsite varchar, p_userno varchar,
    out return_value int)
language plpgsql as $$
declare
    v_pallet varchar := trim(coalesce(p_palletcode, ''));
    v_site   varchar := trim(coalesce(p_agvsite, ''));
    v_mix    dbo.outmixed%rowtype;
    v_msg    varchar;
    v_n      int;
begin
    select * into v_mix from dbo.outmixed m where m.id = p_outmixedid;
    if not found then
        v_msg := '配料单不存在!';
    elsif v_mix.cstatus = '2' then
        v_msg := '配料单[' || coalesce(v_mix.mixedcode, '') || ']已配料完成，不能再配料!';
    elsif v_pallet = '' then
        v_msg := '请扫描栈板号!';
    elsif v_site = '' then
        v_msg := '请选择终点!';
    elsif not exists (select 1 from dbo.base_craneconfig_detial s
                       where s.siteid = v_site and s.agvsitetype in ('1', '2') and coalesce(s.flag, '0') = '0') then
        v_msg := '终点[' || v_site || ']不存在!';
    elsif exists (select 1 from dbo.outmixed_d d join dbo.outmixed m on m.id = d.id
                   where d.palletcode = v_pallet and coalesce(d.cstatus, '0') <> '2' and coalesce(m.cstatus, '0') <> '2') then
        v_msg := '栈板[' || v_pallet || ']已在配料单中，不能重复配料!';
    end if;
    if v_msg is null then
        insert into dbo.outmixed_d (ids, id, cinvcode, cinvname, cinvbarcode, palletcode, qty, cpositioncode,
                                    agvsite, cstatus, creatertime, createuser)
        select nextval('dbo.seq_outmixed_d')::text, v_mix.id, s.cinvcode, s.cinvname, v_pallet, v_pallet, s.iqty,
               s.cpositioncode, v_site, '0', localtimestamp, p_userno
          from dbo.stock_current s
         where s.iqty > 0
           and (s.palletcode = v_pallet
                or exists (select 1 from dbo.stock_current_sn sn where sn.stock_id = s.id and sn.palletcode = v_pallet));
        get diagnostics v_n = row_count;
        if v_n = 0 then
            v_msg := '栈板[' || v_pallet || ']没有库存!';
        end if;
    end if;
    if v_msg is not null then
        raise notice '%', v_msg;
        return_value := 1;
        return;
    end if;
    update dbo.outmixed set cstatus = '1' where id = v_mix.id and coalesce(cstatus, '0') = '0';
    raise notice '%', '保存成功';
    return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- PRC_OutMixed_D_Delete (OutMixed/DeleteOutMixed_D): deletes a line that is neither moving ('5')
-- nor done ('2'); an order left without lines goes back to '0'.
-- ---------------------------------------------------------------------------------------------
drop function if exists dbo.prc_outmixed_d_delete(varchar, varchar);
create or replace function dbo.prc_outmixed_d_delete(
    p_outmixed_ids varchar, p_userno varchar,
    out p_returnvalue varchar, out infotext varchar, out return_value int)
language plpgsql as $$
declare
    v_line dbo.outmixed_d%rowtype;
begin
    select * into v_line from dbo.outmixed_d d where d.ids = p_outmixed_ids;
    if not found then
        infotext := '配料明细不存在!';
    elsif v_line.cstatus = '5' then
        infotext := '此明细正在移料，不能删除!';
    elsif v_line.cstatus = '2' then
        infotext := '此明细已配料完成，不能删除!';
    end if;
    if infotext is not null then
        p_returnvalue := '1';
        raise notice '%', infotext;
        return_value := 1;
        return;
    end if;
    delete from dbo.outmixed_d where ids = v_line.ids;
    update dbo.outmixed m set cstatus = '0'
     where m.id = v_line.id and m.cstatus = '1'
       and not exists (select 1 from dbo.outmixed_d d where d.id = m.id);
    p_returnvalue := '0';
    return_value := 0;
end $$;

-- ---------------------------------------------------------------------------------------------
-- PRC_OutMixed_MoveCinvcodeToDestination (OutMixed/MoveCinvcodeToDestination): sends the chosen
-- lines of an order (P_OUTMixed_IDS = 'ids1:ids2:') to an end site (GetAllEndSite agvsitetype
-- 1/2, GetAllEndLineSite 4): each line goes to '5' (moving) with the end site as its agvsite, and
-- each pallet gets a WCS task (cmd_mst, cmdsts '0') from its position to the end site; P_Value
-- (0 same part / 1 same batch goes on directly) is kept in the task's remark.
-- ---------------------------------------------------------------------------------------------
drop function if exists dbo.prc_outmixed_movecinvcodetodestination(varchar, varchar, varchar, int, varchar);
create or replace function dbo.prc_outmixed_movecinvcodetodestination(
    p_outmixed_id varchar, p_outmixed_ids varchar, p_endsite varchar, p_value int, p_userno varchar,
    out p_returnvalue varchar, out infotext varchar, out return_value int)
language plpgsql as $$
declare
    v_ids  varchar[] := array(select x from unnest(string_to_array(coalesce(p_outmixed_ids, ''), ':')) x
                               where trim(x) <> '');
    v_site varchar := trim(coalesce(p_endsite, ''));
    v_mix  dbo.outmixed%rowtype;
    v_id   varchar;
    v_line dbo.outmixed_d%rowtype;
begin
    select * into v_mix from dbo.outmixed m where m.id = p_outmixed_id;
    if not found then
        infotext := '配料单不存在!';
    elsif v_mix.cstatus = '2' then
        infotext := '配料单[' || coalesce(v_mix.mixedcode, '') || ']已配料完成，不能移料!';
    elsif cardinality(v_ids) = 0 then
        infotext := '请选择要移料的明细!';
    elsif v_site = '' then
        infotext := '请选择终点!';
    elsif not exists (select 1 from dbo.base_craneconfig_detial s
                       where s.siteid = v_site and s.agvsitetype in ('1', '2', '4') and coalesce(s.flag, '0') = '0') then
        infotext := '终点[' || v_site || ']不存在!';
    else
        foreach v_id in array v_ids loop
            select * into v_line from dbo.outmixed_d d where d.ids = trim(v_id) and d.id = v_mix.id;
            if not found then
                infotext := '配料明细[' || trim(v_id) || ']不存在!';
            elsif v_line.cstatus = '5' then
                infotext := '配料明细[' || coalesce(v_line.cinvcode, '') || ']正在移料!';
            elsif v_line.cstatus = '2' then
                infotext := '配料明细[' || coalesce(v_line.cinvcode, '') || ']已配料完成，不能移料!';
            end if;
            exit when infotext is not null;
        end loop;
    end if;
    if infotext is not null then
        p_returnvalue := '1';
        raise notice '%', infotext;
        return_value := 1;
        return;
    end if;

    insert into dbo.cmd_mst (id, cticketcode, packageno, cmdsts, tasktype, sourcecode, targetcode,
                             beginsiteid, endsiteid, createtime, createuser, remark)
    select gen_random_uuid()::text, v_mix.mixedcode, d.palletcode, '0', 'MIXMOVE', min(d.cpositioncode), v_site,
           min(d.cpositioncode), v_site, localtimestamp, p_userno,
           case when p_value = 1 then '相同批号直接下一步' else '相同料号直接下一步' end
      from dbo.outmixed_d d
     where d.id = v_mix.id and d.ids in (select trim(x) from unnest(v_ids) x)
     group by d.palletcode;
    update dbo.outmixed_d d set cstatus = '5', agvsite = v_site
     where d.id = v_mix.id and d.ids in (select trim(x) from unnest(v_ids) x);
    p_returnvalue := '0';
    infotext := '移料成功';
    raise notice '%', infotext;
    return_value := 0;
end $$;
