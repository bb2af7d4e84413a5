using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServerCe;
using Microsoft.Synchronization.Data.Server;

namespace BeeFiles {
    
    
    /// <summary>
    /// 用于处理“客户端同步”操作的提供程序。此提供程序充当 SQL Server Compact 客户端以及 SQL Server 的更改跟踪系统/基表之间的连接器。通过 SQL Server 更改跟踪系统可以跟踪并用于使 SQL Server Compact 本地数据库与 SQL Server 远程数据库保持同步。
    /// </summary>
    public class BeeFileCacheClientSyncProvider : global::Microsoft.Synchronization.Data.SqlServerCe.SqlCeClientSyncProvider {
        
        /// <summary>
        /// 初始化 <c>BeeFileCacheClientSyncProvider</c> 类的新实例。
        /// </summary>
        public BeeFileCacheClientSyncProvider() {
            this.ConnectionString = global::BeeFiles.Properties.Settings.Default.ClientBeeFileConnectionString;
        }
        
        /// <summary>
        /// 初始化 <c>BeeFileCacheClientSyncProvider</c> 类的新实例，此类具有指定的本地 SQL Server Compact 数据库连接字符串。
        /// </summary>
        /// <param name="connectionString">
        /// 用于与本地 SQL Server Compact 数据库建立连接的连接字符串。
        /// </param>
        public BeeFileCacheClientSyncProvider(string connectionString) {
            this.ConnectionString = connectionString;
        }
    }
    
    /// <summary>
    /// 用于 <c>BeeFileCacheSyncAgent</c> 的配置属性。
    /// </summary>
    public class BeeFileCacheSyncAgent : global::Microsoft.Synchronization.SyncAgent {
        
        public class CustomersSyncTable : global::Microsoft.Synchronization.Data.SyncTable {
        
            /// <summary>
            /// 初始化 <c>CustomersSyncTable</c> 类的新实例。
            /// </summary>
            public CustomersSyncTable() {
                this.InitializeTableOptions();
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitializeTableOptions() {
                this.TableName = "Customers";
                this.CreationOption = global::Microsoft.Synchronization.Data.TableCreationOption.UploadExistingOrCreateNewTable;
            }
        }
        
        public class MoneySyncTable : global::Microsoft.Synchronization.Data.SyncTable {
        
            /// <summary>
            /// 初始化 <c>MoneySyncTable</c> 类的新实例。
            /// </summary>
            public MoneySyncTable() {
                this.InitializeTableOptions();
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitializeTableOptions() {
                this.TableName = "Money";
                this.CreationOption = global::Microsoft.Synchronization.Data.TableCreationOption.UploadExistingOrCreateNewTable;
            }
        }
        
        public class OperationsSyncTable : global::Microsoft.Synchronization.Data.SyncTable {
        
            /// <summary>
            /// 初始化 <c>OperationsSyncTable</c> 类的新实例。
            /// </summary>
            public OperationsSyncTable() {
                this.InitializeTableOptions();
            }
        
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitializeTableOptions() {
                this.TableName = "Operations";
                this.CreationOption = global::Microsoft.Synchronization.Data.TableCreationOption.UploadExistingOrCreateNewTable;
            }
        }
        
        private BeeFileCacheSyncAgent.CustomersSyncTable _customersSyncTable;
        
        private BeeFileCacheSyncAgent.MoneySyncTable _moneySyncTable;
        
        private BeeFileCacheSyncAgent.OperationsSyncTable _operationsSyncTable;

        /// <summary>
        /// 初始化 <c>BeeFileCacheSyncAgent</c> 类的新实例。
        /// </summary>
        public BeeFileCacheSyncAgent() {
            this.InitializeSyncProviders();
            this.InitializeSyncTables();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BeeFileCacheSyncAgent.CustomersSyncTable Customers {
            get {
                return this._customersSyncTable;
            }
            set {
                this.Configuration.SyncTables.Remove(this._customersSyncTable);
                this._customersSyncTable = value;
                this.Configuration.SyncTables.Add(this._customersSyncTable);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BeeFileCacheSyncAgent.MoneySyncTable Money {
            get {
                return this._moneySyncTable;
            }
            set {
                this.Configuration.SyncTables.Remove(this._moneySyncTable);
                this._moneySyncTable = value;
                this.Configuration.SyncTables.Add(this._moneySyncTable);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public BeeFileCacheSyncAgent.OperationsSyncTable Operations {
            get {
                return this._operationsSyncTable;
            }
            set {
                this.Configuration.SyncTables.Remove(this._operationsSyncTable);
                this._operationsSyncTable = value;
                this.Configuration.SyncTables.Add(this._operationsSyncTable);
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeSyncProviders() {
            this.RemoteProvider = new global::BeeFiles.BeeFileCacheServerSyncProvider();
            this.LocalProvider = new global::BeeFiles.BeeFileCacheClientSyncProvider();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeSyncTables() {
            this._customersSyncTable = new BeeFileCacheSyncAgent.CustomersSyncTable();
            this._customersSyncTable.SyncGroup = new global::Microsoft.Synchronization.Data.SyncGroup("CustomersSyncTableSyncGroup");
            this.Configuration.SyncTables.Add(this._customersSyncTable);
            this._moneySyncTable = new BeeFileCacheSyncAgent.MoneySyncTable();
            this._moneySyncTable.SyncGroup = new global::Microsoft.Synchronization.Data.SyncGroup("MoneySyncTableSyncGroup");
            this.Configuration.SyncTables.Add(this._moneySyncTable);
            this._operationsSyncTable = new BeeFileCacheSyncAgent.OperationsSyncTable();
            this._operationsSyncTable.SyncGroup = new global::Microsoft.Synchronization.Data.SyncGroup("OperationsSyncTableSyncGroup");
            this.Configuration.SyncTables.Add(this._operationsSyncTable);
        }
    }
}

namespace BeeFiles {
    
    /// <summary>
    /// 用于“客户端同步”操作中的同步适配器。
    /// </summary>
    public class CustomersSyncAdapter : global::Microsoft.Synchronization.Data.Server.SyncAdapter {
        
        /// <summary>
        /// 初始化 <c>CustomersSyncAdapter</c> 类的新实例。
        /// </summary>
        public CustomersSyncAdapter() {
            this.InitializeCommands();
            this.InitializeAdapterProperties();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeCommands() {
            this.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this.InsertCommand.CommandText = @" SET IDENTITY_INSERT dbo.Customers ON ;WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) INSERT INTO dbo.Customers ([CustomerID], [CustomerName], [Gentle], [IDCard], [Address], [Job], [Tel], [Phone]) VALUES (@CustomerID, @CustomerName, @Gentle, @IDCard, @Address, @Job, @Tel, @Phone) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Customers')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Customers')  SET IDENTITY_INSERT dbo.Customers OFF ";
            this.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerName", global::System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Gentle", global::System.Data.SqlDbType.NChar));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IDCard", global::System.Data.SqlDbType.Char));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Address", global::System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Job", global::System.Data.SqlDbType.NVarChar));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Tel", global::System.Data.SqlDbType.Char));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Phone", global::System.Data.SqlDbType.Char));
            global::System.Data.SqlClient.SqlParameter insertRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            insertRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.InsertCommand.Parameters.Add(insertRowCountParameter);
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this.DeleteCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Customers FROM dbo.Customers JOIN CHANGETABLE(VERSION dbo.Customers, ([CustomerID]), (@CustomerID)) CT  ON CT.[CustomerID] = dbo.Customers.[CustomerID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Customers')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Customers') ";
            this.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            global::System.Data.SqlClient.SqlParameter deleteRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            deleteRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.DeleteCommand.Parameters.Add(deleteRowCountParameter);
            this.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this.UpdateCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Customers SET [CustomerName] = @CustomerName, [Gentle] = @Gentle, [IDCard] = @IDCard, [Address] = @Address, [Job] = @Job, [Tel] = @Tel, [Phone] = @Phone FROM dbo.Customers  JOIN CHANGETABLE(VERSION dbo.Customers, ([CustomerID]), (@CustomerID)) CT  ON CT.[CustomerID] = dbo.Customers.[CustomerID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Customers')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Customers') ";
            this.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerName", global::System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Gentle", global::System.Data.SqlDbType.NChar));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@IDCard", global::System.Data.SqlDbType.Char));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Address", global::System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Job", global::System.Data.SqlDbType.NVarChar));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Tel", global::System.Data.SqlDbType.Char));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Phone", global::System.Data.SqlDbType.Char));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            global::System.Data.SqlClient.SqlParameter updateRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            updateRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.UpdateCommand.Parameters.Add(updateRowCountParameter);
            this.SelectConflictDeletedRowsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectConflictDeletedRowsCommand.CommandText = @"SELECT CT.[CustomerID], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGETABLE(CHANGES dbo.Customers, @sync_last_received_anchor) CT WHERE (CT.[CustomerID] = @CustomerID AND CT.SYS_CHANGE_OPERATION = 'D')";
            this.SelectConflictDeletedRowsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.SelectConflictUpdatedRowsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Customers.[CustomerID], [CustomerName], [Gentle], [IDCard], [Address], [Job], [Tel], [Phone], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Customers JOIN CHANGETABLE(VERSION dbo.Customers, ([CustomerID]), (@CustomerID)) CT  ON CT.[CustomerID] = dbo.Customers.[CustomerID]";
            this.SelectConflictUpdatedRowsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectConflictUpdatedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.SelectIncrementalInsertsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalInsertsCommand.CommandText = @"IF @sync_initialized = 0 SELECT dbo.Customers.[CustomerID], [CustomerName], [Gentle], [IDCard], [Address], [Job], [Tel], [Phone] FROM dbo.Customers LEFT OUTER JOIN CHANGETABLE(CHANGES dbo.Customers, @sync_last_received_anchor) CT ON CT.[CustomerID] = dbo.Customers.[CustomerID] WHERE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary) ELSE  BEGIN SELECT dbo.Customers.[CustomerID], [CustomerName], [Gentle], [IDCard], [Address], [Job], [Tel], [Phone] FROM dbo.Customers JOIN CHANGETABLE(CHANGES dbo.Customers, @sync_last_received_anchor) CT ON CT.[CustomerID] = dbo.Customers.[CustomerID] WHERE (CT.SYS_CHANGE_OPERATION = 'I' AND CT.SYS_CHANGE_CREATION_VERSION  <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Customers')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Customers')  END ";
            this.SelectIncrementalInsertsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[CustomerID] FROM CHANGETABLE(CHANGES dbo.Customers, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'D\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Customers\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Customers\')  END ";
            this.SelectIncrementalDeletesCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalUpdatesCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Customers.[CustomerID], [CustomerName], [Gentle], [IDCard], [Address], [Job], [Tel], [Phone] FROM dbo.Customers JOIN CHANGETABLE(CHANGES dbo.Customers, @sync_last_received_anchor) CT ON CT.[CustomerID] = dbo.Customers.[CustomerID] WHERE (CT.SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Customers\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Customers\')  END ";
            this.SelectIncrementalUpdatesCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeAdapterProperties() {
            this.TableName = "Customers";
        }
    }
}

namespace BeeFiles {
    
    
    /// <summary>
    /// Class that defines the behavior of the adapter for Operations
    /// that will enable it to synchronize with a sync provider for SqlServerCe
    /// </summary>
    public class OperationsSyncAdapter : SyncAdapter {
        
        #region Constructor
        public OperationsSyncAdapter() {
            this.InitializeCommands();
            this.InitializeAdapterProperties();
        }
        #endregion
        
        #region InitializeCommands Method
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeCommands() {
            this.InsertCommand = new SqlCommand();
            this.InsertCommand.CommandText = @" SET IDENTITY_INSERT dbo.Operations ON ;WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) INSERT INTO dbo.Operations ([OperID], [OperCatagory], [MySysUserID], [MoneyNum], [CustomerID]) VALUES (@OperID, @OperCatagory, @MySysUserID, @MoneyNum, @CustomerID) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Operations')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Operations')  SET IDENTITY_INSERT dbo.Operations OFF ";
            this.InsertCommand.CommandType = System.Data.CommandType.Text;
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@OperID", global::System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@OperCatagory", global::System.Data.SqlDbType.NChar));
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@MySysUserID", global::System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@MoneyNum", global::System.Data.SqlDbType.Decimal));
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@CustomerID", global::System.Data.SqlDbType.Int));
            SqlParameter syncRowCountInsertOperationsParam = new SqlParameter(@"@sync_row_count", global::System.Data.SqlDbType.Int);
            syncRowCountInsertOperationsParam.Direction = global::System.Data.ParameterDirection.Output;
            this.InsertCommand.Parameters.Add(syncRowCountInsertOperationsParam);
            this.InsertCommand.Parameters.Add(new SqlParameter(@"@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.DeleteCommand = new SqlCommand();
            this.DeleteCommand.CommandText = @";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Operations FROM dbo.Operations JOIN CHANGETABLE(VERSION dbo.Operations, ([OperID]), (@OperID)) CT  ON CT.[OperID] = dbo.Operations.[OperID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Operations')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Operations') ";
            this.DeleteCommand.CommandType = System.Data.CommandType.Text;
            this.DeleteCommand.Parameters.Add(new SqlParameter(@"@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.DeleteCommand.Parameters.Add(new SqlParameter(@"@OperID", global::System.Data.SqlDbType.Int));
            this.DeleteCommand.Parameters.Add(new SqlParameter(@"@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.DeleteCommand.Parameters.Add(new SqlParameter(@"@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            SqlParameter syncRowCountDeleteOperationsParam = new SqlParameter(@"@sync_row_count", global::System.Data.SqlDbType.Int);
            syncRowCountDeleteOperationsParam.Direction = global::System.Data.ParameterDirection.Output;
            this.DeleteCommand.Parameters.Add(syncRowCountDeleteOperationsParam);
            this.UpdateCommand = new SqlCommand();
            this.UpdateCommand.CommandText = @";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Operations SET [OperCatagory] = @OperCatagory, [MySysUserID] = @MySysUserID, [MoneyNum] = @MoneyNum, [CustomerID] = @CustomerID FROM dbo.Operations  JOIN CHANGETABLE(VERSION dbo.Operations, ([OperID]), (@OperID)) CT  ON CT.[OperID] = dbo.Operations.[OperID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N'dbo.Operations')) > @sync_last_received_anchor RAISERROR (N'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试',16,3,N'dbo.Operations') ";
            this.UpdateCommand.CommandType = System.Data.CommandType.Text;
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@OperCatagory", global::System.Data.SqlDbType.NChar));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@MySysUserID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@MoneyNum", global::System.Data.SqlDbType.Decimal));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@CustomerID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@OperID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.UpdateCommand.Parameters.Add(new SqlParameter(@"@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            SqlParameter syncRowCountUpdateOperationsParam = new SqlParameter(@"@sync_row_count", global::System.Data.SqlDbType.Int);
            syncRowCountUpdateOperationsParam.Direction = global::System.Data.ParameterDirection.Output;
            this.UpdateCommand.Parameters.Add(syncRowCountUpdateOperationsParam);
            this.SelectConflictDeletedRowsCommand = new SqlCommand();
            this.SelectConflictDeletedRowsCommand.CommandText = "SELECT CT.[OperID], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGETABLE(CHANGES dbo.Operations, @sync_last_received_anchor) CT WHERE (CT.[OperID] = @OperID AND CT.SYS_CHANGE_OPERATION = \'D\')";
            this.SelectConflictDeletedRowsCommand.CommandType = System.Data.CommandType.Text;
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new SqlParameter("@OperID", global::System.Data.SqlDbType.Int));
            this.SelectConflictUpdatedRowsCommand = new SqlCommand();
            this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Operations.[OperID], [OperCatagory], [MySysUserID], [MoneyNum], [CustomerID]" +
                ", CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Operations JOIN CHANGETABL" +
                "E(VERSION dbo.Operations, ([OperID]), (@OperID)) CT  ON CT.[OperID] = dbo.Operatio" +
                "ns.[OperID]";
            this.SelectConflictUpdatedRowsCommand.CommandType = System.Data.CommandType.Text;
            this.SelectConflictUpdatedRowsCommand.Parameters.Add(new SqlParameter("@OperID", global::System.Data.SqlDbType.Int));
            this.SelectIncrementalInsertsCommand = new SqlCommand();
            this.SelectIncrementalInsertsCommand.CommandText = "IF @sync_initialized = 0 SELECT dbo.Operations.[OperID], [OperCatagory], [MySysUserI" +
                "D], [MoneyNum], [CustomerID] FROM dbo.Operations LEFT OUTER JOIN CHANGETABLE(CHAN" +
                "GES dbo.Operations, @sync_last_received_anchor) CT ON CT.[OperID] = dbo.Operation" +
                "s.[OperID] WHERE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_" +
                "client_id_binary) ELSE  BEGIN SELECT dbo.Operations.[OperID], [OperCatagory], [My" +
                "SysUserID], [MoneyNum], [CustomerID] FROM dbo.Operations JOIN CHANGETABLE(CHANGES" +
                " dbo.Operations, @sync_last_received_anchor) CT ON CT.[OperID] = dbo.Operations.[" +
                "OperID] WHERE (CT.SYS_CHANGE_OPERATION = \'I\' AND CT.SYS_CHANGE_CREATION_VERSION  <= @" +
                "sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONT" +
                "EXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N" +
                "\'dbo.Operations\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表" +
                "“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Operations\')  END ";
            this.SelectIncrementalInsertsCommand.CommandType = System.Data.CommandType.Text;
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand = new SqlCommand();
            this.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[OperID] FROM CHANGETABLE(CHANGES dbo.O" +
                "perations, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'D\' AND" +
                " CT.SYS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS" +
                " NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN" +
                "_VALID_VERSION(object_id(N\'dbo.Operations\')) > @sync_last_received_anchor RAISE" +
                "RROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Ope" +
                "rations\')  END ";
            this.SelectIncrementalDeletesCommand.CommandType = System.Data.CommandType.Text;
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalUpdatesCommand = new SqlCommand();
            this.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Operations.[OperID], [OperCatagory], [" +
                "MySysUserID], [MoneyNum], [CustomerID] FROM dbo.Operations JOIN CHANGETABLE(CHANGE" +
                "S dbo.Operations, @sync_last_received_anchor) CT ON CT.[OperID] = dbo.Operations.[" +
                "OperID] WHERE (CT.SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_VERSION <= @sync_new_re" +
                "ceived_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync" +
                "_client_id_binary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Operations" +
                "\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中" +
                "恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Operations\')  END ";
            this.SelectIncrementalUpdatesCommand.CommandType = System.Data.CommandType.Text;
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
        }
        #endregion
        
        #region InitializeAdapterProperties Method
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeAdapterProperties() {
            this.TableName = "Operations";
        }
        #endregion
    }
    
    /// <summary>
    /// Class that provides synchronization for BeeFileCache 
    /// </summary>
    public class BeeFileCacheServerSyncProvider : DbServerSyncProvider {
        
        #region Private Fields
        private CustomersSyncAdapter _customersSyncAdapter;
        
        private MoneySyncAdapter _moneySyncAdapter;
        
        private OperationsSyncAdapter _operationsSyncAdapter;
        #endregion

        #region Constructors
        public BeeFileCacheServerSyncProvider() {
            this.InitializeConnection(global::BeeFiles.Properties.Settings.Default.BeeFileConnectionString);
            this.InitializeSyncAdapters();
            this.InitializeNewAnchorCommand();
        }
        
        public BeeFileCacheServerSyncProvider(string connectionString) {
            this.InitializeConnection(connectionString);
            this.InitializeSyncAdapters();
            this.InitializeNewAnchorCommand();
        }
        #endregion
        #region Public Properties
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public CustomersSyncAdapter CustomersSyncAdapter {
            get {
                return this._customersSyncAdapter;
            }
            set {
                this._customersSyncAdapter = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public MoneySyncAdapter MoneySyncAdapter {
            get {
                return this._moneySyncAdapter;
            }
            set {
                this._moneySyncAdapter = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public OperationsSyncAdapter OperationsSyncAdapter {
            get {
                return this._operationsSyncAdapter;
            }
            set {
                this._operationsSyncAdapter = value;
            }
        }
        #endregion
        
        #region Initialization Methods
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeConnection(string connectionString) {
            this.Connection = new SqlConnection(connectionString);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeSyncAdapters() {
            this._customersSyncAdapter = new CustomersSyncAdapter();
            this.SyncAdapters.Add(this._customersSyncAdapter);
            this._moneySyncAdapter = new MoneySyncAdapter();
            this.SyncAdapters.Add(this._moneySyncAdapter);
            this._operationsSyncAdapter = new OperationsSyncAdapter();
            this.SyncAdapters.Add(this._operationsSyncAdapter);
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void InitializeNewAnchorCommand() {
            this.SelectNewAnchorCommand = new SqlCommand();
            this.SelectNewAnchorCommand.CommandText = "Select @sync_new_received_anchor = CHANGE_TRACKING_CURRENT_VERSION()";
            this.SelectNewAnchorCommand.CommandType = System.Data.CommandType.Text;
            SqlParameter syncNewReceivedAnchorParameter = new SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt);
            syncNewReceivedAnchorParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.SelectNewAnchorCommand.Parameters.Add(syncNewReceivedAnchorParameter);
        }
        #endregion
    }
}
