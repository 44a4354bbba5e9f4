-- The WMS database for the SQL Server stand-in, as PostgreSQL SQL in schema dbo.
-- Loaded by start.sh into database wms (psql -v ON_ERROR_STOP=1 -d wms -f wms.sql), after tsql.sql
-- and before db/*.sql (in name order; those may replace what this file makes). It rebuilds schema
-- dbo from scratch each time, so keep every file idempotent.
--
-- Names: write every table, view, column and function unquoted (so lower-case) in schema dbo. The
-- stand-in lower-cases the names of the T-SQL it receives ([dbo].[SYS_LANGUAGE] -> dbo.sys_language),
-- which keeps SQL Server's case-insensitive names working.
--
-- Types: nvarchar(n)/varchar(n) -> varchar(n); nvarchar(max) -> text; int/bigint/smallint as they are;
-- decimal(p,s) -> numeric(p,s); datetime -> timestamp (without time zone); date -> date; bit -> boolean
-- (1/0 comparisons work) or smallint; uniqueidentifier -> uuid or varchar(36); varbinary -> bytea.
--
-- Stored procedures (ProcedureBase.Execute(), CommandType.StoredProcedure, or EXEC in SQL text)
-- are PostgreSQL FUNCTIONs (or PROCEDUREs) in schema dbo named by the lower-cased procedure name:
--
--   create function dbo.proc_x(                -- "Proc_X" or "dbo.Proc_X" from the client
--       loginuser varchar,                      -- an input parameter @LoginUser: an IN argument of the
--       p_inasn_id varchar,                     --   same name, without '@', matched case-insensitively
--       inout p_return_value int,               -- Output / InputOutput parameters: INOUT (or OUT)
--       inout errtext varchar,                  --   arguments of the same name
--       out return_value int)                   -- optional: the procedure's RETURN value (return status)
--   language plpgsql as $$ begin ... end $$;
--
-- The stand-in calls select * from dbo.proc_x(loginuser => CAST(<value> AS varchar), ...): each value is
-- cast to the argument's type (so a client's nvarchar can feed an int argument); an argument without a
-- parameter gets NULL, or its DEFAULT if it has one; a parameter that names no argument is an error.
-- The OUT/INOUT columns of the result row go back as the output parameters (RETURNVALUE tokens) and
-- return_value as the return status (RETURNSTATUS, 0 if absent). A set-returning function (RETURNS
-- TABLE / SETOF) is sent as a result set instead. RAISE EXCEPTION 'text' becomes a SqlException with that
-- text, and everything the call wrote is undone; to answer a business error as the caller expects,
-- set the output parameters (errtext, return value) and RETURN instead. RAISE NOTICE 'text' reaches the
-- caller as an information message: ProcedureBase.ErrorMessage is the text of these messages and
-- ProcedureBase.ReturnValue the return status (return_value). In plpgsql, argument names can
-- clash with column names: start such bodies with #variable_conflict use_column or qualify the columns.
--
-- Scalar and table functions that the T-SQL calls (select dbo.Fun_X(@a), select * from dbo.Fun_Y(@b))
-- are plain functions dbo.fun_x / dbo.fun_y (RETURNS TABLE for table functions).
-- T-SQL built-ins PostgreSQL lacks (len, charindex, dateadd, datediff, isnumeric, ...) are in schema tsql
-- (tsql.sql); inside these functions call them qualified (tsql.len(...)) or write plain PostgreSQL.

drop schema if exists dbo cascade;
create schema dbo;
set search_path = dbo, tsql, pg_catalog, public;

-- SYS_LANGUAGE (WMSPDA.Business.Base.Models.Sys_Language): the languages the sign-in page offers.
create table dbo.sys_language (
    id              varchar(50) primary key,
    lang_type       numeric(18, 0) not null default 0,
    code            varchar(50),
    text            varchar(200),
    memo            varchar(500),
    createtime      timestamp default localtimestamp,
    createowner     varchar(50),
    lastupdatetime  timestamp,
    lastupdateowner varchar(50)
);
insert into dbo.sys_language (id, lang_type, code, text, memo, createtime, createowner)
values ('1', 1, 'zh-cn', '中文', null, localtimestamp, 'admin');

