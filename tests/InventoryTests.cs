/*
 * Integration tests for count sheets. Arrange seeds one released sheet with a single line,
 * matching stock, a pallet and a cmd_mst row, all keyed by fresh codes. Each test then signs in
 * and drives list, detail, check, save and confirm endpoints. High-bay sheets (worktype 1) use the
 * LiKu endpoints and pallet checks, and floor sheets (worktype 0) use the PingKu endpoints and
 * position checks. Sheets are dated relative to current_date so the date-window filter can be
 * tested, and Status and LineStatus read back the cstatus values the server sets.
 */
using System.Linq;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Stocktaking: high-bay (LiKu, worktype 1) and floor (PingKu, worktype 0) count sheets.</summary>
    public class InventoryTests
    {
        /// <summary>
        /// Each field holds a Db.NewCode value with its own prefix. Id also serves as the line id
        /// and the cmd_mst id.
        /// </summary>
        record Sheet(string Id, string Erp, string Ticket, string Pos, string Part, string Pallet);

        /// <summary>A released sheet (cstatus 1) valid from today+begin to today+end, one line at a new
        /// position with a new part on a new pallet in stock, and (high-bay) its finished WCS task.</summary>
        static Sheet Arrange(string worktype, int begin = -1, int end = 1, int max = 5)
        {
            // Arguments follow the record's field order: Id, Erp, Ticket, Pos, Part, Pallet.
            var s = new Sheet(Db.NewCode("CB"), Db.NewCode("CE"), Db.NewCode("CT"), Db.NewCode("CP"), Db.NewCode("CI"), Db.NewCode("CL"));
            // The default begin -1 and end 1 give a window from yesterday to tomorrow, which
            // covers today. max goes into max_part_ium, and with max 1 a single save reaches the
            // limit. Stock, SN, pallet and line all carry quantity 10. The cmd_mst row is inserted
            // for both worktypes.
            Db.Exec($@"insert into dbo.base_cargospace (id, cpositioncode, cposition) values ('{s.Pos}', '{s.Pos}', '货位{s.Pos}');
                insert into dbo.base_part (id, cpartnumber, cpartname) values ('{s.Part}', '{s.Part}', '物料{s.Part}');
                insert into dbo.stock_current (id, cpositioncode, cinvcode, cinvname, iqty) values ('{s.Pallet}', '{s.Pos}', '{s.Part}', '物料{s.Part}', 10);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty) values ('{s.Pallet}', '{s.Pallet}', 'SN{s.Pallet}', '{s.Pallet}', 10);
                insert into dbo.stock_checkbill (id, cticketcode, cerpcode, ccheckname, worktype, checktype, cstatus, dcirclecheckbegindate, dcirclecheckenddate, max_part_ium)
                    values ('{s.Id}', '{s.Ticket}', '{s.Erp}', '循环盘点', '{worktype}', '1', '1', current_date + {begin}, current_date + {end}, {max});
                insert into dbo.stock_checkbill_d (ids, id, cpositioncode, cposition, cinvcode, cinvname, palletcode, iquantity)
                    values ('{s.Id}', '{s.Id}', '{s.Pos}', '货位{s.Pos}', '{s.Part}', '物料{s.Part}', '{s.Pallet}', 10);
                insert into dbo.cmd_mst (id, cticketcode, packageno, cmdsts) values ('{s.Id}', '{s.Ticket}', '{s.Pallet}', '7');");
            return s;
        }

        /// <summary>
        /// Arrange sets the header status to '1', and a save moves it to '6'.
        /// </summary>
        static string Status(Sheet s) => (string)Db.Scalar($"select cstatus from dbo.stock_checkbill where id = '{s.Id}'");
        /// <summary>
        /// Reads the status of the sheet's line, which becomes '1' after a confirm.
        /// </summary>
        static string LineStatus(Sheet s) => (string)Db.Scalar($"select cstatus from dbo.stock_checkbill_d where id = '{s.Id}'");

        [Fact]
        public async Task HighBaySheetsListOnlyWithinTheirDatesAndShowTheirLines()
        {
            var s = Arrange("1");
            // This sheet's window ended yesterday, so it must stay out of the search.
            var past = Arrange("1", -5, -1);
            using var site = await Site.SignIn();
            Assert.Contains(s.Erp, await site.Get("Inventory/LiKuList"));
            var found = await site.Get($"Inventory/LiKuListSearch?txtType=1&txtCode={s.Erp}&CurrendIndex=1");
            Assert.Contains(s.Ticket, found);
            // This is the status text shown for a sheet with cstatus '1'.
            Assert.Contains("已下发", found);
            Assert.Equal("[]", await site.Get($"Inventory/LiKuListSearch?txtType=&txtCode={past.Erp}&CurrendIndex=1"));
            var detail = await site.Get($"Inventory/LiKuDetail?id={s.Id}");
            Assert.Contains(s.Ticket, detail);
            Assert.Contains(s.Pallet, detail);
            // Adds a second line whose part N{Part} has no base_part row. The item search does not
            // list it.
            Db.Exec($@"insert into dbo.stock_checkbill_d (ids, id, cpositioncode, cposition, cinvcode, palletcode, iquantity)
                values ('N{s.Id}', '{s.Id}', '{s.Pos}', '货位', 'N{s.Part}', 'N{s.Pallet}', 1)");
            var items = await site.Get($"Inventory/SearchLiKuBillItems?id={s.Id}&CurrendIndex=1");
            // The exact fragment includes the quantity formatted with four decimals.
            Assert.Contains($"\"cinvcode\":\"{s.Part}\",\"cinvname\":\"物料{s.Part}\",\"palletcode\":\"{s.Pallet}\",\"quantity\":10.0000", items);
            Assert.DoesNotContain($"N{s.Part}", items);
            // Ten more in-window high-bay sheets have their cmd_mst rows removed. s must still
            // show in the list and in a search with an empty code.
            var unsent = Enumerable.Range(0, 10).Select(_ => Arrange("1").Id).ToArray();
            Db.Exec("delete from dbo.cmd_mst where id = any(@ids)", ("ids", unsent));
            Assert.Contains(s.Erp, await site.Get("Inventory/LiKuList"));
            Assert.Contains(s.Ticket, await site.Get("Inventory/LiKuListSearch?txtType=1&txtCode=&CurrendIndex=1"));
            // The extra sheets are moved to cstatus '2'.
            Db.Exec("update dbo.stock_checkbill set cstatus = '2' where id = any(@ids)", ("ids", unsent));
            // Nothing has been saved for s yet, so its real items are empty.
            Assert.Equal("[]", await site.Get($"Inventory/SearchLiKuRealItems?id={s.Id}&CurrendIndex=1"));
        }

        [Fact]
        public async Task HighBayScanIsSavedThenConfirmed()
        {
            var s = Arrange("1");
            using var site = await Site.SignIn();
            Assert.Contains(s.Ticket, await site.Get($"Inventory/LiKuScan?id={s.Id}"));
            // Before any save, the scan check passes.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Inventory/CheckScan?id={s.Id}"));
            // Looking up a pallet returns its position as Info.
            Assert.Contains($"\"Info\":\"{s.Pos}\",\"Status\":\"0\"", await site.Get($"Inventory/CheckPalletCode?palletcode={s.Pallet}"));
            Assert.Contains($"\"Info\":\"物料{s.Part}\",\"Status\":\"0\"", await site.Get($"Inventory/CheckCinvCode?cinvcode={s.Part}&id={s.Id}"));
            // TicketCode carries the part code back.
            Assert.Contains($"\"Info\":\"物料{s.Part}\",\"Status\":\"0\",\"TicketCode\":\"{s.Part}\"", await site.Get($"Inventory/GetCinvCodeBySn?cinvcode={s.Part}&id={s.Id}"));
            // Counts 9 against the 10 on the line.
            Assert.Contains("保存成功", await site.Get($"Inventory/SaveLiKuScan?id={s.Id}&palletcode={s.Pallet}&cposition={s.Pos}&cinvcode={s.Part}&quantity=9"));
            Assert.Contains("\"quantity\":9.0000", await site.Get($"Inventory/SearchLiKuRealItems?id={s.Id}&CurrendIndex=1"));
            Assert.Equal("6", Status(s));
            // Confirming by pallet sets the line to '1' and writes a stock_checkedbill row keyed
            // by the ticket code with cstatus '1'.
            Assert.Contains("确认成功", await site.Get($"Inventory/ConfirmLiKuScan?id={s.Id}&palletcode={s.Pallet}"));
            Assert.Equal("1", LineStatus(s));
            Assert.Equal("1", (string)Db.Scalar($"select cstatus from dbo.stock_checkedbill where checkbill_d_ids = '{s.Ticket}'"));
            Assert.Contains("是循环单,已确认", await site.Get($"Inventory/CheckScan?id={s.Id}"));
            // A second sheet does not change the answers for the confirmed s.
            Arrange("1");
            Assert.Contains("是循环单,已确认", await site.Get($"Inventory/CheckCinvCode?cinvcode={s.Part}&id={s.Id}"));
            Assert.Contains("循环盘点单已经确认，不可再进行盘点扫描！", await site.Get($"Inventory/GetCinvCodeBySn?cinvcode={s.Part}&id={s.Id}"));
            // Once confirmed, a further save on the pallet is refused.
            Assert.Contains("栈板有盘点", await site.Get($"Inventory/SaveLiKuScan?id={s.Id}&palletcode={s.Pallet}&cposition={s.Pos}&cinvcode={s.Part}&quantity=9"));
        }

        [Fact]
        public async Task HighBayScanRefusesWrongInputs()
        {
            // With max 1, one save reaches the per-sheet limit.
            var s = Arrange("1", max: 1);
            using var site = await Site.SignIn();
            // A sheet id that was never seeded is refused.
            Assert.Contains("异常！不能再操作", await site.Get("Inventory/CheckScan?id=" + Db.NewCode("NO")));
            Assert.Contains("请先扫描栈板!", await site.Get("Inventory/CheckPalletCode?palletcode="));
            Assert.Contains("没有找到栈板的货位", await site.Get("Inventory/CheckPalletCode?palletcode=" + Db.NewCode("NO")));
            Assert.Contains("请扫描物料！", await site.Get($"Inventory/CheckCinvCode?cinvcode=&id={s.Id}"));
            Assert.Contains("条码错误，请重扫", await site.Get($"Inventory/CheckCinvCode?cinvcode={Db.NewCode("NO")}&id={s.Id}"));
            Assert.Contains("请输入料号！", await site.Get($"Inventory/GetCinvCodeBySn?cinvcode=&id={s.Id}"));
            // The shared save URL lacks palletcode and cinvcode, which each case appends.
            var save = $"Inventory/SaveLiKuScan?id={s.Id}&cposition={s.Pos}&quantity=1";
            Assert.Contains("请先扫描栈板", await site.Get($"{save}&palletcode=&cinvcode={s.Part}"));
            Assert.Contains("物料不能为空", await site.Get($"{save}&palletcode={s.Pallet}&cinvcode="));
            Assert.Contains("输入的物料、货位与计划单中的不匹配", await site.Get($"{save}&palletcode={s.Pallet}&cinvcode={Db.NewCode("NO")}"));
            // A confirm before any save reports that the sheet has no scans.
            Assert.Contains($"盘点单[{s.Ticket}]没有扫描数据！", await site.Get($"Inventory/ConfirmLiKuScan?id={s.Id}&palletcode="));
            Assert.Contains("保存成功", await site.Get($"{save}&palletcode={s.Pallet}&cinvcode={s.Part}"));
            // After one save, the scan check reports that the limit is reached.
            Assert.Contains("已经达到单次扫描的最大", await site.Get($"Inventory/CheckScan?id={s.Id}"));
            // A second save of 1 on the same line is refused.
            Assert.Contains("扫描数量大于可上架数量", await site.Get($"{save}&palletcode={s.Pallet}&cinvcode={s.Part}"));
        }

        [Fact]
        public async Task FloorSheetsListOnlyWithinTheirDatesAndShowTheirLines()
        {
            var s = Arrange("0");
            // This sheet's window starts tomorrow, so it must not yet be searchable.
            var future = Arrange("0", 1, 3);
            using var site = await Site.SignIn();
            Assert.Contains(s.Erp, await site.Get("Inventory/PingKuList"));
            Assert.Contains(s.Ticket, await site.Get($"Inventory/PingKuListSearch?txtType=1&txtCode={s.Erp}&CurrendIndex=1"));
            Assert.Equal("[]", await site.Get($"Inventory/PingKuListSearch?txtType=&txtCode={future.Erp}&CurrendIndex=1"));
            var detail = await site.Get($"Inventory/PingKuDetail?id={s.Id}");
            Assert.Contains(s.Ticket, detail);
            Assert.Contains(s.Part, detail);
        }

        [Fact]
        public async Task FloorScanIsSavedThenConfirmed()
        {
            var s = Arrange("0");
            using var site = await Site.SignIn();
            Assert.Contains(s.Ticket, await site.Get($"Inventory/PingKuScan?id={s.Id}"));
            // Looking up a position returns its name as Info.
            Assert.Contains($"\"Info\":\"货位{s.Pos}\",\"Status\":\"0\"", await site.Get($"Inventory/CheckPosition?positioncode={s.Pos}"));
            Assert.Contains("保存成功", await site.Get($"Inventory/SavePingKuScan?id={s.Id}&cposition={s.Pos}&cinvcode={s.Part}&quantity=8"));
            // Floor scans are read back through the LiKu real-items endpoint.
            Assert.Contains("\"quantity\":8.0000", await site.Get($"Inventory/SearchLiKuRealItems?id={s.Id}&CurrendIndex=1"));
            Assert.Equal("6", Status(s));
            // A floor confirm needs only the sheet id, with no pallet.
            Assert.Contains("确认成功", await site.Get($"Inventory/ConfirmPingKuScan?id={s.Id}"));
            Assert.Equal("1", LineStatus(s));
            // A confirmed sheet drops out of the search even though it is within its dates.
            Assert.Equal("[]", await site.Get($"Inventory/PingKuListSearch?txtType=&txtCode={s.Erp}&CurrendIndex=1"));
        }

        [Fact]
        public async Task FloorScanRefusesWrongInputs()
        {
            var s = Arrange("0");
            // The other sheet supplies a position and part that exist but are not on s.
            var other = Arrange("0");
            using var site = await Site.SignIn();
            Assert.Contains("请扫描货位", await site.Get("Inventory/CheckPosition?positioncode="));
            Assert.Contains("货位不存在", await site.Get("Inventory/CheckPosition?positioncode=" + Db.NewCode("NO")));
            // The shared save URL lacks cposition and cinvcode, which each case appends.
            var save = $"Inventory/SavePingKuScan?id={s.Id}&quantity=1";
            Assert.Contains("货位不能为空", await site.Get($"{save}&cposition=&cinvcode={s.Part}"));
            Assert.Contains("货位不存在", await site.Get($"{save}&cposition={Db.NewCode("NO")}&cinvcode={s.Part}"));
            Assert.Contains("物料不能为空", await site.Get($"{save}&cposition={s.Pos}&cinvcode="));
            Assert.Contains("物料不存在", await site.Get($"{save}&cposition={s.Pos}&cinvcode={Db.NewCode("NO")}"));
            Assert.Contains("输入的物料、货位与计划单中的不匹配", await site.Get($"{save}&cposition={other.Pos}&cinvcode={other.Part}"));
            // With the sheet at cstatus '2', a save with otherwise valid input is refused.
            Db.Exec($"update dbo.stock_checkbill set cstatus = '2' where id = '{s.Id}'");
            Assert.Contains("此盘点单状态不能操作", await site.Get($"{save}&cposition={s.Pos}&cinvcode={s.Part}"));
            // No refused save wrote a stock_checkedbill row.
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.stock_checkedbill where checkbill_d_ids = '{s.Ticket}'"));
        }
    }
}
