/*
 * Creates the insurance company table and seeds it with one placeholder row. The constructor
 * subscribes CreateTable and InsertRow but no constraints handler, so RunUpdate runs the CREATE
 * and then the INSERT through the same command. If the CREATE throws, the insert never runs.
 */
namespace ElviTec.ElleLix.MasterTables
{
    public class InsuranceCompanyTable : Standard.CreateStandard
    {
        public InsuranceCompanyTable()
            : base()
        {
            this.CreateTable += new System.EventHandler(InsuranceCompanyTable_CreateTable);
            this.InsertRow += new System.EventHandler(InsuranceCompanyTable_InsertRow);
        }

        private void InsuranceCompanyTable_CreateTable(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Text columns here use nvarchar rather than varchar. InsuranceCode is the only text
            // column without a default, so any insert must name it. Both policy dates default to
            // the moment of insertion.
            this.sqlCommand.CommandText =
            @"


                CREATE TABLE [dbo].[InsuranceCompanyTable](
	                [InsuranceID] [int] IDENTITY(1,1) NOT NULL,
	                [InsuranceCode] [nvarchar](30) NOT NULL,
	                [CompanyName] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [Address] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [City] [nvarchar](20) NOT NULL DEFAULT (space(0)),
	                [State] [nvarchar](4) NOT NULL DEFAULT (space(0)),
	                [PostalCode] [nvarchar](10) NOT NULL DEFAULT (space(0)),
	                [Country] [nvarchar](20) NOT NULL DEFAULT (space(0)),
	                [PhoneNumber] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [FaxNumber] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [EMail] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [PolicyNumber] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [PolicyStartDate] DateTime NOT NULL DEFAULT GetDate(),
	                [PolicyEndDate] DateTime NOT NULL DEFAULT GetDate(),
	                [AgentName] [nvarchar](40) NOT NULL DEFAULT (space(0)),
	                [AgentPhoneNumber] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [AgentFaxNumber] [nvarchar](14) NOT NULL DEFAULT (space(0)),
	                [AgentEMail] [nvarchar](40) NOT NULL DEFAULT (space(0)),
                 CONSTRAINT [PK_InsuranceID] PRIMARY KEY CLUSTERED 
                (
	                [InsuranceID] ASC
                )WITH (PAD_INDEX  = OFF, STATISTICS_NORECOMPUTE  = OFF, IGNORE_DUP_KEY = OFF, ALLOW_ROW_LOCKS  = ON, ALLOW_PAGE_LOCKS  = ON) ON [PRIMARY]
                ) ON [PRIMARY]

                ";
            this.sqlCommand.ExecuteNonQuery();

        }

        private void InsuranceCompanyTable_InsertRow(object sender, System.EventArgs e)
        {
            this.sqlCommand.Connection = SQLConnection;
            // Supplies only InsuranceCode, so every other column takes its default. On a freshly
            // created table, IDENTITY(1,1) gives this row InsuranceID 1. Its text fields are
            // empty, and PolicyStartDate and PolicyEndDate both hold the insertion time from
            // GetDate().
            this.sqlCommand.CommandText =
            @"


                INSERT INTO [dbo].[InsuranceCompanyTable]
                                        ([InsuranceCode])
                VALUES
                ('UNKNOWN');

            ";
            this.sqlCommand.ExecuteNonQuery();
        }        
            
    }
}
