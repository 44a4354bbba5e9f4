/*
 * Integration tests that seed an inbound notice straight into the database, sign in to the running
 * site and drive the PDA receipt, check, put-away and submit endpoints over HTTP. They assert on
 * response bodies and on the rows the server leaves behind. Inbound.Notice builds every row around
 * one code so tests can rebuild each name from it, Save builds the INAssitSave query string and
 * DeleteScan posts a scan removal. Each test seeds, signs in, reads pages or runs checks, saves
 * scans and then submits or deletes. It then reads temp_inbill_d, inbill and the status columns to
 * confirm what was written.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Rows of an inbound notice InAsn{a} (id {a}): type T{a} that admin may work on, parts P1{a} (10)
    /// and P2{a} (5), usable position POS{a} and unusable XPOS{a}, guide G{a} with lines GL1{a} / GL2{a} on POS{a}.</summary>
    static class Inbound
    {
        /// <summary>
        /// Returns the code a that suffixes every seeded key, and worktype lands in inasn.worktype.
        /// The guide asks for 10 of P1 on GL1 and 5 of P2 on GL2, and the submit test checks that
        /// these sum to 15.
        /// </summary>
        public static string Notice(string worktype = "1")
        {
            // The code from Db.NewCode with an empty prefix is the notice id itself and the suffix
            // of every other key, so all rows of one notice share it.
            var a = Db.NewCode("");
            Db.Exec($@"insert into dbo.intype (cerpcode, typename, is_query) values ('T{a}', '类型{a}', 0);
                insert into dbo.userfunction (userno, modno, extend1) values ('admin', 'I', 'T{a}');
                insert into dbo.base_part (id, cpartnumber, cpartname) values ('P1{a}', 'P1{a}', '部件1'), ('P2{a}', 'P2{a}', '部件2');
                insert into dbo.base_warehouse (id, cwarehousecode, cdefine2) values ('W{a}', 'W{a}', '0');
                insert into dbo.base_cargospace (id, cpositioncode, cposition, cstatus, warehouseid)
                    values ('POS{a}', 'POS{a}', '储位{a}', '0', 'W{a}'), ('XPOS{a}', 'XPOS{a}', '冻结', '1', 'W{a}');
                insert into dbo.inasn (id, cticketcode, cerpcode, itype, worktype, cstatus, ccreateuser)
                    values ('{a}', 'InAsn{a}', 'E{a}', 'T{a}', '{worktype}', '0', 'admin');
                insert into dbo.inasn_d (ids, id, lineid, cinvcode, iquantity) values ('L1{a}', '{a}', 1, 'P1{a}', 10), ('L2{a}', '{a}', 2, 'P2{a}', 5);
                insert into dbo.inassit (id, cticketcode, casnid) values ('G{a}', 'G{a}', '{a}');
                insert into dbo.inassit_d (ids, id, asn_d_ids, cinvcode, cpositioncode, cposition, inum)
                    values ('GL1{a}', 'G{a}', 'L1{a}', 'P1{a}', 'POS{a}', '储位{a}', 10), ('GL2{a}', 'G{a}', 'L2{a}', 'P2{a}', 'POS{a}', '储位{a}', 5)");
            return a;
        }

        /// <summary>PDA/DeleteTempInBill_D as the INBill / INASSITEdit pages post it (a GET reaches DeleteTempINBill_D).</summary>
        public static async Task<string> DeleteScan(string ids)
        {
            // Builds a bare client on Site.Url rather than using the object returned by
            // Site.SignIn, so this post is sent on its own.
            using var client = new HttpClient { BaseAddress = new Uri(Site.Url) };
            // The body is read whatever the status code is. Tests expect "" after a delete and
            // text starting with 删除失败 for unknown ids.
            var answer = await client.PostAsync("PDA/DeleteTempInBill_D", new FormUrlEncodedContent(new Dictionary<string, string> { ["ids"] = ids }));
            return await answer.Content.ReadAsStringAsync();
        }

        /// <summary>The query string of PDA/INAssitSave as the INBill / INASSITEdit forms send it.</summary>
        public static string Save(string a, string line, string part, int qty, string sn = "", string pos = null)
            => $"PDA/INAssitSave?asncode=InAsn{a}&assitIds={line}&cpositioncode={pos ?? "POS" + a}&strSN={Uri.EscapeDataString(sn)}"
             + $"&strDateCode=240101&vCinvcode={part}&vQty={qty}&iASNLine=1&pBZ=0";
    }

    /// <summary>Issue 6: arrival notices, auxiliary material receipt and put-away scanning.</summary>
    public class InboundTests
    {
        /// <summary>
        /// Checks that the list page links to its search endpoint, that the type list offers T{a},
        /// and that search filters by type, ERP code and part together.
        /// </summary>
        [Fact]
        public async Task ArrivalNoticeListSearchesByTypeErpCodeAndPart()
        {
            var a = Inbound.Notice();
            using var site = await Site.SignIn();
            Assert.Contains("PDA/INASNListSearch", await site.Get("PDA/INASNList"));
            Assert.Contains($"\"value\":\"T{a}\"", await site.Get("GetJson/GetINTypeList?userNo=admin&isQuery=true&modNo=I"));
            // Filtering on P2 still returns the notice together with the id of its matching guide
            // line GL2.
            var found = await site.Get($"PDA/INASNListSearch?txtType=T{a}&txtCode=E{a}&txtCinvCode=P2{a}&CurrendIndex=1");
            Assert.Contains($"\"CTICKETCODE\":\"InAsn{a}\"", found);
            Assert.Contains($"\"ids\":\"GL2{a}\"", found);
            // An unknown part yields the literal "[]", so the part filter narrows the result
            // rather than being ignored.
            Assert.Equal("[]", await site.Get($"PDA/INASNListSearch?txtType=T{a}&txtCode=E{a}&txtCinvCode=NONE&CurrendIndex=1"));
        }

        /// <summary>
        /// Walks the receipt page and its tabs for line GL1, saves one scan of 4, then deletes it
        /// and sees the scan tab empty again.
        /// </summary>
        [Fact]
        public async Task AuxiliaryReceiptScansAShownLineAndTheTabsShowTheScan()
        {
            var a = Inbound.Notice();
            using var site = await Site.SignIn();
            // Although GL1 is requested, the page shows P2, so it lists the whole guide and not
            // just the chosen line.
            var page = await site.Get($"PDA/INASN?ids=GL1{a}&asncode=InAsn{a}");
            Assert.Contains($"<td>G{a}</td>", page);
            Assert.Contains($"<td>P2{a}</td>", page);
            // The route form PDA/INASN/{ids} reaches the same page as the query form.
            Assert.Contains($"<td>G{a}</td>", await site.Get($"PDA/INASN/GL1{a}"));
            // Before any scan, synum equals GL1's full quantity of 10.
            Assert.Contains("\"synum\":10", await site.Get($"PDA/INASNSearchTab1?ids=GL1{a}&asncode=InAsn{a}&CurrendIndex=1"));
            Assert.Contains($"\"cpositioncode\":\"POS{a}\"", await site.Get($"PDA/INASNSearchTab2?ids=GL1{a}&asncode=InAsn{a}&CurrendIndex=1"));
            // Looking up the guide by its code returns GL2 among its lines.
            Assert.Contains($"\"ids\":\"GL2{a}\"", await site.Get($"PDA/ScanInAssitInfo?cticketcode=G{a}&iacticketcode=InAsn{a}&flag=N&row=1"));
            Assert.Contains($"InAsn{a} G{a} GL1{a}", await site.Get($"PDA/INBill?ids=GL1{a}&asncode=InAsn{a}"));

            // Status "0" is the success marker the save endpoint returns, and every test relies on
            // it.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 4, $"P1{a}+4+240101+1")));
            Assert.Contains($"\"cinvbarcode\":\"P1{a}+4+240101+1\"", await site.Get($"PDA/INASNSearchTab3?ids=GL1{a}&asncode=InAsn{a}&CurrendIndex=1"));
            // Worked numbers: 10 planned and 4 scanned gives yjnum 4 on tab 1.
            Assert.Contains("\"yjnum\":4", await site.Get($"PDA/INASNSearchTab1?ids=GL1{a}&asncode=InAsn{a}&CurrendIndex=1"));
            // The unsubmitted scan is stored with the notice code in id, the guide line in
            // inassit_ids and cstatus '0'. The value is compared as decimal 4m.
            Assert.Equal(4m, Db.Scalar($"select iquantity from dbo.temp_inbill_d where id = 'InAsn{a}' and inassit_ids = 'GL1{a}' and cstatus = '0'"));

            // The only scan row of this notice supplies the ids that DeleteScan needs.
            var ids = (string)Db.Scalar($"select ids from dbo.temp_inbill_d where id = 'InAsn{a}'");
            Assert.Equal("", await Inbound.DeleteScan(ids));
            Assert.Equal("[]", await site.Get($"PDA/INASNSearchTab3?ids=GL1{a}&asncode=InAsn{a}&CurrendIndex=1"));
        }

        /// <summary>
        /// Seeds a scan of 3 of P1 on GL1 directly in temp_inbill_d, without Save, and reads it
        /// back through the list, detail and search endpoints.
        /// </summary>
        [Fact]
        public async Task AuxiliaryReceiptListAndDetailShowTheNoticeGuideAndScans()
        {
            var a = Inbound.Notice();
            Db.Exec($@"insert into dbo.temp_inbill_d (ids, id, cdefine2, cstatus, cinvcode, iquantity, inassit_ids, cpositioncode)
                values ('S{a}', 'InAsn{a}', 'InAsn{a}', '0', 'P1{a}', 3, 'GL1{a}', 'POS{a}')");
            using var site = await Site.SignIn();
            // The user number is passed as a route segment.
            var page = await site.Get("PDA/InAssitList/admin");
            Assert.Contains("PDA/InAssitListSearch", page);
            Assert.Contains($"InAsn{a}", page);
            Assert.Contains($"\"casnid\":\"InAsn{a}\"", await site.Get($"PDA/InAssitListSearch?itype=T{a}&cerpcode=E{a}&cinvcode=P1{a}&CurrendIndex=1"));
            Assert.Contains($"<td>S{a}</td>", await site.Get($"PDA/InAssitDetail?iacticketcode=InAsn{a}"));
            // With 3 scanned against 10 planned, YJNUM is 3 and SYNUM on the next line is 10 - 3 =
            // 7.
            Assert.Contains("\"YJNUM\":3", await site.Get($"PDA/InAsnDetailSearch?iacticketcode=InAsn{a}&CurrendIndex=1"));
            Assert.Contains("\"SYNUM\":7", await site.Get($"PDA/InAssitdetailSearch?iacticketcode=InAsn{a}&CurrendIndex=1"));
            Assert.Contains($"\"ids\":\"S{a}\"", await site.Get($"PDA/InBillDetailSearch?iacticketcode=InAsn{a}&CurrendIndex=1"));
            // The exact array holds one text/value pair for the only open guide. After a submit
            // the same call returns "[]".
            Assert.Equal($"[{{\"text\":\"G{a}\",\"value\":\"G{a}\"}}]", await site.Get($"GetJson/GetAssitCode?iacticketcode=InAsn{a}"));
        }

        /// <summary>
        /// Runs every check the put-away page uses on good input, saves both guide lines in full
        /// and submits them into one inbound bill.
        /// </summary>
        [Fact]
        public async Task PutAwayScanChecksSavesAndSubmitCreatesTheInboundBill()
        {
            var a = Inbound.Notice();
            // Seeds a transfer that moves 2 of P1 from POS to XPOS. ScanInAllocateInfo later
            // reports it as SYnum 2.
            Db.Exec($@"insert into dbo.allocate (id, cticketcode) values ('A{a}', 'A{a}');
                insert into dbo.allocate_d (ids, id, cinvcode, cpositioncode, ctopositioncode, iquantity) values ('AL{a}', 'A{a}', 'P1{a}', 'POS{a}', 'XPOS{a}', 2)");
            using var site = await Site.SignIn();
            Assert.Contains($"InAsn{a} G{a} GL1{a}", await site.Get($"PDA/INASSITEdit?acticketcode=G{a}&iacticketcode=InAsn{a}"));
            Assert.Equal("OK", await site.Get($"CheckData/CheckPositionCode?positionCode=POS{a}"));
            // The lowercase pos{a} still passes against the guide's POS{a}, so the position
            // comparison ignores case.
            Assert.Equal("", await site.Get($"CheckData/INAssitCheckPositionDiff?ids=GL1{a}&positionCode=pos{a}"));
            Assert.Equal($"储位{a}", await site.Get($"CheckData/GetPositionName?positionCode=POS{a}"));
            // Escaping keeps the '+' separators from being read as spaces in the query string.
            var sn = Uri.EscapeDataString($"P1{a}+10+240102+1");
            Assert.Equal("", await site.Get($"CheckData/CheckSN50?sn={sn}&CaseTypeName=IN&ids=GL1{a}"));
            Assert.Equal("", await site.Get($"CheckData/CheckSN20?sn={sn}&CaseTypeName=IN&ids=GL1{a}"));
            Assert.Equal("", await site.Get($"CheckData/CheckExistsSN?sn={sn}"));
            // The date code comes back as the third '+' field of the SN.
            Assert.Equal("240102", await site.Get($"CheckData/GetDateCode?sn={sn}"));
            Assert.Equal("", await site.Get($"CheckData/CheckPartNumberWithINAssit?ids=GL1{a}&cinvcode=P1{a}"));
            // CheckCinvCode accepts the whole SN as cinvcode when bz=1.
            Assert.Equal("OK", await site.Get($"CheckData/CheckCinvCode?erpCode=E{a}&idcode=GL1{a}&cinvcode={sn}&bz=1"));
            // Counts come back formatted with four decimal places, here the 10 planned for P1.
            Assert.Equal("10.0000", await site.Get($"CheckData/GetAssitCount?cticketcode=InAsn{a}&cinvcode=P1{a}"));
            Assert.Contains("\"synum\":10", await site.Get($"CheckData/LoadInfoByCinvcode?cinvcode=P1{a}&cpositioncode=&acticketcode=G{a}&iacticketcode=InAsn{a}&ids=GL1{a}"));
            Assert.Equal("OK", await site.Get($"CheckData/CheckAssitCode?asncticketcode=InAsn{a}&acticketcode=G{a}"));
            Assert.Equal("", await site.Get("CheckData/CheckDateCodeFormat?datecode=240102"));
            Assert.Contains("\"SYnum\":2", await site.Get($"PDA/ScanInAllocateInfo?cticketcode=A{a}&ids=GL1{a}"));

            // Scans the full 10 of P1, which fills GL1.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 10, $"P1{a}+10+240102+1")));
            // The scanned total for P1 now matches the 10 planned.
            Assert.Equal("10.0000", await site.Get($"CheckData/GetINAssitCount?cticketcode=InAsn{a}&cinvcode=P1{a}"));
            // Once GL1 is full, the edit page moves on to GL2.
            Assert.Contains($"InAsn{a} G{a} GL2{a}", await site.Get($"PDA/INASSITEdit?acticketcode=G{a}&iacticketcode=InAsn{a}"));
            // A save without an SN is accepted here: sn defaults to "" and is sent empty.
            Assert.Contains("\"Status\":\"0\"", await site.Get(Inbound.Save(a, $"GL2{a}", $"P2{a}", 5)));
            // Submitting with only GL2 in assitIds still takes both scans, shown by the bill
            // quantity 10 + 5 = 15 and the two rows flipped to cstatus '1'.
            var submit = await site.Get($"PDA/INAssitSubmit?asncode=InAsn{a}&assitIds=GL2{a}");
            Assert.Contains("\"Status\":\"0\"", submit);
            // The bill number is read from the database by notice code, so the response can be
            // checked against it.
            var bill = (string)Db.Scalar($"select cticketcode from dbo.inbill where asncode = 'InAsn{a}'");
            Assert.Contains($"\"TicketCode\":\"{bill}\"", submit);
            Assert.Equal(15m, Db.Scalar($"select iquantity from dbo.inbill where cticketcode = '{bill}'"));
            // count(*) comes back as a long, hence 2L.
            Assert.Equal(2L, Db.Scalar($"select count(*) from dbo.temp_inbill_d where id = 'InAsn{a}' and cstatus = '1' and inbillcticketcode = '{bill}'"));
            // After the submit, both the guide and the notice carry cstatus '2'.
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.inassit where id = 'G{a}'"));
            Assert.Equal("2", Db.Scalar($"select cstatus from dbo.inasn where id = '{a}'"));
            // The submitted guide is no longer offered.
            Assert.Equal("[]", await site.Get($"GetJson/GetAssitCode?iacticketcode=InAsn{a}"));
        }

        /// <summary>
        /// Each check is fed input that should be refused, and the exact message is compared.
        /// </summary>
        [Fact]
        public async Task PutAwayChecksRefuseWhatDoesNotFit()
        {
            var a = Inbound.Notice();
            // The same code serves as stock id, SN row id and SN, so CheckSN50 and CheckExistsSN
            // both find it in stock.
            var stocked = Db.NewCode("SN");
            Db.Exec($@"insert into dbo.stock_current (id, cpositioncode, cinvcode, iqty) values ('{stocked}', 'POS{a}', 'P1{a}', 1);
                insert into dbo.stock_current_sn (ids, stock_id, sncode, qty) values ('{stocked}', '{stocked}', '{stocked}', 1)");
            using var site = await Site.SignIn();
            Assert.Equal($"NO{a}储位不存在!", await site.Get($"CheckData/CheckPositionCode?positionCode=NO{a}"));
            // XPOS was seeded with cstatus '1', which is refused.
            Assert.Equal($"储位XPOS{a}不是可用的状态!", await site.Get($"CheckData/CheckPositionCode?positionCode=XPOS{a}"));
            Assert.Equal("实际扫描的储位与指引不同!", await site.Get($"CheckData/INAssitCheckPositionDiff?ids=GL1{a}&positionCode=XPOS{a}"));
            var other = Uri.EscapeDataString($"P2{a}+1+240101+1");
            // The part named in the SN's first field, P2, is compared with the guide line's part,
            // P1.
            Assert.Equal($"SN中的物料P2{a}与指引单物料P1{a}不一致!", await site.Get($"CheckData/CheckSN50?sn={other}&CaseTypeName=IN&ids=GL1{a}"));
            // The length rule is 18 or 20 characters, so "ABC" fails even with no guide line.
            Assert.Equal("SNABC长度应为18位或20位!", await site.Get("CheckData/CheckSN20?sn=ABC&CaseTypeName=IN&ids="));
            Assert.Equal("条码X解析不到物料!", await site.Get($"CheckData/CheckSN50?sn=X&CaseTypeName=IN&ids=GL1{a}"));
            Assert.Equal($"SN{stocked}已在库存中!", await site.Get($"CheckData/CheckSN50?sn={stocked}&CaseTypeName=IN&ids="));
            Assert.Equal("SN已存在!", await site.Get($"CheckData/CheckExistsSN?sn={stocked}"));
            Assert.Equal("SN中的物料不在指引单中", await site.Get($"CheckData/CheckPartNumberWithINAssit?ids=GL1{a}&cinvcode=P2{a}"));
            Assert.Equal($"物料X{a}不在指引单中!", await site.Get($"CheckData/CheckCinvCode?erpCode=&idcode=GL1{a}&cinvcode=X{a}&bz="));
            // An empty guide code yields "0" rather than "OK".
            Assert.Equal("0", await site.Get($"CheckData/CheckAssitCode?asncticketcode=InAsn{a}&acticketcode="));
            // 241399 has month 13, and the reply names the expected [yyMMdd] pattern.
            Assert.Contains("[yyMMdd]", await site.Get("CheckData/CheckDateCodeFormat?datecode=241399"));
            // An empty date code also draws a non-empty reply.
            Assert.NotEqual("", await site.Get("CheckData/CheckDateCodeFormat?datecode="));
        }

        /// <summary>
        /// Checks that submit and save refuse bad input, and that only the one valid scan is
        /// stored.
        /// </summary>
        [Fact]
        public async Task ReceiptSaveAndSubmitRefuseWhatDoesNotFit()
        {
            var a = Inbound.Notice();
            using var site = await Site.SignIn();
            // A submit before any scan is refused.
            Assert.Contains($"入库通知单InAsn{a}没有待提交的扫描记录!", await site.Get($"PDA/INAssitSubmit?asncode=InAsn{a}&assitIds=GL1{a}"));
            Assert.Contains("\"Status\":\"0\"", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 6, $"P1{a}+6+240101+1")));
            // After 6 of 10 have been scanned, a further 5 exceeds the 10 - 6 = 4 left.
            Assert.Contains($"物料P1{a}扫描数量5超出未收数量4!", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 5)));
            // Reusing the SN of the first scan is refused.
            Assert.Contains($"SNP1{a}+6+240101+1已扫描!", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 1, $"P1{a}+6+240101+1")));
            Assert.Contains($"物料P2{a}与指引单物料P1{a}不一致!", await site.Get(Inbound.Save(a, $"GL1{a}", $"P2{a}", 1)));
            Assert.Contains($"储位XPOS{a}不是可用的状态!", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 1, "", $"XPOS{a}")));
            Assert.Contains("数量必须大于0!", await site.Get(Inbound.Save(a, $"GL1{a}", $"P1{a}", 0)));
            // Prefixing a with X names a notice that was never seeded.
            Assert.Contains($"入库通知单InAsnX{a}不存在!", await site.Get(Inbound.Save("X" + a, $"GL1{a}", $"P1{a}", 1)));
            // Only the first save wrote a row, and every refusal left the table as it was.
            Assert.Equal(1L, Db.Scalar($"select count(*) from dbo.temp_inbill_d where id = 'InAsn{a}'"));
            // An unknown ids value makes the delete reply start with 删除失败.
            Assert.StartsWith("删除失败", await Inbound.DeleteScan($"NO{a}"));
        }
    }
}
