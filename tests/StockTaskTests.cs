/*
 * Exercises stock queries, SN reset counting and the transport-task endpoints against the running
 * site and its database. Each test seeds its own rows through helper methods, signs in as admin,
 * calls pages and JSON endpoints, and then checks both the answers and the rows left behind. Stock
 * builds a position, part, pallet and SN; Line builds an RGV line with one from site and one to
 * site; Failing covers the error answers of endpoints whose database function cannot run. Q reads
 * single values back for the row checks.
 */
using System;
using System.Text.RegularExpressions;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Stock query and SN reset; returned-to-shelf tasks, WCS progress, quick mixed pallets,
    /// transport calls and manual RGV commands.</summary>
    public class StockTaskTests
    {
        /// <summary>
        /// The ?. keeps a null scalar as null instead of throwing, and any other value is compared
        /// in its string form, so numbers and text are both checked against string literals such as
        /// "6".
        /// </summary>
        static string Q(string sql) => Db.Scalar(sql)?.ToString();

        /// <summary>Calls the site while the named stand-in procedure is missing, so that its execution fails.</summary>
        static async Task<string> Failing(string procedure, Func<Task<string>> call)
        {
            // The rename happens before the call and is undone in finally, so the function gets
            // its name back even when the call throws; the call's result is passed back unchanged.
            Db.Exec($"alter function dbo.{procedure} rename to {procedure}_off");
            try { return await call(); }
            finally { Db.Exec($"alter function dbo.{procedure}_off rename to {procedure}"); }
        }

        /// <summary>A stock row of a new part on a new position (in base_cargospace), on a new pallet, with one SN.</summary>
        static (string pos, string part, string pallet, string sn) Stock(decimal qty)
        {
            // One code c keys all four rows: it is the id in each table, and the prefixes POS,
            // INV, PAL and SN build the codes that link stock_current and stock_current_sn to the
            // position and part. For example, with qty 7 the stock row and its single SN row both
            // hold 7 with datecode 240101, and the stock starts at cstatus 0.
            var c = Db.NewCode("K");
            Db.Exec($@"insert into dbo.base_cargospace (id, cpositioncode, cposition, cstatus) values ('{c}', 'POS{c}', '库位', '0');
                insert into dbo.base_part (id, cpartnumber, cpartname, cstatus) values ('{c}', 'INV{c}', '物料', '0');
                insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty, palletcode, cstatus, datecode) values ('{c}', 'POS{c}', 'INV{c}', {qty}, 'PAL{c}', '0', 240101);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty, datecode) values ('{c}', '{c}', 'SN{c}', 'PAL{c}', {qty}, 240101)");
            return ("POS" + c, "INV" + c, "PAL" + c, "SN" + c);
        }

        /// <summary>An RGV line (site codes of 10 characters: the RGV procedures take 10) with a from site (type 1,
        /// storey 1) and a to site (type 2, storey 2); answers the line and the two site codes (= row ids).</summary>
        static (string line, string from, string to) Line()
        {
            // Nine characters of the code plus the F or T prefix give 10-character site codes, and
            // Substring throws if the code is shorter than nine. The line and both detail rows use
            // l as craneid and ids. Only the from site has a storagesite, ST plus l, which the
            // manual RGV test expects as its target.
            var l = Db.NewCode("L").Substring(0, 9);
            Db.Exec($@"insert into dbo.base_craneconfig (id, craneid, cranename, plctype, flag) values ('{l}', '{l}', '线{l}', 'RGV', '0');
                insert into dbo.base_craneconfig_detial (id, craneid, siteid, sitename, sitetype, ids, storey, flag, storagesite) values
                  ('F{l}', '{l}', 'F{l}', '起点{l}', '1', '{l}', '1', '0', 'ST{l}'),
                  ('T{l}', '{l}', 'T{l}', '终点{l}', '2', '{l}', '2', '0', null)");
            return (l, "F" + l, "T" + l);
        }

        [Fact]
        public async Task StockQueryFindsStockBySn()
        {
            // Stock(7) seeds exactly one SN, so a search by that SN must find the seeded position,
            // part and quantity 7. The second search pairs the part with a position that does not
            // exist and must answer an empty JSON array.
            var s = Stock(7);
            using var site = await Site.SignIn();
            Assert.Contains("库存查询", await site.Get("Stock/Index"));
            Assert.Contains("Stock/StockQuerySearch", await site.Get("Stock/StockSearch"));
            var found = await site.Get($"Stock/StockQuerySearch?sn={s.sn}&cinvcode=&postioncode=&CurrendIndex=1");
            Assert.Contains($"\"CPOSITIONCODE\":\"{s.pos}\",\"CINVCODE\":\"{s.part}\",\"IQTY\":7", found);
            Assert.Equal("[]", await site.Get($"Stock/StockQuerySearch?sn=&cinvcode={s.part}&postioncode=NOPOS&CurrendIndex=1"));
        }

        [Fact]
        public async Task SnResetLocksCountsAndReplacesTheStock()
        {
            var s = Stock(10);
            using var site = await Site.SignIn();
            // The guid identifies this count session: it is read from the hidden field of the SN
            // reset page and passed to every later save, delete and submit.
            var guid = Regex.Match(await site.Get("Stock/SNReset"), "name=\"guid\" value=\"([^\"]+)\"").Groups[1].Value;
            // bz=1 locks the position and part for counting, which moves the stock row's cstatus
            // from 0 to 6.
            Assert.Contains("\"Info\":\"锁定成功\",\"Status\":\"0\"", await site.Get($"Stock/PanDianLock?postitioncode={s.pos}&cinvcode={s.part}&bz=1"));
            Assert.Equal("6", Q($"select cstatus from dbo.stock_current where cpositioncode = '{s.pos}'"));
            Assert.Contains("\"qty\":10", await site.Get($"Stock/GetStockInfoList?postioncode={s.pos}&cinvcode=&CurrendIndex=1"));
            // Three new SNs, made by prefixing A, B and C to the seeded SN, are scanned with 6, 3
            // and 1, which add up to the 10 in stock.
            foreach (var (sn, qty) in new[] { ("A", 6), ("B", 3), ("C", 1) })
                Assert.Contains("\"Status\":\"0\"", await site.Get($"Stock/SNQuanPanSave?guid={guid}&sn={sn}{s.sn}&positioncode={s.pos}&cinvcode={s.part}&datecode=240601&qty={qty}"));
            // The scan row of C is looked up in temp_stock_snreset so that DeleteSNReset can
            // remove it; the scans left are A with 6 and B with 3, 9 in all.
            var ids = Q($"select ids from dbo.temp_stock_snreset where sncode = 'C{s.sn}'");
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Stock/DeleteSNReset?ids={ids}&id={guid}"));
            var scans = await site.Get($"Stock/StockSNResetSearch?postioncode={s.pos}&cinvcode=&CurrendIndex=1");
            Assert.Contains($"A{s.sn}", scans);
            Assert.DoesNotContain($"C{s.sn}", scans);

            // With 9 counted against 10 in stock, a submit without diff is refused with both
            // numbers in the message, and the same submit with diff=1 succeeds.
            Assert.Contains("盘点数量9与库存数量10不一致", await site.Get($"Stock/SNQuanPanSubmit?guid={guid}&diff="));
            Assert.Contains("\"Info\":\"提交成功\",\"Status\":\"0\"", await site.Get($"Stock/SNQuanPanSubmit?guid={guid}&diff=1"));
            // After the submit the stock is found through the new SN B and holds 9.
            Assert.Contains("\"IQTY\":9", await site.Get($"Stock/StockQuerySearch?sn=B{s.sn}&cinvcode=&postioncode=&CurrendIndex=1"));
            // The joined check, traced: cstatus 0 means the stock is unlocked again, 2 SN rows (A
            // and B) now belong to the stock row, and 0 rows keep the original SN, so the old SN
            // set was replaced rather than added to.
            Assert.Equal("0|2|0", Q($@"select sc.cstatus || '|' || (select count(*) from dbo.stock_current_sn n where n.stock_id = sc.id)
                || '|' || (select count(*) from dbo.stock_current_sn n where n.sncode = '{s.sn}') from dbo.stock_current sc where sc.cpositioncode = '{s.pos}'"));
            // A second submit with the same guid finds nothing left to submit, so the first submit
            // used up the scans.
            Assert.Contains("没有可提交的盘点记录", await site.Get($"Stock/SNQuanPanSubmit?guid={guid}&diff=1"));
        }

        [Fact]
        public async Task SnResetRefusesUnknownPositionsAndUnlockedStock()
        {
            var s = Stock(5);
            using var site = await Site.SignIn();
            // An unknown position is refused by name, and bz=0 on stock that was never locked is
            // refused as not locked.
            Assert.Contains("库位[NOPOS]不存在", await site.Get($"Stock/PanDianLock?postitioncode=NOPOS&cinvcode={s.part}&bz=1"));
            Assert.Contains($"库位[{s.pos}]未盘点锁定", await site.Get($"Stock/PanDianLock?postitioncode={s.pos}&cinvcode={s.part}&bz=0"));
            // The save's answer is not checked; what matters is that the submit then refuses
            // because the part was never locked.
            var guid = Db.NewCode("G");
            await site.Get($"Stock/SNQuanPanSave?guid={guid}&sn=N{s.sn}&positioncode={s.pos}&cinvcode={s.part}&datecode=&qty=5");
            Assert.Contains($"料号[{s.part}]未盘点锁定", await site.Get($"Stock/SNQuanPanSubmit?guid={guid}&diff=1"));
            // Locking a second time is refused, and bz=0 after a lock unlocks the stock and
            // returns its cstatus to 0.
            await site.Get($"Stock/PanDianLock?postitioncode={s.pos}&cinvcode={s.part}&bz=1");
            Assert.Contains("已盘点锁定", await site.Get($"Stock/PanDianLock?postitioncode={s.pos}&cinvcode={s.part}&bz=1"));
            Assert.Contains("取消锁定成功", await site.Get($"Stock/PanDianLock?postitioncode={s.pos}&cinvcode={s.part}&bz=0"));
            Assert.Equal("0", Q($"select cstatus from dbo.stock_current where cpositioncode = '{s.pos}'"));
        }

        [Fact]
        public async Task ReturnToShelfCallCreatesTheTaskAndClosesTheMixingOrder()
        {
            var s = Stock(4);
            var l = Line();
            var m = Db.NewCode("M");
            // The mixing order starts at cstatus 1 with one detail line carrying the stock's part
            // and pallet with qty 4, which ToUsedSearch reports as SUMQTY 4 when searched by ERP
            // number with txtType=1.
            Db.Exec($@"insert into dbo.outmixed (id, mixedcode, erpcode, otype, cstatus) values ('{m}', 'PL{m}', 'ERP{m}', '1', '1');
                insert into dbo.outmixed_d (ids, id, cinvcode, cinvbarcode, palletcode, qty, cstatus) values ('{m}', '{m}', '{s.part}', 'BC{m}', '{s.pallet}', 4, '0')");
            using var site = await Site.SignIn();
            // These page checks confirm that Index links to ToUsed, ToWareHouse to CreateDispatch
            // and ToUsed to its search.
            Assert.Contains("Task/ToUsed", await site.Get("Task/Index"));
            Assert.Contains("Task/CreateDispatch", await site.Get("Task/ToWareHouse"));
            Assert.Contains("Task/ToUsedSearch", await site.Get("Task/ToUsed"));
            Assert.Contains("\"SUMQTY\":4", await site.Get($"Task/ToUsedSearch?txtType=1&txtCode=ERP{m}&CurrendIndex=1"));
            Assert.Contains($"PL{m}", await site.Get($"Task/ToUsedDetials/ERP{m}"));
            Assert.Contains($"BC{m}", await site.Get($"Task/ToUsedDetialsSearch?erpcode=ERP{m}&plCode=PL{m}&CurrendIndex=1"));
            Assert.Contains($"value=\"PL{m}\"", await site.Get($"Task/ToUsedDetailsInfo/{m}/ERP{m}"));

            // Type 5, with SourceCode set to the mixing order number, is the return-to-shelf call;
            // ReturnValue 0 marks success, and the order's cstatus goes from 1 to 2.
            var answer = await site.Get($"Task/CreateDispatch?Type=5&SourceCode=PL{m}&PackageNO={s.pallet}&BeginSiteCode={l.from}&EndSiteCode={l.to}");
            Assert.Contains("\"ReturnValue\":\"0\"", answer);
            Assert.Equal("2", Q($"select cstatus from dbo.outmixed where id = '{m}'"));
            // The task appears in the WCS list with type 5 and status 0, the from site as
            // SOURCECODE and the to site as CDEFIEND1, and a cmd_agvtask row for the pallet is in
            // status create.
            var tasks = await site.Get($"Task/WCSProcessListSearch?txtStatus=0&txtPallecode={s.pallet}&CurrendIndex=1");
            Assert.Contains($"\"TASKTYPE\":\"5\",\"CSTATUS\":\"0\",\"SOURCECODE\":\"{l.from}\",\"CDEFIEND1\":\"{l.to}\"", tasks);
            Assert.Equal("create", Q($"select status from dbo.cmd_agvtask where palletcode = '{s.pallet}'"));
        }

        [Fact]
        public async Task CallsRefuseEmptyOrUnknownPalletsSitesAndOrders()
        {
            var s = Stock(4);
            var l = Line();
            using var site = await Site.SignIn();
            // With the default type 4 and an empty source the call succeeds further down, while
            // type 5 checks the order named in source.
            string Call(string pallet, string from, string to, string type = "4", string source = "") =>
                $"Task/CreateDispatch?Type={type}&SourceCode={source}&PackageNO={pallet}&BeginSiteCode={from}&EndSiteCode={to}";
            // Each refusal varies one input: an empty pallet, an unknown from site, the same from
            // and to site, an unknown pallet, and an unknown mixing order.
            Assert.Contains("请先扫描栈板", await site.Get(Call("", l.from, l.to)));
            Assert.Contains("起点[NOSITE]不存在", await site.Get(Call(s.pallet, "NOSITE", l.to)));
            Assert.Contains("起点与终点不能相同", await site.Get(Call(s.pallet, l.from, l.from)));
            Assert.Contains("托盘[NOPAL]不存在", await site.Get(Call("NOPAL", l.from, l.to)));
            Assert.Contains("配料单[NOMIX]不存在", await site.Get(Call(s.pallet, l.from, l.to, "5", "NOMIX")));
            // The first valid call creates a task; repeating it is refused because the pallet
            // already has an unfinished task, and cmd_mst still holds one row for the pallet.
            Assert.Contains("\"ReturnValue\":\"0\"", await site.Get(Call(s.pallet, l.from, l.to)));
            Assert.Contains("已有未完成的任务", await site.Get(Call(s.pallet, l.from, l.to)));
            Assert.Equal("1", Q($"select count(*) from dbo.cmd_mst where packageno = '{s.pallet}'"));
            // When proc_createdispatch cannot run, the endpoint answers ReturnValue 1.
            Assert.Contains("\"ReturnValue\":\"1\"", await Failing("proc_createdispatch", () => site.Get(Call(s.pallet, l.from, l.to))));
        }

        [Fact]
        public async Task QuickMixedCallSendsThePalletToItsTargetAndShowsInTheWcsList()
        {
            var s = Stock(4);
            var m = Db.NewCode("Q");
            // This detail line carries the target position TGT plus m, and QuickMixedCallCar
            // receives only the pallet code, so the order and the target are found through this
            // line.
            Db.Exec($@"insert into dbo.outmixed (id, mixedcode, erpcode, otype, cstatus) values ('{m}', 'PL{m}', 'ERP{m}', '1', '1');
                insert into dbo.outmixed_d (ids, id, cinvcode, palletcode, qty, cpositioncode, cstatus) values ('{m}', '{m}', '{s.part}', '{s.pallet}', 4, 'TGT{m}', '0')");
            using var site = await Site.SignIn();
            Assert.Contains("Task/QuickMixedCallCar", await site.Get("Task/QuickMixed"));
            Assert.Contains($"\"CTICKETCODE\":\"PL{m}\"", await site.Get($"Task/QuickMixedSearch?palletCode={s.pallet}"));
            Assert.Contains("\"ReturnValue\":\"0\"", await site.Get($"Task/QuickMixedCallCar?palletCode={s.pallet}"));
            Assert.Contains("Task/WCSProcessListSearch", await site.Get("Task/WCSProcessList/admin/QuickMixed"));
            // The task runs from the stock's position to the target of the detail line.
            Assert.Contains($"\"SOURCECODE\":\"{s.pos}\",\"CDEFIEND1\":\"TGT{m}\"", await site.Get($"Task/WCSProcessListSearch?txtStatus=&txtPallecode={s.pallet}&CurrendIndex=1"));
            // A second call for the same pallet is refused as a duplicate, and a pallet without
            // pending detail lines is refused by name.
            Assert.Contains("已有未完成的任务", await site.Get($"Task/QuickMixedCallCar?palletCode={s.pallet}"));
            Assert.Contains("托盘[NOPAL]没有待混盘的配料明细", await site.Get("Task/QuickMixedCallCar?palletCode=NOPAL"));
        }

        [Fact]
        public async Task NewCallCarOffersTheStationsAndCreatesTheTask()
        {
            var s = Stock(4);
            var l = Line();
            var a = Db.NewCode("A");
            // Two more site rows are seeded: an AGV site a with agvsitetype 4 and no line, and an
            // entrance D plus a on the seeded line with sitetype 0, which points at a through
            // agvsite and is marked is_default_in.
            Db.Exec($@"insert into dbo.base_craneconfig_detial (id, siteid, sitename, flag, storey, agvsitetype) values ('{a}', '{a}', 'AGV{a}', '0', '1', '4');
                insert into dbo.base_craneconfig_detial (id, craneid, siteid, sitename, sitetype, ids, flag, storey, agvsite, is_default_in) values ('D{a}', '{l.line}', 'D{a}', '入口{a}', '0', '{l.line}', '0', '1', '{a}', '1')");
            using var site = await Site.SignIn();
            Assert.Contains("Dispatch/CreateCallCar", await site.Get("Dispatch/NewCallCar"));
            // The expected JSON groups stations under their line, with the line name as text and
            // its id as value; its children array holds only the from site (type 1), so neither
            // the to site nor the entrance is offered as a starting point.
            Assert.Contains($"{{\"text\":\"线{l.line}\",\"value\":\"{l.line}\",\"children\":[{{\"text\":\"起点{l.line}\",\"value\":\"{l.from}\"}}]}}", await site.Get("Dispatch/GetFromStations"));
            // For the seeded from site the answer includes the to site of its line; for an unknown
            // site it is an empty array.
            Assert.Contains($"{{\"text\":\"终点{l.line}\",\"value\":\"{l.to}\"}}", await site.Get($"Dispatch/GetToStations?siteid={l.from}"));
            Assert.Equal("[]", await site.Get("Dispatch/GetToStations?siteid=NOSITE"));
            // The BO2 list offers the from site, BO1 and BO3 both offer the AGV site a, and
            // BO1Height includes an option with value 2.
            Assert.Contains($"{{\"text\":\"起点{l.line}\",\"value\":\"{l.from}\"}}", await site.Get("GetJson/GetDropDownBO2"));
            Assert.Contains($"{{\"text\":\"AGV{a}\",\"value\":\"{a}\"}}", await site.Get("GetJson/GetDropDownBO1"));
            Assert.Contains($"{{\"text\":\"AGV{a}\",\"value\":\"{a}\"}}", await site.Get("GetJson/GetDropDownBO3"));
            Assert.Contains("{\"text\":\"高位\",\"value\":\"2\"}", await site.Get("GetJson/GetDropDownBO1Height"));

            // Each refusal varies one argument: an empty pallet, an unknown target station, an
            // unknown pallet.
            Assert.Contains("参数异常", await site.Get($"Dispatch/CreateCallCar?palletcode=&fromsite={l.from}&tosite={l.to}"));
            Assert.Contains("目的站台[NOSITE]不存在", await site.Get($"Dispatch/CreateCallCar?palletcode={s.pallet}&fromsite={l.from}&tosite=NOSITE"));
            Assert.Contains("托盘[NOPAL]不存在", await site.Get($"Dispatch/CreateCallCar?palletcode=NOPAL&fromsite={l.from}&tosite={l.to}"));
            Assert.Contains("\"ReturnValue\":\"0\"", await site.Get($"Dispatch/CreateCallCar?palletcode={s.pallet}&fromsite={l.from}&tosite={l.to}"));
            // The created call-car task has type 3 and status 0 and starts at the from site.
            Assert.Contains($"\"TASKTYPE\":\"3\",\"CSTATUS\":\"0\",\"SOURCECODE\":\"{l.from}\"", await site.Get($"Task/WCSProcessListSearch?txtStatus=&txtPallecode={s.pallet}&CurrendIndex=1"));
        }

        [Fact]
        public async Task ManualRgvCommandsCreateTasksAndRefuseWrongInput()
        {
            var s = Stock(4);
            var l = Line();
            var p = Db.NewCode("R");
            // The inbound line gives pallet p (cstatus 1, qty 2) for manual storage; p has no
            // stock row, which is why the hand-back of p is refused further down.
            Db.Exec($"insert into dbo.temp_inbill_d (ids, id, cinvcode, iquantity, palletcode, cstatus) values ('{p}', 'ASN{p}', '{s.part}', 2, '{p}', '1')");
            using var site = await Site.SignIn();
            Assert.Contains("Manual/InBillManual", await site.Get("Manual/Index"));
            Assert.Contains("Manual/CreateRGVCommandManually", await site.Get("Manual/InBillManual"));
            Assert.Contains("Manual/OutBillHandBack", await site.Get("Manual/OutBillManual"));
            // Both manual actions take the same query, with Type always 1.
            string In(string action, string line, string siteId, string pallet) => $"Manual/{action}?LineId={line}&SiteId={siteId}&Type=1&PalletCode={pallet}";

            // Manual storage on the from site creates a type 1 cmd_mst row whose target ST plus l
            // is the storagesite of that from site.
            Assert.Contains("\"ReturnValue\":\"0\"", await site.Get(In("CreateRGVCommandManually", l.line, l.from, p)));
            Assert.Equal($"1|{l.from}|ST{l.line}", Q($"select tasktype || '|' || sourcecode || '|' || targetcode from dbo.cmd_mst where packageno = '{p}'"));
            // The hand-back of the stocked pallet creates a type 2 task.
            Assert.Contains("\"ReturnValue\":\"0\"", await site.Get(In("OutBillHandBack", l.line, l.from, s.pallet)));
            Assert.Contains("\"TASKTYPE\":\"2\"", await site.Get($"Task/WCSProcessListSearch?txtStatus=&txtPallecode={s.pallet}&CurrendIndex=1"));

            // The refusals are an empty pallet, an unknown line, a site not on the line, a pallet
            // without stock for a hand-back, and a second hand-back while the first task is
            // unfinished.
            Assert.Contains("请先扫描栈板", await site.Get(In("CreateRGVCommandManually", l.line, l.from, "")));
            Assert.Contains("线体[NOLINE]不存在", await site.Get(In("CreateRGVCommandManually", "NOLINE", l.from, p)));
            Assert.Contains($"站台[NOSITE]不属于线体[{l.line}]", await site.Get(In("CreateRGVCommandManually", l.line, "NOSITE", p)));
            Assert.Contains($"托盘[{p}]没有库存，不能返库", await site.Get(In("OutBillHandBack", l.line, l.from, p)));
            Assert.Contains("已有未完成的任务", await site.Get(In("OutBillHandBack", l.line, l.from, s.pallet)));
            // Each function is renamed only around its own call, and both endpoints then answer
            // ReturnValue 1.
            Assert.Contains("\"ReturnValue\":\"1\"", await Failing("proc_creatergvcommandmanually", () => site.Get(In("CreateRGVCommandManually", l.line, l.from, p))));
            Assert.Contains("\"ReturnValue\":\"1\"", await Failing("proc_outbillhandback", () => site.Get(In("OutBillHandBack", l.line, l.from, s.pallet))));
        }
    }
}
