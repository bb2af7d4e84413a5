// Plain stand-in for the Sync Framework (Microsoft.Synchronization*, not served here): the types
// and members that the program's local data cache classes (BeeFileCache.Designer.cs and
// MoneySyncAdapter.Designer.cs) set up. It holds their configuration only; nothing in the program
// starts a synchronization.
using System.Collections.ObjectModel;
using System.Data;

namespace Microsoft.Synchronization
{
    /// <summary>
    /// This stub only holds settings and has no Synchronize method, unlike the Sync Framework's
    /// SyncAgent, whose Synchronize runs the exchange between the two providers.
    /// </summary>
    public class SyncAgent
    {
        private readonly SyncConfiguration configuration = new SyncConfiguration();

        public Data.Server.DbServerSyncProvider RemoteProvider { get; set; }

        public Data.SqlServerCe.SqlCeClientSyncProvider LocalProvider { get; set; }

        public SyncConfiguration Configuration
        {
            get { return configuration; }
        }
    }

    public class SyncConfiguration
    {
        private readonly Collection<Data.SyncTable> syncTables = new Collection<Data.SyncTable>();

        public Collection<Data.SyncTable> SyncTables
        {
            get { return syncTables; }
        }
    }
}

namespace Microsoft.Synchronization.Data
{
    /// <summary>
    /// Only one option is declared here; the Sync Framework's enum has more, such as
    /// DropExistingOrCreateNewTable.
    /// </summary>
    public enum TableCreationOption
    {
        UploadExistingOrCreateNewTable,
    }

    public class SyncGroup
    {
        public SyncGroup(string groupName)
        {
            GroupName = groupName;
        }

        public string GroupName { get; private set; }
    }

    public class SyncTable
    {
        public string TableName { get; set; }

        public TableCreationOption CreationOption { get; set; }

        public SyncGroup SyncGroup { get; set; }
    }
}

namespace Microsoft.Synchronization.Data.Server
{
    public class SyncAdapter
    {
        public string TableName { get; set; }

        public IDbCommand InsertCommand { get; set; }

        public IDbCommand DeleteCommand { get; set; }

        public IDbCommand UpdateCommand { get; set; }

        public IDbCommand SelectConflictDeletedRowsCommand { get; set; }

        public IDbCommand SelectConflictUpdatedRowsCommand { get; set; }

        public IDbCommand SelectIncrementalInsertsCommand { get; set; }

        public IDbCommand SelectIncrementalDeletesCommand { get; set; }

        public IDbCommand SelectIncrementalUpdatesCommand { get; set; }
    }

    public class DbServerSyncProvider
    {
        private readonly Collection<SyncAdapter> syncAdapters = new Collection<SyncAdapter>();

        public IDbConnection Connection { get; set; }

        public IDbCommand SelectNewAnchorCommand { get; set; }

        public Collection<SyncAdapter> SyncAdapters
        {
            get { return syncAdapters; }
        }
    }
}

namespace Microsoft.Synchronization.Data.SqlServerCe
{
    public class SqlCeClientSyncProvider
    {
        public string ConnectionString { get; set; }
    }
}
