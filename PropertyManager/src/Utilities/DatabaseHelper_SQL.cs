/*
 * Reads and writes the property and county tables of a local SQL Server Compact database file. The
 * file's location depends on whether a debugger is attached. Every public method builds SQL text
 * and hands it to one of a few private runners, and each runner creates a fresh connection per
 * call from GetConnectionString, so no connection or state is shared between calls. Parameterised
 * runners get their values through CreateParameter, which swaps null for an empty string. Failures
 * inside the runners go to Globals.ThrowError with the SQL text attached, and the upsert methods
 * choose insert or update by whether the given ID is an empty string.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlServerCe;

namespace PropertyManager.Utilities
{
    public static class DatabaseHelper_SQL
    {
        /// <summary>
        /// Builds the connection string on every call instead of caching it, so the folder choice
        /// follows whether a debugger is attached at that moment. For example, with FolderPath
        /// C:\Apps the result is "Data Source=C:\Apps\PropertyData.sdf;Persist Security
        /// Info=False;".
        /// </summary>
        private static string GetConnectionString()
        {
            string ConnectionString;
            string FolderPath;

            // Under a debugger the database file is looked for next to the executable; otherwise
            // it is looked for in a PropertyManager subfolder of the user's roaming application
            // data folder.
            if (System.Diagnostics.Debugger.IsAttached)
            {
                FolderPath = System.Windows.Forms.Application.StartupPath;
            }
            else
            {
                FolderPath = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + "\\PropertyManager";
            }


            // Neither folder value ends in a separator, so the file name is joined with a leading
            // backslash.
            ConnectionString = "Data Source=" + FolderPath + @"\PropertyData.sdf;"
            + @"Persist Security Info=False;"
            ;

            return ConnectionString;
        }

        /// <summary>
        /// Wraps a value for binding, and a null Value becomes string.Empty, so a null OwnerName is
        /// bound as an empty string. Boxed ints, bools and decimals are never null and pass through
        /// unchanged.
        /// </summary>
        private static SqlCeParameter CreateParameter(string Name, object Value)
        {
            return new SqlCeParameter(Name, Value ?? string.Empty);
        }

        /// <summary>
        /// Runs SQL text exactly as given, with no parameters. The adapter is built from the
        /// connection string, so it creates its own connection, and Fill opens and closes that
        /// connection around the read.
        /// </summary>
        public static DataSet RunQuery(string SQLQuery)
        {
            DataSet ReturnedSet = new DataSet();
            try
            {
                SqlCeDataAdapter oAdapter = new SqlCeDataAdapter(SQLQuery, GetConnectionString());
                oAdapter.Fill(ReturnedSet);
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunQuery: " + SQLQuery);
            }
            // If Globals.ThrowError returns instead of throwing, the caller receives the empty or
            // partly filled DataSet.
            return ReturnedSet;
        }

        private static DataSet RunQueryWithParameters(string SQLQuery, params SqlCeParameter[] Parameters)
        {
            DataSet ReturnedSet = new DataSet();
            try
            {
                SqlCeConnection oConn = new SqlCeConnection(GetConnectionString());
                SqlCeCommand oCmd = new SqlCeCommand(SQLQuery, oConn);
                oCmd.Parameters.AddRange(Parameters);
                SqlCeDataAdapter oAdapter = new SqlCeDataAdapter(oCmd);
                oAdapter.Fill(ReturnedSet);
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunQuery: " + SQLQuery);
            }
            return ReturnedSet;
        }

        /// <summary>
        /// Executes a statement that returns no rows. ExecuteNonQuery needs an already open
        /// connection, hence the explicit Open, and the finally closes it whether the statement
        /// succeeded or the catch ran.
        /// </summary>
        public static void RunCommand(string SQLCommand)
        {
            SqlCeConnection oConn = new SqlCeConnection(GetConnectionString());
            try
            {
                SqlCeCommand oCmd = new SqlCeCommand(SQLCommand, oConn);

                oConn.Open();
                oCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunCommand: " + SQLCommand);
            }
            finally
            {
                oConn.Close();
            }
        }

        /// <summary>
        /// Parameterised twin of RunCommand, used by UpsertProperty for both branches and by
        /// UpsertCounty for updates. Parameters are added before Open so the command is complete
        /// when it runs.
        /// </summary>
        private static void RunCommandWithParameters(string SQLCommand, params SqlCeParameter[] Parameters)
        {
            SqlCeConnection oConn = new SqlCeConnection(GetConnectionString());
            try
            {
                SqlCeCommand oCmd = new SqlCeCommand(SQLCommand, oConn);
                oCmd.Parameters.AddRange(Parameters);

                oConn.Open();
                oCmd.ExecuteNonQuery();
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunCommand: " + SQLCommand);
            }
            finally
            {
                oConn.Close();
            }
        }

        public static int RunCommandWithIdentity(string SQLCommand)
        {
            int ID = 0;
            SqlCeConnection oConn = new SqlCeConnection(GetConnectionString());
            try
            {
                SqlCeCommand oCmd = new SqlCeCommand(SQLCommand, oConn);
                SqlCeCommand oCmdScope = new SqlCeCommand("select @@IDENTITY", oConn);

                oConn.Open();
                oCmd.ExecuteNonQuery();
                // The new row's identity is converted to int. If any step throws, the error is
                // reported and the method returns 0, so callers must treat 0 as "no id".
                ID = Convert.ToInt32(oCmdScope.ExecuteScalar());
                // Returning from inside try still runs the finally, so the connection is closed
                // before the caller gets the id.
                return ID;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunCommand: " + SQLCommand);
            }
            finally
            {
                oConn.Close();
            }
            // Reached only through the catch block, so ID is still 0 here.
            return ID;
        }

        /// <summary>
        /// Parameterised form of RunCommandWithIdentity; UpsertCounty uses it so that a new
        /// county's generated ID is returned.
        /// </summary>
        private static int RunCommandWithIdentityAndParameters(string SQLCommand, params SqlCeParameter[] Parameters)
        {
            int ID = 0;
            SqlCeConnection oConn = new SqlCeConnection(GetConnectionString());
            try
            {
                SqlCeCommand oCmd = new SqlCeCommand(SQLCommand, oConn);
                oCmd.Parameters.AddRange(Parameters);
                SqlCeCommand oCmdScope = new SqlCeCommand("select @@IDENTITY", oConn);

                oConn.Open();
                oCmd.ExecuteNonQuery();
                // Returns 0 when the insert or the identity read throws, after reporting the error
                // through Globals.ThrowError.
                ID = Convert.ToInt32(oCmdScope.ExecuteScalar());
                return ID;
            }
            catch (Exception ex)
            {
                string err = ex.Message;
                Globals.ThrowError(ex, "RunCommand: " + SQLCommand);
            }
            finally
            {
                oConn.Close();
            }
            return ID;
        }

        /// <summary>
        /// Builds one SELECT that joins each property to its county and then adds optional
        /// conditions. The three text filters are always bound. Each true flag appends an AND
        /// clause and its parameter together, which keeps the text and the parameter list in step.
        /// A false flag leaves that column unchecked rather than requiring the opposite value.
        /// </summary>
        public static DataSet GetFilteredPropertyList(string County, string PropertyDate, string MapNumber, string OwnerName, string Description, bool Interested, bool Struck, bool OwnerAtProperty, bool ImprovementValue)
        {
            // The text filter values are wrapped in % wildcards, so a blank argument becomes "%%"
            // and matches any non-null value. For example, County "Lee" becomes "%Lee%", which also
            // matches "Leeds". PropertyDate, Description and OwnerAtProperty have no column in
            // PropertyData and are not bound into the query.
            string query = "SELECT P.*, C.CountyName FROM PropertyData AS P LEFT OUTER JOIN County AS C ON C.ID =P.CountyId where C.CountyName like @County and P.MapNumber like @MapNumber and P.OwnerName like @OwnerName";
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            // Because the WHERE tests C.CountyName, a property whose CountyId has no County row
            // gets a null name from the outer join. That row fails the LIKE and is left out, even
            // with a blank County filter.
            parameters.Add(CreateParameter("@County", "%" + County + "%"));
            parameters.Add(CreateParameter("@MapNumber", "%" + MapNumber + "%"));
            parameters.Add(CreateParameter("@OwnerName", "%" + OwnerName + "%"));
            if (Interested)
            {
                query += " and P.Interested like @Interested";
                // The pattern keeps any Interested value containing "interest", such as "Very
                // interested".
                parameters.Add(CreateParameter("@Interested", "%interest%"));
            }
            if (Struck)
            {
                query += " and P.Struck like @Struck";
                // With no wildcards, this LIKE acts as an equality test against "yes".
                parameters.Add(CreateParameter("@Struck", "yes"));
            }
            if (ImprovementValue)
            {
                query += " and P.ImprovementValue > @ImprovementValue";
                // Keeps rows whose ImprovementValue is positive; zero and NULL values drop out.
                parameters.Add(CreateParameter("@ImprovementValue", 0));
            }
            return RunQueryWithParameters(query, parameters.ToArray());
        }

        /// <summary>
        /// Lists every county sorted by name; the SQL is fixed text, so it goes through RunQuery
        /// without parameters.
        /// </summary>
        public static DataSet GetAllCounties()
        {
            return RunQuery("select * from County order by CountyName");
        }

        public static void UpsertProperty(string PropertyID, int CountyId, string MapNumber, string OwnerName, string OwnerAddressStreet1, string OwnerAddressStreet2, string OwnerAddressCity, string OwnerAddressState, string OwnerAddressZip, string PhysicalAddressStreet1, string PhysicalAddressStreet2, string PhysicalAddressCity, string PhysicalAddressState, string PhysicalAddressZip, string PropertyType, string LandArea, string Interested, decimal LandValue, decimal ImprovementValue, decimal AccessoryValue, decimal TotalValue, decimal MarketValue, string HomesteadExemption, string Struck, string Notes)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(CreateParameter("@CountyId", CountyId));
            parameters.Add(CreateParameter("@MapNumber", MapNumber));
            parameters.Add(CreateParameter("@OwnerName", OwnerName));
            parameters.Add(CreateParameter("@OwnerAddressStreet1", OwnerAddressStreet1));
            parameters.Add(CreateParameter("@OwnerAddressStreet2", OwnerAddressStreet2));
            parameters.Add(CreateParameter("@OwnerAddressCity", OwnerAddressCity));
            parameters.Add(CreateParameter("@OwnerAddressState", OwnerAddressState));
            parameters.Add(CreateParameter("@OwnerAddressZip", OwnerAddressZip));
            parameters.Add(CreateParameter("@PhysicalAddressStreet1", PhysicalAddressStreet1));
            parameters.Add(CreateParameter("@PhysicalAddressStreet2", PhysicalAddressStreet2));
            parameters.Add(CreateParameter("@PhysicalAddressCity", PhysicalAddressCity));
            parameters.Add(CreateParameter("@PhysicalAddressState", PhysicalAddressState));
            parameters.Add(CreateParameter("@PhysicalAddressZip", PhysicalAddressZip));
            parameters.Add(CreateParameter("@PropertyType", PropertyType));
            parameters.Add(CreateParameter("@LandArea", LandArea));
            parameters.Add(CreateParameter("@Interested", Interested));
            parameters.Add(CreateParameter("@LandValue", LandValue));
            parameters.Add(CreateParameter("@ImprovementValue", ImprovementValue));
            parameters.Add(CreateParameter("@AccessoryValue", AccessoryValue));
            parameters.Add(CreateParameter("@TotalValue", TotalValue));
            parameters.Add(CreateParameter("@MarketValue", MarketValue));
            parameters.Add(CreateParameter("@HomesteadExemption", HomesteadExemption));
            parameters.Add(CreateParameter("@Struck", Struck));
            parameters.Add(CreateParameter("@Notes", Notes));

            if (PropertyID == "")
            {
                // The column list and the VALUES placeholders follow the same order, so adding a
                // column means adding it to both and adding a parameter above.
                query = "insert into PropertyData (CountyId, MapNumber, OwnerName, OwnerAddressStreet1, OwnerAddressStreet2, OwnerAddressCity, OwnerAddressState, OwnerAddressZip, PhysicalAddressStreet1, PhysicalAddressStreet2, PhysicalAddressCity, PhysicalAddressState, PhysicalAddressZip, PropertyType, LandArea, Interested, LandValue, ImprovementValue, AccessoryValue, TotalValue, MarketValue, HomesteadExemption, Struck, Notes) values ("
                + "@CountyId, "
                + "@MapNumber, "
                + "@OwnerName, "
                + "@OwnerAddressStreet1, "
                + "@OwnerAddressStreet2, "
                + "@OwnerAddressCity, "
                + "@OwnerAddressState, "
                + "@OwnerAddressZip, "
                + "@PhysicalAddressStreet1, "
                + "@PhysicalAddressStreet2, "
                + "@PhysicalAddressCity, "
                + "@PhysicalAddressState, "
                + "@PhysicalAddressZip, "
                + "@PropertyType, "
                + "@LandArea, "
                + "@Interested, "
                + "@LandValue, "
                + "@ImprovementValue, "
                + "@AccessoryValue, "
                + "@TotalValue, "
                + "@MarketValue, "
                + "@HomesteadExemption, "
                + "@Struck, "
                + "@Notes)";
            }
            else
            {
                // Every column is overwritten, so callers must pass the full current record, not
                // just the changed fields.
                query = "update PropertyData set "
                + "CountyId = @CountyId,"
                + "MapNumber = @MapNumber,"
                + "OwnerName = @OwnerName,"
                + "OwnerAddressStreet1 = @OwnerAddressStreet1,"
                + "OwnerAddressStreet2 = @OwnerAddressStreet2,"
                + "OwnerAddressCity = @OwnerAddressCity,"
                + "OwnerAddressState = @OwnerAddressState,"
                + "OwnerAddressZip = @OwnerAddressZip,"
                + "PhysicalAddressStreet1 = @PhysicalAddressStreet1,"
                + "PhysicalAddressStreet2 = @PhysicalAddressStreet2,"
                + "PhysicalAddressCity = @PhysicalAddressCity,"
                + "PhysicalAddressState = @PhysicalAddressState,"
                + "PhysicalAddressZip = @PhysicalAddressZip,"
                + "PropertyType = @PropertyType,"
                + "LandArea = @LandArea,"
                + "Interested = @Interested,"
                + "LandValue = @LandValue,"
                + "ImprovementValue = @ImprovementValue,"
                + "AccessoryValue = @AccessoryValue,"
                + "TotalValue = @TotalValue,"
                + "MarketValue = @MarketValue,"
                + "HomesteadExemption = @HomesteadExemption,"
                + "Struck = @Struck, "
                + "Notes = @Notes "
                + "where ID = @ID";
                // @ID is added last and only in this branch, since the insert text has no @ID
                // placeholder.
                parameters.Add(CreateParameter("@ID", PropertyID));
            }
            // No ID comes back for a new property, unlike UpsertCounty.
            RunCommandWithParameters(query, parameters.ToArray());
        }

        /// <summary>
        /// Makes the same insert-or-update choice as UpsertProperty, keyed on CountyID being "". It
        /// also returns the county's ID: the generated identity on insert, or CountyID parsed as an
        /// int on update.
        /// </summary>
        public static int UpsertCounty(string CountyID, string CountyName, string OfficeAddress1, string OfficeAddress2, string OfficeCity, string OfficeState, string OfficeZip, string ContactName, string ContactPhone, string ContactEmail, string SaleLocation, string NewspaperAd, string WebSite, bool RegistrationRequired)
        {
            string query;
            List<SqlCeParameter> parameters = new List<SqlCeParameter>();
            parameters.Add(CreateParameter("@CountyName", CountyName));
            parameters.Add(CreateParameter("@OfficeAddress1", OfficeAddress1));
            parameters.Add(CreateParameter("@OfficeAddress2", OfficeAddress2));
            parameters.Add(CreateParameter("@OfficeCity", OfficeCity));
            parameters.Add(CreateParameter("@OfficeState", OfficeState));
            parameters.Add(CreateParameter("@OfficeZip", OfficeZip));
            parameters.Add(CreateParameter("@ContactName", ContactName));
            parameters.Add(CreateParameter("@ContactPhone", ContactPhone));
            parameters.Add(CreateParameter("@ContactEmail", ContactEmail));
            parameters.Add(CreateParameter("@SaleLocation", SaleLocation));
            parameters.Add(CreateParameter("@NewspaperAd", NewspaperAd));
            parameters.Add(CreateParameter("@WebSite", WebSite));
            // The flag is stored in its string form, "True" or "False".
            parameters.Add(CreateParameter("@RegistrationRequired", RegistrationRequired.ToString()));

            if (CountyID == "")
            {
                query = "insert into County (CountyName, OfficeAddress1, OfficeAddress2, OfficeCity, OfficeState, OfficeZip, ContactName, ContactPhone, ContactEmail, SaleLocation, NewspaperAd, WebSite, RegistrationRequired) values ("
                + "@CountyName, "
                + "@OfficeAddress1, "
                + "@OfficeAddress2, "
                + "@OfficeCity, "
                + "@OfficeState, "
                + "@OfficeZip, "
                + "@ContactName, "
                + "@ContactPhone, "
                + "@ContactEmail, "
                + "@SaleLocation, "
                + "@NewspaperAd, "
                + "@WebSite, "
                + "@RegistrationRequired)";

                return RunCommandWithIdentityAndParameters(query, parameters.ToArray());
            }
            else
            {
                query = "update County set "
                + " CountyName = @CountyName,"
                + "  OfficeAddress1 = @OfficeAddress1,"
                + "  OfficeAddress2 = @OfficeAddress2,"
                + "  OfficeCity = @OfficeCity,"
                + "  OfficeState = @OfficeState,"
                + "  OfficeZip = @OfficeZip,"
                + "  ContactName = @ContactName,"
                + "  ContactPhone = @ContactPhone,"
                + "  ContactEmail = @ContactEmail,"
                + "  SaleLocation = @SaleLocation,"
                + "  NewspaperAd = @NewspaperAd,"
                + "  WebSite = @WebSite,"
                + "  RegistrationRequired = @RegistrationRequired "
                + "where ID = @ID";
                parameters.Add(CreateParameter("@ID", CountyID));

                RunCommandWithParameters(query, parameters.ToArray());

                // Convert.ToInt32 parses the caller's text, so "12" gives 12. A null CountyID
                // gives 0, and non-numeric text throws FormatException after the update has
                // already run.
                return Convert.ToInt32(CountyID);
            }
        }

        /// <summary>
        /// Removes every county row in one statement with no condition.
        /// </summary>
        public static void DeleteAllCounties()
        {
            RunCommand("delete from County");
        }

        /// <summary>
        /// Removes every property row in the same way.
        /// </summary>
        public static void DeleteAllProperties()
        {
            RunCommand("delete from PropertyData");
        }

        /// <summary>
        /// Returns the PropertyData rows whose Id equals ID, passed as the single params argument;
        /// a null ID is bound as an empty string.
        /// </summary>
        public static DataSet GetPropertyByID(string ID)
        {

            return RunQueryWithParameters("select * from PropertyData where Id = @ID", CreateParameter("@ID", ID));
        }

        /// <summary>
        /// The same lookup against the County table, also through CreateParameter.
        /// </summary>
        public static DataSet GetCountyByID(string ID)
        {

            return RunQueryWithParameters("select * from County where ID = @ID", CreateParameter("@ID", ID));
        }
    }
}
