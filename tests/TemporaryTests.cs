/*
 * Tests the temporary-area flows of the running site: receipts onto a temporary position, issues
 * from it, and confirming or cancelling the pallets held there. Arrange seeds a part and two
 * positions whose areas differ only in is_temporary_area, Notice adds an open notice, Stock puts a
 * pallet on the temporary position, and Call reads the JSON answer, where Status 0 means accepted
 * and 1 refused. The inbound and outbound flows save two scans, delete one, submit, and then check
 * the stock and the notice.
 */
using System.Text.Json;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Temporary storage (暂存区): temporary inbound, temporary outbound and temporary allocation.</summary>
    public class TemporaryTests
    {
        /// <summary>Part P, position T of a temporary area, position N of an ordinary area.</summary>
        record Place(string Part, string T, string N);

        static Place Arrange()
        {
            // Each position's cdefine1 names the area row with the same code, which ties T to the
            // temporary area and N to the ordinary one.
            var p = new Place(Db.NewCode("TP"), Db.NewCode("TT"), Db.NewCode("TN"));
            Db.Exec($@"insert into dbo.base_part (id, cpartnumber, cpartname) values ('{p.Part}', '{p.Part}', '物料{p.Part}');
                insert into dbo.base_area (id, careacode, careaname, is_temporary_area) values ('{p.T}', '{p.T}', '暂存区', '1'), ('{p.N}', '{p.N}', '存储区', '0');
                insert into dbo.base_cargospace (id, cpositioncode, cposition, cdefine1) values ('{p.T}', '{p.T}', 'T', '{p.T}'), ('{p.N}', '{p.N}', 'N', '{p.N}');");
            return p;
        }

        /// <summary>An open notice (inasn or outasn) with lines of 5 and 3 of the part: (id, number, erp number).</summary>
        static (string Id, string Code, string Erp) Notice(string table, Place p)
        {
            var id = Db.NewCode("TA");
            // Rows go to the named table and to that name plus _d, so both inasn and outasn need a
            // matching detail table; the line ids are the notice id plus 1 and 2, giving 8 open in
            // all.
            Db.Exec($@"insert into dbo.{table} (id, cticketcode, cerpcode, itype, cstatus) values ('{id}', 'C{id}', 'E{id}', '1', '0');
                insert into dbo.{table}_d (ids, id, lineid, cinvcode, iquantity) values ('{id}1', '{id}', 1, '{p.Part}', 5), ('{id}2', '{id}', 2, '{p.Part}', 3);");
            return (id, "C" + id, "E" + id);
        }

        /// <summary>
        /// allo_status defaults to 0, the unconfirmed state; the allocation test later expects no
        /// row at 1 after cancelling.
        /// </summary>
        static void Stock(Place p, string pallet, int qty, string status = "0") =>
            Db.Exec($"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty, palletcode, allo_status) values ('{pallet}', '{p.T}', '{p.Part}', {qty}, '{pallet}', '{status}')");

        /// <summary>
        /// coalesce turns a pallet with no rows into 0, so an emptied pallet still compares as 0m,
        /// and the unboxing cast needs the scalar to be a decimal.
        /// </summary>
        static decimal OnPallet(string pallet) =>
            (decimal)Db.Scalar($"select coalesce(sum(iqty), 0) from dbo.stock_current where palletcode = '{pallet}'");

        static async Task<(string Status, string Info)> Call(Site site, string path)
        {
            // An answer that is not JSON, or that lacks string Status and Info properties, makes
            // Parse or GetProperty throw and fails the test.
            var e = JsonDocument.Parse(await site.Get(path)).RootElement;
            return (e.GetProperty("Status").GetString(), e.GetProperty("Info").GetString());
        }

        [Fact]
        public async Task TemporaryInboundPutsTheItemsOnTheTemporaryArea()
        {
            var p = Arrange();
            var n = Notice("inasn", p);
            var pallet = Db.NewCode("TL");
            using var site = await Site.SignIn();
            Assert.Contains("TemporaryInListSearch", await site.Get("Temporary/TemporaryInList"));
            Assert.Contains($"\"cticketcode\":\"{n.Code}\"", await site.Get($"Temporary/TemporaryInListSearch?txtType=1&txtCode={n.Erp}&txtCticketCode=&CurrendIndex=1"));
            Assert.Contains(n.Code, await site.Get($"Temporary/TemporaryInEdit?id={n.Id}"));
            // A plain part code answers code 0 with the part; with +4 appended (%2B is an encoded
            // plus) the same lookup reports qty 4 and the open total 8, which is 5 plus 3 from the
            // notice lines.
            Assert.Contains("\"code\":\"0\",\"msg\":\"\",\"cinvcode\":\"" + p.Part, await site.Get($"Temporary/GetTemporaryByCinvCode?cinvcode={p.Part}&id={n.Id}&sn="));
            Assert.Contains("\"totalqty\":\"8.00\",\"qty\":\"4.00\"", await site.Get($"Temporary/GetTemporaryByCinvCode?cinvcode={p.Part}%2B4&id={n.Id}&sn="));

            // The quantity is appended last; saving 6 and then 1 gives two scan rows, 7 in all,
            // within the 8 still open.
            var save = $"Temporary/TemporaryInSave?id={n.Id}&vCpositioncode={p.T}&palletcode={pallet}&vCinvcode={p.Part}&DateCode=240101&vQty=";
            Assert.Equal(("0", ""), await Call(site, save + "6"));
            Assert.Equal(("0", ""), await Call(site, save + "1"));
            var scanned = await site.Get($"Temporary/TemporaryInEditSearch?id={n.Id}");
            Assert.Contains($"\"PalletCode\":\"{pallet}\"", scanned);
            Assert.Contains("\"qty\":1.0000", scanned);
            Assert.Contains($"\"cinvcode\":\"{p.Part}\",\"iquantity\":1.0000,\"cpositioncode\":\"{p.T}\"", scanned);
            // The row of 1 is found in temp_inbill_d, where the id column holds the notice number
            // rather than its id, and deleting it leaves 6.
            var one = (string)Db.Scalar($"select ids from dbo.temp_inbill_d where id = '{n.Code}' and iquantity = 1");
            Assert.Equal(("0", "删除成功！"), await Call(site, $"Temporary/DeleteTemporaryIn?ids={one}"));

            // The submit puts the scans into stock: the pallet holds 6, the notice's cstatus
            // becomes 2 so it leaves the open list, and the allocation list shows the temporary
            // position with 6 unprocessed.
            Assert.Equal(("0", ""), await Call(site, $"Temporary/TemporaryInSubmit?id={n.Id}"));
            Assert.Equal(6m, OnPallet(pallet));
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.inasn where id = '{n.Id}'"));
            Assert.Equal("[]", await site.Get($"Temporary/TemporaryInListSearch?txtType=&txtCode={n.Erp}&txtCticketCode=&CurrendIndex=1"));
            Assert.Contains("\"cstatus\":\"未处理\",\"totalQty\":6", await site.Get($"Temporary/TemporaryAlloListSearch?txtCpositionCode={p.T}&txtPalletCode=&txtCinvCode="));
        }

        [Fact]
        public async Task TemporaryInboundRefusesWrongInput()
        {
            var p = Arrange();
            var n = Notice("inasn", p);
            using var site = await Site.SignIn();
            // Each save uses a new pallet and an empty date code and varies one field: an ordinary
            // position, an unknown position, 9 against the 8 still open, and a part not on the
            // notice.
            var save = $"Temporary/TemporaryInSave?id={n.Id}&palletcode=L{n.Id}&DateCode=";
            Assert.Equal(("1", $"储位[{p.N}]不是暂存区储位！"), await Call(site, save + $"&vCpositioncode={p.N}&vCinvcode={p.Part}&vQty=1"));
            Assert.Equal(("1", $"储位[X{p.T}]不存在！"), await Call(site, save + $"&vCpositioncode=X{p.T}&vCinvcode={p.Part}&vQty=1"));
            Assert.Equal(("1", "数量[9]超出未收数量[8]！"), await Call(site, save + $"&vCpositioncode={p.T}&vCinvcode={p.Part}&vQty=9"));
            Assert.Equal(("1", $"物料[X{p.Part}]不在通知单中！"), await Call(site, save + $"&vCpositioncode={p.T}&vCinvcode=X{p.Part}&vQty=1"));
            Assert.Contains($"条码[X{p.Part}]无法识别", await site.Get($"Temporary/GetTemporaryByCinvCode?cinvcode=X{p.Part}&id={n.Id}&sn="));
            // Nothing was saved, so the submit is refused, deleting an unknown row is refused, and
            // temp_inbill_d holds no row for the notice.
            Assert.Equal(("1", $"入库通知单[{n.Code}]没有暂存扫描记录！"), await Call(site, $"Temporary/TemporaryInSubmit?id={n.Id}"));
            Assert.Equal(("1", "暂存记录[NOSUCH]不存在！"), await Call(site, "Temporary/DeleteTemporaryIn?ids=NOSUCH"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.temp_inbill_d where id = '{n.Code}'"));
        }

        [Fact]
        public async Task TemporaryOutboundTakesTheItemsFromTheTemporaryArea()
        {
            var p = Arrange();
            var n = Notice("outasn", p);
            var pallet = Db.NewCode("TL");
            Stock(p, pallet, 7);
            using var site = await Site.SignIn();
            Assert.Contains("TemporaryOutListSearch", await site.Get("Temporary/TemporaryOutList"));
            Assert.Contains($"\"cticketcode\":\"{n.Code}\"", await site.Get($"Temporary/TemporaryOutListSearch?txtType=1&txtCode={n.Erp}&txtCticketCode=&CurrendIndex=1"));
            Assert.Contains(n.Code, await site.Get($"Temporary/TemporaryOutEdit?id={n.Id}"));
            // Before any scan, both the open and the total quantities are 8.
            Assert.Contains("\"currentSumqty\":\"8.00\",\"totalqty\":\"8.00\"", await site.Get($"Temporary/GetTemporaryOutByCinvCode?cinvcode={p.Part}&id={n.Id}"));

            var save = $"Temporary/TemporaryOutSave?id={n.Id}&vCpositioncode={p.T}&palletcode={pallet}&vCinvcode={p.Part}&vQty=";
            // Issuing 6 and then 1 uses all 7 on the pallet; deleting the row of 1 leaves 6 to
            // issue.
            Assert.Equal(("0", ""), await Call(site, save + "6"));
            Assert.Equal(("0", ""), await Call(site, save + "1"));
            var scanned = await site.Get($"Temporary/TemporaryOutEditSearch?id={n.Id}");
            Assert.Contains("\"qty\":1.0000", scanned);
            Assert.Contains($"\"cinvcode\":\"{p.Part}\",\"iquantity\":1.0000,\"cpositioncode\":\"{p.T}\",\"palletcode\":\"{pallet}\"", scanned);
            var one = (string)Db.Scalar($"select ids from dbo.temp_outbill_d where id = '{n.Code}' and iquantity = 1");
            Assert.Equal(("0", "删除成功！"), await Call(site, $"Temporary/DeleteTemporaryOut?ids={one}"));

            // A zero-quantity stock row on the ordinary position is added before the submit and
            // must still exist after it.
            Db.Exec($"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('E{pallet}', '{p.N}', '{p.Part}', 0)");
            Assert.Equal(("0", ""), await Call(site, $"Temporary/TemporaryOutSubmit?id={n.Id}"));
            // The submit takes 6 of the 7, which leaves 1 on the pallet, and the notice leaves the
            // open list.
            Assert.Equal(1m, OnPallet(pallet));
            Assert.Equal(1L, Db.Scalar($"select count(*) from dbo.stock_current where id = 'E{pallet}'"));
            Assert.Equal("[]", await site.Get($"Temporary/TemporaryOutListSearch?txtType=&txtCode={n.Erp}&txtCticketCode=&CurrendIndex=1"));
        }

        [Fact]
        public async Task TemporaryOutboundRefusesWrongInput()
        {
            var p = Arrange();
            var n = Notice("outasn", p);
            var pallet = Db.NewCode("TL");
            Stock(p, pallet, 2);
            using var site = await Site.SignIn();
            var save = $"Temporary/TemporaryOutSave?id={n.Id}&palletcode={pallet}";
            Assert.Equal(("1", $"储位[{p.N}]不是暂存区储位！"), await Call(site, save + $"&vCpositioncode={p.N}&vCinvcode={p.Part}&vQty=1"));
            // 9 exceeds the 8 not yet issued; 3 stays within 8 but is above the 2 on the pallet,
            // and the message names 2 as the quantity available.
            Assert.Equal(("1", "数量[9]超出未发数量[8]！"), await Call(site, save + $"&vCpositioncode={p.T}&vCinvcode={p.Part}&vQty=9"));
            Assert.Equal(("1", $"暂存区储位[{p.T}]物料[{p.Part}]库存不足，可出数量[2]！"), await Call(site, save + $"&vCpositioncode={p.T}&vCinvcode={p.Part}&vQty=3"));
            // The extra part exists in base_part but not on the notice, so the refusal concerns
            // the notice.
            Db.Exec($"insert into dbo.base_part (id, cpartnumber) values ('X{p.Part}', 'X{p.Part}')");
            Assert.Contains("料号不在通知单中！", await site.Get($"Temporary/GetTemporaryOutByCinvCode?cinvcode=X{p.Part}&id={n.Id}"));
            Assert.Equal(("1", $"出库通知单[{n.Code}]没有暂存扫描记录！"), await Call(site, $"Temporary/TemporaryOutSubmit?id={n.Id}"));
            // After all the refusals the pallet still holds 2.
            Assert.Equal(2m, OnPallet(pallet));
        }

        [Fact]
        public async Task TemporaryAllocationConfirmsAndCancelsPallets()
        {
            var p = Arrange();
            string x = Db.NewCode("TX"), y = Db.NewCode("TY");
            Stock(p, x, 4);
            Stock(p, y, 2);
            using var site = await Site.SignIn();
            Assert.Contains(x, await site.Get("Temporary/TemporaryAlloList"));
            Assert.Contains(p.Part, await site.Get($"Temporary/TemporaryAlloEdit?palletcode={x}"));
            // With x confirmed first, the batch save of y then x is refused on x, yet y is shown
            // as confirmed, so the pallets before the refused one stay confirmed.
            Assert.Equal(("0", ""), await Call(site, $"Temporary/TemporaryAlloSubmit?palletcode={x}"));
            Assert.Equal(("1", $"托盘[{x}]已确认！"), await Call(site, $"Temporary/TemporaryAlloBatchSave?palletcodes={y},{x}"));
            Assert.Contains($"\"palletcode\":\"{y}\",\"cstatus\":\"已确认\"", await site.Get($"Temporary/TemporaryAlloListSearch?txtCpositionCode=&txtPalletCode={y}&txtCinvCode="));
            // Cancelling both leaves no row of x or y at allo_status 1; cancelling x again is
            // refused as not confirmed, and a pallet code not on the temporary area is refused on
            // submit.
            Assert.Equal(("0", ""), await Call(site, $"Temporary/TemporaryAlloBatchCancel?palletcodes={x},{y}"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.stock_current where palletcode in ('{x}', '{y}') and allo_status = '1'"));
            Assert.Equal(("1", $"托盘[{x}]未确认，无需取消！"), await Call(site, $"Temporary/TemporaryAlloBatchCancel?palletcodes={x}"));
            Assert.Equal(("1", $"托盘[X{x}]不在暂存区！"), await Call(site, $"Temporary/TemporaryAlloSubmit?palletcode=X{x}"));
        }
    }
}
