/*
 * Supplies the location list box. LocationListBoxDataProvider takes its table and lists from a
 * LocationTableStructure and points each navigation, lookup, insert, typing, unknown and
 * validation command at a Location stored procedure. LocationSelectCommand builds the browse
 * query. No location command sends an active-only flag, and no default filter is set. The select
 * command picks the contains or find-first procedure from the current type search and passes the
 * current criteria and record limit.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

using ElviTec.Core.ResourceFiles;
using ElviTec.Core.Shared;
using ElviTec.Core.DataProvider;

namespace ElviTec.DataProviders.MasterTables.LocationCodeTable
{
    /// <summary>
    /// File:           LocationTable.cs
    /// Namespace:      DataProviders.MasterTables.LocationCodeTable
    /// 
    /// Description:	Provides the classes necessary to interact with a list of all
    ///                 Locations (LocationTable).
    /// 
    /// Classes:	    - LocationListBoxDataProvider
    /// 				- LocationSelectCommand
    /// </summary>

    //LocationListBoxDataProvider Class
    public class LocationListBoxDataProvider : ListBoxDataProvider
    {
        //Variables
        private LocationTableStructure _table = new LocationTableStructure();

        //Constructor
        public LocationListBoxDataProvider()
            : base()
        {
            // Installing the select-command provider here makes the browse query come from
            // LocationSelectCommand.
            selectCommandProvider = new LocationSelectCommand();

            BrowseFormTitle = FormNames.LocationCodeForm;
        }

        public override void SetDataGrid(DataGridView _dg)
        {
            // Grid columns come entirely from the location table structure.
            _table.SetDataGrid(_dg);
        }

        //GetTableStructure
        protected override void GetTableStructure()
        {
            // Initializing first gives the structure the connection and form number before its
            // data table and lists are read.
            _table.InitializeTableStructure(this.PririRixConnection, this.FormNumber);

            SqlDataTable = _table.SQLDataTable();
            FilterList = _table.FilterList();
            SortOrderList = _table.SortOrderList();
            TypeSearchList = _table.TypeSearchList();

            // The location code and key column names are set explicitly here instead of being
            // taken from the structure.
            PrimaryCodeFieldName = "LocationCode";
            PrimaryKeyFieldName = "LocationID";
        }

        //CreateFirstCommand
        protected override void CreateFirstCommand()
        {
            FirstCommand.CommandType = CommandType.StoredProcedure;
            // First and Last declare no parameters.
            FirstCommand.CommandText = "dbo.LocationFirstRecord";
        }

        //CreateIDLookupCommand
        protected override void CreateIDLookupCommand()
        {
            IdCommand.CommandType = CommandType.StoredProcedure;
            IdCommand.CommandText = "dbo.LocationIDLookup";
            // The ID lookup declares @Code as Int while the other location commands use VarChar;
            // no value is set here.
            IdCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.Int));
        }

        //CreateInsertFromLookupCommand
        protected override void CreateInsertFromLookupCommand()
        {
            InsertCommand.CommandType = CommandType.StoredProcedure;
            InsertCommand.CommandText = "dbo.LocationInsertFromLookup";
            InsertCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        //CreateLastCommand
        protected override void CreateLastCommand()
        {
            LastCommand.CommandType = CommandType.StoredProcedure;
            LastCommand.CommandText = "dbo.LocationLastRecord";
        }

        //CreateNextCommand
        protected override void CreateNextCommand()
        {
            NextCommand.CommandType = CommandType.StoredProcedure;
            NextCommand.CommandText = "dbo.LocationNextRecord";
            // Next and Previous declare only @Code, with no value assigned in this method.
            NextCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        //CreatePreviousCommand
        protected override void CreatePreviousCommand()
        {
            PreviousCommand.CommandType = CommandType.StoredProcedure;
            PreviousCommand.CommandText = "dbo.LocationPreviousRecord";
            PreviousCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        //CreateTypingCommand
        protected override void CreateTypingCommand()
        {
            TypingCommand.CommandType = CommandType.StoredProcedure;
            TypingCommand.CommandText = "dbo.LocationTypingRecord";
            TypingCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }

        //CreateUnknownCommand
        protected override void CreateUnknownCommand()
        {
            UnknownCommand.CommandType = CommandType.StoredProcedure;
            UnknownCommand.CommandText = "dbo.LocationUnknownRecord";
        }

        //CreateValidateCommand
        protected override void CreateValidateCommand()
        {
            ValidateCommand.CommandType = CommandType.StoredProcedure;
            ValidateCommand.CommandText = "dbo.LocationValidateRecord";
            ValidateCommand.Parameters.Add(new SqlParameter("@Code", SqlDbType.VarChar));
        }
    }

    //LocationSelectCommand Class
    public class LocationSelectCommand : SelectCommandProvider
    {
        //CreateSelectCommand
        public override void CreateSelectCommand()
        {

            // A fresh SqlCommand is created on each call, with no connection assigned here, so no
            // parameters from an earlier command carry over.
            selectCommand = new SqlCommand();

            selectCommand.CommandType = CommandType.StoredProcedure;

            selectCommand.Parameters.Add("@Code", SqlDbType.VarChar);
            selectCommand.Parameters.Add("@MaxRecords", SqlDbType.Int);
            // The values come from the current criteria and maximum record count at the moment
            // this method runs, so changing them later needs another call.
            selectCommand.Parameters["@Code"].Value = CurrentCriteria;
            selectCommand.Parameters["@MaxRecords"].Value = CurrentMaxRecords;

            // Any type search other than Contains, FindFirst included, runs the find-first
            // procedure.
            if (CurrentTypeSearch == TypeSearches.Contains)
            {
                selectCommand.CommandText = "[dbo].[LocationSelectContains]";
            }
            else  // FindFirst
            {
                selectCommand.CommandText = "[dbo].[LocationSelectFindFirst]";
            }
        }
    }
}
