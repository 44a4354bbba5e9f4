/*
 * Entity Framework 6 context over WMS tables and views that already exist. The static constructor
 * switches off database initialization, and the instance constructor takes its connection from the
 * PDAEntities config entry. OnModelCreating places every entity in schema dbo under its own class
 * name and gives each one a key. Views are mapped exactly like tables.
 */
using System.Data.Entity;
using System.Data.Entity.ModelConfiguration.Conventions;
using WMSPDA.Business.Base;

namespace WMSPDA.Model
{
    /// <summary>
    /// WMS 数据库上下文 (code first, 无初始化器: 表和视图由数据库提供)
    /// </summary>
    public partial class PDAEntities : DbContext
    {
        static PDAEntities()
        {
            // Runs once per app domain, before the first context is created; with no initializer,
            // EF never creates, migrates or checks the database, so a class that differs from its
            // table fails only when a query or save runs.
            Database.SetInitializer<PDAEntities>(null);
        }

        /// <summary>
        /// The name= form makes EF require a connection string called PDAEntities in configuration;
        /// if it is missing, EF throws rather than fall back to a database chosen by convention.
        /// </summary>
        public PDAEntities() : base("name=PDAEntities")
        {
        }

        /// <summary>
        /// Only part of the model has a DbSet; every entity registered in OnModelCreating is still
        /// in the model and can be queried with Set&lt;T&gt;().
        /// </summary>
        public virtual DbSet<ALLOCATE> ALLOCATE { get; set; }
        public virtual DbSet<BASE_AREA> BASE_AREA { get; set; }
        public virtual DbSet<BASE_CARGOSPACE> BASE_CARGOSPACE { get; set; }
        public virtual DbSet<BASE_PART> BASE_PART { get; set; }
        public virtual DbSet<INASN> INASN { get; set; }
        public virtual DbSet<OUTASN> OUTASN { get; set; }
        public virtual DbSet<OUTASSIT> OUTASSIT { get; set; }
        public virtual DbSet<OUTBILL> OUTBILL { get; set; }
        public virtual DbSet<STOCK_CHECKBILL> STOCK_CHECKBILL { get; set; }
        public virtual DbSet<STOCK_CHECKBILL_D> STOCK_CHECKBILL_D { get; set; }
        public virtual DbSet<STOCK_CHECKEDBILL> STOCK_CHECKEDBILL { get; set; }
        public virtual DbSet<STOCK_CURRENT> STOCK_CURRENT { get; set; }
        public virtual DbSet<STOCK_CURRENT_SN> STOCK_CURRENT_SN { get; set; }
        public virtual DbSet<SYS_CONFIG> SYS_CONFIG { get; set; }
        public virtual DbSet<SYS_PARAMETER> SYS_PARAMETER { get; set; }
        public virtual DbSet<TEMP_INBILL_D> TEMP_INBILL_D { get; set; }
        public virtual DbSet<TEMP_OUTBILL_D> TEMP_OUTBILL_D { get; set; }
        public virtual DbSet<V_PDA_TemporaryInItems> V_PDA_TemporaryInItems { get; set; }
        public virtual DbSet<V_PDA_TemporaryOutItems> V_PDA_TemporaryOutItems { get; set; }

        /// <summary>
        /// EF6 builds the model here once per context type and caches it. Each mapped property must
        /// have a column of the same name in its table or view.
        /// </summary>
        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            modelBuilder.HasDefaultSchema("dbo");
            // 表名/视图名 = 类名
            modelBuilder.Conventions.Remove<PluralizingTableNameConvention>();

            // 表
            modelBuilder.Entity<ALLOCATE>().HasKey(x => x.id);
            // Keys are set explicitly because EF's key convention does not recognize names such as
            // ids, and without a key EF rejects the model when it is built.
            modelBuilder.Entity<ALLOCATE_D>().HasKey(x => x.ids);
            modelBuilder.Entity<BASE_AREA>().HasKey(x => x.id);
            modelBuilder.Entity<BASE_CARGOSPACE>().HasKey(x => x.id);
            modelBuilder.Entity<BASE_LINE_INFO>().HasKey(x => x.id);
            modelBuilder.Entity<BASE_PART>().HasKey(x => x.id);
            modelBuilder.Entity<BASE_WAREHOUSE>().HasKey(x => x.id);
            // Key lambdas must spell the property as each class does: ID here, id or ids
            // elsewhere.
            modelBuilder.Entity<CMD_MST>().HasKey(x => x.ID);
            modelBuilder.Entity<INASN>().HasKey(x => x.id);
            modelBuilder.Entity<INASSIT>().HasKey(x => x.id);
            modelBuilder.Entity<INASSIT_D>().HasKey(x => x.ids);
            modelBuilder.Entity<INTYPE>().HasKey(x => x.id);
            modelBuilder.Entity<OUTASN>().HasKey(x => x.id);
            modelBuilder.Entity<OUTASSIT>().HasKey(x => x.id);
            modelBuilder.Entity<OUTASSIT_D>().HasKey(x => x.ids);
            modelBuilder.Entity<OUTBILL>().HasKey(x => x.id);
            modelBuilder.Entity<OUTBILL_D>().HasKey(x => x.ids);
            modelBuilder.Entity<OUTMIXED>().HasKey(x => x.ID);
            modelBuilder.Entity<OUTMIXED_D>().HasKey(x => x.IDS);
            modelBuilder.Entity<OUTTYPE>().HasKey(x => x.id);
            modelBuilder.Entity<STOCK_CHECKBILL>().HasKey(x => x.id);
            modelBuilder.Entity<STOCK_CHECKBILL_D>().HasKey(x => x.ids);
            // EF generates no value for string keys such as this id, so code inserting a row must
            // set the key itself.
            modelBuilder.Entity<STOCK_CHECKEDBILL>().HasKey(x => x.id);
            modelBuilder.Entity<STOCK_CURRENT>().HasKey(x => x.id);
            modelBuilder.Entity<STOCK_CURRENT_SN>().HasKey(x => x.ids);
            modelBuilder.Entity<SYS_CONFIG>().HasKey(x => x.id);
            modelBuilder.Entity<SYS_PARAMETER>().HasKey(x => x.id);
            modelBuilder.Entity<TEMP_INBILL_D>().HasKey(x => x.ids);
            modelBuilder.Entity<TEMP_OUTBILL_D>().HasKey(x => x.ids);
            modelBuilder.Entity<TEMP_OUTBILL_D_T>().HasKey(x => x.ids);
            modelBuilder.Entity<UserFunction>().HasKey(x => x.id);

            // 视图
            modelBuilder.Entity<V_EMT_INASNList>().HasKey(x => x.ID);
            // Views need keys too, and the key values must be unique within the view: rows sharing
            // a key value come back as one tracked object.
            modelBuilder.Entity<V_EMT_INEMTList>().HasKey(x => x.IDS);
            // A composite key, used because no single column of the view is unique; each ID and
            // CINVBARCODE pair must occur only once.
            modelBuilder.Entity<V_OUTMIXED_JF_Detials_List>().HasKey(x => new { x.ID, x.CINVBARCODE });
            modelBuilder.Entity<V_OUTMIXED_JF_List>().HasKey(x => new { x.ERPCODE, x.OTYPE });
            modelBuilder.Entity<V_PDA_ALLOCATE_EditShow>().HasKey(x => x.IDS);
            // The ticket code alone is the key, so the view must return at most one row per
            // CTICKETCODE.
            modelBuilder.Entity<V_PDA_AllocateList>().HasKey(x => x.CTICKETCODE);
            modelBuilder.Entity<V_PDA_Allocate_D>().HasKey(x => x.IDS);
            modelBuilder.Entity<V_PDA_BASE_CRANECONFIG_DETIALList>().HasKey(x => x.IDS);
            modelBuilder.Entity<V_PDA_INEmtQueryList>().HasKey(x => new { x.CTICKETCODE, x.SN_CODE });
            modelBuilder.Entity<V_PDA_InAsnEmtList>().HasKey(x => x.ID);
            modelBuilder.Entity<V_PDA_InBillRevoke>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_InEmtList>().HasKey(x => x.ids);
            // All three columns together form the key; rows repeating all three values would be
            // read as one.
            modelBuilder.Entity<V_PDA_Inassit_All>().HasKey(x => new { x.cticketcode, x.cinvcode, x.cpositioncode });
            modelBuilder.Entity<V_PDA_OutMixedList>().HasKey(x => x.ID);
            modelBuilder.Entity<V_PDA_OutMixed_DList>().HasKey(x => x.IDS);
            modelBuilder.Entity<V_PDA_QueryINASND>().HasKey(x => new { x.cticketcode, x.cinvcode });
            modelBuilder.Entity<V_PDA_QueryINASSIT>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_QueryOutASSIT>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_QueryOutBill>().HasKey(x => x.id);
            modelBuilder.Entity<V_PDA_QueryTEMP_InBill_D>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_STOCK_ALLO_SCAN_D>().HasKey(x => x.ID);
            modelBuilder.Entity<V_PDA_TemporaryAlloList>().HasKey(x => x.id);
            modelBuilder.Entity<V_PDA_TemporaryInItems>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_TemporaryInList>().HasKey(x => x.id);
            modelBuilder.Entity<V_PDA_TemporaryOutItems>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_TemporaryOutList>().HasKey(x => x.id);
            modelBuilder.Entity<V_QuickMIXED>().HasKey(x => x.ids);
            modelBuilder.Entity<V_WCS_TaskProcess>().HasKey(x => x.ID);
            // WMSPDA.Business.Base 中的视图类 (OutController 经 GenericRepository 使用)
            modelBuilder.Entity<V_PDA_OutAssit_All>().HasKey(x => x.ids);
            modelBuilder.Entity<V_PDA_QueryOutASND>().HasKey(x => new { x.cticketcode, x.cinvcode });
            modelBuilder.Entity<V_PDA_QueryTEMP_OutBill_D>().HasKey(x => x.ids);
        }
    }
}
