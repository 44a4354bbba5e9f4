/*
 * Drives the outbound-guide pages of a signed-in site over HTTP. It checks the JSON or HTML they
 * answer and the rows they leave in the database. Notice seeds a notice, its guide and its stock
 * from one code a, and Bill adds an out bill that is already picked against that notice. The tests
 * follow the flow from list to guided pick, then confirm into an out bill, then delivery. The last
 * test covers the merged variants, which a mergeflag of 1 sends to their own pages.
 */
using System;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Pick lists, guided picking, delivery and their merged forms (OutAssitController).</summary>
    public class OutAssitTests
    {
        /// <summary>A notice (mergeflag) of a new out type of admin, one line of 10 of its part, a guide at POS{a};
        /// stock: SN{a} (8 of the part) and XSN{a} (another part). Answers the notice id a.</summary>
        static string Notice(string mergeflag = "0")
        {
            // Every seeded row carries a as its suffix behind a prefix letter, so N{a} is the
            // notice ticket, G{a} the guide and POS{a} the position, and any caller can rebuild
            // those codes from a alone.
            var a = Db.NewCode("GA");
            // Admin is granted the new out type T{a}. Stock gives part I{a} only 8 against a
            // notice line of 10, and a second part XI{a} sits at the same position but is not on
            // the notice, so one setup serves both the shortfall case and the wrong-part case.
            Db.Exec($@"insert into dbo.outtype (cerpcode, typename) values ('T{a}', '类型');
                insert into dbo.userfunction (userno, modno, extend1) values ('admin', 'I', 'T{a}');
                insert into dbo.outasn (id, cticketcode, cerpcode, itype, mergeflag) values ('{a}', 'N{a}', 'E{a}', 'T{a}', '{mergeflag}');
                insert into dbo.outasn_d (ids, id, cinvcode, iquantity) values ('L{a}', '{a}', 'I{a}', 10);
                insert into dbo.outassit (id, cticketcode, coutasnid) values ('G{a}', 'G{a}', '{a}');
                insert into dbo.outassit_d (ids, id, cinvcode, cpositioncode, inum) values ('GL{a}', 'G{a}', 'I{a}', 'POS{a}', 10);
                insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty, palletcode) values ('S{a}', 'POS{a}', 'I{a}', 8, 'P{a}'), ('XS{a}', 'POS{a}', 'XI{a}', 3, 'XP{a}');
                insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty) values ('SN{a}', 'S{a}', 'SN{a}', 'P{a}', 8), ('XSN{a}', 'XS{a}', 'XSN{a}', 'XP{a}', 3)");
            // The bare a is returned, not N{a}: pages taking asnid are given a, pages taking
            // asncode are given N{a}.
            return a;
        }

        /// <summary>An out bill of notice a with a line of 8 and SN{a} picked against it (waiting for delivery).</summary>
        static string Bill(string a)
        {
            // The bill reuses the notice's erp code and type and links back through
            // outasncticketcode N{a}. The temp_outbill_d row in cstatus 1 records SN{a} as picked
            // for 8, which is the pick record that delivery works from.
            Db.Exec($@"insert into dbo.outbill (id, cticketcode, cerpcode, otype, cstatus, outasncticketcode) values ('B{a}', 'CB{a}', 'E{a}', 'T{a}', '1', 'N{a}');
                insert into dbo.outbill_d (ids, id, cinvcode, iquantity) values ('BL{a}', 'B{a}', 'I{a}', 8);
                insert into dbo.temp_outbill_d (ids, id, outbillcticketcode, cstatus, cinvcode, cinvbarcode, iquantity) values ('T{a}', 'N{a}', 'CB{a}', '1', 'I{a}', 'SN{a}', 8)");
            // The caller gets the bill id B{a}, while its ticket code is CB{a}: delivery pages
            // take the id, delivery searches match the ticket code.
            return "B" + a;
        }

        [Fact]
        public async Task PickListShowsTheNoticeItsTabsAndItsGuides()
        {
            var a = Notice();
            using var site = await Site.SignIn();
            // The list page is only checked for naming its search action; the next request calls
            // that action directly with type, erp code and notice code all set to the seeded
            // values.
            Assert.Contains("OutAssitListSearch", await site.Get("OutAssit/OutAssitList"));
            Assert.Contains($"\"cticketcode\":\"N{a}\"", await site.Get($"OutAssit/OutAssitListSearch?txtType=T{a}&txtErpCode=E{a}&txtAsnCode=N{a}&CurrendIndex=1"));
            Assert.Contains($"GL{a}", await site.Get($"OutAssit/OutAssitDetail?asnid={a}"));
            // Nothing is scanned yet, so tab 1 shows all 10 still to pick and tab 2 shows the
            // guide line at POS{a}.
            Assert.Contains("\"synum\":10", await site.Get($"OutAssit/OutASNSearchTab1?asncode=N{a}&CurrendIndex=1"));
            Assert.Contains($"\"cpositioncode\":\"POS{a}\"", await site.Get($"OutAssit/OutASNSearchTab2?asncode=N{a}&CurrendIndex=1"));
            Assert.Contains($"{{\"text\":\"G{a}\",\"value\":\"G{a}\"}}", await site.Get($"OutAssit/GetAssitCodeList?asnid={a}"));
            // With no scans on the notice, choosing guide G{a} passes with Status 0.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"OutAssit/CheckOutAssit?asnid={a}&assitid=G{a}"));
            // A scan row with an empty outassitcticketcode is a pick made outside any guide; once
            // it exists, the same guide check for this notice is expected to be refused.
            Db.Exec($"insert into dbo.temp_outbill_d (ids, id, outassitcticketcode, cinvcode, iquantity) values ('F{a}', 'N{a}', '', 'I{a}', 1)");
            Assert.Contains("已进行非指引单扫描", await site.Get($"OutAssit/CheckOutAssit?asnid={a}&assitid=G{a}"));
            // An asnid with no notice behind it gets the data-error message instead of a status.
            Assert.Contains("数据异常", await site.Get($"OutAssit/CheckOutAssit?asnid=NO{a}&assitid=G{a}"));
        }

        [Fact]
        public async Task GuidedPickingSavesTheSnAndConfirmCreatesTheOutBill()
        {
            var a = Notice();
            using var site = await Site.SignIn();
            Assert.Contains($"POS{a}", await site.Get($"OutAssit/OutAssitEdit?Assitid=G{a}&asnid={a}"));
            // The SN's stock comes back as the string 8.00, with two decimals.
            Assert.Contains("\"StockQty\":\"8.00\"", await site.Get($"OutAssit/CheckSnCode?asnid={a}&sn=SN{a}&cso="));
            // This request is kept because it is sent twice: once before the scan is deleted and
            // once after.
            var save = $"OutAssit/SaveOutBillD?sn=SN{a}&datecode=&cpositioncode=POS{a}&cinvcode=I{a}&qty=8&assitid=G{a}&asnid={a}";
            Assert.Contains("\"Status\":\"0\"", await site.Get(save));
            Assert.Contains($"\"cinvbarcode\":\"SN{a}\"", await site.Get($"OutAssit/OutASNSearchTab3?asncode=N{a}&CurrendIndex=1"));
            // After picking 8, tab 2 reports yjnum 8 on the guide line.
            Assert.Contains("\"yjnum\":8", await site.Get($"OutAssit/OutASNSearchTab2?asncode=N{a}&CurrendIndex=1"));
            // The save answer carries only a status, so the new scan row's ids is read back from
            // the table to delete it.
            var ids = (string)Db.Scalar($"select ids from dbo.temp_outbill_d where id = 'N{a}'");
            // A successful delete answers an empty body, and tab 3 then answers an empty array,
            // which lets the same SN be saved again.
            Assert.Equal("", await site.Get($"OutAssit/DeleteTempOutBill_D?ids={ids}"));
            Assert.Equal("[]", await site.Get($"OutAssit/OutASNSearchTab3?asncode=N{a}&CurrendIndex=1"));
            Assert.Contains("\"Status\":\"0\"", await site.Get(save));
            // Confirm turns the notice's pending scans into an out bill. Its ticket code is not
            // known in advance, so it is looked up in outbill by notice code and compared with
            // TicketCode in the answer.
            var confirm = await site.Get($"OutAssit/ConfirmOutAssit?asnid={a}");
            Assert.Contains("\"Status\":\"0\"", confirm);
            var bill = (string)Db.Scalar($"select cticketcode from dbo.outbill where outasncticketcode = 'N{a}'");
            Assert.Contains($"\"TicketCode\":\"{bill}\"", confirm);
            // The bill line carries the 8 picked, the allocate row of the bill gets cdefine1 1,
            // and the notice moves to cstatus 1.
            Assert.Equal(8m, Db.Scalar($"select iquantity from dbo.outbill_d d join dbo.outbill b on b.id = d.id where b.cticketcode = '{bill}'"));
            Assert.Equal("1", Db.Scalar($"select cdefine1 from dbo.allocate where cerpcode = '{bill}'"));
            Assert.Equal("1", Db.Scalar($"select cstatus from dbo.outasn where id = '{a}'"));
        }

        [Fact]
        public async Task GuidedPickingRefusesSnsThatDoNotFit()
        {
            var a = Notice();
            using var site = await Site.SignIn();
            // Three refusals in turn: an empty sn before any lookup, NO{a} which has no stock, and
            // XSN{a} which is in stock but whose part XI{a} is not on the notice.
            Assert.Contains("请先扫描栈板", await site.Get($"OutAssit/CheckSnCode?asnid={a}&sn=&cso="));
            Assert.Contains($"SN:NO{a}不在库存中", await site.Get($"OutAssit/CheckSnCode?asnid={a}&sn=NO{a}&cso="));
            Assert.Contains("不在出库通知单", await site.Get($"OutAssit/CheckSnCode?asnid={a}&sn=XSN{a}&cso="));
            // A qty of 9 for SN{a}, which holds 8, is refused even though the notice line asks for
            // 10.
            Assert.Contains("拣货数量超出", await site.Get($"OutAssit/SaveOutBillD?sn=SN{a}&datecode=&cpositioncode=POS{a}&cinvcode=I{a}&qty=9&assitid=G{a}&asnid={a}"));
            // Every save above was refused, so there is nothing to confirm, and the count shows
            // that none of the calls wrote a scan row.
            Assert.Contains("没有待确认的拣货记录", await site.Get($"OutAssit/ConfirmOutAssit?asnid={a}"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.temp_outbill_d where id = 'N{a}'"));
        }

        [Fact]
        public async Task DeliveryHandsOverTheBillAndDebitsItsStock()
        {
            // Bill(a) must follow Notice(), since it reuses the erp code, type and notice ticket
            // that Notice built from a.
            var a = Notice(); var bill = Bill(a);
            using var site = await Site.SignIn();
            Assert.Contains("OutBillDeliverSearch", await site.Get("OutAssit/OutBillDeliver"));
            Assert.Contains($"\"cticketcode\":\"CB{a}\"", await site.Get($"OutAssit/OutBillDeliverSearch?txtErpCode=E{a}&txtCinvCode=I{a}&CurrendIndex=1"));
            Assert.Contains($"BL{a}", await site.Get($"OutAssit/OutBillDeliverDetail?outbillid={bill}"));
            // ccjfsl shows the 8 picked on the bill line before anything is delivered.
            Assert.Contains("\"ccjfsl\":8", await site.Get($"OutAssit/OutBillDeliverSearchTab1?id={bill}&CurrendIndex=1"));
            // Delivering the whole bill moves the 8 into tab 2 and removes the bill from the
            // delivery search. Stock row S{a} held exactly 8, so the debit of 8 leaves no row.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"OutAssit/OutBillAllDeliver?id={bill}"));
            Assert.Contains($"\"cinvcode\":\"I{a}\",\"qty\":8", await site.Get($"OutAssit/OutBillDeliverSearchTab2?id={bill}&CurrendIndex=1"));
            Assert.Equal("[]", await site.Get($"OutAssit/OutBillDeliverSearch?txtErpCode=E{a}&txtCinvCode=&CurrendIndex=1"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.stock_current where id = 'S{a}'"));
            // Delivering the same bill a second time is expected to be refused as already shipped.
            Assert.Contains("已发货", await site.Get($"OutAssit/OutBillAllDeliver?id={bill}"));
        }

        [Fact]
        public async Task DeliveryRefusesWhenTheStockIsShort()
        {
            var a = Notice(); var bill = Bill(a);
            // Lowering SN{a} to 5 against the 8 picked makes delivery fail for short stock.
            Db.Exec($"update dbo.stock_current_sn set qty = 5 where ids = 'SN{a}'");
            using var site = await Site.SignIn();
            Assert.Contains("库存数量不足", await site.Get($"OutAssit/OutBillAllDeliver?id={bill}"));
            // With the pick row's cstatus set to 0, the bill no longer has a pick record delivery
            // accepts, so the answer changes to the no-pick message. In both cases no out_handover
            // row is written for line BL{a}.
            Db.Exec($"update dbo.temp_outbill_d set cstatus = '0' where ids = 'T{a}'");
            Assert.Contains($"出库单[CB{a}]没有拣货记录，不能发货！", await site.Get($"OutAssit/OutBillAllDeliver?id={bill}"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.out_handover where outbill_d_id = 'BL{a}'"));
        }

        [Fact]
        public async Task MergedNoticesAndBillsHaveTheirOwnLists()
        {
            // With mergeflag 1 the notice appears in the merged list search and not in the plain
            // one, and its bill appears in the merged delivery search and not in the plain one.
            var a = Notice("1"); var bill = Bill(a);
            using var site = await Site.SignIn();
            Assert.Contains("MergeOutAssitListSearch", await site.Get("OutAssit/MergeOutAssitList"));
            Assert.Contains($"\"cticketcode\":\"N{a}\"", await site.Get($"OutAssit/MergeOutAssitListSearch?txtType=T{a}&txtErpCode=E{a}&txtAsnCode=&CurrendIndex=1"));
            Assert.Equal("[]", await site.Get($"OutAssit/OutAssitListSearch?txtType=T{a}&txtErpCode=&txtAsnCode=&CurrendIndex=1"));
            Assert.Contains($"GL{a}", await site.Get($"OutAssit/MergeOutAssitDetail?asnid={a}"));
            Assert.Contains($"POS{a}", await site.Get($"OutAssit/MergeOutAssitEdit?Assitid=G{a}&asnid={a}"));
            Assert.Contains("MergeOutBillDeliverSearch", await site.Get("OutAssit/MergeOutBillDeliver"));
            Assert.Contains($"\"cticketcode\":\"CB{a}\"", await site.Get($"OutAssit/MergeOutBillDeliverSearch?txtErpCode=E{a}&txtCinvCode=I{a}&CurrendIndex=1"));
            Assert.Equal("[]", await site.Get($"OutAssit/OutBillDeliverSearch?txtErpCode=E{a}&txtCinvCode=&CurrendIndex=1"));
            Assert.Contains($"BL{a}", await site.Get($"OutAssit/MergeOutBillDeliverDetail?outbillid={bill}"));
        }
    }
}
