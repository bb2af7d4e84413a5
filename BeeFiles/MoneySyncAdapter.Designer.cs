namespace BeeFiles {
    
    
    public class MoneySyncAdapter : Microsoft.Synchronization.Data.Server.SyncAdapter {
        
        public MoneySyncAdapter() {
            this.InitializeCommands();
            this.InitializeAdapterProperties();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeCommands() {
            this.InsertCommand = new global::System.Data.SqlClient.SqlCommand();
            this.InsertCommand.CommandText = " SET IDENTITY_INSERT dbo.Money ON ;WITH CHANGE_TRACKING_CONTEXT (@sync_client_id" +
                "_binary) INSERT INTO dbo.Money ([MoneyID], [CustomerID], [MoneyNum], [DateLend], " +
                "[DateBack], [Rent]) VALUES (@MoneyID, @CustomerID, @MoneyNum, @DateLend, @DateBac" +
                "k, @Rent) SET @sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(" +
                "object_id(N\'dbo.Money\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟" +
                "踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'d" +
                "bo.Money\')  SET IDENTITY_INSERT dbo.Money OFF ";
            this.InsertCommand.CommandType = global::System.Data.CommandType.Text;
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyID", global::System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyNum", global::System.Data.SqlDbType.Decimal));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateLend", global::System.Data.SqlDbType.Date));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateBack", global::System.Data.SqlDbType.Date));
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Rent", global::System.Data.SqlDbType.Float));
            global::System.Data.SqlClient.SqlParameter insertRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            insertRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.InsertCommand.Parameters.Add(insertRowCountParameter);
            this.InsertCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.DeleteCommand = new global::System.Data.SqlClient.SqlCommand();
            this.DeleteCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) DELETE dbo.Money FROM dbo" +
                ".Money JOIN CHANGETABLE(VERSION dbo.Money, ([MoneyID]), (@MoneyID)) CT  ON CT.[M" +
                "oneyID] = dbo.Money.[MoneyID] WHERE (@sync_force_write = 1 OR CT.SYS_CHANGE_VERS" +
                "ION IS NULL OR CT.SYS_CHANGE_VERSION <= @sync_last_received_anchor OR (CT.SYS_CHA" +
                "NGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_CONTEXT = @sync_client_id_binary)) SET " +
                "@sync_row_count = @@rowcount; IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'db" +
                "o.Money\')) > @sync_last_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”" +
                "的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Money\') ";
            this.DeleteCommand.CommandType = global::System.Data.CommandType.Text;
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyID", global::System.Data.SqlDbType.Int));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.DeleteCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            global::System.Data.SqlClient.SqlParameter deleteRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            deleteRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.DeleteCommand.Parameters.Add(deleteRowCountParameter);
            this.UpdateCommand = new global::System.Data.SqlClient.SqlCommand();
            this.UpdateCommand.CommandText = ";WITH CHANGE_TRACKING_CONTEXT (@sync_client_id_binary) UPDATE dbo.Money SET [C" +
                "ustomerID] = @CustomerID, [MoneyNum] = @MoneyNum, [DateLend] = @DateLend, [DateBa" +
                "ck] = @DateBack, [Rent] = @Rent FROM dbo.Money  JOIN CHANGETABLE(VERSION dbo.Mone" +
                "y, ([MoneyID]), (@MoneyID)) CT  ON CT.[MoneyID] = dbo.Money.[MoneyID] WHERE (@syn" +
                "c_force_write = 1 OR CT.SYS_CHANGE_VERSION IS NULL OR CT.SYS_CHANGE_VERSION <= @s" +
                "ync_last_received_anchor OR (CT.SYS_CHANGE_CONTEXT IS NOT NULL AND CT.SYS_CHANGE_" +
                "CONTEXT = @sync_client_id_binary)) SET @sync_row_count = @@rowcount; IF CHANGE_TR" +
                "ACKING_MIN_VALID_VERSION(object_id(N\'dbo.Money\')) > @sync_last_received_anchor RA" +
                "ISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，" +
                "然后再试\',16,3,N\'dbo.Money\') ";
            this.UpdateCommand.CommandType = global::System.Data.CommandType.Text;
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@CustomerID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyNum", global::System.Data.SqlDbType.Decimal));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateLend", global::System.Data.SqlDbType.Date));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@DateBack", global::System.Data.SqlDbType.Date));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@Rent", global::System.Data.SqlDbType.Float));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyID", global::System.Data.SqlDbType.Int));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_force_write", global::System.Data.SqlDbType.Bit));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.UpdateCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            global::System.Data.SqlClient.SqlParameter updateRowCountParameter = new global::System.Data.SqlClient.SqlParameter("@sync_row_count", global::System.Data.SqlDbType.Int);
            updateRowCountParameter.Direction = global::System.Data.ParameterDirection.Output;
            this.UpdateCommand.Parameters.Add(updateRowCountParameter);
            this.SelectConflictDeletedRowsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectConflictDeletedRowsCommand.CommandText = "SELECT CT.[MoneyID], CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM CHANGETABLE(C" +
                "HANGES dbo.Money, @sync_last_received_anchor) CT WHERE (CT.[MoneyID] = @MoneyID A" +
                "ND CT.SYS_CHANGE_OPERATION = \'D\')";
            this.SelectConflictDeletedRowsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectConflictDeletedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyID", global::System.Data.SqlDbType.Int));
            this.SelectConflictUpdatedRowsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectConflictUpdatedRowsCommand.CommandText = "SELECT dbo.Money.[MoneyID], [CustomerID], [MoneyNum], [DateLend], [DateBack], [Rent], " +
                "CT.SYS_CHANGE_CONTEXT, CT.SYS_CHANGE_VERSION FROM dbo.Money JOIN CHANGETABLE(VERS" +
                "ION dbo.Money, ([MoneyID]), (@MoneyID)) CT  ON CT.[MoneyID] = dbo.Money.[MoneyID" +
                "]";
            this.SelectConflictUpdatedRowsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectConflictUpdatedRowsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@MoneyID", global::System.Data.SqlDbType.Int));
            this.SelectIncrementalInsertsCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalInsertsCommand.CommandText = "IF @sync_initialized = 0 SELECT dbo.Money.[MoneyID], [CustomerID], [MoneyNum], [Da" +
                "teLend], [DateBack], [Rent] FROM dbo.Money LEFT OUTER JOIN CHANGETABLE(CHANGES db" +
                "o.Money, @sync_last_received_anchor) CT ON CT.[MoneyID] = dbo.Money.[MoneyID] WHE" +
                "RE (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_bin" +
                "ary) ELSE  BEGIN SELECT dbo.Money.[MoneyID], [CustomerID], [MoneyNum], [DateLend]" +
                ", [DateBack], [Rent] FROM dbo.Money JOIN CHANGETABLE(CHANGES dbo.Money, @sync_las" +
                "t_received_anchor) CT ON CT.[MoneyID] = dbo.Money.[MoneyID] WHERE (CT.SYS_CHANGE_O" +
                "PERATION = \'I\' AND CT.SYS_CHANGE_CREATION_VERSION  <= @sync_new_received_anchor A" +
                "ND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_bina" +
                "ry)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Money\')) > @sync_last_" +
                "received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重" +
                "新初始化其本地数据库，然后再试\',16,3,N\'dbo.Money\')  END ";
            this.SelectIncrementalInsertsCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalInsertsCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalDeletesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT CT.[MoneyID] FROM CHANGETABLE(CHANGES dbo.M" +
                "oney, @sync_last_received_anchor) CT WHERE (CT.SYS_CHANGE_OPERATION = \'D\' AND CT.S" +
                "YS_CHANGE_VERSION <= @sync_new_received_anchor AND (CT.SYS_CHANGE_CONTEXT IS NULL" +
                " OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_binary)); IF CHANGE_TRACKING_MIN_VAL" +
                "ID_VERSION(object_id(N\'dbo.Money\')) > @sync_last_received_anchor RAISERROR (N\'SQL" +
                " Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重新初始化其本地数据库，然后再试\',16,3,N\'dbo.Money\') " +
                " END ";
            this.SelectIncrementalDeletesCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalDeletesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
            this.SelectIncrementalUpdatesCommand = new global::System.Data.SqlClient.SqlCommand();
            this.SelectIncrementalUpdatesCommand.CommandText = "IF @sync_initialized > 0  BEGIN SELECT dbo.Money.[MoneyID], [CustomerID], [MoneyNu" +
                "m], [DateLend], [DateBack], [Rent] FROM dbo.Money JOIN CHANGETABLE(CHANGES dbo.Mon" +
                "ey, @sync_last_received_anchor) CT ON CT.[MoneyID] = dbo.Money.[MoneyID] WHERE (CT" +
                ".SYS_CHANGE_OPERATION = \'U\' AND CT.SYS_CHANGE_VERSION <= @sync_new_received_ancho" +
                "r AND (CT.SYS_CHANGE_CONTEXT IS NULL OR CT.SYS_CHANGE_CONTEXT <> @sync_client_id_b" +
                "inary)); IF CHANGE_TRACKING_MIN_VALID_VERSION(object_id(N\'dbo.Money\')) > @sync_la" +
                "st_received_anchor RAISERROR (N\'SQL Server 更改跟踪已经清除了表“%s”的跟踪信息。要从此错误中恢复，客户端必须重" +
                "新初始化其本地数据库，然后再试\',16,3,N\'dbo.Money\')  END ";
            this.SelectIncrementalUpdatesCommand.CommandType = global::System.Data.CommandType.Text;
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_initialized", global::System.Data.SqlDbType.Bit));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_last_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_new_received_anchor", global::System.Data.SqlDbType.BigInt));
            this.SelectIncrementalUpdatesCommand.Parameters.Add(new global::System.Data.SqlClient.SqlParameter("@sync_client_id_binary", global::System.Data.SqlDbType.VarBinary));
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitializeAdapterProperties() {
            this.TableName = "Money";
        }
    }
}
