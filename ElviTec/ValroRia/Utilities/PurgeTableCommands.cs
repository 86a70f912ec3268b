/*
 * Creates six stored procedures in the connected database that delete old records, each taking a
 * cutoff @TranDate and removing rows dated strictly before it. The constructor hooks one handler
 * to the inherited CreateSpecialCommands event. That handler calls six private methods in a fixed
 * order, and each builds a CREATE PROCEDURE batch in the shared sqlCommand field and executes it
 * on SQLConnection. Only the definitions are created here; no rows are deleted until a procedure
 * is called. If one CREATE fails, its SqlException leaves the handler and the later methods in the
 * sequence do not run.
 */
using System;
using System.Data.SqlClient;
using ElviTec.ValroRia.StoredProcedureStandard;

namespace ElviTec.ValroRia.Utilities
{
    public class PurgeTableCommands : StoredProcedures
    {

        /// <summary>
        /// None of the select, insert, update, delete or report events are handled here, only the
        /// special-commands event.
        /// </summary>
        public PurgeTableCommands()
        {

            CreateSpecialCommands += new EventHandler(PurgeTableCommands_CreateSpecialCommands);



        }

        /// <summary>
        /// The call order sets only the creation order; the procedures do not call one another, so
        /// each can be run on its own once created.
        /// </summary>
        private void PurgeTableCommands_CreateSpecialCommands(object sender, EventArgs e)
        {
            PurgeAdjustmentTables();
            PurgeInventoryTransactionTable();
	        PurgePostedFluidTicketTable();
            PurgeQuickReceiveTables();
            PurgeRepairOrderTables();
            PurgeReturnTables();

        }
        //**********************************************************
        //*  PurgeAdjustmentTables
        //*
        //**********************************************************
        private void PurgeAdjustmentTables()
        {

            // Detail rows are deleted first, by joining to their header and testing the header's
            // date and status, because once the headers are gone that join can no longer find
            // them. Only CLOSED adjustments are purged; other statuses are kept whatever their
            // date. A header dated one day before @TranDate is removed, one dated exactly
            // @TranDate is kept, and one with a NULL AdjustmentDate never matches.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // SELECT @@RowCount runs right after the header DELETE, so the single value returned
            // is the number of headers removed, not a total that includes details.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgeAdjustmentTables] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM [dbo].[AdjustmentDetailTable] 
                FROM [dbo].[AdjustmentDetailTable] 
                INNER JOIN [dbo].[AdjustmentHeaderTable] ON   
                [AdjustmentDetailTable].[AdjustmentHeaderID] =  [AdjustmentHeaderTable].[AdjustmentHeaderID] 
                WHERE ([AdjustmentHeaderTable].[AdjustmentDate] < @TranDate) 
                AND ([AdjustmentHeaderTable].[Status] = 'CLOSED');



                DELETE From [dbo].[AdjustmentHeaderTable] 
                WHERE ([AdjustmentHeaderTable].[AdjustmentDate] < @TranDate) 
                AND ([AdjustmentHeaderTable].[Status] = 'CLOSED');


                Select @@RowCount;

                END;
                ";

           // The client waits up to 800 seconds for each CREATE batch before timing out; the same
           // applies in every method below.
           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //**********************************************************
        //*  PurgeInventoryTransactionTable
        //*
        //**********************************************************
        private void PurgeInventoryTransactionTable()
        {

            // Removes every inventory transaction older than the cutoff, with no status test. The
            // returned count covers all deleted rows because there is only one DELETE.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgeInventoryTransactionTable] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 


                DELETE From [dbo].[InventoryTransactionTable] 
                WHERE (InventoryTransactionTable.[TranDate] < @TranDate);


                Select @@RowCount;

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //**********************************************************
        //*  PurgePostedFluidTicketTable
        //*
        //**********************************************************
        private void PurgePostedFluidTicketTable()
        {

            // A single DELETE with no status filter, comparing TicketDate against the cutoff; the
            // returned count covers all rows removed.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgePostedFluidTicketTable] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE From [dbo].[PostedFluidTicketTable] 
                WHERE ([PostedFluidTicketTable].[TicketDate] < @TranDate);



                Select @@RowCount;


                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //**********************************************************
        //*  PurgeQuickReceiveTables
        //*
        //**********************************************************
        private void PurgeQuickReceiveTables()
        {

            // Same detail-then-header pattern as the adjustment purge, applied to receiving
            // records whose ReceiptDate is before the cutoff and whose header is CLOSED. The
            // returned count reflects the header delete only.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgeQuickReceiveTables] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM [dbo].[ReceiveInventoryDetailTable] 
                FROM [dbo].[ReceiveInventoryDetailTable] 
                INNER JOIN [dbo].[ReceiveInventoryHeaderTable] ON   
                [ReceiveInventoryDetailTable].[ReceiveInventoryHeaderID] =  [ReceiveInventoryHeaderTable].[ReceiveInventoryHeaderID] 
                WHERE ([ReceiveInventoryHeaderTable].[ReceiptDate] < @TranDate) 
                AND ([ReceiveInventoryHeaderTable].[Status] = 'CLOSED');



                DELETE From [dbo].[ReceiveInventoryHeaderTable] 
                WHERE ([ReceiveInventoryHeaderTable].[ReceiptDate] < @TranDate) 
                AND ([ReceiveInventoryHeaderTable].[Status] = 'CLOSED');



                Select @@RowCount;

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }

        //**********************************************************
        //*  PurgeRepairOrderTables
        //*
        //**********************************************************
        private void PurgeRepairOrderTables()
        {

            // Clears each repair order from the leaves up. It deletes transactions linked straight
            // to the header, then the vendor, labor, outside-parts and inventory-parts rows
            // reached through RODetailTable, then the detail rows, then the header.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            // The leaf deletes join through RODetailTable, so they have to run while the detail
            // rows still exist; moving the RODetailTable delete earlier would leave those rows
            // unreachable by this procedure. Every step repeats the same DateCompleted and CLOSED
            // test on ROHeaderTable, so an order still open, or one with a NULL DateCompleted,
            // keeps all its rows. The final @@RowCount is the number of headers deleted.
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgeRepairOrderTables] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 




                DELETE From [dbo].[RepairOrderTransactionTable] 
                From [dbo].[RepairOrderTransactionTable] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RepairOrderTransactionTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');




                DELETE FROM [dbo].[ROVendorTable] 
                FROM [dbo].[ROVendorTable] 
                INNER JOIN [dbo].[RODetailTable] ON   
                [ROVendorTable].[RODetailID] =  [RODetailTable].[RODetailID] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');


                DELETE FROM [dbo].[ROLaborTable] 
                FROM [dbo].[ROLaborTable] 
                INNER JOIN [dbo].[RODetailTable] ON   
                [ROLaborTable].[RODetailID] =  [RODetailTable].[RODetailID] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');


                DELETE FROM [dbo].[ROOutsidePartsTable] 
                FROM [dbo].[ROOutsidePartsTable] 
                INNER JOIN [dbo].[RODetailTable] ON   
                [ROOutsidePartsTable].[RODetailID] =  [RODetailTable].[RODetailID] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');


                DELETE FROM [dbo].[ROInventoryPartsTable] 
                FROM [dbo].[ROInventoryPartsTable] 
                INNER JOIN [dbo].[RODetailTable] ON   
                [ROInventoryPartsTable].[RODetailID] =  [RODetailTable].[RODetailID] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');


                DELETE FROM [dbo].[RODetailTable] 
                FROM [dbo].[RODetailTable] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');




                DELETE FROM [dbo].[RODetailTable] 
                FROM [dbo].[RODetailTable] 
                INNER JOIN [dbo].[ROHeaderTable] ON   
                [RODetailTable].[ROHeaderID] =  [ROHeaderTable].[ROHeaderID] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');



                DELETE From [dbo].[ROHeaderTable] 
                WHERE ([ROHeaderTable].DateCompleted < @TranDate) 
                AND ([ROHeaderTable].[Status] = 'CLOSED');




                Select @@RowCount;

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }


        //**********************************************************
        //*  PurgeReturnTables
        //*
        //**********************************************************
        private void PurgeReturnTables()
        {

            // Same detail-then-header pattern for returns, keyed on ReturnDate before the cutoff
            // and CLOSED status. The returned count is that of the header delete.
            sqlCommand = new SqlCommand();
            sqlCommand.Connection = SQLConnection;
            sqlCommand.CommandText = @"

                CREATE PROCEDURE [dbo].[PurgeReturnTables] 

                @TranDate DateTime

                WITH ENCRYPTION 

                AS 

                BEGIN 
                SET NOCOUNT OFF; 

                DELETE FROM [dbo].[ReturnDetailTable] 
                FROM [dbo].[ReturnDetailTable] 
                INNER JOIN [dbo].[ReturnHeaderTable] ON   
                [ReturnDetailTable].[ReturnHeaderID] =  [ReturnHeaderTable].[ReturnHeaderID] 
                WHERE ([ReturnHeaderTable].[ReturnDate] < @TranDate) 
                AND ([ReturnHeaderTable].[Status] = 'CLOSED');



                DELETE From [dbo].[ReturnHeaderTable] 
                WHERE ([ReturnHeaderTable].[ReturnDate] < @TranDate) 
                AND ([ReturnHeaderTable].[Status] = 'CLOSED');


                Select @@RowCount;

                END;
                ";

           sqlCommand.CommandTimeout = 800;
            sqlCommand.ExecuteNonQuery();
        }
    }
}
