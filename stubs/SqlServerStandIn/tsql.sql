-- T-SQL built-ins that PostgreSQL lacks, in schema tsql. The stand-in runs this file (embedded)
-- at start; its sessions use search_path dbo, tsql, pg_catalog, public, so these are found by
-- their T-SQL names, and tsql comes before pg_catalog so that sum(int)/avg(int) give int as in
-- SQL Server. Idempotent: create or replace; nothing is dropped (views may use these).
create schema if not exists tsql;

-- 'a' + 'b' : string concatenation with +
create or replace function tsql.concat_text(a text, b text) returns text language sql immutable strict as 'select a || b';
-- bit columns stored as boolean compared with 1/0
create or replace function tsql.bool_eq_int(a boolean, b int) returns boolean language sql immutable strict as 'select a = (b <> 0)';
create or replace function tsql.bool_ne_int(a boolean, b int) returns boolean language sql immutable strict as 'select a <> (b <> 0)';
create or replace function tsql.int_eq_bool(a int, b boolean) returns boolean language sql immutable strict as 'select (a <> 0) = b';
create or replace function tsql.int_ne_bool(a int, b boolean) returns boolean language sql immutable strict as 'select (a <> 0) <> b';
-- GETDATE() - 1 : datetime plus/minus a number of days
create or replace function tsql.ts_plus_days(d timestamp, n numeric) returns timestamp language sql immutable strict as 'select d + n * interval ''1 day''';
create or replace function tsql.ts_minus_days(d timestamp, n numeric) returns timestamp language sql immutable strict as 'select d - n * interval ''1 day''';
do $$
begin
  if not exists (select 1 from pg_operator o join pg_namespace n on n.oid = o.oprnamespace
                 where n.nspname = 'tsql' and o.oprname = '+' and o.oprleft = 'timestamp'::regtype) then
    create operator tsql.+ (leftarg = timestamp, rightarg = numeric, function = tsql.ts_plus_days);
    create operator tsql.- (leftarg = timestamp, rightarg = numeric, function = tsql.ts_minus_days);
  end if;
  if not exists (select 1 from pg_operator o join pg_namespace n on n.oid = o.oprnamespace
                 where n.nspname = 'tsql' and o.oprname = '+' and o.oprleft = 'text'::regtype and o.oprright = 'text'::regtype) then
    create operator tsql.+ (leftarg = text, rightarg = text, function = tsql.concat_text);
  end if;
  if not exists (select 1 from pg_operator o join pg_namespace n on n.oid = o.oprnamespace
                 where n.nspname = 'tsql' and o.oprname = '=' and o.oprleft = 'boolean'::regtype) then
    create operator tsql.= (leftarg = boolean, rightarg = int, function = tsql.bool_eq_int);
    create operator tsql.<> (leftarg = boolean, rightarg = int, function = tsql.bool_ne_int);
    create operator tsql.= (leftarg = int, rightarg = boolean, function = tsql.int_eq_bool);
    create operator tsql.<> (leftarg = int, rightarg = boolean, function = tsql.int_ne_bool);
  end if;
end $$;

-- SUM(int) and AVG(int) are int in SQL Server (bigint/numeric in PostgreSQL)
create or replace aggregate tsql.sum(int4) (sfunc = int4pl, stype = int4);
create or replace function tsql.int_avg_final(s int8[]) returns int4 language sql immutable
  as 'select case when s[1] = 0 then null else (s[2] / s[1])::int4 end';
create or replace aggregate tsql.avg(int4) (sfunc = int4_avg_accum, stype = int8[], finalfunc = tsql.int_avg_final, initcond = '{0,0}');

-- strings
create or replace function tsql.len(s text) returns int language sql immutable as 'select length(rtrim(s))';
create or replace function tsql.datalength(s text) returns int language sql immutable as 'select octet_length(s)';
create or replace function tsql.datalength(b bytea) returns int language sql immutable as 'select octet_length(b)';
create or replace function tsql.charindex(find text, s text, start int default 1) returns int language sql immutable as $$
  select case when start is null or start <= 1 then strpos(lower(s), lower(find))
              when strpos(lower(substr(s, start)), lower(find)) = 0 then 0
              else strpos(lower(substr(s, start)), lower(find)) + start - 1 end $$;
create or replace function tsql.replicate(s text, n int) returns text language sql immutable as 'select repeat(s, n)';
create or replace function tsql.space(n int) returns text language sql immutable as $$ select repeat(' ', n) $$;
create or replace function tsql.stuff(s text, start int, n int, repl text) returns text language sql immutable
  as 'select overlay(s placing repl from start for n)';
create or replace function tsql.isnumeric(s text) returns int language sql immutable
  as $$ select case when s ~ '^\s*[-+]?(\d+\.?\d*|\.\d+)([eE][-+]?\d+)?\s*$' then 1 else 0 end $$;
create or replace function tsql.isnumeric(n numeric) returns int language sql immutable as 'select case when n is null then 0 else 1 end';

-- numbers, ids
create or replace function tsql.round(n numeric, p int, f int) returns numeric language sql immutable
  as 'select case when f = 0 then round(n, p) else trunc(n, p) end';
create or replace function tsql.newid() returns uuid language sql volatile as 'select gen_random_uuid()';
create or replace function tsql.scope_identity() returns numeric language plpgsql volatile as $$
begin
  return lastval();
exception when others then
  return null;
end $$;
create or replace function tsql.iif(c boolean, a anycompatible, b anycompatible) returns anycompatible language sql immutable
  as 'select case when c then a else b end';

-- dates (the rewriter turns DATEADD(day, ...) into dateadd('day', ...))
create or replace function tsql.getdate() returns timestamp language sql stable as 'select localtimestamp';
create or replace function tsql.year(d timestamp) returns int language sql immutable as 'select extract(year from d)::int';
create or replace function tsql.month(d timestamp) returns int language sql immutable as 'select extract(month from d)::int';
create or replace function tsql.day(d timestamp) returns int language sql immutable as 'select extract(day from d)::int';
create or replace function tsql.eomonth(d timestamp) returns date language sql immutable
  as $$ select (date_trunc('month', d) + interval '1 month - 1 day')::date $$;
create or replace function tsql.isdate(s text) returns int language plpgsql immutable as $$
begin
  perform s::timestamp;
  return 1;
exception when others then
  return 0;
end $$;
create or replace function tsql.dateadd(part text, n int, d timestamp) returns timestamp language sql immutable as $$
  select case part
    when 'year' then d + make_interval(years => n)
    when 'quarter' then d + make_interval(months => 3 * n)
    when 'month' then d + make_interval(months => n)
    when 'week' then d + make_interval(days => 7 * n)
    when 'hour' then d + make_interval(hours => n)
    when 'minute' then d + make_interval(mins => n)
    when 'second' then d + make_interval(secs => n)
    when 'millisecond' then d + make_interval(secs => n / 1000.0)
    when 'microsecond' then d + make_interval(secs => n / 1000000.0)
    else d + make_interval(days => n) end $$;
create or replace function tsql.datediff(part text, a timestamp, b timestamp) returns int language sql immutable as $$
  select case part
    when 'year' then extract(year from b)::int - extract(year from a)::int
    when 'quarter' then (extract(year from b)::int * 4 + extract(quarter from b)::int) - (extract(year from a)::int * 4 + extract(quarter from a)::int)
    when 'month' then (extract(year from b)::int * 12 + extract(month from b)::int) - (extract(year from a)::int * 12 + extract(month from a)::int)
    when 'week' then ((b::date - extract(dow from b)::int) - (a::date - extract(dow from a)::int)) / 7
    when 'hour' then (extract(epoch from date_trunc('hour', b) - date_trunc('hour', a)) / 3600)::int
    when 'minute' then (extract(epoch from date_trunc('minute', b) - date_trunc('minute', a)) / 60)::int
    when 'second' then extract(epoch from date_trunc('second', b) - date_trunc('second', a))::int
    when 'millisecond' then (extract(epoch from date_trunc('milliseconds', b) - date_trunc('milliseconds', a)) * 1000)::int
    else b::date - a::date end $$;
create or replace function tsql.datepart(part text, d timestamp) returns int language sql immutable as $$
  select case part
    when 'year' then extract(year from d)::int
    when 'quarter' then extract(quarter from d)::int
    when 'month' then extract(month from d)::int
    when 'dayofyear' then extract(doy from d)::int
    when 'week' then ((d::date - extract(dow from d)::int) - (date_trunc('year', d)::date - extract(dow from date_trunc('year', d))::int)) / 7 + 1
    when 'weekday' then extract(dow from d)::int + 1
    when 'hour' then extract(hour from d)::int
    when 'minute' then extract(minute from d)::int
    when 'second' then floor(extract(second from d))::int
    when 'millisecond' then (extract(milliseconds from d)::int % 1000)
    when 'microsecond' then (extract(microseconds from d)::int % 1000000)
    else extract(day from d)::int end $$;
create or replace function tsql.datename(part text, d timestamp) returns text language sql immutable as $$
  select case part when 'month' then to_char(d, 'FMMonth') when 'weekday' then to_char(d, 'FMDay')
                   else tsql.datepart(part, d)::text end $$;
