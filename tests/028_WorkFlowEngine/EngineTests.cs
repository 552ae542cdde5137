/*
 * Runs each workflow job in its own program (the 028_WorkFlowEngine folder) through AppHost.Run
 * and checks what it returns. Every test expects a status of "0" together with the job's returned
 * text, except the missing-file case, which expects "1" together with the exception text. The
 * write tests compare the generated SQL with expected procedure text. The query tests check the
 * values the Engine getters read from a process file.
 */
using Tests.SystemDictionary;
using Xunit;

namespace Tests.WorkFlowEngine
{
    public class EngineTests
    {
        const string SaveOrderSql = @"/*#DataBase.Sql#*/
GO
IF OBJECT_ID('SaveOrder') IS NOT NULL DROP PROCEDURE SaveOrder
GO
CREATE PROCEDURE SaveOrder

@OrderID bigint,
@Total float
AS
BEGIN TRANSACTION

DECLARE @CustomerID bigint

SELECT @CustomerID = CustomerID FROM Orders WHERE ID= @OrderID

IF ( @Total<0)
BEGIN
RAISERROR('Total is negative', 16, 1)
ROLLBACK TRANSACTION
RETURN

END
ELSE IF ( @Total = 0)
BEGIN
DELETE FROM Orders WHERE ID= @OrderID


END
ELSE
BEGIN
UPDATE Orders SET  Total= @Total WHERE ID=  @OrderID

END/* end if */

/* cursor */


DECLARE @LineID bigint

DECLARE Lines CURSOR FOR SELECT [ID] FROM OrderLines WHERE OrderID =  @OrderID
OPEN Lines
FETCH NEXT FROM Lines INTO @LineID
WHILE @@FETCH_STATUS = 0
BEGIN
/* fetched @LineID */
declare @Sent int
EXEC NotifyLine  @LineID, @Sent OUTPUT;
FETCH NEXT FROM Lines INTO @LineID
END
CLOSE Lines
DEALLOCATE Lines


WHILE ( @Sent<1)
BEGIN


INSERT INTO Log ( OrderID) VALUES (@OrderID)
SET @Sent = @Sent + 1

END
COMMIT TRANSACTION
";

        /// <summary>
        /// Passes the class and method names to AppHost.Run and turns its result into a string, so
        /// "0" or "1" can be compared as text. The job's text or error comes back in output.
        /// </summary>
        static string Run(string method, out string output)
        {
            return AppHost.Run("028_WorkFlowEngine", "Tests.WorkFlowEngine.WorkflowJobs", method, out output).ToString();
        }

        [Fact]
        public void WriteTurnsAWorkflowIntoAStoredProcedure()
        {
            string sql;
            // The SQL is written with CRLF breaks, so each LF in the expected literal is replaced
            // by CRLF before the two are compared.
            Assert.Equal("0", Run("WriteSaveOrder", out sql));
            // One procedure: header and parameters, then an R step, a switch (Alert, D, U), a
            // cursor around a sub-workflow call (its output declared first) and a while
            // around C and Formula steps.
            Assert.Equal(SaveOrderSql.Replace("\n", "\r\n"), sql);
        }

        [Fact]
        public void ACrudCallDeclaresItsNewOutputFirst()
        {
            string sql;
            Assert.Equal("0", Run("WriteCloseOrder", out sql));
            // The CRUD step's output @Count gets its own declare line just before the EXEC that
            // fills it.
            Assert.Contains("declare @Count int\r\nEXEC CountOrders @Count output;", sql);
        }

        [Fact]
        public void QueriesAnswerTheProcessParametersAndInvokes()
        {
            string answers;
            Assert.Equal("0", Run("QuerySaveOrder", out answers));
            // Lines in the order the job queries them: the procedure name, its parameters, their
            // types and business fields, then the names, port types and entities of the invoke
            // steps, and SetTotal's inputs. "ID==@OrderID" is one input, typed Where. The last
            // lines are the workflow calls, NotifyLine's output, and "null" for an unknown step
            // name.
            Assert.Equal(string.Join("\n", new string[] {
                "SaveOrder",
                "@OrderID,@Total",
                "bigint,float",
                "ID,Total",
                "ReadCustomer,DropOrder,SetTotal,AddLog",
                "R,D,U,C",
                "Orders,Orders,Orders,Log",
                "@Total,ID==@OrderID",
                "float,Where",
                "NotifyLine",
                "@Sent",
                "null" }), answers);
        }

        [Fact]
        public void AWorkflowCallWithoutParametersIsListed()
        {
            string names;
            Assert.Equal("0", Run("QueryCloseOrder", out names));
            // CloseOrder's only workflow call, ArchiveOrders, has no parameters and still appears
            // in the list.
            Assert.Equal("ArchiveOrders", names);
        }

        [Fact]
        public void AReadWorkflowFileCanBeSavedAgain()
        {
            string result;
            // The job writes Processes/CloseOrder.xml back after Handle. "0" shows that the write
            // did not throw.
            Assert.Equal("0", Run("RewriteAfterHandle", out result));
            Assert.Equal("rewritten", result);
        }

        [Fact]
        public void AMissingWorkflowFileGivesTheReadersError()
        {
            string error;
            // Handle's FileNotFoundException comes back as status "1", with text that names the
            // file it looked for.
            Assert.Equal("1", Run("HandleMissingProcess", out error));
            Assert.StartsWith("System.IO.FileNotFoundException: ", error);
            Assert.Contains("NoSuchProcess.xml", error);
        }
    }
}
