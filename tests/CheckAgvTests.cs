/*
 * Tests the scan checks, the GetJson lookups and the AGV callbacks by arranging rows through Db,
 * calling the actions over HTTP and comparing the answers, often as exact JSON fragments or plain
 * values. PartInStock and AgvTask create the starting rows, and Q reads back a single value as
 * text. The AGV tests use a plain HttpClient on Site.Url without signing in. They check both the
 * reply text and what each callback wrote to cmd_agvtask, cmd_mst and wcsagvcallbacknotice.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>The CheckData scan checks outside the inbound page, the GetJson lookups, and the AGV callbacks.</summary>
    public class CheckAgvTests
    {
        /// <summary>
        /// Turns the scalar into a string so counts and concatenated columns compare as text. When
        /// the query yields no row, ExecuteScalar returns null, and ?. keeps that as null instead
        /// of throwing.
        /// </summary>
        static string Q(string sql) => Db.Scalar(sql)?.ToString();

        /// <summary>A new part with one SN in stock (qty 5, date code 240501); answers the part and the SN.</summary>
        static (string part, string sn) PartInStock(string partName = null)
        {
            // One code c serves as the id of the part row, the stock row and the SN row. The
            // position is POS+c and the SN code is SN+c. partName replaces only the part number.
            var c = Db.NewCode("C");
            var part = partName ?? "INV" + c;
            Db.Exec($@"insert into dbo.base_part (id, cpartnumber, cpartname, cstatus) values ('{c}', '{part}', '物料', '0');
                insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('{c}', 'POS{c}', '{part}', 5);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, qty, datecode) values ('{c}', '{c}', 'SN{c}', 5, 240501)");
            return (part, "SN" + c);
        }

        [Fact]
        public async Task CheckSnAndGetInfoReadsStockAndLabels()
        {
            var p = PartInStock();
            // A part number that begins with Chinese characters, which CheckSNAndGetInfo has to
            // refuse by name.
            var chinese = PartInStock("物料" + Db.NewCode(""));
            using var site = await Site.SignIn();
            Assert.Contains("CheckData/CheckSNAndGetInfo", await site.Get("CheckData/Index"));
            // An SN in stock is answered from stock: rule STOCK, quantity 5, date code 240501, and
            // an empty ErrorMsg.
            Assert.Contains($"\"cinvcode\":\"{p.part}\",\"cinvname\":null,\"datecode\":\"240501\",\"rulecode\":\"STOCK\",\"ReturnValue\":\"0\",\"ErrorMsg\":\"\",\"Quantity\":5",
                await site.Get($"CheckData/CheckSNAndGetInfo?sn={p.sn}"));
            // A label of the form part+quantity+date code is parsed without any stock row:
            // quantity 8, date code 240601, rule LABEL. The '+' signs are sent as %2B, because an
            // unescaped '+' in a query string arrives as a space.
            Assert.Contains($"\"cinvcode\":\"{p.part}\",\"cinvname\":null,\"datecode\":\"240601\",\"rulecode\":\"LABEL\",\"ReturnValue\":\"0\",\"ErrorMsg\":\"\",\"Quantity\":8",
                await site.Get($"CheckData/CheckSNAndGetInfo?sn={p.part}%2B8%2B240601"));
            // An empty sn still answers, carrying today's date in the form yyMMdd as its date
            // code.
            Assert.Contains($"\"datecode\":\"{DateTime.Now:yyMMdd}\"", await site.Get("CheckData/CheckSNAndGetInfo?sn="));
            Assert.Contains("\"ReturnValue\":\"1\",\"ErrorMsg\":\"条码[NOSUCH]解析不到物料\"", await site.Get("CheckData/CheckSNAndGetInfo?sn=NOSUCH"));
            Assert.Contains($"\"ReturnValue\":\"1\",\"ErrorMsg\":\"料号{chinese.part}包含中文字符\"", await site.Get($"CheckData/CheckSNAndGetInfo?sn={chinese.sn}"));
        }

        [Fact]
        public async Task PositionAndPartChecks()
        {
            var p = PartInStock();
            var pos = Db.NewCode("P");
            Db.Exec($"insert into dbo.base_cargospace (id, cpositioncode, cstatus) values ('{pos}', '{pos}', '0')");
            using var site = await Site.SignIn();
            // The position check answers "0" for a known position and "1" for an unknown one. The
            // part check answers the literal texts "OK" and "Falie".
            Assert.Equal("0", await site.Get($"CheckData/CheckCpositionCode?positioncode={pos}"));
            Assert.Equal("1", await site.Get("CheckData/CheckCpositionCode?positioncode=NOPOS"));
            Assert.Equal("OK", await site.Get($"CheckData/CheckCinvCode1?cinvcode={p.part}"));
            Assert.Equal("Falie", await site.Get("CheckData/CheckCinvCode1?cinvcode=NOPART"));
            // The remnant check answers the part number and name of a known part, with ReturnValue
            // "0" and an empty ReturnMsg.
            Assert.Contains($"\"ReturnValue\":\"0\",\"ReturnMsg\":\"\",\"CinvCode\":\"{p.part}\",\"CinvName\":\"物料\"",
                await site.Get($"CheckData/CheckCinvCodeRemnant?cinvcode={p.part}&sn={p.sn}"));
            Assert.Contains("条码[NOPART]无法识别", await site.Get($"CheckData/CheckCinvCodeRemnant?cinvcode=NOPART&sn={p.sn}"));
        }

        [Fact]
        public async Task CheckPanSnRefusesEmptyScannedAndForeignSns()
        {
            var p = PartInStock();
            var other = PartInStock();
            // A temp_stock_snreset row with flag 0 holds S+sn for the part. CheckPanSN must refuse
            // that SN as already scanned.
            Db.Exec($"insert into dbo.temp_stock_snreset (ids, id, cinvcode, sncode, sn_qty, flag) values ('{p.sn}', 'G{p.sn}', '{p.part}', 'S{p.sn}', 1, 0)");
            using var site = await Site.SignIn();
            // A label for the same part passes with rule LABEL and date code 240601.
            Assert.Contains($"\"cinvcode\":\"{p.part}\",\"cinvname\":null,\"datecode\":\"240601\",\"rulecode\":\"LABEL\",\"ReturnValue\":\"0\"",
                await site.Get($"CheckData/CheckPanSN?sn={p.part}%2B3%2B240601&cinvcode={p.part}&strLX="));
            Assert.Contains("\"ErrorMsg\":\"SN不能为空\"", await site.Get($"CheckData/CheckPanSN?sn=&cinvcode={p.part}&strLX="));
            Assert.Contains($"SN[S{p.sn}]已扫描", await site.Get($"CheckData/CheckPanSN?sn=S{p.sn}&cinvcode={p.part}&strLX="));
            // An SN that belongs to another part is refused, with both part numbers in the
            // message.
            Assert.Contains($"的料号[{other.part}]与料号[{p.part}]不一致", await site.Get($"CheckData/CheckPanSN?sn={other.sn}&cinvcode={p.part}&strLX="));
        }

        [Fact]
        public async Task AllocationAndReturnCountsComeFromTheScans()
        {
            // The allocation line orders 10 of the part, and 4 have already been scanned. The
            // inbound notice ASN+c has two lines, of 2 and 3.
            var c = Db.NewCode("A");
            Db.Exec($@"insert into dbo.allocate (id, cticketcode) values ('{c}', 'AL{c}');
                insert into dbo.allocate_d (ids, id, cinvcode, iquantity) values ('{c}', '{c}', 'INV{c}', 10);
                insert into dbo.stock_allo_scan_d (allo_ids, cinvcode, iquantity) values ('{c}', 'INV{c}', 4);
                insert into dbo.temp_inbill_d (ids, id, cinvcode, iquantity) values ('{c}1', 'ASN{c}', 'INV{c}', 2), ('{c}2', 'ASN{c}', 'INV{c}', 3)");
            using var site = await Site.SignIn();
            // GetAllocateCount answers ordered minus scanned, with four decimals: 10 − 4 = 6.0000.
            // A second line of 5 raises it to 15 − 4 = 11.0000, so every line of the part on the
            // order is summed.
            Assert.Equal("6.0000", await site.Get($"CheckData/GetAllocateCount?cticketcode=AL{c}&cinvcode=INV{c}"));
            Db.Exec($"insert into dbo.allocate_d (ids, id, cinvcode, iquantity) values ('{c}B', '{c}', 'INV{c}', 5)");
            Assert.Equal("11.0000", await site.Get($"CheckData/GetAllocateCount?cticketcode=AL{c}&cinvcode=INV{c}"));
            // GetINAllocateCount sums the notice's lines, 2 + 3 = 5.0000. An unknown notice
            // answers a plain "0".
            Assert.Equal("5.0000", await site.Get($"CheckData/GetINAllocateCount?cticketcode=ASN{c}&cinvcode=INV{c}"));
            Assert.Equal("0", await site.Get($"CheckData/GetINAllocateCount?cticketcode=NOASN&cinvcode=INV{c}"));
        }

        [Fact]
        public async Task GetJsonLookups()
        {
            var c = Db.NewCode("T");
            // An out type with is_query 1, linked to user admin through userfunction (module I,
            // extend1 = the type's code). It is listed when isQuery is true and left out when it
            // is false.
            Db.Exec($@"insert into dbo.outtype (cerpcode, typename, is_query) values ('{c}', '类型{c}', 1);
                insert into dbo.userfunction (userno, modno, extend1) values ('admin', 'I', '{c}')");
            using var site = await Site.SignIn();
            Assert.Contains("GetJson/Get_SYS_PARAMETER_Json", await site.Get("GetJson/Index"));
            Assert.Contains($"{{\"text\":\"类型{c}\",\"value\":\"{c}\"}}", await site.Get("GetJson/GetOutTypeList?userNo=admin&isQuery=true"));
            Assert.DoesNotContain(c, await site.Get("GetJson/GetOutTypeList?userNo=admin&isQuery=false"));
            // The cmdsts list starts with an entry 整单 of empty value, followed by the statuses in
            // this exact order.
            Assert.Equal("[{\"text\":\"整单\",\"value\":\"\"},{\"text\":\"新建\",\"value\":\"0\"},{\"text\":\"已下发\",\"value\":\"1\"},{\"text\":\"执行中\",\"value\":\"2\"},{\"text\":\"已完成\",\"value\":\"7\"}]",
                await site.Get("GetJson/Get_SYS_PARAMETER_Json?flagType=cmdsts"));
            Assert.Equal("台惟案!", await site.Get("GetJson/ShowExpireMsg"));
        }

        /// <summary>A WCS task with its AGV task (status 'create'), as a car call makes them; answers the code.</summary>
        static string AgvTask()
        {
            // The WCS task's id and ticket code and the AGV task's task code are all t. The AGV
            // task's request code is R+t, which the old callback uses to find it.
            var t = Db.NewCode("T");
            Db.Exec($@"insert into dbo.cmd_mst (id, cticketcode, packageno, cmdsts, tasktype) values ('{t}', '{t}', 'PAL{t}', '0', '3');
                insert into dbo.cmd_agvtask (reqcode, taskcode, cticketcode, status) values ('R{t}', '{t}', '{t}', 'create')");
            return t;
        }

        /// <summary>
        /// Returns the reply body as text whatever the HTTP status, so the tests compare only the
        /// text.
        /// </summary>
        static async Task<string> Post(HttpClient agv, string action, HttpContent body) =>
            await (await agv.PostAsync("Agv/" + action, body)).Content.ReadAsStringAsync();

        /// <summary>
        /// Builds a form body from name and value pairs, keeping their order.
        /// </summary>
        static FormUrlEncodedContent Form(params (string, string)[] fields)
        {
            var list = new List<KeyValuePair<string, string>>();
            foreach (var (k, v) in fields) list.Add(new KeyValuePair<string, string>(k, v));
            return new FormUrlEncodedContent(list);
        }

        [Fact]
        public async Task AgvCallbackRecordsTheNoticeAndCompletesTheTaskWithoutSignIn()
        {
            var t = AgvTask();
            // No sign-in is made: the callbacks must answer without a session.
            using var agv = new HttpClient { BaseAddress = new Uri(Site.Url) };
            Assert.Contains("agvCallback", await agv.GetStringAsync("Agv/Index"));
            // The first notice arrives as JSON with method outbin. The AGV task's status becomes
            // outbin, the WCS task stays at cmdsts 0, and the notice is stored with its time, pod
            // code and method.
            var json = $"{{\"reqCode\":\"Q{t}\",\"reqTime\":\"2024-05-01 10:00:00\",\"method\":\"outbin\",\"taskCode\":\"{t}\",\"podCode\":\"POD1\"}}";
            Assert.Equal("{\"code\":\"\",\"reqCode\":\"\",\"message\":\"叫车成功, \"}", await Post(agv, "agvCallback", new StringContent(json, Encoding.UTF8, "application/json")));
            Assert.Equal("outbin|0", Q($"select a.status || '|' || c.cmdsts from dbo.cmd_agvtask a join dbo.cmd_mst c on c.cticketcode = a.cticketcode where a.taskcode = '{t}'"));
            Assert.Equal("2024-05-01 10:00:00|POD1|outbin", Q($"select to_char(reqtime, 'YYYY-MM-DD HH24:MI:SS') || '|' || podcode || '|' || method from dbo.wcsagvcallbacknotice where reqcode = 'Q{t}'"));

            // This notice is form-encoded with method END in capitals. The status is stored as
            // 'end' and the WCS task reaches cmdsts 7.
            Assert.Contains("叫车成功", await Post(agv, "agvCallback", Form(("reqCode", "Q" + t), ("reqTime", "2024-05-01 10:05:00"), ("method", "END"), ("taskCode", t))));
            Assert.Equal("end|7", Q($"select a.status || '|' || c.cmdsts from dbo.cmd_agvtask a join dbo.cmd_mst c on c.cticketcode = a.cticketcode where a.taskcode = '{t}'"));
            // Ending a task that has already ended fails, and so does an unknown task code. All
            // four notices, the failed ones included, are recorded, so the count is 4.
            Assert.Contains("叫车失败", await Post(agv, "agvCallback", Form(("reqCode", "Q" + t), ("reqTime", "2024-05-01 10:06:00"), ("method", "end"), ("taskCode", t))));
            Assert.Contains("叫车失败", await Post(agv, "agvCallback", Form(("reqCode", "Q" + t), ("reqTime", "2024-05-01 10:06:00"), ("method", "start"), ("taskCode", "NO" + t))));
            Assert.Equal("4", Q($"select count(*) from dbo.wcsagvcallbacknotice where reqcode = 'Q{t}'"));
        }

        [Fact]
        public async Task OldAgvCallbackFindsTheTaskByRequestCode()
        {
            var t = AgvTask();
            using var agv = new HttpClient { BaseAddress = new Uri(Site.Url) };
            // The old callback finds the task by its request code R+t and sets it to end and
            // cmdsts 7, like the new one.
            Assert.Contains("叫车成功", await Post(agv, "agvCallback_old", Form(("reqCode", "R" + t), ("method", "end"), ("taskcode", t), ("tokencode", "TK"))));
            Assert.Equal("end|7", Q($"select a.status || '|' || c.cmdsts from dbo.cmd_agvtask a join dbo.cmd_mst c on c.cticketcode = a.cticketcode where a.taskcode = '{t}'"));
            // With no reqtime sent, the stored notice carries 1900-01-01 00:00:00, and the token
            // code is kept.
            Assert.Equal("TK|1900-01-01 00:00:00", Q($"select tokencode || '|' || to_char(reqtime, 'YYYY-MM-DD HH24:MI:SS') from dbo.wcsagvcallbacknotice where reqcode = 'R{t}'"));
            // An unknown request code fails.
            Assert.Contains("叫车失败", await Post(agv, "agvCallback_old", Form(("reqCode", "NO" + t), ("reqtime", "2024-05-01 10:00:00"), ("method", "start"))));
        }
    }
}
