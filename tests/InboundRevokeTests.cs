/*
 * Tests inbound notices that have move tasks: picking into storage by pallet or by box,
 * serial-number scans, deleting picks, and revoking a pallet's receipt. Every test starts from a
 * fresh notice from Inbound.Notice and addresses that notice's rows by prefixing the returned code
 * (InAsn, E, T, P1, P2, PL, L2). Pick builds the pick request, and BoxMode switches the global
 * pick mode for a single test. Answers are checked by substring, and temp_inbill_d and
 * base_serial_number are read directly to confirm what was stored.
 */
using System;
using System.Net;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Issue 7: notices with move tasks, picking into storage by pallet or box, serial numbers, inbound revoke.</summary>
    public class InboundRevokeTests
    {
        /// <summary>
        /// Only the SN is escaped, because label codes contain '+', which would otherwise arrive as
        /// a space. An empty sn or pallet leaves that field blank.
        /// </summary>
        static string Pick(string a, string part, string qty, string sn = "", string pallet = "", string date = "")
            => $"PDA/INPickSave?id=InAsn{a}&strSN={Uri.EscapeDataString(sn)}&vPalledCode={pallet}&vCinvcode={part}&vQty={qty}&DateCode={date}";

        /// <summary>
        /// Sets sys_config 120003 to '1' for the duration of the test. The finally block restores
        /// '0' even when an assertion fails, because this setting is shared by every test.
        /// </summary>
        static async Task BoxMode(Func<Task> test)
        {
            Db.Exec("update dbo.sys_config set config_value = '1' where code = '120003'");
            try { await test(); }
            finally { Db.Exec("update dbo.sys_config set config_value = '0' where code = '120003'"); }
        }

        [Fact]
        public async Task NoticesWithMoveTasksListTheNoticeItsLinesAndScans()
        {
            var a = Inbound.Notice();
            using var site = await Site.SignIn();
            Assert.Contains("PDA/InASNEmtListSearch", await site.Get("PDA/InAsnAndEMT"));
            // The notice is found by its type T and its ERP code E.
            Assert.Contains($"\"CTICKETCODE\":\"InAsn{a}\"", await site.Get($"PDA/InASNEmtListSearch?txtType=T{a}&txtErpCode=E{a}&txtCticketCode=&CurrendIndex=1"));
            Assert.Contains($"\"extend1\":\"T{a}\"", await site.Get($"PDA/INASNAndEMTSearchTab1?ids=&asncode=InAsn{a}&erpcode=E{a}&itype=T{a}&CurrendIndex=1"));
            Assert.Contains($"<td>L2{a}</td>", await site.Get($"PDA/INEmtList/InAsn{a}/E{a}"));
            // The surplus of P1 starts at 10. Picking 4 onto pallet PL lowers it to 10 − 4 = 6,
            // and the pick then shows in the scan tab and the pallet list.
            Assert.Contains("\"Surplusqty\":10", await site.Get($"PDA/INEmtListSearch?txtType=&txtErpCode=E{a}&txtCticketCode=InAsn{a}&CurrendIndex=1"));

            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P1{a}", "4", "", $"PL{a}")));
            Assert.Contains($"\"CTICKETCODE\":\"InAsn{a}\"", await site.Get($"PDA/INASNAndEMTSearchTab3?ids=&asncode=InAsn{a}&erpcode=E{a}&CurrendIndex=1"));
            Assert.Contains($"<td>PL{a}</td>", await site.Get($"PDA/InBILLEmtList?cAsnTicket=InAsn{a}"));
            Assert.Contains("\"Surplusqty\":6", await site.Get($"PDA/INEmtListSearch?txtType=&txtErpCode=E{a}&txtCticketCode=InAsn{a}&CurrendIndex=1"));
        }

        [Fact]
        public async Task PalletPickSavesIntoStorageAndDeleteTakesItBack()
        {
            var a = Inbound.Notice();
            using var site = await Site.SignIn();
            // Outside BoxMode the pick page is titled for pallets.
            Assert.Contains("入库拣货（栈板）", await site.Get($"PDA/INBillPick?cticket=InAsn{a}&cerpcode=E{a}&cinvcode=P1{a}"));
            // A pallet counts as old only while it holds a pick: false before the pick, true after
            // it, and false again once the pick is deleted.
            Assert.Equal($"{{\"Message\":\"InAsn{a}\",\"IsOldPallte\":false}}", await site.Get($"GetJson/CheckIsPallet?IASNTickCode=InAsn{a}&PalletCode=PL{a}"));
            // The quantity is left empty, and the label P1+3+240101+1 supplies quantity 3 and date
            // code 240101. Both are stored on the pick row.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P1{a}", "", $"P1{a}+3+240101+1", $"PL{a}")));
            var list = await site.Get($"PDA/INBillLPickSearch?id=InAsn{a}&CurrendIndex=1&cticketcode=InAsn{a}&palltecode=PL{a}");
            Assert.Contains($"\"PALLEDCODE\":\"PL{a}\"", list);
            Assert.Contains("\"QTY\":3", list);
            Assert.Equal($"{{\"Message\":\"InAsn{a}\",\"IsOldPallte\":true}}", await site.Get($"GetJson/CheckIsPallet?IASNTickCode=InAsn{a}&PalletCode=PL{a}"));
            Assert.Equal(240101m, Db.Scalar($"select datecode from dbo.temp_inbill_d where id = 'InAsn{a}' and palletcode = 'PL{a}'"));

            // The pick above is the notice's only temp_inbill_d row. Deleting it empties the
            // pallet list and frees the pallet.
            var ids = (string)Db.Scalar($"select ids from dbo.temp_inbill_d where id = 'InAsn{a}'");
            Assert.Contains("\"Status\":\"0\"", await site.Get($"PDA/DeleteTempINBill_D?ids={ids}&cticketcode=InAsn{a}"));
            Assert.Equal("[]", await site.Get($"PDA/INBillLPickSearch?id=InAsn{a}&CurrendIndex=1&cticketcode=InAsn{a}&palltecode=PL{a}"));
            Assert.Contains("\"IsOldPallte\":false", await site.Get($"GetJson/CheckIsPallet?IASNTickCode=InAsn{a}&PalletCode=PL{a}"));
        }

        [Fact]
        public async Task BoxPickSavesTheBoxAndRevokeOfTheBoxReversesIt() => await BoxMode(async () =>
        {
            var a = Inbound.Notice();
            var box = $"P2{a}+2+240101+1";
            // Puts the box label in stock as an SN of quantity 2 for P2.
            Db.Exec($@"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('S{a}', 'POS{a}', 'P2{a}', 2);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, qty) values ('N{a}', 'S{a}', '{box}', 2)");
            using var site = await Site.SignIn();
            // In box mode the pages are titled with （箱）.
            Assert.Contains("（箱）", await site.Get("PDA/InAsnAndEMT"));
            Assert.Contains("入库拣货（箱）", await site.Get($"PDA/INBillPick?cticket=InAsn{a}&cerpcode=E{a}&cinvcode=P2{a}"));
            var code = Uri.EscapeDataString(box);
            Assert.Contains($"\"cinvcode\":\"P2{a}\"", await site.Get($"PDA/GetPickInfoBySN?sn={code}&id=InAsn{a}"));
            Assert.Contains("\"code\":\"0\"", await site.Get($"PDA/CheckPickInfoBoxData?sn={code}&id=InAsn{a}&cinvcode=P2{a}"));
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P2{a}", "2", box, "", "240101")));
            Assert.Contains($"\"SN_CODE\":\"{box}\"", await site.Get($"PDA/INBillLPickSearch?id=InAsn{a}&CurrendIndex=1&cticketcode=InAsn{a}&palltecode="));
            // Saving the same box a second time is refused.
            Assert.Contains($"箱码{box}已扫描!", await site.Get(Pick(a, $"P2{a}", "2", box, "", "240101")));

            Assert.Contains("撤消装箱（箱）", await site.Get("InBill/EncasementList"));
            Assert.Contains(box, await site.Get($"InBill/RevokeItem?PalletCode={code}"));
            // The box code goes in PalletCode. Revoking sets the pick row's cstatus to '5', after
            // which deleting that scan is refused.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"InBill/RevokeTempInBill?PalletCode={code}"));
            Assert.Equal("5", Db.Scalar($"select cstatus from dbo.temp_inbill_d where id = 'InAsn{a}'"));
            var ids = (string)Db.Scalar($"select ids from dbo.temp_inbill_d where id = 'InAsn{a}'");
            Assert.Contains("扫描记录已提交或已撤销，不能删除!", await site.Get($"PDA/DeleteTempINBill_D?ids={ids}&cticketcode=InAsn{a}"));
        });

        [Fact]
        public async Task PickRefusesWhatDoesNotFit()
        {
            var a = Inbound.Notice(); var b = Inbound.Notice();
            using var site = await Site.SignIn();
            // Picking 8 of P1 leaves 2 of its 10 unreceived, so the later pick of 3 is refused as
            // exceeding 2.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P1{a}", "8", "", $"PL{a}")));
            // Pallet PL belongs to notice a, so both the save and the check refuse it for notice
            // b.
            Assert.Contains($"托盘PL{a}已被入库通知单InAsn{a}使用!", await site.Get($"PDA/INPickSave?id=InAsn{b}&strSN=&vPalledCode=PL{a}&vCinvcode=P1{b}&vQty=1&DateCode="));
            Assert.Contains($"托盘PL{a}已被入库通知单InAsn{a}使用!", await site.Get($"GetJson/CheckIsPallet?IASNTickCode=InAsn{b}&PalletCode=PL{a}"));
            Assert.Contains($"物料P1{a}入库数量3超出未收数量2!", await site.Get(Pick(a, $"P1{a}", "3", "", $"PL{a}")));
            Assert.Contains($"物料P1{b}不在入库通知单InAsn{a}中!", await site.Get(Pick(a, $"P1{b}", "1", "", $"PL{a}")));
            // A label for P2 is refused while P1 is being picked.
            Assert.Contains($"条码P2{a}+1的物料P2{a}与物料P1{a}不一致!", await site.Get(Pick(a, $"P1{a}", "1", $"P2{a}+1", $"PL{a}")));
            // Without a pallet code, the pick is refused in pallet mode.
            Assert.Contains("托盘号不能为空!", await site.Get(Pick(a, $"P1{a}", "1")));
            // A notice code that does not exist gives a system data error.
            Assert.Contains("系统数据异常", await site.Get(Pick("X" + a, $"P1{a}", "1", "", $"PL{a}")));
            Assert.Contains("\"code\":\"1\"", await site.Get($"PDA/GetPickInfoBySN?sn=X{a}&id=InAsn{a}"));
            var ids = (string)Db.Scalar($"select ids from dbo.temp_inbill_d where id = 'InAsn{a}'");
            // Notice b cannot delete notice a's scan. Only the first pick saved a row, so the
            // count across both notices is 1.
            Assert.Contains($"入库通知单InAsn{b}没有扫描记录{ids}!", await site.Get($"PDA/DeleteTempINBill_D?ids={ids}&cticketcode=InAsn{b}"));
            Assert.Equal(1L, Db.Scalar($"select count(*) from dbo.temp_inbill_d where id in ('InAsn{a}', 'InAsn{b}')"));
        }

        [Fact]
        public async Task SerialNumberIsSavedOnceAndRefusedTwiceUpToTheQuantity()
        {
            var a = Inbound.Notice();
            // needserial = 1 makes P2 require serial-number scans.
            Db.Exec($"update dbo.base_part set needserial = 1 where id = 'P2{a}'");
            using var site = await Site.SignIn();
            Assert.Contains($"InAsn{a} E{a} P2{a} 2", await site.Get($"PDA/SerialNoScan?id=&cticket=InAsn{a}&dtype=1&unitnum=2&cerpcode=E{a}&cinvcode=P2{a}"));
            var q = $"code=140114&cinvcide=P2{a}&cticketode=InAsn{a}&dtype=1";
            Assert.Contains("\"Flag\":\"1\"", await site.Get($"GetJson/GetSysConfigByCode?{q}"));
            Assert.Equal($"[{{\"text\":\"P2{a}\",\"value\":\"5\"}}]", await site.Get($"GetJson/GetNeedSerialNoCinvcodes?{q}"));
            // With quantity 2: A is saved, A again is refused, B is saved, and C is refused
            // because the maximum has been reached. That leaves two rows in base_serial_number.
            var save = $"PDA/SerialNoScanSave?cticketcode=InAsn{a}&cerpcode=E{a}&cinvcode=P2{a}&dtype=1&quantity=2&serialno=";
            Assert.Contains("\"Status\":\"0\"", await site.Get(save + $"A{a}"));
            Assert.Contains("\"Status\":\"1\"", await site.Get(save + $"A{a}"));
            Assert.Contains("\"Status\":\"0\"", await site.Get(save + $"B{a}"));
            Assert.Contains("已经达到最大扫描量", await site.Get(save + $"C{a}"));
            Assert.Contains($"\"serialno\":\"B{a}\"", await site.Get($"PDA/SerialNoScanSearchTab?cticket=InAsn{a}&dtype=1&cerpcode=E{a}&CurrendIndex=1"));
            Assert.Equal(2L, Db.Scalar($"select count(*) from dbo.base_serial_number where cticketcode = 'InAsn{a}'"));

            var id = (string)Db.Scalar($"select id from dbo.base_serial_number where serialno = 'A{a}'");
            // Deleting A works once; a second delete of the same id answers Status 1, and A no
            // longer appears in the list.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"PDA/SerialNoScanDelete?id={id}&cticketcode=InAsn{a}"));
            Assert.Contains("\"Status\":\"1\"", await site.Get($"PDA/SerialNoScanDelete?id={id}&cticketcode=InAsn{a}"));
            Assert.DoesNotContain($"A{a}", await site.Get($"PDA/SerialNoScanSearchTab?cticket=InAsn{a}&dtype=1&cerpcode=E{a}&CurrendIndex=1"));
        }

        [Fact]
        public async Task RevokeReversesTheReceiptOfThePallet()
        {
            // The second notice is made with the argument "2". The pick on its pallet succeeds,
            // but revoking that pallet is refused further down.
            var a = Inbound.Notice(); var other = Inbound.Notice("2");
            using var site = await Site.SignIn();
            // All of P1 (10) and P2 (5) are picked onto the same pallet PL.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P1{a}", "10", "", $"PL{a}")));
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(a, $"P2{a}", "5", "", $"PL{a}")));
            Assert.Contains("\"Status\":\"0\"", await site.Get(Pick(other, $"P1{other}", "1", "", $"PL{other}")));
            Assert.Contains("EncasementListSearch", await site.Get("InBill/EncasementList"));
            Assert.Contains($"\"PALLEDCODE\":\"PL{a}\"", await site.Get($"InBill/EncasementListSearch?txtType=T{a}&txtCode=E{a}&txtInasnCode=InAsn{a}&txtPalletCode=PL{a}&CurrendIndex=1"));
            // RevokeItem lists both pick rows on the pallet by their ids.
            var item = await site.Get($"InBill/RevokeItem?PalletCode=PL{a}");
            foreach (var ids in new[] { "P1", "P2" })
                Assert.Contains($"<td>{Db.Scalar($"select ids from dbo.temp_inbill_d where cinvcode = '{ids}{a}'")}</td>", item);

            // A revoke without a session is redirected.
            using (var anonymous = new Site())
                Assert.Equal(HttpStatusCode.Redirect, (await anonymous.GetResponse($"InBill/RevokeTempInBill?PalletCode=PL{a}")).StatusCode);
            // Revoking the pallet marks both of its rows with cstatus '5', takes it off the
            // encasement list, restores P1's surplus to 10 and frees the pallet. A second revoke
            // then finds nothing to undo.
            Assert.Contains("\"Status\":\"0\"", await site.Get($"InBill/RevokeTempInBill?PalletCode=PL{a}"));
            Assert.Equal(2L, Db.Scalar($"select count(*) from dbo.temp_inbill_d where id = 'InAsn{a}' and cstatus = '5'"));
            Assert.Equal("[]", await site.Get($"InBill/EncasementListSearch?txtType=&txtCode=&txtInasnCode=InAsn{a}&txtPalletCode=&CurrendIndex=1"));
            Assert.Contains("\"Surplusqty\":10", await site.Get($"PDA/INEmtListSearch?txtType=&txtErpCode=E{a}&txtCticketCode=InAsn{a}&CurrendIndex=1"));
            Assert.Contains($"\"Message\":\"InAsn{a}\",\"IsOldPallte\":false", await site.Get($"GetJson/CheckIsPallet?IASNTickCode=InAsn{a}&PalletCode=PL{a}"));
            Assert.Contains($"托盘PL{a}没有可撤销的入库记录!", await site.Get($"InBill/RevokeTempInBill?PalletCode=PL{a}"));
            Assert.Contains($"托盘PL{other}没有可撤销的入库记录!", await site.Get($"InBill/RevokeTempInBill?PalletCode=PL{other}"));
            // An empty pallet code is refused.
            Assert.Contains("托盘号不能为空!", await site.Get("InBill/RevokeTempInBill?PalletCode="));
        }
    }
}
