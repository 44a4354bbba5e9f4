/*
 * Checks the outbound pages of a signed-in site: notice lists with their guide and scans, picking
 * against an out bill by SN or by box, submitting picks so stock is debited, and quick pick of a
 * whole pallet. OutType, Stock and Bill seed the rows a test needs. Each test then calls pages in
 * the order a user would and reads rows back to check status, stock and the records the calls
 * leave. The box-mode test switches a system setting on and, in a finally block, sets it back to 0
 * even when an assertion fails.
 */
using System;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Outbound notices, picking by out bill (pallet and box mode) and quick pick by pallet (OutController).</summary>
    public class OutboundTests
    {
        /// <summary>A new numeric out type that admin may work on.</summary>
        static string OutType()
        {
            // A random nine-digit number serves as the out type's erp code and as the right
            // granted to admin, and it is also embedded in the type's name.
            var type = new Random().Next(100000000, 999999999).ToString();
            Db.Exec($@"insert into dbo.outtype (cerpcode, typename) values ('{type}', '类型{type}');
                insert into dbo.userfunction (userno, modno, extend1) values ('admin', 'I', '{type}')");
            return type;
        }

        /// <summary>Stock of part under SN/box sn on pallet pallet.</summary>
        static void Stock(string sn, string part, int qty, string pallet = null)
        {
            // Codes derive from sn: stock row S{sn}, position POS{sn}, SN row N{sn}. Without a
            // pallet argument both rows get P{sn}, so Stock("X1", "I1", 8) puts 8 of I1 on pallet
            // PX1.
            Db.Exec($@"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty, palletcode) values ('S{sn}', 'POS{sn}', '{part}', {qty}, '{pallet ?? "P" + sn}');
                insert into dbo.stock_current_sn (ids, stock_id, sncode, palletcode, qty) values ('N{sn}', 'S{sn}', '{sn}', '{pallet ?? "P" + sn}', {qty})");
        }

        /// <summary>An out bill in status 1 with one line of part (qty); posted allocation if posted.</summary>
        static string Bill(string type, string part, int qty, bool posted = true)
        {
            var id = Db.NewCode("OB");
            // The bill is in status 1, with ticket C{id} and line D{id}.
            Db.Exec($@"insert into dbo.outbill (id, cticketcode, cerpcode, otype, cstatus) values ('{id}', 'C{id}', 'E{id}', '{type}', '1');
                insert into dbo.outbill_d (ids, id, cinvcode, iquantity) values ('D{id}', '{id}', '{part}', {qty})");
            // The allocation finds its bill through cerpcode C{id}, with cstatus 2 and cdefine1 1.
            // Passing posted false leaves it out, and the pick check is then refused.
            if (posted) Db.Exec($"insert into dbo.allocate (id, cticketcode, cerpcode, cstatus, cdefine1) values ('A{id}', 'A{id}', 'C{id}', '2', '1')");
            return id;
        }

        [Fact]
        public async Task NoticeShowsItsLinesGuideAndScansAndAScanCanBeDeleted()
        {
            var type = OutType(); var a = Db.NewCode("NA"); var part = "I" + a;
            // The notice line is 10, the guide line is 10 at POS{a}, and one scan under G{a} holds
            // 4 of SN{a}. Tab 1 should therefore show 6 left (10 − 4) and tab 2 show 4 picked.
            Db.Exec($@"insert into dbo.outasn (id, cticketcode, cerpcode, itype) values ('{a}', 'N{a}', 'E{a}', '{type}');
                insert into dbo.outasn_d (ids, id, cinvcode, iquantity) values ('L{a}', '{a}', '{part}', 10);
                insert into dbo.outassit (id, cticketcode, coutasnid) values ('G{a}', 'G{a}', '{a}');
                insert into dbo.outassit_d (ids, id, cinvcode, cpositioncode, inum) values ('GL{a}', 'G{a}', '{part}', 'POS{a}', 10);
                insert into dbo.temp_outbill_d (ids, id, outassitcticketcode, cinvcode, cinvbarcode, cpositioncode, iquantity)
                    values ('T{a}', 'N{a}', 'G{a}', '{part}', 'SN{a}', 'POS{a}', 4)");
            using var site = await Site.SignIn();
            Assert.Contains("OutASNListSearch", await site.Get("Out/OutASNList"));
            Assert.Contains($"\"CTICKETCODE\":\"N{a}\"", await site.Get($"Out/OutASNListSearch?txtType={type}&txtCode=E{a}&txtCinvCode={part}&CurrendIndex=1"));
            Assert.Contains($"SN{a}", await site.Get($"Out/OutASN?ids=GL{a}&asncode=N{a}"));
            Assert.Contains("\"synum\":6", await site.Get($"Out/OutASNSearchTab1?ids=GL{a}&asncode=N{a}&CurrendIndex=1"));
            Assert.Contains("\"yjnum\":4", await site.Get($"Out/OutASNSearchTab2?ids=GL{a}&asncode=N{a}&CurrendIndex=1"));
            Assert.Contains($"G{a}", await site.Get($"Out/OutBill?ids=GL{a}&asncode=N{a}"));
            // Deleting the scan answers an empty body, after which tab 3 is empty and the row is
            // gone from the table.
            Assert.Equal("", await site.Get($"Out/DeleteTempOutBill_D?ids=T{a}"));
            Assert.Equal("[]", await site.Get($"Out/OutASNSearchTab3?ids=GL{a}&asncode=N{a}&CurrendIndex=1"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.temp_outbill_d where ids = 'T{a}'"));
        }

        [Fact]
        public async Task PickingByBillRecordsTheSnAndSubmitTakesTheStockOut()
        {
            var type = OutType(); var sn = Db.NewCode("SN"); var part = "I" + sn;
            Stock(sn, part, 8);
            var bill = Bill(type, part, 5);
            using var site = await Site.SignIn();
            Assert.Contains($"\"cticketcode\":\"C{bill}\"", await site.Get($"Out/OutBillListSearch?txtType={type}&txtCticketCode=C{bill}&CurrendIndex=1"));
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/CheckOutBillAssit?id={bill}"));
            Assert.Contains($"C{bill}", await site.Get($"Out/OutBillPick?id={bill}&unitnum=&cinvcode={part}"));
            // The SN's part comes back together with its total of 8, given as a string.
            var info = await site.Get($"Out/GetPickInfoBySN?sn={sn}&id={bill}");
            Assert.Contains($"\"cinvcode\":\"{part}\"", info);
            Assert.Contains("\"totalqty\":\"8\"", info);
            // Picking 5 of the 8 records the SN with its pallet P{sn} and position POS{sn} in the
            // pick list.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutPickSave?id={bill}&strSN={sn}&vCinvcode={part}&vQty=5"));
            Assert.Contains($"\"cinvcode\":\"{part}\",\"cinvbarcode\":\"{sn}\",\"palletcode\":\"P{sn}\",\"cpositioncode\":\"POS{sn}\",\"iquantity\":5", await site.Get($"Out/OutBillLPickSearch?id={bill}&CurrendIndex=1"));
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutPickSubmit?id={bill}"));
            // After submit, the second pick search shows iquantity with four decimals next to
            // line_qty 5.
            Assert.Contains($"\"cinvcode\":\"{part}\",\"iquantity\":5.0000,\"line_qty\":5", await site.Get($"Out/OutBillLPickSearch2?id={bill}&CurrendIndex=1"));
            // The list search without a type filter no longer finds the bill, which is now in
            // status 2; stock drops from 8 to 3, and outbill_d_sn holds 5 for the SN.
            Assert.Equal("[]", await site.Get($"Out/OutBillListSearch?txtCticketCode=C{bill}&CurrendIndex=1"));
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.outbill where id = '{bill}'"));
            Assert.Equal(3m, Db.Scalar($"select iqty from dbo.stock_current where id = 'S{sn}'"));
            Assert.Equal(5m, Db.Scalar($"select sum(qty) from dbo.outbill_d_sn where outbill_id = '{bill}' and sn_code = '{sn}'"));
        }

        [Fact]
        public async Task PickingByBillRefusesWhatDoesNotFit()
        {
            var type = OutType(); var sn = Db.NewCode("SN"); var part = "I" + sn;
            Stock(sn, part, 8); Stock("X" + sn, "X" + part, 8);
            var bill = Bill(type, part, 5, posted: false);
            using var site = await Site.SignIn();
            // Without the posted allocation, the bill check is refused before any picking.
            Assert.Contains("对应出库调拨单还未扣账", await site.Get($"Out/CheckOutBillAssit?id={bill}"));
            Assert.Contains("不在库存中", await site.Get($"Out/GetPickInfoBySN?sn=NO{sn}&id={bill}"));
            Assert.Contains("请扫描条码", await site.Get($"Out/OutPickSave?id={bill}&strSN=&vCinvcode={part}&vQty=1"));
            // X{sn} holds part X{part}, which is not on the bill. Sent with its real part, it is
            // refused as not on the bill; sent with the bill's part, the answer names its real
            // part X{part}.
            Assert.Contains("不在出库单", await site.Get($"Out/OutPickSave?id={bill}&strSN=X{sn}&vCinvcode=X{part}&vQty=1"));
            Assert.Contains($"的物料为[X{part}]", await site.Get($"Out/OutPickSave?id={bill}&strSN=X{sn}&vCinvcode={part}&vQty=1"));
            // The bill needs 5 and nothing is picked yet, so 6 is refused with a message naming
            // both numbers.
            Assert.Contains("未拣数量为5，拣货数量6超出", await site.Get($"Out/OutPickSave?id={bill}&strSN={sn}&vCinvcode={part}&vQty=6"));
            Assert.Contains("没有拣货记录", await site.Get($"Out/OutPickSubmit?id={bill}"));
            // None of the refused calls left a pick row under the bill's ticket C{bill}.
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.temp_outbill_d_t where outbillcticketcode = 'C{bill}'"));
        }

        [Fact]
        public async Task BoxModeChecksTheBoxAndDeletesThroughItsProcedure()
        {
            var type = OutType(); var box = Db.NewCode("BX"); var part = "I" + box;
            Stock(box, part, 6); Stock("X" + box, "X" + part, 6);
            // base_part gives the part the name that the box check is expected to echo back as
            // cinvname.
            Db.Exec($"insert into dbo.base_part (id, cpartnumber, cpartname) values ('{part}', '{part}', '物料{box}')");
            var bill = Bill(type, part, 6);
            // With the setting under this code at 1, the pick page is expected to use the box
            // check; the finally block returns it to 0.
            Db.Exec("update dbo.sys_config set config_value = '1' where code = '120003'");
            try
            {
                using var site = await Site.SignIn();
                Assert.Contains("CheckOutBillCheckBoxData", await site.Get($"Out/OutBillPick?id={bill}&unitnum=&cinvcode={part}"));
                Assert.Contains($"\"cinvname\":\"物料{box}\"", await site.Get($"Out/CheckOutBillCheckBoxData?sn={box}&id={bill}&cinvcode={part}"));
                // Box X{box} holds a different part, so checking it against the bill's part is
                // refused.
                Assert.Contains("与物料", await site.Get($"Out/CheckOutBillCheckBoxData?sn=X{box}&id={bill}&cinvcode={part}"));
                Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutPickSave?id={bill}&strSN={box}&vCinvcode={part}&vQty=6"));
                // The pick row is found by the bill's ticket code. The first delete answers an
                // empty body; repeating it answers exactly the missing-record message.
                var ids = (string)Db.Scalar($"select ids from dbo.temp_outbill_d_t where outbillcticketcode = 'C{bill}'");
                Assert.Equal("", await site.Get($"Out/DeleteTempOutBill_D_T?ids={ids}"));
                Assert.Equal("拣货记录不存在！", await site.Get($"Out/DeleteTempOutBill_D_T?ids={ids}"));
                // After the delete the same box can be saved again for 6. Submit then takes all 6
                // of 6, so stock row S{box} is gone.
                Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutPickSave?id={bill}&strSN={box}&vCinvcode={part}&vQty=6"));
                Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutPickSubmit?id={bill}"));
                Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.stock_current where id = 'S{box}'"));
            }
            finally
            {
                Db.Exec("update dbo.sys_config set config_value = '0' where code = '120003'");
            }
        }

        [Fact]
        public async Task QuickPickTakesTheWholePalletForItsBill()
        {
            var type = OutType(); var pal = Db.NewCode("PL"); var part = "I" + pal;
            // The pallet code is used both as the SN and as the pallet, with 4 in stock.
            Stock(pal, part, 4, pal);
            var bill = Bill(type, part, 4);
            // outbill_d_sn ties the pallet to the bill for 4, which matches both the stock and the
            // bill line.
            Db.Exec($"insert into dbo.outbill_d_sn (outbill_id, sn_code, cinvcode, qty) values ('{bill}', '{pal}', '{part}', 4)");
            using var site = await Site.SignIn();
            Assert.Contains("OutQuickPickBySN", await site.Get("Out/OutQuickPick"));
            // Before saving, the lookup by pallet lists the bill. Afterwards it answers an empty
            // array, the bill is in status 2 and the pallet has no stock left.
            Assert.Contains($"\"cticketcode\":\"C{bill}\"", await site.Get($"Out/OutQuickPickBySN?sn={pal}"));
            Assert.Contains("\"Status\":\"0\"", await site.Get($"Out/OutBillQuickPickSave?sn={pal}"));
            Assert.Equal("[]", await site.Get($"Out/OutQuickPickBySN?sn={pal}"));
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.outbill where id = '{bill}'"));
            Assert.Equal(0L, Db.Scalar($"select count(*) from dbo.stock_current where palletcode = '{pal}'"));
        }

        [Fact]
        public async Task QuickPickRefusesAPalletThatDoesNotFit()
        {
            var type = OutType(); var pal = Db.NewCode("PL"); var part = "I" + pal;
            // The pallet holds 9 of the bill's part, while pallet X{pal} holds 1 of a part that is
            // not on the bill.
            Stock(pal, part, 9, pal); Stock("X" + pal, "X" + part, 1, "X" + pal);
            var bill = Bill(type, part, 5);
            // Both pallets are tied to the bill, so the X pallet reaches the part check and the
            // main pallet reaches the quantity check.
            Db.Exec($"insert into dbo.outbill_d_sn (outbill_id, sn_code, cinvcode, qty) values ('{bill}', '{pal}', '{part}', 9), ('{bill}', 'X{pal}', 'X{part}', 1)");
            using var site = await Site.SignIn();
            // Refusals in turn: an empty code, an unknown pallet with no pending bill, the X
            // pallet whose part is not on the bill, and 9 on the pallet against 5 unpicked. The
            // stock stays at 9 afterwards.
            Assert.Contains("请扫描托盘码", await site.Get("Out/OutBillQuickPickSave?sn="));
            Assert.Contains("没有待拣货的出库单", await site.Get($"Out/OutBillQuickPickSave?sn=NO{pal}"));
            Assert.Contains("不在出库单", await site.Get($"Out/OutBillQuickPickSave?sn=X{pal}"));
            Assert.Contains("数量9超出出库单未拣数量5", await site.Get($"Out/OutBillQuickPickSave?sn={pal}"));
            Assert.Equal(9m, Db.Scalar($"select iqty from dbo.stock_current where palletcode = '{pal}'"));
        }
    }
}
