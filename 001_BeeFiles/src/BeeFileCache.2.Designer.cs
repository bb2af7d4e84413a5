using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using Microsoft.Synchronization.Data;
using Microsoft.Synchronization.Data.SqlServerCe;
using Microsoft.Synchronization.Data.Server;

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
            string s = global::BeeFiles.Properties.Settings.Default.BeeFileConnectionString;
            this.InitializeConnection(s);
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
