/*
 * Tests allocation orders and location moves by arranging rows directly through Db, driving the
 * web application through a signed-in Site, and then checking both the JSON or HTML answers and
 * the stock rows left behind. Every test starts with Arrange, which builds its own part, two
 * positions and an SN from fresh codes, so tests never share rows. Allocation adds an open order
 * on top of that stock. Stock sums quantities per position, so each move is checked as before and
 * after totals. The refusal tests also check that stock on A stays at 10 after every refused
 * request.
 */
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.Json;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Put-away allocation orders (调拨单) and location moves: high-bay (立库) and floor (平库).</summary>
    public class AllocateTests
    {
        /// <summary>Part P with 10 in stock on position A (4 of them as SN S), an empty position B.</summary>
        record Place(string Part, string A, string B, string Sn);

        static Place Arrange()
        {
            // Fresh codes from NewCode keep this test's part, positions and SN apart from rows
            // made by any other test or run.
            var p = new Place(Db.NewCode("AP"), Db.NewCode("AA"), Db.NewCode("AB"), Db.NewCode("AS"));
            // The stock row and the SN row both use p.Sn as their id, and stock_id ties the SN to
            // that stock row. Position A therefore holds 10 in total, 4 of which belong to the SN,
            // and B holds nothing.
            Db.Exec($@"insert into dbo.base_part (id, cpartnumber, cpartname) values ('{p.Part}', '{p.Part}', '物料{p.Part}');
                insert into dbo.base_cargospace (id, cpositioncode, cposition) values ('{p.A}', '{p.A}', 'A'), ('{p.B}', '{p.B}', 'B');
                insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('{p.Sn}', '{p.A}', '{p.Part}', 10);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, qty) values ('{p.Sn}', '{p.Sn}', '{p.Sn}', 4);");
            return p;
        }

        /// <summary>An open allocation of 6 of the part from A to B: (number, line ids).</summary>
        static (string Code, string Line) Allocation(Place p, int qty = 6)
        {
            // The order id and ticket code are the same code, and the ERP code is that code
            // prefixed with E. cstatus '0' is the state that the first test expects the list to
            // show as 新建.
            var code = Db.NewCode("DB");
            Db.Exec($@"insert into dbo.allocate (id, cticketcode, cerpcode, cstatus) values ('{code}', '{code}', 'E{code}', '0');
                insert into dbo.allocate_d (ids, id, cinvcode, cpositioncode, ctopositioncode, iquantity) values ('L{code}', '{code}', '{p.Part}', '{p.A}', '{p.B}', {qty});");
            // The line id is the order code prefixed with L, the same value inserted above, so
            // callers can address the line without a query.
            return (code, "L" + code);
        }

        /// <summary>
        /// coalesce turns a position with no rows into 0 instead of null, so the unboxing cast
        /// still gets a value for the empty target B. The sum adds every row of the part on the
        /// position, because a move can leave more than one stock row there.
        /// </summary>
        static decimal Stock(string pos, string part) =>
            (decimal)Db.Scalar($"select coalesce(sum(iqty), 0) from dbo.stock_current where cpositioncode = '{pos}' and cinvcode = '{part}'");

        /// <summary>
        /// Sends a GET and parses the whole body as JSON, returning its root so the tests can read
        /// fields such as Status and Info.
        /// </summary>
        static async Task<JsonElement> Json(Site site, string path) => JsonDocument.Parse(await site.Get(path)).RootElement;

        /// <summary>
        /// GetString returns null for a JSON null. The first test relies on this to tell the scan
        /// made without an SN from the one made with it.
        /// </summary>
        static string Text(JsonElement e, string name) => e.GetProperty(name).GetString();

        /// <summary>
        /// Builds the scan query that the PDA page sends. Quantity and SN are strings, so tests can
        /// pass amounts that must be refused. An empty sn means a scan without a serial number.
        /// Either the order code or the line id may be left empty, as the first test shows.
        /// </summary>
        static string Save(string code, string ids, string part, string from, string to, string qty, string sn = "") =>
            $"PDA/INAllocateSave?allocateCode={code}&ids={ids}&vCinvcode={part}&cpositioncodeFrom={from}&cpositioncodeTo={to}&strSN={sn}&strDateCode=&vQty={qty}&pBZ=0";

        [Fact]
        public async Task AllocationIsScannedThenSubmittedAndMovesTheStock()
        {
            var p = Arrange();
            var (code, line) = Allocation(p);
            using var site = await Site.SignIn();
            Assert.Contains("InAllocateListSearch", await site.Get("PDA/InAllocateList"));
            // A fresh order is listed as 新建 when searched by its own code and part.
            Assert.Contains("\"FLAG_NAME\":\"新建\"", await site.Get($"PDA/InAllocateListSearch?txtCticketCode={code}&txtErpCode=&txtCinvCode={p.Part}&CurrendIndex=1"));
            Assert.Contains($"InAllocate_DEdit/{line}", await site.Get($"PDA/InAllocate_DList/{code}/{p.Part}"));
            // SYnum starts at the ordered quantity of 6 and has to reach 0 after the scans below.
            Assert.Contains("\"SYnum\":6", await site.Get($"PDA/INAllocateSearchTab1?cticketcode={code}&CurrendIndex=1"));
            Assert.Contains($"value=\"{line}\"", await site.Get($"PDA/InAllocate_DEdit/1/{code}/{p.Part}"));
            Assert.Contains($"value=\"{code}\"", await site.Get($"PDA/InAllocate_DEdit/{line}"));

            // The scans add up as follows. First 4 with the SN from A to B, found by order and
            // line. Then 1 more, found by line id only. That 1 is deleted. Finally 2, found by
            // order code only. The total is 4 + 2 = 6, the ordered quantity, so SYnum drops to 0.
            Assert.Equal("0", Text(await Json(site, Save(code, line, p.Part, p.A, p.B, "4", p.Sn)), "Status"));
            Assert.Equal("0", Text(await Json(site, Save("", line, p.Part, "", "", "1")), "Status"));
            var scans = await Json(site, $"PDA/INAllocateSearchTab2?cticketcode={code}&CurrendIndex=1");
            Assert.Equal(2, scans.GetArrayLength());
            // The two scans come back in no order that the test relies on. The one whose CSN is
            // null is the single unit scanned without an SN, and that is the one deleted.
            var last = Text(scans[0], "CSN") == null ? scans[0] : scans[1];
            Assert.Equal("0", Text(await Json(site, $"PDA/DeleteTempAllocate_D?ids={Text(last, "ID")}"), "Status"));
            Assert.Equal("0", Text(await Json(site, Save(code, "", p.Part, "", "", "2")), "Status"));
            Assert.Contains("\"SYnum\":0", await site.Get($"PDA/INAllocateSearchTab1?cticketcode={code}&CurrendIndex=1"));

            // Submitting with empty ids applies every pending scan. A drops from 10 to 4, B rises
            // to 6, the SN's stock row now sits on B, and the order's cstatus becomes '2'.
            var submit = await Json(site, $"PDA/INAllocateSubmit?allocateCode={code}&ids=");
            Assert.Equal("0", Text(submit, "Status"));
            Assert.StartsWith("DB", Text(submit, "TicketCode"));
            Assert.Equal(4m, Stock(p.A, p.Part));
            Assert.Equal(6m, Stock(p.B, p.Part));
            Assert.Equal(p.B, Db.Scalar($"select sc.cpositioncode from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id where sn.sncode = '{p.Sn}'"));
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.allocate where id = '{code}'"));
            // Once submitted, the order no longer appears in the list, so the search answers an
            // empty JSON array.
            Assert.Equal("[]", await site.Get($"PDA/InAllocateListSearch?txtCticketCode={code}&txtErpCode=&txtCinvCode=&CurrendIndex=1"));
        }

        [Fact]
        public async Task AllocationScanRefusesWrongInput()
        {
            var p = Arrange();
            // An order of 12 on 10 in stock reaches both quantity checks: 13 exceeds the 12 still
            // to scan, while 11 is within the order but exceeds the 10 on A. With the SN, 5
            // exceeds its 4.
            var (code, line) = Allocation(p, 12);
            using var site = await Site.SignIn();
            // Each key is a request path and each value is the Info text expected together with
            // Status "1".
            var cases = new Dictionary<string, string>
            {
                [Save("NOSUCH" + code, "", p.Part, p.A, p.B, "1")] = "调拨单[NOSUCH" + code + "]不存在！",
                [Save(code, line, "", p.A, p.B, "1")] = "物料编码不能为空！",
                [Save(code, "", "X" + p.Part, p.A, p.B, "1")] = $"物料[X{p.Part}]不在调拨单[{code}]中！",
                [Save(code, line, p.Part, p.A, "X" + p.B, "1")] = $"目标货位[X{p.B}]不存在！",
                [Save(code, line, p.Part, p.A, p.A, "1")] = "目标货位不能与原货位相同！",
                [Save(code, line, p.Part, p.A, p.B, "13")] = "扫描数量[13]超出未扫描数量[12]！",
                [Save(code, line, p.Part, p.A, p.B, "11")] = $"原货位[{p.A}]物料[{p.Part}]库存不足，可调拨数量[10]！",
                [Save(code, line, p.Part, p.A, p.B, "5", p.Sn)] = $"原货位[{p.A}]物料[{p.Part}]库存不足，可调拨数量[4]！",
                [$"PDA/INAllocateSubmit?allocateCode={code}&ids="] = $"调拨单[{code}]没有待提交的扫描记录！",
                ["PDA/DeleteTempAllocate_D?ids=NOSUCH"] = "扫描记录[NOSUCH]不存在！",
            };
            foreach (var (path, message) in cases)
            {
                var answer = await Json(site, path);
                // Comparing status and message as one tuple makes a failure show both values.
                Assert.Equal(("1", message), (Text(answer, "Status"), Text(answer, "Info")));
            }
            // The edit page still answers with the order code when it is asked for a part that is
            // not on the order.
            Assert.Contains($"value=\"{code}\"", await site.Get($"PDA/InAllocate_DEdit/1/{code}/X{p.Part}"));
            // A Site that has not signed in has no session. Each protected scan, submit and search
            // action must answer with a redirect instead of running.
            using var anonymous = new Site();
            foreach (var path in new[] { Save(code, line, p.Part, p.A, p.B, "1"), $"PDA/INAllocateSubmit?allocateCode={code}&ids=",
                $"PDA/InAllocateListSearch?txtCticketCode={code}&txtErpCode=&txtCinvCode=&CurrendIndex=1", $"PDA/INAllocateSearchTab1?cticketcode={code}&CurrendIndex=1" })
                Assert.Equal(HttpStatusCode.Redirect, (await anonymous.GetResponse(path)).StatusCode);
            // None of the refused or anonymous requests moved any stock, so A still holds all 10.
            Assert.Equal(10m, Stock(p.A, p.Part));
        }

        [Fact]
        public async Task HighBayMoveTakesEverythingOnThePosition()
        {
            var p = Arrange();
            using var site = await Site.SignIn();
            Assert.Contains("GetJson/CheckAlloPosition", await site.Get("PDA/AddAllocateLK"));
            // An empty body from CheckAlloPosition means the positions passed. On failure the body
            // is the message itself, as the next test shows.
            Assert.Equal("", await site.Get($"GetJson/CheckAlloPosition?OriPositionCode={p.A}&ToPositionCode={p.B}&WorkType=&Flag="));
            // The high-bay save moves everything on A, all 10 including the SN's 4, to B. It
            // records this as an allocation order whose number starts with DB.
            var saved = await Json(site, $"PDA/AllocateLKSave?OriPositionCode={p.A}&ToPositionCode={p.B}&WorkType=&Flag=");
            Assert.Equal("0", Text(saved, "Status"));
            Assert.Contains("移库成功，调拨单号：DB", Text(saved, "Info"));
            Assert.Equal((0m, 10m), (Stock(p.A, p.Part), Stock(p.B, p.Part)));
            // The order that the move created is found through its line whose source is A, and
            // that order carries allotype LK.
            Assert.Equal("LK", Db.Scalar($"select a.allotype from dbo.allocate a join dbo.allocate_d d on d.id = a.id where d.cpositioncode = '{p.A}'"));
        }

        [Fact]
        public async Task HighBayMoveRefusesWrongPositions()
        {
            var p = Arrange();
            using var site = await Site.SignIn();
            // The check covers three cases: an unknown source position, a source without stock (B
            // is still empty), and a target equal to the source.
            Assert.Equal($"原货位[X{p.A}]不存在！", await site.Get($"GetJson/CheckAlloPosition?OriPositionCode=X{p.A}&ToPositionCode={p.B}&WorkType=&Flag="));
            Assert.Equal($"原货位[{p.B}]没有库存！", await site.Get($"GetJson/CheckAlloPosition?OriPositionCode={p.B}&ToPositionCode={p.A}&WorkType=&Flag="));
            Assert.Equal("目标货位不能与原货位相同！", await site.Get($"GetJson/CheckAlloPosition?OriPositionCode={p.A}&ToPositionCode={p.A}&WorkType=&Flag="));
            // The save repeats the target check on its own, and a refused save leaves A's stock
            // unchanged.
            var saved = await Json(site, $"PDA/AllocateLKSave?OriPositionCode={p.A}&ToPositionCode=X{p.B}&WorkType=&Flag=");
            Assert.Equal(("1", $"目标货位[X{p.B}]不存在！"), (Text(saved, "Status"), Text(saved, "Info")));
            Assert.Equal(10m, Stock(p.A, p.Part));
        }

        /// <summary>AllocatePKComplete as the page posts it.</summary>
        static async Task<JsonElement> Complete(Place p, string from, string to, string qty)
        {
            // Signs in its own Site, so callers need no session. It posts one rule under the
            // indexed field names parameter.Rules[0].*, with Models left empty.
            using var site = await Site.SignIn();
            var form = new FormUrlEncodedContent(new Dictionary<string, string>
            {
                ["parameter.Rules[0].SN"] = p.Sn, ["parameter.Rules[0].CinvCode"] = p.Part, ["parameter.Rules[0].OriPositionCode"] = from,
                ["parameter.Rules[0].ToPositionCode"] = to, ["parameter.Rules[0].Models"] = "", ["parameter.Rules[0].Num"] = qty,
            });
            return JsonDocument.Parse(await site.Post("PDA/AllocatePKComplete", form)).RootElement;
        }

        [Fact]
        public async Task FloorMoveMovesPartOfAnSN()
        {
            var p = Arrange();
            using var site = await Site.SignIn();
            Assert.Contains("PDA/AllocatePKComplete", await site.Get("PDA/AddAllocatePK"));
            // The SN check answers the SN's part, position and quantity. The quantity comes back
            // as text with two decimals: "4.00".
            var sn = await Json(site, $"GetJson/CheckSNAllocatePK?SN={p.Sn}");
            Assert.Equal(("0", p.Part, p.A, "4.00"), (Text(sn, "Status"), Text(sn, "CinvCode"), Text(sn, "CpositionCode"), Text(sn, "Qty")));
            // The same query string feeds both the check and the save, and each answers an empty
            // body on success.
            var check = $"OriPositionCode={p.A}&ToPositionCode={p.B}&WorkType=&Flag=&SN={p.Sn}&CinvCode={p.Part}&Qty=3";
            Assert.Equal("", await site.Get("GetJson/CheckAlloPositionPK?" + check));
            Assert.Equal("", await site.Get("PDA/AllocatePKSave?" + check));
            // Completing 3 of the SN's 4 from A to B leaves 10 − 3 = 7 on A and 3 on B. It gives
            // the SN a row of 3 under B's stock and writes exactly one scan record to
            // stock_allo_scan_d.
            Assert.Equal("0", Text(await Complete(p, p.A, p.B, "3"), "Status"));
            Assert.Equal((7m, 3m), (Stock(p.A, p.Part), Stock(p.B, p.Part)));
            Assert.Equal(3m, Db.Scalar($"select sn.qty from dbo.stock_current_sn sn join dbo.stock_current sc on sc.id = sn.stock_id where sn.sncode = '{p.Sn}' and sc.cpositioncode = '{p.B}'"));
            Assert.Equal(1, Db.Scalar($"select count(*)::int from dbo.stock_allo_scan_d where csn = '{p.Sn}' and ctopositioncode = '{p.B}'"));
        }

        [Fact]
        public async Task FloorMoveRefusesUnknownOrMisplacedSNs()
        {
            var p = Arrange();
            // Puts one unit of the part on B under a different stock id, so B holds the part but
            // not the SN.
            Db.Exec($"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('B{p.Sn}', '{p.B}', '{p.Part}', 1)");
            using var site = await Site.SignIn();
            // An unknown SN is refused with the same message by both the SN check and the save.
            var sn = await Json(site, $"GetJson/CheckSNAllocatePK?SN=X{p.Sn}");
            Assert.Equal(("1", "请先校验SN是否重复！"), (Text(sn, "Status"), Text(sn, "Message")));
            Assert.Equal("请先校验SN是否重复！", await site.Get($"PDA/AllocatePKSave?OriPositionCode={p.A}&ToPositionCode={p.B}&WorkType=&Flag=&SN=X{p.Sn}&CinvCode={p.Part}&Qty=1"));
            Assert.Equal($"序列号[{p.Sn}]在货位[{p.A}]，不在原货位[{p.B}]！",
                await site.Get($"GetJson/CheckAlloPositionPK?OriPositionCode={p.B}&ToPositionCode={p.A}&WorkType=&Flag=&SN={p.Sn}&CinvCode={p.Part}&Qty=1"));
            // Asking for 5 of an SN that holds 4 is refused with both numbers in the message.
            Assert.Equal("数量[5]超出可调拨数量[4]！",
                await site.Get($"PDA/AllocatePKSave?OriPositionCode={p.A}&ToPositionCode={p.B}&WorkType=&Flag=&SN={p.Sn}&CinvCode={p.Part}&Qty=5"));
            // Complete repeats the position check on its own and refuses to move the SN from B, so
            // A keeps its 10.
            var done = await Complete(p, p.B, p.A, "1");
            Assert.Equal(("1", $"序列号[{p.Sn}]在货位[{p.A}]，不在原货位[{p.B}]！"), (Text(done, "Status"), Text(done, "Info")));
            Assert.Equal(10m, Stock(p.A, p.Part));
        }
    }
}
