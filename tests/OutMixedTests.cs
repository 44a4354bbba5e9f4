/*
 * Exercises the mixed-outbound pages of a signed-in site: creating a mixing order from an ERP
 * code, saving pallets to it with an AGV end site, deleting lines, submitting, moving chosen lines
 * to a line site, and listing finished orders as called material. EndSite, Pallet and Order seed
 * rows directly, and Scalar reads one text value back. That way each test can start an order in
 * any status and then check both the HTTP answers and the rows the calls leave. The tests expect
 * status 1 listed as mixing, 2 on a finished order or line, and 5 on a line being moved.
 */
using System.Threading.Tasks;

namespace WMSPDA.Tests
{
    /// <summary>Mixed outbound (配料), moving material to its destination, and called material (叫料).</summary>
    public class OutMixedTests
    {
        /// <summary>An end site of the given AGV site type (1/2 mixing area, 4 mixing line).</summary>
        static string EndSite(string type)
        {
            // The code serves as both id and siteid, so the returned value is what pages accept as
            // agvSite or endSite. Type 4 is used as the target of a move, types 1 and 2 as end
            // sites when saving.
            var code = Db.NewCode("MS");
            Db.Exec($"insert into dbo.base_craneconfig_detial (id, siteid, sitename, agvsitetype, storey) values ('{code}', '{code}', '站点{code}', '{type}', '1')");
            return code;
        }

        /// <summary>A pallet with stock of a new part at a new position.</summary>
        static string Pallet()
        {
            // The code doubles as stock id and palletcode, with part INV{code} and position
            // POS{code}; the 5 in stock matches the 5 that Order puts on each line.
            var code = Db.NewCode("MP");
            Db.Exec($@"insert into dbo.stock_current (id, cpositioncode, cinvcode, cinvname, iqty, palletcode) values ('{code}', 'POS{code}', 'INV{code}', '物料{code}', 5, '{code}')");
            return code;
        }

        /// <summary>An order in the given status with one line per pallet (line status lineStatus).</summary>
        static (string id, string[] lines) Order(string status, string lineStatus, params string[] pallets)
        {
            // The mixed code PL{id} and erp code ERP{id} are built from id, so tests can search by
            // them without reading them back.
            var id = Db.NewCode("MO");
            Db.Exec($"insert into dbo.outmixed (id, mixedcode, erpcode, otype, cstatus) values ('{id}', 'PL{id}', 'ERP{id}', '1', '{status}')");
            // Lines follow the order of the pallets passed in. With no pallets the order has no
            // lines, which the submit refusal relies on.
            var lines = new string[pallets.Length];
            for (int i = 0; i < pallets.Length; i++)
            {
                lines[i] = Db.NewCode("ML");
                Db.Exec($@"insert into dbo.outmixed_d (ids, id, cinvcode, cinvname, palletcode, qty, cpositioncode, cstatus)
                    values ('{lines[i]}', '{id}', 'INV{pallets[i]}', '物料', '{pallets[i]}', 5, 'POS{pallets[i]}', '{lineStatus}')");
            }
            // Line ids are returned so a test can target one line; callers that need only the
            // order discard them.
            return (id, lines);
        }

        /// <summary>
        /// Casts the single value to string. It is used for text columns only; counts and
        /// quantities are compared through Db.Scalar directly.
        /// </summary>
        static string Scalar(string sql) => (string)Db.Scalar(sql);

        [Fact]
        public async Task AnErpCodeCreatesItsOrderOnlyOnce()
        {
            var erp = Db.NewCode("ME");
            // The notice carries sales order SO{erp} and finished part FG{erp}. Its lines are 2 of
            // FG{erp} and 5 of RM{erp}, and the list below, filtered to FG{erp}, shows IQTY 2.
            Db.Exec($@"insert into dbo.outasn (id, cticketcode, cerpcode, itype, cso, sec_cinvcode) values ('{erp}', 'OA{erp}', '{erp}', '1', 'SO{erp}', 'FG{erp}');
                insert into dbo.outasn_d (ids, id, cinvcode, iquantity) values ('{erp}1', '{erp}', 'FG{erp}', 2), ('{erp}2', '{erp}', 'RM{erp}', 5);");
            // A type 1 end site is created only so the last check can find it in GetAllEndSite.
            var end = EndSite("1");
            using var site = await Site.SignIn();
            Assert.Contains("CheckErpCode", await site.Get("OutMixed/OutMixedScan"));
            var created = await site.Get($"OutMixed/CheckErpCode?erpCode={erp}");
            Assert.Contains("创建成功", created);
            Assert.Contains("\"Status\":\"0\"", created);
            var list = await site.Get($"OutMixed/OutMixedListSearch?txtType=0&txtCode={erp}&txtOutMixedCode=&txtCinvCode=FG{erp}&txtWO=SO{erp}&CurrendIndex=1");
            Assert.Contains($"\"OUTCTICKETCODE\":\"OA{erp}\"", list);
            Assert.Contains("\"flag_name\":\"新建\"", list);
            Assert.Contains("\"IQTY\":2", list);
            Assert.Contains(erp, await site.Get("OutMixed/OutMixedList"));
            // A second scan of the same ERP code is refused with Status 1, and the count confirms
            // there is still exactly one order.
            Assert.Contains("已存在\",\"Status\":\"1\"", await site.Get($"OutMixed/CheckErpCode?erpCode={erp}"));
            Assert.Equal(1L, Db.Scalar($"select count(*) from dbo.outmixed where erpcode = '{erp}'"));
            Assert.Contains("{\"text\":\"配料中\",\"value\":\"1\"}", await site.Get("OutMixed/GetAllCstatus?flagType=OUTMIXED"));
            Assert.Contains(end, await site.Get("OutMixed/GetAllEndSite?flagType="));
        }

        [Fact]
        public async Task AnEmptyOrUnknownErpCodeIsRefused()
        {
            using var site = await Site.SignIn();
            Assert.Contains("请扫描ERP单号!", await site.Get("OutMixed/CheckErpCode?erpCode="));
            var code = Db.NewCode("NO");
            var unknown = await site.Get($"OutMixed/CheckErpCode?erpCode={code}");
            Assert.Contains($"ERP单号[{code}]不存在!", unknown);
            Assert.Contains("\"Status\":\"1\"", unknown);
        }

        [Fact]
        public async Task PalletsSavedToAnOrderShowInItsLinesAndSubmitClosesIt()
        {
            // The order starts in status 0 with no lines; the pallets are added through the save
            // page.
            var (id, _) = Order("0", "0");
            var end = EndSite("2");
            string p1 = Pallet(), p2 = Pallet();
            using var site = await Site.SignIn();
            Assert.Contains($"PL{id}", await site.Get($"OutMixed/OutMixedEdit?id={id}"));
            // Each save adds the pallet's stock as lines of the order, with the chosen end site
            // recorded as AGVSite.
            Assert.Contains("保存成功", await site.Get($"OutMixed/OutMixedDetailSave?palletCode={p1}&agvSite={end}&mixedID={id}"));
            Assert.Contains("保存成功", await site.Get($"OutMixed/OutMixedDetailSave?palletCode={p2}&agvSite={end}&mixedID={id}"));
            var lines = await site.Get($"OutMixed/OutMixedEditSearch?mixedID={id}&CurrendIndex=1");
            Assert.Contains($"\"CINVCODE\":\"INV{p1}\"", lines);
            Assert.Contains($"\"AGVSite\":\"{end}\"", lines);
            // Once lines are saved, the header shows the order as mixing, although it was seeded
            // in status 0.
            Assert.Contains("\"flag_name\":\"配料中\"", await site.Get($"OutMixed/OutMixedEditTopRefresh?mixedID={id}&CurrendIndex=1"));
            // p2's line id is looked up by pallet code; a successful delete answers an empty body
            // and the line drops out of the search.
            Assert.Equal("", await site.Get("OutMixed/DeleteOutMixed_D?ids=" + Scalar($"select ids from dbo.outmixed_d where palletcode = '{p2}'")));
            Assert.DoesNotContain(p2, await site.Get($"OutMixed/OutMixedEditSearch?mixedID={id}&CurrendIndex=1"));
            // Submit sets cstatus 2 on the order and on its one remaining line.
            Assert.Contains("完成成功", await site.Get($"OutMixed/OutMixedSubmit?id={id}"));
            Assert.Equal("2", Scalar($"select cstatus from dbo.outmixed where id = '{id}'"));
            Assert.Equal("2", Scalar($"select cstatus from dbo.outmixed_d where id = '{id}'"));
        }

        [Fact]
        public async Task SaveDeleteAndSubmitRefuseWrongInputs()
        {
            // id has no lines, done is finished with one finished line, and used is a pallet with
            // stock that is on no order yet.
            var (id, _) = Order("0", "0");
            var (done, doneLines) = Order("2", "2", Pallet());
            var end = EndSite("1");
            var used = Pallet();
            using var site = await Site.SignIn();
            var save = $"OutMixed/OutMixedDetailSave?mixedID={id}";
            // Each refusal keeps the other inputs valid so that only one is wrong, in this order:
            // empty pallet, unknown pallet, empty end, unknown end.
            Assert.Contains("请扫描栈板号!", await site.Get($"{save}&palletCode=&agvSite={end}"));
            var unknown = Db.NewCode("NO");
            Assert.Contains($"栈板[{unknown}]没有库存!", await site.Get($"{save}&palletCode={unknown}&agvSite={end}"));
            Assert.Contains("请选择终点!", await site.Get($"{save}&palletCode={used}&agvSite="));
            Assert.Contains($"终点[{unknown}]不存在!", await site.Get($"{save}&palletCode={used}&agvSite={unknown}"));
            // A finished order refuses any further pallet.
            Assert.Contains("已配料完成，不能再配料!", await site.Get($"OutMixed/OutMixedDetailSave?mixedID={done}&palletCode={used}&agvSite={end}"));
            // Submitting id before any save is refused for having no lines. The save that follows
            // adds the pallet, and saving it again is refused, which leaves one line for used.
            Assert.Contains("此配料单无配料明细！保存失败！", await site.Get($"OutMixed/OutMixedSubmit?id={id}"));
            Assert.Contains("保存成功", await site.Get($"{save}&palletCode={used}&agvSite={end}"));
            Assert.Contains("不能重复配料!", await site.Get($"{save}&palletCode={used}&agvSite={end}"));
            Assert.Equal(1L, Db.Scalar($"select count(*) from dbo.outmixed_d where palletcode = '{used}'"));
            Assert.Contains("此配料单状态已为配料完成！保存失败！", await site.Get($"OutMixed/OutMixedSubmit?id={done}"));
            // Deleting an unknown line id and deleting a finished line are both refused.
            Assert.Contains("配料明细不存在!", await site.Get("OutMixed/DeleteOutMixed_D?ids=" + unknown));
            Assert.Contains("此明细已配料完成，不能删除!", await site.Get("OutMixed/DeleteOutMixed_D?ids=" + doneLines[0]));
        }

        [Fact]
        public async Task AMoveSendsTheChosenLinesToTheEndSite()
        {
            var pallet = Pallet();
            // A second stock row puts another part on the same pallet and position, so one save
            // brings both parts into the order.
            Db.Exec($"insert into dbo.stock_current (id, cpositioncode, cinvcode, cinvname, iqty, palletcode) values ('{pallet}2', 'POS{pallet}', 'INV{pallet}2', '物料', 3, '{pallet}')");
            var (id, _) = Order("1", "0");
            var line = EndSite("4");
            using var site = await Site.SignIn();
            // The save uses a type 2 site, while the move goes to the type 4 site line.
            Assert.Contains("保存成功", await site.Get($"OutMixed/OutMixedDetailSave?palletCode={pallet}&agvSite={EndSite("2")}&mixedID={id}"));
            // Line ids are rewritten as random UUID text. first takes the lowest of them for the
            // single-line pages.
            Db.Exec($"update dbo.outmixed_d set ids = gen_random_uuid()::text where id = '{id}'");
            var first = Scalar($"select min(ids) from dbo.outmixed_d where id = '{id}'");
            // ids for a move are joined with colons and end with a trailing colon, as in "x:y:",
            // the same shape the refusal test sends.
            var chosen = Scalar($"select string_agg(ids, ':') || ':' from dbo.outmixed_d where id = '{id}'");
            // The path carries the user, the order and the line id as segments.
            Assert.Contains(pallet, await site.Get($"OutMixed/OutMixedMoveTheCinvcode/admin/{id}/{first}"));
            Assert.Contains(line, await site.Get("OutMixed/GetAllEndLineSite?flagType="));
            var move = $"OutMixed/MoveCinvcodeToDestination?id={id}&ids={chosen}&pVal=0";
            Assert.Contains("移料成功", await site.Get($"{move}&endSite={line}"));
            var moved = await site.Get($"OutMixed/OutMixedMoveTopRefresh?mixedID={id}&ids={first}&CurrendIndex=1");
            Assert.Contains("\"outmixed_dCstatusName\":\"正在移料\"", moved);
            Assert.Contains($"\"AGVSite\":\"{line}\"", moved);
            // Every line of the order ends in cstatus 5. The aggregate over cmd_mst equals a
            // single entry, so exactly one command exists for the pallet, with ticket PL{id},
            // source POS{pallet}, end site line and cmdsts 0.
            Assert.Equal("5", Scalar($"select string_agg(distinct cstatus, ',') from dbo.outmixed_d where id = '{id}'"));
            Assert.Equal($"PL{id}|POS{pallet}|{line}|0", Scalar($"select string_agg(cticketcode || '|' || sourcecode || '|' || endsiteid || '|' || cmdsts, ',') from dbo.cmd_mst where packageno = '{pallet}'"));
            // While its lines are moving, a second move, a delete of a line and a submit of the
            // order are all refused.
            Assert.Contains("正在移料!", await site.Get($"{move}&endSite={line}"));
            Assert.Contains("此明细正在移料，不能删除!", await site.Get("OutMixed/DeleteOutMixed_D?ids=" + first));
            Assert.Contains("此配料单含有正在移料的明细，无法配料完成！", await site.Get($"OutMixed/OutMixedSubmit?id={id}"));
        }

        [Fact]
        public async Task AMoveRefusesAnUnknownSiteOrLine()
        {
            // The order is mixing (1), and its one line is still 0.
            var (id, lines) = Order("1", "0", Pallet());
            var line = EndSite("4");
            var unknown = Db.NewCode("NO");
            using var site = await Site.SignIn();
            var move = $"OutMixed/MoveCinvcodeToDestination?id={id}&pVal=1";
            // Refusals in turn: no ids, no end site, an unknown end site, and an id list whose
            // second entry is unknown.
            Assert.Contains("请选择要移料的明细!", await site.Get($"{move}&ids=&endSite={line}"));
            Assert.Contains("请选择终点!", await site.Get($"{move}&ids={lines[0]}:&endSite="));
            Assert.Contains($"终点[{unknown}]不存在!", await site.Get($"{move}&ids={lines[0]}:&endSite={unknown}"));
            Assert.Contains($"配料明细[{unknown}]不存在!", await site.Get($"{move}&ids={lines[0]}:{unknown}:&endSite={line}"));
            // After the list with an unknown id is refused, the known line still has cstatus 0.
            Assert.Equal("0", Scalar($"select cstatus from dbo.outmixed_d where ids = '{lines[0]}'"));
        }

        [Fact]
        public async Task CalledMaterialListsFinishedOrdersAndTheirLines()
        {
            var pallet = Pallet();
            // Called material works on a finished order (2) whose line is also finished (2).
            var (id, lines) = Order("2", "2", pallet);
            using var site = await Site.SignIn();
            Assert.Contains("OutMixed/CalledMaterialListSearch", await site.Get("OutMixed/CalledMaterialList"));
            Assert.Contains($"\"MIXEDCODE\":\"PL{id}\"", await site.Get($"OutMixed/CalledMaterialListSearch?txtType=2&txtCode=ERP{id}&txtOutMixedCode=PL{id}&txtCinvCode=&txtWO=&CurrendIndex=1"));
            // The detail list links each line as CalledMaterialEdit with user, order and line in
            // the path, and that link is then opened directly.
            Assert.Contains($"CalledMaterialEdit/admin/{id}/{lines[0]}", await site.Get($"OutMixed/CalledMaterial_DList/{id}"));
            Assert.Contains(pallet, await site.Get($"OutMixed/CalledMaterialEdit/admin/{id}/{lines[0]}"));
            Assert.Contains($"\"IDS\":\"{lines[0]}\"", await site.Get($"OutMixed/CalledMaterialEditSearch?mixedID={id}&CurrendIndex=1"));
            Assert.Contains("\"outmixed_dCstatusName\":\"配料完成\"", await site.Get($"OutMixed/CalledMaterialEditTopRefresh?mixedID={id}&CurrendIndex=1"));
        }
    }
}
