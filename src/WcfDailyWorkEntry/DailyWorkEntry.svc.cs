/*
 * Serves a WCF contract that reads and writes daily work entries, employees, clients, projects,
 * thumb-machine attendance, attendance registers and holidays in SQL Server, through stored
 * procedures and a LINQ to SQL data context. Read methods load a DataSet and turn each DataRow
 * into a typed object by reflection in ConvertTableToListNew. They then wrap the list in a return
 * object whose objdbmlStatus.StatusId is 1 on success or 99 with the exception message and stack
 * trace on failure. Write methods open the shared con field, begin trans on it and fill
 * stored-procedure parameters from an entity's public properties, using DbTypes chosen by
 * ConvertNullableIntoDatatype. They then commit and re-read the changed rows for the reply.
 * Because con and trans are instance fields, each writing method reassigns them before use, and
 * its catch rolls back and closes whatever they hold. Errors inside the try blocks become status
 * values instead of exceptions thrown to the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Data;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using System.Data.Common;
using System.Collections.ObjectModel;
using Microsoft.Practices.EnterpriseLibrary.Security.Cryptography;
using System.Globalization;
namespace WcfDailyWorkEntry
{
    /// <summary>
    /// Each service call builds its own SqlDatabase or MainDataClassesDataContext, so the only
    /// database objects kept between calls on one instance are the con and trans fields below.
    /// </summary>
    public class DailyWorkEntryService : IDailyWorkEntryService
    {
        GeneralFunction GF = new GeneralFunction();
        /// <summary>
        /// Connection opened by a writing method just before it begins trans; the method overwrites
        /// it on entry and closes it after Commit, in its catch, or in a finally block.
        /// </summary>
        private DbConnection con;
        /// <summary>
        /// Transaction begun on con and passed to every ExecuteNonQuery(cmd, trans) of one call, so
        /// all writes of that call commit or roll back together. Enterprise Library runs such a
        /// command on trans.Connection, not on a connection of its own.
        /// </summary>
        private DbTransaction trans;

        /// <summary>
        /// Returns the web server's local clock from DateTime.Now, which is neither UTC nor the
        /// database server's time.
        /// </summary>
        public DateTime GetServerDate(SecurityInfo secuinfo)
        {

            return DateTime.Now;
        }

        /// <summary>
        /// Formats the value into a fixed sentence; for example, 5 gives "You entered: 5".
        /// </summary>
        public string GetData(int value)
        {
            return string.Format("You entered: {0}", value);
        }
        /// <summary>
        /// Returns a constant true, so a reply shows only that the service received the call and
        /// answered.
        /// </summary>
        public bool CheckWebserver()
        {
            return (true);
        }

        #region Utilities

        /// <summary>
        /// Fills an existing object in place from one DataRow, matching public property names
        /// against column names. The object is passed by ref, and the loop reflects over its
        /// runtime type rather than T.
        /// </summary>
        private static void ConvertTableToList<T>(DataRow dr, ref T objMaster)
        {
            try
            {
                foreach (var PropInfoCol in objMaster.GetType().GetProperties())
                {
                    // Properties that have no column of the same name keep their current value, so
                    // the target type may carry extra properties that the query does not return.
                    if (dr.Table.Columns.Contains(PropInfoCol.Name.ToString()))
                    {
                        // A DBNull cell is written as null. A nullable or reference property then
                        // holds null, and a non-nullable value-type property gets its zero value,
                        // because reflection passes a zero-initialised value for a null argument.
                        if (dr[PropInfoCol.Name] == DBNull.Value)
                            PropInfoCol.SetValue(objMaster, null, null);
                        else if (PropInfoCol.PropertyType.ToString() == "System.Nullable`1[System.Char]")
                        {
                            Type type = Nullable.GetUnderlyingType(PropInfoCol.PropertyType);
                            // Type.GetType on the underlying type's full name resolves back to
                            // System.Char. InvariantCulture keeps the conversion independent of
                            // the server's regional settings.
                            Object value = Convert.ChangeType(dr[PropInfoCol.Name], Type.GetType(type.FullName), CultureInfo.InvariantCulture);
                            PropInfoCol.SetValue(objMaster, value, null);
                        }

                        else if (PropInfoCol.PropertyType.ToString() == "System.Nullable`1[System.Decimal]")
                        {
                            Type type = Nullable.GetUnderlyingType(PropInfoCol.PropertyType);
                            Object value = Convert.ChangeType(dr[PropInfoCol.Name], Type.GetType(type.FullName), CultureInfo.InvariantCulture);
                            PropInfoCol.SetValue(objMaster, value, null);
                        }
                        else
                            PropInfoCol.SetValue(objMaster, dr[PropInfoCol.Name], null);
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Creates a T through its parameterless constructor and copies every column whose name
        /// matches a public property. The service methods pass it to Select, one call per DataRow.
        /// Only decimal? gets a conversion here, so every other property needs a cell of its own
        /// underlying type, or DBNull. A boxed int into an int? property works, but a string into a
        /// char? property throws.
        /// </summary>
        private static T ConvertTableToListNew<T>(DataRow dr) where T : new()
        {
            T objMaster = new T();

            try
            {
                foreach (var PropInfoCol in objMaster.GetType().GetProperties())
                {
                    if (dr.Table.Columns.Contains(PropInfoCol.Name.ToString()))
                    {
                        // DBNull follows the same rule as in ConvertTableToList: null for nullable
                        // and reference properties, and the zero value for non-nullable value
                        // types.
                        if (dr[PropInfoCol.Name] == DBNull.Value)
                            PropInfoCol.SetValue(objMaster, null, null);
                        else if (PropInfoCol.PropertyType.ToString() == "System.Nullable`1[System.Decimal]")
                        {
                            Type type = Nullable.GetUnderlyingType(PropInfoCol.PropertyType);
                            Object value = Convert.ChangeType(dr[PropInfoCol.Name], Type.GetType(type.FullName), CultureInfo.InvariantCulture);
                            PropInfoCol.SetValue(objMaster, value, null);
                        }
                        else
                            PropInfoCol.SetValue(objMaster, dr[PropInfoCol.Name], null);
                    }
                }
            }
            catch (Exception ex)
            {
                // A mapping failure goes back through the Select into the calling service method,
                // whose catch reports it as StatusId 99.
                throw ex;
            }
            return objMaster;
        }

        /// <summary>
        /// Chooses the DbType of a stored-procedure parameter from a property's CLR type by
        /// searching substrings of the type name. The tests run in a fixed order, and the first hit
        /// wins. A property named DbId or DBId is sent as Int32 whatever its declared type.
        /// </summary>
        private DbType ConvertNullableIntoDatatype(System.Reflection.PropertyInfo PropInfoCol)
        {
            DbType SendDataType = DbType.AnsiString;
            // For Nullable<T> the short type Name is "Nullable`1", so this branch searches the
            // full name instead; for example, "System.Nullable`1[System.Int32]" contains "Int32"
            // and yields DbType.Int32.
            if (PropInfoCol.PropertyType.Name.Contains("Nullable"))
            {
                if (PropInfoCol.Name == "DbId" || PropInfoCol.Name == "DBId")
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("DateTime"))
                    SendDataType = DbType.DateTime;
                else if (PropInfoCol.PropertyType.ToString().Contains("Int32"))
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("Decimal"))
                    SendDataType = DbType.Decimal;
                else if (PropInfoCol.PropertyType.ToString().Contains("Byte"))
                    SendDataType = DbType.Byte;
                else if (PropInfoCol.PropertyType.ToString().Contains("bool"))
                    SendDataType = DbType.Boolean;
                else if (PropInfoCol.PropertyType.ToString().Contains("String"))
                    SendDataType = DbType.String;
                else if (PropInfoCol.PropertyType.ToString().Contains("Char") || PropInfoCol.PropertyType.ToString().Contains("char"))
                    SendDataType = DbType.String;
                else if (PropInfoCol.PropertyType.ToString().Contains("Time"))
                    SendDataType = DbType.Time;
                else
                    SendDataType = DbType.AnsiString;
            }
            else
            {
                // For non-nullable types the checks run on the full type name, such as
                // "System.DateTime" or "System.Char", with DateTime again ahead of Time.
                if (PropInfoCol.Name == "DbId" || PropInfoCol.Name == "DBId")
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("Byte"))
                    SendDataType = DbType.Byte;
                else if (PropInfoCol.PropertyType.ToString().Contains("bool"))
                    SendDataType = DbType.Boolean;
                else if (PropInfoCol.PropertyType.ToString().Contains("Char") || PropInfoCol.PropertyType.ToString().Contains("char"))
                    SendDataType = DbType.String;
                else if (PropInfoCol.PropertyType.ToString().Contains("DateTime"))
                    SendDataType = DbType.DateTime;
                else if (PropInfoCol.PropertyType.ToString().Contains("Time"))
                    SendDataType = DbType.Time;
                else
                    SendDataType = (DbType)Enum.Parse(typeof(DbType), PropInfoCol.PropertyType.Name);
            }
            return SendDataType;
        }

        /// <summary>
        /// Uses the same substring mapping as ConvertNullableIntoDatatype with fewer cases. Any
        /// type name containing "Byte" maps to DbType.Binary instead of DbType.Byte. The
        /// non-nullable branch has no DateTime, Time or Char tests, so DateTime parses through
        /// Enum.Parse, while Char and TimeSpan have no DbType member and throw.
        /// </summary>
        private DbType ConvertNullable(System.Reflection.PropertyInfo PropInfoCol)
        {
            DbType SendDataType = DbType.AnsiString;
            if (PropInfoCol.PropertyType.Name.Contains("Nullable"))
            {
                if (PropInfoCol.Name == "DbId" || PropInfoCol.Name == "DBId")
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("DateTime"))
                    SendDataType = DbType.DateTime;
                else if (PropInfoCol.PropertyType.ToString().Contains("Int32"))
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("Decimal"))
                    SendDataType = DbType.Decimal;
                else if (PropInfoCol.PropertyType.ToString().Contains("Byte"))
                    SendDataType = DbType.Binary;
                else if (PropInfoCol.PropertyType.ToString().Contains("bool"))
                    SendDataType = DbType.Boolean;
                else if (PropInfoCol.PropertyType.ToString().Contains("String"))
                    SendDataType = DbType.String;
                else
                    SendDataType = DbType.AnsiString;
            }
            else
            {
                if (PropInfoCol.Name == "DbId" || PropInfoCol.Name == "DBId")
                    SendDataType = DbType.Int32;
                else if (PropInfoCol.PropertyType.ToString().Contains("Byte"))
                    SendDataType = DbType.Binary;
                else if (PropInfoCol.PropertyType.ToString().Contains("bool"))
                    SendDataType = DbType.Boolean;
                else
                    SendDataType = (DbType)Enum.Parse(typeof(DbType), PropInfoCol.PropertyType.Name);
            }
            return SendDataType;
        }

        /// <summary>
        /// Reads the caller's address from the RemoteEndpointMessageProperty of the current WCF
        /// OperationContext. Outside a service operation, or when the property is absent, the null
        /// access throws, and the method returns the fixed text instead of an address, so the
        /// result is a string either way.
        /// </summary>
        private string GetClientIP()
        {

            string userAdd = "";
            try
            {
                RemoteEndpointMessageProperty clientEndpoint = OperationContext.Current.IncomingMessageProperties[RemoteEndpointMessageProperty.Name] as RemoteEndpointMessageProperty;
                userAdd = clientEndpoint.Address;
            }
            catch (Exception)
            {
                userAdd = "Unable to get Ip Address.";
            }
            return userAdd;
        }


        #endregion


        public void DoWork()
        {
        }

        #region Date_Time function
        /// <summary>
        /// Reads raw thumb-machine punches for a date range and maps each row of table
        /// BaseThumbEntry to dbmlBaseThumbEntry. Its database comes from
        /// GF.StrSetThumbDBConnection() and takes no SecurityInfo, unlike the other readers.
        /// DailyThumbEntryImport calls it with the same date as both bounds and treats StatusId 99
        /// as failure.
        /// </summary>
        public returndbmlBaseThumbEntry GetAttandanceFromDateTodate(string FromDate, string ToDate)
        {
            returndbmlBaseThumbEntry objreturndbmlBaseThumbEntry = new returndbmlBaseThumbEntry();
            try
            {
                Database dbThumbEntry = new SqlDatabase(GF.StrSetThumbDBConnection());
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                // GetStoredProcCommand with values discovers the procedure's parameters and fills
                // them by position. FromDate and ToDate must therefore stay in the procedure's
                // declared order, and they are passed as the caller's strings.
                cmd = dbThumbEntry.GetStoredProcCommand("[dbo].GetAttandanceFromDateTodate", FromDate, ToDate);
                dbThumbEntry.LoadDataSet(cmd, ds, "BaseThumbEntry");

                // The ObservableCollection constructor enumerates the Select at once, so a mapping
                // exception is raised here inside the try rather than later while the reply is
                // serialised.
                objreturndbmlBaseThumbEntry.objdbmlBaseThumbEntry = new ObservableCollection<dbmlBaseThumbEntry>(
                    ds.Tables["BaseThumbEntry"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlBaseThumbEntry>(dRow); })
                    );

                objreturndbmlBaseThumbEntry.objdbmlStatus.StatusId = 1;

            }
            catch (Exception ex)
            {
                // Status carries the exception message followed by its stack trace, so callers
                // receive both in one string.
                objreturndbmlBaseThumbEntry.objdbmlStatus.StatusId = 99;
                objreturndbmlBaseThumbEntry.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlBaseThumbEntry;
        }
        #endregion

        #region MainDataClasses
        /// <summary>
        /// Checks a password for an employee id by comparing it with the stored hash through the
        /// Enterprise Library hash provider named "eDailyWorkEntry". UserEditPassword,
        /// EmployeeGetByEmpId and EmployeeInsert use the same provider name, so the hashes they
        /// create and compare stay compatible.
        /// </summary>
        public returndbmlEmployee CheckUserPassword(int intUserId, string strPassword, SecurityInfo SecuInfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            DataSet dsEmployee = new DataSet();
            Database dbCommon = new SqlDatabase(GF.StrSetConnection(SecuInfo));
            try
            {
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("Master.EmployeeGetByEmployeeId", intUserId);
                dbCommon.LoadDataSet(cmd, dsEmployee, "User");
                // Only the first row's Password is checked. An unknown id and a wrong password
                // both give StatusId 10 with the same text, so callers cannot tell them apart.
                if (dsEmployee.Tables["User"].Rows.Count > 0)
                {
                    // CompareHash hashes strPassword with the named provider and compares the
                    // result with the stored text, so the Password column must hold a value that
                    // CreateHash produced with that same provider.
                    if (!Cryptographer.CompareHash("eDailyWorkEntry", strPassword, dsEmployee.Tables["User"].Rows[0]["Password"].ToString()))
                    {
                        objreturndbmlEmployee.objdbmlStatus.StatusId = 10;
                        objreturndbmlEmployee.objdbmlStatus.Status = "Password Not Match";
                    }
                    else
                    {
                        objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
                        objreturndbmlEmployee.objdbmlStatus.Status = "Password Match";
                    }
                }
                else
                {
                    objreturndbmlEmployee.objdbmlStatus.StatusId = 10;
                    objreturndbmlEmployee.objdbmlStatus.Status = "Password Not Match";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message.ToString() + ex.StackTrace.ToString();
            }

            return objreturndbmlEmployee;
        }
        /// <summary>
        /// Stores a new password as a hash from the provider that CheckUserPassword and
        /// EmployeeGetByEmpId compare against. The procedure receives the user id, the hash and
        /// intUpdateId, in that positional order. The affected-row count is not read, so StatusId 1
        /// means only that the procedure ran without an error.
        /// </summary>
        public returndbmlEmployee UserEditPassword(int intUserId, string strNewPassword, int intUpdateId, SecurityInfo SecuInfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            Database dbCommon = new SqlDatabase(GF.StrSetConnection(SecuInfo));
            try
            {
                string strHasspwd = Cryptographer.CreateHash("eDailyWorkEntry", strNewPassword);
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("Master.EmployeeUpdateNewPassword", intUserId, strHasspwd, intUpdateId);
                dbCommon.ExecuteNonQuery(cmd);
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
                objreturndbmlEmployee.objdbmlStatus.Status = "Successful Update";
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message.ToString() + ex.StackTrace.ToString();
            }

            return objreturndbmlEmployee;
        }

        #endregion

        /// <summary>
        /// Logs an employee in by login name and, when the password matches, returns the login view
        /// rows with the employee's daily work entry for the Date held on the login view. When no
        /// entry exists for that date, one is inserted with InTime set to the server's current time
        /// and then read back, so the first successful login for that date opens the entry. A wrong
        /// password gives StatusId 2 and an unknown name gives 3.
        /// </summary>
        public returndbmlEmployeeView EmployeeGetByEmpId(string strEmpLoginName, string strPwd, SecurityInfo secuinfo)
        {
            returndbmlEmployeeView objreturndbmlEmployeeView = new returndbmlEmployeeView();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                // Login names are compared by equality in the generated SQL. If several rows share
                // a name, only the first row's password, EmployeeId and Date are used.
                List<dbmlEmployeeLoginView> objdbmlEmployeeLoginView = maindb.dbmlEmployeeLoginViews.Where(a => a.EmployeeLoginName == strEmpLoginName).ToList();
                if (objdbmlEmployeeLoginView != null && objdbmlEmployeeLoginView.Count > 0)
                {
                    String strpassword = objdbmlEmployeeLoginView.FirstOrDefault().Password;
                    if (Cryptographer.CompareHash("eDailyWorkEntry", strPwd, strpassword))
                    {
                        // StatusId is set to 1 before the entry lookup and the possible insert; if
                        // either throws, the catch replaces it with 99.
                        objreturndbmlEmployeeView.objdbmlStatus.StatusId = 1;
                        objreturndbmlEmployeeView.objdbmlEmployeeLoginView = new ObservableCollection<dbmlEmployeeLoginView>(objdbmlEmployeeLoginView);
                        // Convert.ToDateTime turns the view's Date into the DateTime the helper
                        // sends to the procedure; a null Date converts to DateTime.MinValue.
                        objreturndbmlEmployeeView.objdbmlDailyWorkEntry = DailyWorkEntryGetByEmpIdDate(
                            objdbmlEmployeeLoginView.FirstOrDefault().EmployeeId, Convert.ToDateTime(objdbmlEmployeeLoginView.ElementAt(0).Date), secuinfo);
                        // An entry already exists for the date. Its detail views are loaded for
                        // the first entry only, and nothing is written.
                        if (objreturndbmlEmployeeView.objdbmlDailyWorkEntry != null && objreturndbmlEmployeeView.objdbmlDailyWorkEntry.Count > 0)
                        {
                            objreturndbmlEmployeeView.objdbmlDailyWorkEntryDetailView =
                                new ObservableCollection<dbmlDailyWorkEntryDetailView>(maindb.dbmlDailyWorkEntryDetailViews.
                                Where(a => a.DailyWorkEntryId == objreturndbmlEmployeeView.objdbmlDailyWorkEntry.ElementAt(0).DailyWorkEntryId));
                        }
                        else
                        {
                            // No entry exists yet, so the insert runs on the shared con and trans,
                            // and the catch below can roll it back.
                            Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                            con = dbCommon.CreateConnection();
                            con.Open();
                            trans = con.BeginTransaction();
                            DbCommand cmd = null;

                            ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>();

                            // Only EmployeeId and InTime are set. DailyWorkEntryId 0 goes in as an
                            // input, and every other property is sent with whatever a new
                            // dbmlDailyWorkEntry holds.
                            objdbmlDailyWorkEntry.Add(new dbmlDailyWorkEntry
                            {
                                DailyWorkEntryId = 0,
                                EmployeeId = objdbmlEmployeeLoginView.ElementAt(0).EmployeeId,
                                InTime=DateTime.Now
                            });

                            foreach (dbmlDailyWorkEntry obj in objdbmlDailyWorkEntry)
                            {
                                cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryInsert");
                                foreach (var PropInfoCol in obj.GetType().GetProperties())
                                {
                                    string strcolname = PropInfoCol.Name;
                                    {
                                        // Properties whose names start with "ZZ" in any case, or
                                        // equal "DUMMY", are not procedure parameters. The
                                        // Substring(0, 2) test needs each property name to have at
                                        // least two characters; a shorter name throws and fails
                                        // the call with 99.
                                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                                        {
                                            if (PropInfoCol.Name == "UpdateId")
                                            {
                                                // UpdateId is taken from secuinfo.UserId instead of
                                                // the entity, so the stored audit id is always the
                                                // caller's.
                                                dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                            }
                                            else
                                            {
                                                DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                                // Each remaining property becomes an input parameter
                                                // named after it. The procedure must declare a
                                                // parameter for each such property, and the order
                                                // GetProperties returns does not matter because
                                                // parameters bind by name.
                                                dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                            }
                                        }
                                    }
                                }
                                // IdOut is declared as an Int32 output. SqlDatabase puts an @ in
                                // front of parameter names, which is why the value is read back as
                                // "@IdOut".
                                dbCommon.AddOutParameter(cmd, "IdOut", DbType.Int32, 0);
                                dbCommon.ExecuteNonQuery(cmd, trans);
                                int idOut = (int)dbCommon.GetParameterValue(cmd, "@IdOut");
                            }
                            // The commit comes before the re-read because
                            // DailyWorkEntryGetByEmpIdDate opens its own connection rather than
                            // using trans, and it must find the new row.
                            trans.Commit();
                            con.Close();
                          
                            objreturndbmlEmployeeView.objdbmlDailyWorkEntry = DailyWorkEntryGetByEmpIdDate(
                                objdbmlEmployeeLoginView.ElementAt(0).EmployeeId, Convert.ToDateTime(objdbmlEmployeeLoginView.ElementAt(0).Date), secuinfo);
                        }
                    }
                    else
                    {
                        objreturndbmlEmployeeView.objdbmlStatus.StatusId = 2;
                        objreturndbmlEmployeeView.objdbmlStatus.Status = "Invalid password!";
                    }
                }
                else
                {
                    objreturndbmlEmployeeView.objdbmlStatus.StatusId = 3;
                    objreturndbmlEmployeeView.objdbmlStatus.Status = "User does not exist!";
                }
            }
            catch (Exception ex)
            {
                // A committed or rolled-back SqlTransaction reports a null Connection. The
                // rollback is therefore skipped when the failure came after Commit, for example in
                // the re-read.
                if (trans != null && trans.Connection != null)
                {
                    trans.Rollback();
                }
                if (con != null)
                    con.Close();
                objreturndbmlEmployeeView.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployeeView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployeeView;
        }
        /// <summary>
        /// Lists all clients through the LINQ to SQL context; an empty table is reported as
        /// StatusId 2 with a message, not as an empty success.
        /// </summary>
        public returndbmlClient ClientGetAll(SecurityInfo secuinfo)
        {
            returndbmlClient objreturndbmlClient = new returndbmlClient();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                List<dbmlClient> objdbmlClient = maindb.dbmlClients.ToList();
                if (objdbmlClient != null && objdbmlClient.Count > 0)
                {
                    objreturndbmlClient.objdbmlClient = new ObservableCollection<dbmlClient>(objdbmlClient);
                    objreturndbmlClient.objdbmlStatus.StatusId = 1;
                }
                else
                {
                    objreturndbmlClient.objdbmlStatus.StatusId = 2;
                    objreturndbmlClient.objdbmlStatus.Status = "Client not exist!";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlClient.objdbmlStatus.StatusId = 99;
                objreturndbmlClient.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlClient;
        }
        /// <summary>
        /// Returns the projects whose ClientId equals intClientId; LINQ to SQL turns the filter
        /// into SQL. No matching project gives StatusId 2.
        /// </summary>
        public returndbmlProject ProjectGetByClientId(int intClientId, SecurityInfo secuinfo)
        {
            returndbmlProject objreturndbmlProject = new returndbmlProject();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                List<dbmlProject> objdbmlProject = maindb.dbmlProjects.Where(a=>a.ClientId==intClientId).ToList();
                if (objdbmlProject != null && objdbmlProject.Count > 0)
                {
                    objreturndbmlProject.objdbmlProject = new ObservableCollection<dbmlProject>(objdbmlProject);
                    objreturndbmlProject.objdbmlStatus.StatusId = 1;
                }
                else
                {
                    objreturndbmlProject.objdbmlStatus.StatusId = 2;
                    objreturndbmlProject.objdbmlStatus.Status = "Project not exist!";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlProject.objdbmlStatus.StatusId = 99;
                objreturndbmlProject.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlProject;
        }
        /// <summary>
        /// Filters properties by their PropertyType text with an equality that the database
        /// evaluates, so matching follows the column's collation. No match gives StatusId 2.
        /// </summary>
        public returndbmlProperty PropertyGetByPropertyType(string strPropertyType, SecurityInfo secuinfo)
        {
            returndbmlProperty objreturndbmlProperty = new returndbmlProperty();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                List<dbmlProperty> objdbmlProperty = maindb.dbmlProperties.Where(a=>a.PropertyType==strPropertyType).ToList();
                if (objdbmlProperty != null && objdbmlProperty.Count > 0)
                {
                    objreturndbmlProperty.objdbmlProperty = new ObservableCollection<dbmlProperty>(objdbmlProperty);
                    objreturndbmlProperty.objdbmlStatus.StatusId = 1;
                }
                else
                {
                    objreturndbmlProperty.objdbmlStatus.StatusId = 2;
                    objreturndbmlProperty.objdbmlStatus.Status = "Property not exist!";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlProperty.objdbmlStatus.StatusId = 99;
                objreturndbmlProperty.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlProperty;
        }

        /// <summary>
        /// Performs the same kind of lookup by a numeric type id through a stored procedure. Unlike
        /// the LINQ-based readers, an empty result still returns StatusId 1 with an empty
        /// collection.
        /// </summary>
        public returndbmlProperty PropertyGetByPropertyTypeId(int PropertyTypeId, SecurityInfo secuinfo)
        {
            returndbmlProperty objreturndbmlProperty = new returndbmlProperty();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[PropertyGetByPropertyTypeId]", PropertyTypeId);
                dbCommon.LoadDataSet(cmd, ds, "Property");

                ObservableCollection<dbmlProperty> objdbmlProperty = new ObservableCollection<dbmlProperty>(
                    ds.Tables["Property"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlProperty>(dRow); })
                    );

                objreturndbmlProperty.objdbmlProperty = objdbmlProperty;
                objreturndbmlProperty.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlProperty.objdbmlStatus.StatusId = 99;
                objreturndbmlProperty.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlProperty;
        }

        /// <summary>
        /// Reads every employee through the procedure and maps the rows to dbmlEmployeeView.
        /// EmployeeInsert, EmployeeUpdate and EmployeeDelete call it after committing, to return
        /// the refreshed list.
        /// </summary>
        public returndbmlEmployee EmployeeGetAll(SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeGetAll]");
                dbCommon.LoadDataSet(cmd, ds, "Employee");

                ObservableCollection<dbmlEmployeeView> objdbmlEmployeeView = new ObservableCollection<dbmlEmployeeView>(
                ds.Tables["Employee"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlEmployeeView>(dRow); })
                );

                objreturndbmlEmployee.objdbmlEmployeeView = objdbmlEmployeeView;
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Passes the name, code and active-status filter by position, so the argument order must
        /// match the search procedure's parameters. How an empty name or code is treated is decided
        /// inside the procedure.
        /// </summary>
        public returndbmlEmployee EmployeeSearch(string EmployeeName, String EmployeeCode, int ActiveStatus, SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeSearch]", EmployeeName, EmployeeCode, ActiveStatus);
                dbCommon.LoadDataSet(cmd, ds, "Employee");

                ObservableCollection<dbmlEmployeeView> objdbmlEmployeeView = new ObservableCollection<dbmlEmployeeView>(
                ds.Tables["Employee"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlEmployeeView>(dRow); })
                );

                objreturndbmlEmployee.objdbmlEmployeeView = objdbmlEmployeeView;
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// The Boolean is the procedure's only positional argument. DailyThumbEntryImport runs the
        /// same procedure with true to choose which employees get attendance rows.
        /// </summary>
        public returndbmlEmployee EmployeeGetByActiveStatus(Boolean blnStatus, SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeGetByActiveStatus]", blnStatus);
                dbCommon.LoadDataSet(cmd, ds, "Employee");

                ObservableCollection<dbmlEmployeeView> objdbmlEmployeeView = new ObservableCollection<dbmlEmployeeView>(
                ds.Tables["Employee"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlEmployeeView>(dRow); })
                );

                objreturndbmlEmployee.objdbmlEmployeeView = objdbmlEmployeeView;
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Creates an employee from a dbmlEmployeeView in one transaction, then returns the whole
        /// employee list re-read after the commit.
        /// </summary>
        public returndbmlEmployee EmployeeInsert(dbmlEmployeeView objdbmlEmployeeView, SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeInsert]");

                // The client's Password is replaced by the hash of the NewEmployeePassword app
                // setting. Each new employee therefore starts with that configured password and
                // can change it through UserEditPassword.
                string strHasspwd = Cryptographer.CreateHash("eDailyWorkEntry", System.Configuration.ConfigurationManager.AppSettings["NewEmployeePassword"]);
                foreach (var PropInfoCol in objdbmlEmployeeView.GetType().GetProperties())
                {
                    string strcolname = PropInfoCol.Name;
                    {
                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                        {
                            if (PropInfoCol.Name == "UpdateId")
                            {
                                dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                            }
                            else if (PropInfoCol.Name == "Password")
                            {
                                dbCommon.AddInParameter(cmd, "Password", DbType.String, strHasspwd);
                            }
                            else if (PropInfoCol.Name == "DOJ")
                            {
                                // DOJ, DOB and EndDate go to the procedure as the strings held in
                                // ZZDOJ, ZZDOB and ZZEndDate, not as the date properties, so the
                                // procedure parses their text format. The ZZ properties themselves
                                // are skipped by the name filter.
                                dbCommon.AddInParameter(cmd, "DOJ", DbType.String, objdbmlEmployeeView.ZZDOJ);
                            }
                            else if (PropInfoCol.Name == "DOB")
                            {
                                dbCommon.AddInParameter(cmd, "DOB", DbType.String, objdbmlEmployeeView.ZZDOB);
                            }
                            else if (PropInfoCol.Name == "EndDate")
                            {
                                dbCommon.AddInParameter(cmd, "EndDate", DbType.String, objdbmlEmployeeView.ZZEndDate);
                            }
                            else
                            {
                                DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(objdbmlEmployeeView, null));
                            }
                        }
                    }
                }
                // The insert runs inside trans. A failure here, or while building parameters, is
                // rolled back in the catch.
                dbCommon.ExecuteNonQuery(cmd, trans);
                trans.Commit();
                con.Close();
                // EmployeeGetAll runs after the commit on its own connection and replaces the
                // reply object. StatusId is then set to 1, so an error inside that read shows only
                // in its Status text and in the missing list.
                objreturndbmlEmployee = EmployeeGetAll(secuinfo);
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                // The guard skips the rollback when trans has already been committed and so no
                // longer has a Connection.
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Updates an employee with the same parameter building as EmployeeInsert, except that
        /// Password is not special-cased. Whatever value the view's Password holds is passed to the
        /// procedure unchanged.
        /// </summary>
        public returndbmlEmployee EmployeeUpdate(dbmlEmployeeView objdbmlEmployeeView, SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeUpdate]");

                foreach (var PropInfoCol in objdbmlEmployeeView.GetType().GetProperties())
                {
                    string strcolname = PropInfoCol.Name;
                    {
                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                        {
                            if (PropInfoCol.Name == "UpdateId")
                            {
                                dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                            }
                            else if (PropInfoCol.Name == "DOJ")
                            {
                                // Dates are again sent as the ZZ string copies, so the update
                                // procedure must parse the same text format as the insert
                                // procedure.
                                dbCommon.AddInParameter(cmd, "DOJ", DbType.String, objdbmlEmployeeView.ZZDOJ);
                            }
                            else if (PropInfoCol.Name == "DOB")
                            {
                                dbCommon.AddInParameter(cmd, "DOB", DbType.String, objdbmlEmployeeView.ZZDOB);
                            }
                            else if (PropInfoCol.Name == "EndDate")
                            {
                                dbCommon.AddInParameter(cmd, "EndDate", DbType.String, objdbmlEmployeeView.ZZEndDate);
                            }
                            else
                            {
                                DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(objdbmlEmployeeView, null));
                            }
                        }
                    }
                }
                dbCommon.ExecuteNonQuery(cmd, trans);
                trans.Commit();
                con.Close();
                // The refreshed list is read after the commit and replaces the reply, with
                // StatusId forced to 1 as in EmployeeInsert.
                objreturndbmlEmployee = EmployeeGetAll(secuinfo);
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Deletes an employee by id in a transaction and returns the refreshed list. The
        /// connection is closed in finally rather than in the try and catch.
        /// </summary>
        public returndbmlEmployee EmployeeDelete(int EmployeeId, SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeDelete]", EmployeeId);

                dbCommon.ExecuteNonQuery(cmd, trans);

                trans.Commit();

                // EmployeeGetAll runs after Commit but before the finally closes con; it uses its
                // own connection, so it sees the committed delete.
                objreturndbmlEmployee = EmployeeGetAll(secuinfo);
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            finally
            {
                con.Close();
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Lists all designations through the data context; an empty table gives StatusId 2 with a
        /// message.
        /// </summary>
        public returndbmlDesignation DesignationGetAll(SecurityInfo secuinfo)
        {
            returndbmlDesignation objreturndbmlDesignation = new returndbmlDesignation();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                List<dbmlDesignation> objdbmlDesignation = maindb.dbmlDesignations.ToList();
                if (objdbmlDesignation != null && objdbmlDesignation.Count > 0)
                {
                    objreturndbmlDesignation.objdbmlDesignation = new ObservableCollection<dbmlDesignation>(objdbmlDesignation);
                    objreturndbmlDesignation.objdbmlStatus.StatusId = 1;
                }
                else
                {
                    objreturndbmlDesignation.objdbmlStatus.StatusId = 2;
                    objreturndbmlDesignation.objdbmlStatus.Status = "Employee not exist!";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlDesignation.objdbmlStatus.StatusId = 99;
                objreturndbmlDesignation.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDesignation;
        }

        /// <summary>
        /// The call takes no arguments, so the procedure itself decides which employees count as
        /// having a birthday today.
        /// </summary>
        public returndbmlEmployee EmployeeGetTodayBirthEmployee(SecurityInfo secuinfo)
        {
            returndbmlEmployee objreturndbmlEmployee = new returndbmlEmployee();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeGetTodayBirthEmployee]");
                dbCommon.LoadDataSet(cmd, ds, "Employee");

                ObservableCollection<dbmlEmployeeView> objdbmlEmployeeView = new ObservableCollection<dbmlEmployeeView>(
                ds.Tables["Employee"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlEmployeeView>(dRow); })
                );

                objreturndbmlEmployee.objdbmlEmployeeView = objdbmlEmployeeView;
                objreturndbmlEmployee.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlEmployee.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployee.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployee;
        }

        /// <summary>
        /// Reads an employee's daily work entries for a date and maps table DailyWorkEntry to
        /// dbmlDailyWorkEntry. It has no try/catch of its own, so a failure propagates into the
        /// calling method's catch and becomes StatusId 99 there.
        /// </summary>
        private ObservableCollection<dbmlDailyWorkEntry> DailyWorkEntryGetByEmpIdDate(int intEmpId, DateTime dateTime, SecurityInfo secuinfo)
        {
            DataSet dsDailyWorkEntry = new DataSet();
            Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
            DbCommand cmd = null;

            cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryGetByEmpIdDate", intEmpId, dateTime);
            dbCommon.LoadDataSet(cmd, dsDailyWorkEntry, "DailyWorkEntry");

            ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>(
            dsDailyWorkEntry.Tables["DailyWorkEntry"].AsEnumerable()
            .Select(dRow => { return ConvertTableToListNew<dbmlDailyWorkEntry>(dRow); })
            );
            return objdbmlDailyWorkEntry;
        }
        /// <summary>
        /// Inserts every detail in the collection in one transaction and returns the view row of
        /// the last detail inserted.
        /// </summary>
        public returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailInsert(ObservableCollection<dbmlDailyWorkEntryDetail> objdbmlDailyWorkEntryDetail, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntryDetailView objreturndbmlDailyWorkEntryDetailView = new returndbmlDailyWorkEntryDetailView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;
                // IDOut is overwritten on each pass and ends with the id of the last insert;
                // inserting three details that receive ids 41, 42 and 43 returns only the view for
                // 43. An empty collection runs no insert and queries id 0.
                int IDOut = 0;
                foreach (dbmlDailyWorkEntryDetail obj in objdbmlDailyWorkEntryDetail)
                {
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailInsert");
                    foreach (var PropInfoCol in obj.GetType().GetProperties())
                    {
                        string strcolname = PropInfoCol.Name;
                        {
                            // Uses the same name filter as the other writers: ZZ-prefixed and
                            // DUMMY properties are skipped, and every name must be at least two
                            // characters long.
                            if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                            {
                                if (PropInfoCol.Name == "UpdateId")
                                {
                                    // The audit id again comes from the caller's secuinfo.UserId,
                                    // overriding any UpdateId on the detail.
                                    dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                }
                                else
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                }
                            }
                        }
                    }
                    dbCommon.AddOutParameter(cmd, "IdOut", DbType.Int32, 0);
                    dbCommon.ExecuteNonQuery(cmd,trans);
                    // The unboxing cast needs the procedure to set IdOut. A DBNull output throws
                    // InvalidCastException, and the whole batch is rolled back.
                    IDOut = (int)dbCommon.GetParameterValue(cmd, "@IdOut");
                }
                trans.Commit();
                con.Close();
                // A new data context reads after the commit, so the query sees the committed rows.
                // The ObservableCollection constructor runs the query immediately, inside the try.
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                objreturndbmlDailyWorkEntryDetailView.objdbmlDailyWorkEntryDetailView =
                    new ObservableCollection<dbmlDailyWorkEntryDetailView>(maindb.dbmlDailyWorkEntryDetailViews.
                    Where(a => a.DailyWorkEntryDetailId == IDOut));
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntryDetailView;
        }
        /// <summary>
        /// Updates every detail in the collection in one transaction and returns the view of the
        /// first item only.
        /// </summary>
        public returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailEdit(ObservableCollection<dbmlDailyWorkEntryDetail> objdbmlDailyWorkEntryDetail, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntryDetailView objreturndbmlDailyWorkEntryDetailView = new returndbmlDailyWorkEntryDetailView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;

                // The id is taken from the first item before any update. An empty collection makes
                // FirstOrDefault return null, the property access throws, and the catch rolls back
                // the newly opened transaction and reports 99.
                int intDailyWorkEntryDetailId = Convert.ToInt32(objdbmlDailyWorkEntryDetail.FirstOrDefault().DailyWorkEntryDetailId);

                foreach (dbmlDailyWorkEntryDetail obj in objdbmlDailyWorkEntryDetail)
                {
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailUpdate");

                    foreach (var PropInfoCol in obj.GetType().GetProperties())
                    {
                        string strcolname = PropInfoCol.Name;
                        {
                            if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                            {
                                if (PropInfoCol.Name == "UpdateId")
                                {
                                    dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                }
                                else
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                }
                            }
                        }
                    }
                    dbCommon.ExecuteNonQuery(cmd,trans);
                }
                trans.Commit();
                con.Close();
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                objreturndbmlDailyWorkEntryDetailView.objdbmlDailyWorkEntryDetailView =
                    new ObservableCollection<dbmlDailyWorkEntryDetailView>(maindb.dbmlDailyWorkEntryDetailViews.
                    Where(a=>a.DailyWorkEntryDetailId==intDailyWorkEntryDetailId));
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntryDetailView;
        }
        /// <summary>
        /// Sets the end time of one detail. The row is read through LINQ to SQL, and of its
        /// properties only DailyWorkEntryDetailId, ToTime, UpdateId and UpdateDate become
        /// parameters, so the procedure receives at most these four.
        /// </summary>
        public returndbmlDailyWorkEntryDetailView DailyWorkEntryDetailEndTimeEdit(int intDailyWorkEntryDetail, DateTime? EndTime, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntryDetailView objreturndbmlDailyWorkEntryDetailView = new returndbmlDailyWorkEntryDetailView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                // The row is loaded on the data context's own connection, outside trans. If no
                // detail has that id, the loop body never runs, nothing is updated, and the reply
                // still has StatusId 1 with an empty list.
                foreach (dbmlDailyWorkEntryDetail obj in new ObservableCollection<dbmlDailyWorkEntryDetail>(maindb.dbmlDailyWorkEntryDetails.Where(a => a.DailyWorkEntryDetailId == intDailyWorkEntryDetail)))
                {
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailToTimeUpdate");
                    foreach (var PropInfoCol in obj.GetType().GetProperties())
                    {
                        string strcolname = PropInfoCol.Name;
                        {
                            if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                            {
                                if (PropInfoCol.Name == "DailyWorkEntryDetailId")
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                }

                                if (PropInfoCol.Name == "ToTime")
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    // ToTime takes its value from the EndTime argument instead of
                                    // the loaded row. Its DbType still comes from the property's
                                    // type; for a DateTime? property that is DbType.DateTime.
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, EndTime);
                                }
                                if (PropInfoCol.Name == "UpdateId")
                                {
                                    dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                }

                                if (PropInfoCol.Name == "UpdateDate")
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    // UpdateDate is set to the web server's local time, not to the
                                    // value in the row or the database clock.
                                    dbCommon.AddInParameter(cmd, "UpdateDate", SendDataType, DateTime.Now);
                                }
                            }
                        }
                    }
                    dbCommon.ExecuteNonQuery(cmd,trans);
                }
                trans.Commit();
                con.Close();
                // The context that loaded the row also reads the refreshed view, after Commit.
                objreturndbmlDailyWorkEntryDetailView.objdbmlDailyWorkEntryDetailView =
                    new ObservableCollection<dbmlDailyWorkEntryDetailView>(maindb.dbmlDailyWorkEntryDetailViews.
                    Where(a => a.DailyWorkEntryDetailId == intDailyWorkEntryDetail));
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntryDetailView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntryDetailView;
        }
        /// <summary>
        /// Returns the detail rows with the given id; an unknown id gives an empty collection with
        /// StatusId 1. The query runs when the ObservableCollection constructor enumerates it,
        /// which keeps database errors inside the try.
        /// </summary>
        public returndbmlDailyWorkEntryDetail DailyWorkEntryDetailGetByDailyWorkEntryDetailId(int intDailyWorkEntryDetailId, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntryDetail objreturndbmlDailyWorkEntryDetail = new returndbmlDailyWorkEntryDetail();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                objreturndbmlDailyWorkEntryDetail.objdbmlDailyWorkEntryDetail =
                    new ObservableCollection<dbmlDailyWorkEntryDetail>(maindb.dbmlDailyWorkEntryDetails.
                    Where(a => a.DailyWorkEntryDetailId == intDailyWorkEntryDetailId));
                objreturndbmlDailyWorkEntryDetail.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlDailyWorkEntryDetail.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntryDetail.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntryDetail;
        }
        /// <summary>
        /// Deletes one detail by id in a transaction. Success is reported without reading the
        /// affected-row count, and the connection is closed in finally.
        /// </summary>
        public returndbmlStatus DailyWorkEntryDetailDeleteById(int intDailyWorkEntryDetailId, SecurityInfo secuinfo)
        {
            returndbmlStatus objreturndbmlStatus = new returndbmlStatus();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;
                cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailDelete", intDailyWorkEntryDetailId);
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                objreturndbmlStatus.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                objreturndbmlStatus.objdbmlStatus.StatusId = 99;
                objreturndbmlStatus.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            finally
            {
                con.Close();
            }
            return objreturndbmlStatus;
        }
        /// <summary>
        /// Updates each daily work entry in the collection in one transaction and returns the first
        /// entry as re-read from the table.
        /// </summary>
        public returndbmlDailyWorkEntry DailyWorkEntryEdit(ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntry objreturndbmlDailyWorkEntry = new returndbmlDailyWorkEntry();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;
                // An empty collection fails here with a null dereference before any update, and
                // the catch rolls back and reports 99.
                int intDailyWorkEntryId = Convert.ToInt32(objdbmlDailyWorkEntry.FirstOrDefault().DailyWorkEntryId);
                foreach (dbmlDailyWorkEntry obj in objdbmlDailyWorkEntry)
                {
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryUpdate");
                    foreach (var PropInfoCol in obj.GetType().GetProperties())
                    {
                        string strcolname = PropInfoCol.Name;
                        {
                            // EmployeeId is left out as well. The update procedure's parameter
                            // list is therefore the insert's list minus EmployeeId, and an entry's
                            // employee is not sent on update.
                            if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq")&&(strcolname != "EmployeeId"))
                            {
                                if (PropInfoCol.Name == "UpdateId")
                                {
                                    dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                }
                                else
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                }
                            }
                        }
                    }
                    dbCommon.ExecuteNonQuery(cmd,trans);
                }
                trans.Commit();
                con.Close();
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                // Only the first item's id is re-read, so when several entries are edited the
                // reply shows just one of them.
                objreturndbmlDailyWorkEntry.objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>(maindb.dbmlDailyWorkEntries.
                    Where(a=>a.DailyWorkEntryId==intDailyWorkEntryId));
                objreturndbmlDailyWorkEntry.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyWorkEntry.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntry.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntry;
        }
        /// <summary>
        /// Inserts each entry in one transaction. As in DailyWorkEntryDetailInsert, IDOut keeps
        /// only the last new id, so the reply holds just the last inserted entry, or queries id 0
        /// when the input is empty.
        /// </summary>
        public returndbmlDailyWorkEntry DailyWorkEntryInsert(ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry, SecurityInfo secuinfo)
        {
            returndbmlDailyWorkEntry objreturndbmlDailyWorkEntry = new returndbmlDailyWorkEntry();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;
                int IDOut = 0;
                foreach (dbmlDailyWorkEntry obj in objdbmlDailyWorkEntry)
                {
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryInsert");
                    foreach (var PropInfoCol in obj.GetType().GetProperties())
                    {
                        string strcolname = PropInfoCol.Name;
                        {
                            if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                            {
                                if (PropInfoCol.Name == "UpdateId")
                                {
                                    dbCommon.AddInParameter(cmd, "UpdateId", DbType.Int32, secuinfo.UserId);
                                }
                                else
                                {
                                    DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                    dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(obj, null));
                                }
                            }
                        }
                    }
                    dbCommon.AddOutParameter(cmd, "IdOut", DbType.Int32, 0);
                    dbCommon.ExecuteNonQuery(cmd,trans);
                    IDOut = (int)dbCommon.GetParameterValue(cmd, "@IdOut");
                }
                trans.Commit();
                con.Close();
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                objreturndbmlDailyWorkEntry.objdbmlDailyWorkEntry= new ObservableCollection<dbmlDailyWorkEntry>(maindb.dbmlDailyWorkEntries.
                    Where(a=>a.DailyWorkEntryId==IDOut));
                objreturndbmlDailyWorkEntry.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyWorkEntry.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyWorkEntry.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyWorkEntry;
        }
      
        /// <summary>
        /// Returns an employee's work entry and detail rows for a date, after checking through the
        /// login view that the employee id exists. An unknown id yields StatusId 2.
        /// </summary>
        public returndbmlEmployeeView DailyWorkEntryGetByCurrentDateEmployeeId(int intEmployeeId, String dtCurrentDate, SecurityInfo secuinfo)
        {
            returndbmlEmployeeView objreturndbmlEmployeeView = new returndbmlEmployeeView();
            try
            {
                MainDataClassesDataContext maindb = new MainDataClassesDataContext(GF.StrSetConnection(secuinfo));
                List<dbmlEmployeeLoginView> objdbmlEmployeeLoginView = maindb.dbmlEmployeeLoginViews.Where(a => a.EmployeeId == intEmployeeId).ToList();
                if (objdbmlEmployeeLoginView != null && objdbmlEmployeeLoginView.Count > 0)
                {
                    DataSet dsDailyWorkEntry = new DataSet();
                    Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                    DbCommand cmd = null;

                    // This is the procedure DailyWorkEntryGetByEmpIdDate uses; here it receives
                    // the date as the caller's string.
                    cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryGetByEmpIdDate", intEmployeeId, dtCurrentDate);
                    // With two table names, the result sets are mapped in order. The first becomes
                    // DailyWorkEntry and the second DailyWorkEntryDetail, so the procedure must
                    // return entries first and details second.
                    dbCommon.LoadDataSet(cmd, dsDailyWorkEntry, "DailyWorkEntry", "DailyWorkEntryDetail");

                    ObservableCollection<dbmlDailyWorkEntry> objdbmlDailyWorkEntry = new ObservableCollection<dbmlDailyWorkEntry>(
                        dsDailyWorkEntry.Tables["DailyWorkEntry"].AsEnumerable()
                        .Select(dRow => { return ConvertTableToListNew<dbmlDailyWorkEntry>(dRow); })
                        );

                    objreturndbmlEmployeeView.objdbmlDailyWorkEntry = objdbmlDailyWorkEntry;

                    // If the procedure returns only one result set, no DailyWorkEntryDetail table
                    // exists, the lookup yields null, and AsEnumerable throws, giving StatusId 99.
                    ObservableCollection<dbmlDailyWorkEntryDetailView> objdbmlDailyWorkEntryDetailView = new ObservableCollection<dbmlDailyWorkEntryDetailView>(
                    dsDailyWorkEntry.Tables["DailyWorkEntryDetail"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlDailyWorkEntryDetailView>(dRow); })
                    );

                    objreturndbmlEmployeeView.objdbmlDailyWorkEntryDetailView = objdbmlDailyWorkEntryDetailView;
                    objreturndbmlEmployeeView.objdbmlStatus.StatusId = 1;
                }
                else
                {
                    objreturndbmlEmployeeView.objdbmlStatus.StatusId = 2;
                    objreturndbmlEmployeeView.objdbmlStatus.Status = "Invalid password!";
                }
            }
            catch (Exception ex)
            {
                objreturndbmlEmployeeView.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployeeView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployeeView;
        }
        /// <summary>
        /// Builds the same kind of reply as DailyWorkEntryGetByCurrentDateEmployeeId entirely from
        /// stored procedures: the employee view, then the entries through
        /// DailyWorkEntryGetByEmpIdDate, then the detail views. The employee view and detail views
        /// share one DataSet under different table names.
        /// </summary>
        public returndbmlEmployeeView DailyWorkEntryGetByCurrentDateEmployeeIdNew(int intEmployeeId, String dtCurrentDate, SecurityInfo secuinfo)
        {
            returndbmlEmployeeView objreturndbmlEmployeeView = new returndbmlEmployeeView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("Master.EmployeeViewGetByEmployeeId", intEmployeeId);
                dbCommon.LoadDataSet(cmd, ds, "EmployeeView");

                ObservableCollection<dbmlEmployeeLoginView> objdbmlEmployeeLoginView = new ObservableCollection<dbmlEmployeeLoginView>(
                ds.Tables["EmployeeView"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlEmployeeLoginView>(dRow); })
                );

                objreturndbmlEmployeeView.objdbmlEmployeeLoginView = objdbmlEmployeeLoginView;

                // An unknown employee id leaves the collection empty, so FirstOrDefault returns
                // null and this line throws, giving StatusId 99 instead of the other method's 2.
                // Convert.ToDateTime parses dtCurrentDate with the server's current culture, so
                // day-first and month-first texts of the same day parse differently depending on
                // that culture.
                objreturndbmlEmployeeView.objdbmlDailyWorkEntry = DailyWorkEntryGetByEmpIdDate(
                                objreturndbmlEmployeeView.objdbmlEmployeeLoginView.FirstOrDefault().EmployeeId, Convert.ToDateTime(dtCurrentDate), secuinfo);

                cmd = null;

                cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailViewGetDailyWorkEntryId", intEmployeeId, dtCurrentDate);
                // Loading into the same ds adds a second table beside EmployeeView; the distinct
                // table name keeps the two result sets apart.
                dbCommon.LoadDataSet(cmd, ds, "DailyWorkEntryDetailView");

                ObservableCollection<dbmlDailyWorkEntryDetailView> objdbmlDailyWorkEntryDetailView = new ObservableCollection<dbmlDailyWorkEntryDetailView>(
                ds.Tables["DailyWorkEntryDetailView"].AsEnumerable()
                .Select(dRow => { return ConvertTableToListNew<dbmlDailyWorkEntryDetailView>(dRow); })
                );

                objreturndbmlEmployeeView.objdbmlDailyWorkEntryDetailView = objdbmlDailyWorkEntryDetailView;
                objreturndbmlEmployeeView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlEmployeeView.objdbmlStatus.StatusId = 99;
                objreturndbmlEmployeeView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlEmployeeView;
        }
    /// <summary>
    /// Deletes a daily work entry together with its details in one transaction. The details are
    /// listed first and each is deleted with the procedure DailyWorkEntryDetailDeleteById uses. The
    /// entry goes last, so any failed delete rolls back all of them.
    /// </summary>
    public returndbmlStatus DailyWorkEntryDelete(int intDailyWorkEntryId, SecurityInfo secuinfo)
        {
            returndbmlStatus objreturndbmlStatus = new returndbmlStatus();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyWorkEntryDetailViewGetByDailyWorkEntryId]", intDailyWorkEntryId);
                DataSet dsDailyWorkEntryDetailView = new DataSet();
                // This read is not given trans, so it runs on a separate connection before any
                // delete has happened.
                dbCommon.LoadDataSet(cmd, dsDailyWorkEntryDetailView, "DailyWorkEntryDetail");
                ObservableCollection<dbmlDailyWorkEntryDetailView> objdbmlDailyWorkEntryDetailView = new ObservableCollection<dbmlDailyWorkEntryDetailView>(
                    dsDailyWorkEntryDetailView.Tables["DailyWorkEntryDetail"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlDailyWorkEntryDetailView>(dRow); })
                    );

                if (objdbmlDailyWorkEntryDetailView.Count > 0)
                {
                    foreach (dbmlDailyWorkEntryDetailView objDetailView in objdbmlDailyWorkEntryDetailView)
                    {
                        cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryDetailDelete", objDetailView.DailyWorkEntryDetailId);
                        dbCommon.ExecuteNonQuery(cmd,trans);
                    }
                }

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyWorkEntryDelete]", intDailyWorkEntryId);
                dbCommon.ExecuteNonQuery(cmd,trans);
                // The commit comes only after the parent delete, so a half-deleted entry, with
                // details gone but the entry still present, is never committed.
                trans.Commit();
                objreturndbmlStatus.objdbmlStatus.StatusId = 1;
                objreturndbmlStatus.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                objreturndbmlStatus.objdbmlStatus.StatusId = 99;
                objreturndbmlStatus.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            finally
            {
                con.Close();
            }
            return objreturndbmlStatus;
        }
    /// <summary>
    /// Runs the detail report procedure with six positional filters in the order shown. ClientId
    /// and ProjectId are passed as strings, so the procedure decides how an empty string is
    /// treated.
    /// </summary>
    public returndbmlrptDailyWorkEntryDetail DailyWorkEntryDetailReport(int EmployeeId, DateTime FromDate, DateTime ToDate, string WorkType, string ClientId, string ProjectId, SecurityInfo secuinfo)
        {
            returndbmlrptDailyWorkEntryDetail objreturndbmlrptDailyWorkEntryDetail = new returndbmlrptDailyWorkEntryDetail();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("Transaction.GetrptDailyWorkEntryDetail", EmployeeId, FromDate, ToDate, WorkType, ClientId, ProjectId);
                dbCommon.LoadDataSet(cmd, ds, "DailyWorkEntryDetailReport");

                ObservableCollection<dbmlrptDailyWorkEntryDetail> objdbmlrptDailyWorkEntryDetail = new ObservableCollection<dbmlrptDailyWorkEntryDetail>(
                    ds.Tables["DailyWorkEntryDetailReport"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlrptDailyWorkEntryDetail>(dRow); })
                    );
                objreturndbmlrptDailyWorkEntryDetail.objdbmlStatus.StatusId = 1;
                objreturndbmlrptDailyWorkEntryDetail.objdbmlrptDailyWorkEntryDetail = objdbmlrptDailyWorkEntryDetail;
            }
            catch (Exception ex)
            {
                objreturndbmlrptDailyWorkEntryDetail.objdbmlStatus.StatusId = 99;
                objreturndbmlrptDailyWorkEntryDetail.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlrptDailyWorkEntryDetail;
        }
    /// <summary>
    /// Produces the employee-wise office-time report for a date range given as strings. Rows map to
    /// dbmlrptDailyWorkEntryEmployeeWise with the usual reflection mapper.
    /// </summary>
    public returndbmlrptDailyWorkEntryEmployeeWise DailyWorkEntryOfficeTimeEmployeeWiseReport(int EmployeeId, string FromDate, string ToDate, SecurityInfo secuinfo)
        {
            returndbmlrptDailyWorkEntryEmployeeWise objreturndbmlrptDailyWorkEntryEmployeeWise = new returndbmlrptDailyWorkEntryEmployeeWise();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("Transaction.GetrptDailyWorkEntryEmpolyeeWise", EmployeeId, FromDate, ToDate);
                dbCommon.LoadDataSet(cmd, ds, "DailyWorkEntryReport");

                ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise> objdbmlrptDailyWorkEntryEmployeeWise = new ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise>(
                    ds.Tables["DailyWorkEntryReport"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlrptDailyWorkEntryEmployeeWise>(dRow); })
                    );
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.StatusId = 1;
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlrptDailyWorkEntryEmployeeWise = objdbmlrptDailyWorkEntryEmployeeWise;
            }
            catch (Exception ex)
            {
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.StatusId = 99;
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlrptDailyWorkEntryEmployeeWise;
        }
        /// <summary>
        /// Looks up an employee's entries for an in-time and returns them in the same row shape as
        /// the employee-wise report.
        /// </summary>
        public returndbmlrptDailyWorkEntryEmployeeWise DailyWorkEntryGetByEmployeeIdInTime(int EmployeeId, DateTime InDateTime,  SecurityInfo secuinfo)
        {
            returndbmlrptDailyWorkEntryEmployeeWise objreturndbmlrptDailyWorkEntryEmployeeWise = new returndbmlrptDailyWorkEntryEmployeeWise();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("Transaction.DailyWorkEntryGetByEmployeeIdInTime", EmployeeId, InDateTime);
                dbCommon.LoadDataSet(cmd, ds, "DailyWorkEntryReport");

                ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise> objdbmlrptDailyWorkEntryEmployeeWise = new ObservableCollection<dbmlrptDailyWorkEntryEmployeeWise>(
                    ds.Tables["DailyWorkEntryReport"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlrptDailyWorkEntryEmployeeWise>(dRow); })
                    );
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.StatusId = 1;
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlrptDailyWorkEntryEmployeeWise = objdbmlrptDailyWorkEntryEmployeeWise;
            }
            catch (Exception ex)
            {
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.StatusId = 99;
                objreturndbmlrptDailyWorkEntryEmployeeWise.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlrptDailyWorkEntryEmployeeWise;
        }
        #region DailyThumbEntry

        /// <summary>
        /// Returns how many thumb entries exist for a date, read from the first column of the first
        /// row the procedure returns.
        /// </summary>
        public returndbmlDailyThumbEntryCountCheck DailyThumbEntryCountCheckGetByEntryDate(String EntryDate, SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryCountCheck objreturndbmlDailyThumbEntryCountCheck = new returndbmlDailyThumbEntryCountCheck();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryCountCheckGetByEntryDate]", EntryDate);
                dbCommon.LoadDataSet(cmd, ds, "BaseThumbEntry");

                if (ds != null)
                {
                    if (ds.Tables.Count > 0)
                    {
                        // Zero rows set CountCheck to 0. A DBNull in the first cell makes
                        // Convert.ToInt32 throw InvalidCastException, and the reply becomes 99.
                        // With no result set at all, CountCheck keeps its initial value while the
                        // status is still 1.
                        if (ds.Tables[0].Rows.Count > 0)
                        {
                            objreturndbmlDailyThumbEntryCountCheck.CountCheck = Convert.ToInt32(ds.Tables[0].Rows[0][0]);
                        }
                        else
                        {
                            objreturndbmlDailyThumbEntryCountCheck.CountCheck = 0;
                        }
                    }
                }

                objreturndbmlDailyThumbEntryCountCheck.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlDailyThumbEntryCountCheck.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryCountCheck.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryCountCheck;
        }

        /// <summary>
        /// Lists all thumb entries for one date. DailyThumbEntryImport and
        /// DailyThumbEntryInTimeOutTimeUpdate return this list as their reply.
        /// </summary>
        public returndbmlDailyThumbEntryView DailyThumbEntryGetByEntryDate(String EntryDate, SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryView objreturndbmlDailyThumbEntryView = new returndbmlDailyThumbEntryView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryGetByEntryDate]", EntryDate);
                dbCommon.LoadDataSet(cmd, ds, "DailyThumbEntry");

                ObservableCollection<dbmlDailyThumbEntryView> objdbmlDailyThumbEntryView = new ObservableCollection<dbmlDailyThumbEntryView>(
                    ds.Tables["DailyThumbEntry"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlDailyThumbEntryView>(dRow); })
                    );

                objreturndbmlDailyThumbEntryView.objdbmlDailyThumbEntryView = objdbmlDailyThumbEntryView;

                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryView;
        }

        /// <summary>
        /// Narrows the same lookup to one employee, passing EntryDate and EmployeeId by position.
        /// </summary>
        public returndbmlDailyThumbEntryView DailyThumbEntryGetByEntryDateEmployeeId(String EntryDate, Int32 EmployeeId, SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryView objreturndbmlDailyThumbEntryView = new returndbmlDailyThumbEntryView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryGetByEntryDateEmployeeId]", EntryDate, EmployeeId);
                dbCommon.LoadDataSet(cmd, ds, "DailyThumbEntry");

                ObservableCollection<dbmlDailyThumbEntryView> objdbmlDailyThumbEntryView = new ObservableCollection<dbmlDailyThumbEntryView>(
                    ds.Tables["DailyThumbEntry"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlDailyThumbEntryView>(dRow); })
                    );

                objreturndbmlDailyThumbEntryView.objdbmlDailyThumbEntryView = objdbmlDailyThumbEntryView;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryView;
        }
        /// <summary>
        /// Returns one employee's thumb entries between two dates given as strings, with arguments
        /// in the order from, to, employee.
        /// </summary>
        public returndbmlDailyThumbEntryView DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeId(String FromEntryDate, String ToEntryDate, Int32 EmployeeId, SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryView objreturndbmlDailyThumbEntryView = new returndbmlDailyThumbEntryView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryGetByFromEntryDateToEntryDateEmployeeId]", FromEntryDate,ToEntryDate, EmployeeId);
                dbCommon.LoadDataSet(cmd, ds, "DailyThumbEntry");

                ObservableCollection<dbmlDailyThumbEntryView> objdbmlDailyThumbEntryView = new ObservableCollection<dbmlDailyThumbEntryView>(
                    ds.Tables["DailyThumbEntry"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlDailyThumbEntryView>(dRow); })
                    );

                objreturndbmlDailyThumbEntryView.objdbmlDailyThumbEntryView = objdbmlDailyThumbEntryView;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryView;
        }

        /// <summary>
        /// Builds one day's attendance rows from raw punches. Punches come from
        /// GetAttandanceFromDateTodate, active employees are matched to them by thumb code, and the
        /// rows are inserted in one transaction on the shared con and trans. The day's entries are
        /// then read back as the reply.
        /// </summary>
        public returndbmlDailyThumbEntryView DailyThumbEntryImport(string ImportDate,string strGenerate,SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryView objreturndbmlDailyThumbEntryView = new returndbmlDailyThumbEntryView();
            returndbmlBaseThumbEntry objreturndbmlBaseThumbEntry = new returndbmlBaseThumbEntry();
            try
            {
                 objreturndbmlBaseThumbEntry = GetAttandanceFromDateTodate(ImportDate, ImportDate);
                 // A failed punch read is raised as an exception, so the catch reports it as 99.
                 // Its Status text, which already holds a message and stack trace, becomes the new
                 // message.
                 if (objreturndbmlBaseThumbEntry.objdbmlStatus.StatusId == 99)
                     throw new Exception(objreturndbmlBaseThumbEntry.objdbmlStatus.Status);
                 // With no punches at all, nothing is written and the reply is StatusId 2, whether
                 // or not the date is a holiday.
                 if (objreturndbmlBaseThumbEntry.objdbmlBaseThumbEntry.Count > 0)
                 {
                     Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                     con = dbCommon.CreateConnection();
                     con.Open();
                     trans = con.BeginTransaction();
                     DbCommand cmd = null;

                     cmd = null;

                     // The existing-row count is read without trans, on its own connection.
                     cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryCountCheckGetByEntryDate]", ImportDate);
                     DataSet ds = new DataSet();
                     dbCommon.LoadDataSet(cmd, ds, "BaseThumbEntry");
                     if (ds != null && ds.Tables.Count > 0 && ds.Tables[0].Rows.Count>0)
                     {
                         if (Convert.ToInt32(ds.Tables[0].Rows[0][0]) > 0)
                         {
                             // Existing rows for the date are deleted only when the count is above
                             // zero and strGenerate is "REGENERATE" in any letter case. Any other
                             // value keeps them, and the inserts below still run. A null
                             // strGenerate throws here, but only when rows already exist.
                             if(strGenerate.ToUpper()=="REGENERATE")
                             {
                                 cmd = null;

                                 cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryDeleteByEntryDate]", ImportDate);
                                 dbCommon.ExecuteNonQuery(cmd, trans);
                             }                            
                         }
                     }

                     cmd = null;

                     // Only employees the procedure returns for active status true receive
                     // attendance rows.
                     bool blnStatus = true;
                     DataSet dsEmp = new DataSet();
                     cmd = dbCommon.GetStoredProcCommand("[Master].[EmployeeGetByActiveStatus]",blnStatus);
                     dbCommon.LoadDataSet(cmd, dsEmp, "Employee");

                     ObservableCollection<dbmlEmployee> objdbmlEmployee = new ObservableCollection<dbmlEmployee>(
                     dsEmp.Tables["Employee"].AsEnumerable()
                     .Select(dRow => { return ConvertTableToListNew<dbmlEmployee>(dRow); })
                     );


                     DataSet dsHoliday= new DataSet();
                     Boolean blnHoliday = false;
                     cmd = dbCommon.GetStoredProcCommand("[Master].[HolidayGetHolidayNameWithDayByEntryDate]", ImportDate);
                     dbCommon.LoadDataSet(cmd, dsHoliday, "Holiday");

                     // Only the first holiday row is examined. The date counts as a holiday when
                     // its Day is SUNDAY or its HolidayStatus is YES, both trimmed and compared in
                     // upper case.
                     if (dsHoliday != null && dsHoliday.Tables.Count > 0 && dsHoliday.Tables[0].Rows.Count > 0)
                     {
                         string strDay = Convert.ToString(dsHoliday.Tables[0].Rows[0]["Day"]);
                         string strHolidayStatus=Convert.ToString(dsHoliday.Tables[0].Rows[0]["HolidayStatus"]);
                         if (strDay.Trim().ToUpper() == "SUNDAY" || strHolidayStatus.Trim().ToUpper()=="YES")
                         {
                             blnHoliday = true;
                         }
                     }

                     if (objdbmlEmployee.Count > 0)
                     {
                         foreach (dbmlEmployee objEmp in objdbmlEmployee)
                         {
                             // Employees with an EmployeeId of 0 or below are skipped.
                             if (objEmp.EmployeeId > 0)
                             {
                                 string strEmployeeThumbCode = "";
                                 // A null thumb code becomes the empty string, so it can match
                                 // only a blank PayCode. Both sides are trimmed, so a code " 0042
                                 // " matches PayCode "0042".
                                 if (objEmp.EmployeeThumbCode != null)
                                 {
                                     strEmployeeThumbCode = Convert.ToString(objEmp.EmployeeThumbCode).Trim();
                                 }
                                 // A null PayCode on any punch makes Trim throw, and the whole
                                 // import rolls back.
                                 List<dbmlBaseThumbEntry> objdbmlBaseThumbEntry = objreturndbmlBaseThumbEntry.objdbmlBaseThumbEntry.Where(i => i.PayCode.Trim() == strEmployeeThumbCode).ToList();
                                 if (objdbmlBaseThumbEntry.Count > 0)
                                 {
                                     cmd = null;
                                     cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryInsert]");
                                     dbCommon.AddInParameter(cmd, "DailyThumbEntryKey", DbType.Int32, 0);
                                     dbCommon.AddInParameter(cmd, "EmployeeId", DbType.Int32, objEmp.EmployeeId);
                                     dbCommon.AddInParameter(cmd, "EntryDate", DbType.String, ImportDate);
                                     // Only the first matching punch supplies InStartTime and
                                     // OutEndTime, even if the employee has several punches that
                                     // day.
                                     dbCommon.AddInParameter(cmd, "InTime", DbType.String, objdbmlBaseThumbEntry.FirstOrDefault().InStartTime);
                                     dbCommon.AddInParameter(cmd, "OutTime", DbType.String, objdbmlBaseThumbEntry.FirstOrDefault().OutEndTime);
                                     // AttendanceTypePropId is 26 when the date is a holiday and
                                     // 23 otherwise.
                                     if (blnHoliday)
                                     {
                                         dbCommon.AddInParameter(cmd, "AttendanceTypePropId", DbType.Int32, 26);
                                     }
                                     else
                                     {
                                         dbCommon.AddInParameter(cmd, "AttendanceTypePropId", DbType.Int32, 23);
                                     }
                                     dbCommon.AddInParameter(cmd, "OutPersonalMinutes", DbType.Int32, 0);
                                     dbCommon.AddInParameter(cmd, "Remark", DbType.String, "");
                                     dbCommon.ExecuteNonQuery(cmd,trans);
                                 }
                                 else
                                 {
                                     // An employee with no punches gets a row with empty times and
                                     // AttendanceTypePropId 25 on a working day, and no row at all
                                     // on a holiday.
                                     if (!blnHoliday)
                                     {
                                         cmd = null;
                                         cmd = dbCommon.GetStoredProcCommand("[Transaction].[DailyThumbEntryInsert]");
                                         dbCommon.AddInParameter(cmd, "DailyThumbEntryKey", DbType.Int32, 0);
                                         dbCommon.AddInParameter(cmd, "EmployeeId", DbType.Int32, objEmp.EmployeeId);
                                         dbCommon.AddInParameter(cmd, "EntryDate", DbType.String, ImportDate);
                                         dbCommon.AddInParameter(cmd, "InTime", DbType.String,"");
                                         dbCommon.AddInParameter(cmd, "OutTime", DbType.String, "");
                                         dbCommon.AddInParameter(cmd, "AttendanceTypePropId", DbType.Int32, 25);
                                         dbCommon.AddInParameter(cmd, "OutPersonalMinutes", DbType.Int32, 0);
                                         dbCommon.AddInParameter(cmd, "Remark", DbType.String, "");
                                         dbCommon.ExecuteNonQuery(cmd, trans);
                                     }
                                 }
                             }
                         }
                     }
                    
                    
                     // All inserts and the optional delete commit together, so a failure for any
                     // employee leaves the date as it was before the import.
                     trans.Commit();
                     con.Close();
                     objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 1;
                     // The re-read replaces the whole reply, so the StatusId 1 set just above is
                     // discarded and the returned status is the re-read's own.
                     objreturndbmlDailyThumbEntryView=DailyThumbEntryGetByEntryDate(ImportDate,secuinfo);
                 }
                 else
                 {
                     objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 2;
                     objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = "Thumb Entry not found.";
                 }
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryView;
        }

        /// <summary>
        /// Updates one thumb entry from explicit arguments, with the date and times as strings,
        /// then returns every entry for EntryDate rather than only the edited one.
        /// </summary>
        public returndbmlDailyThumbEntryView DailyThumbEntryInTimeOutTimeUpdate(Int32 DailyThumbEntryId, String EntryDate, String InTime, String OutTime, Int32 OutPersonalMinutes, String Remark, Int32 EmployeeId, int AttendanceTypePropId, SecurityInfo secuinfo)
        {
            returndbmlDailyThumbEntryView objreturndbmlDailyThumbEntryView = new returndbmlDailyThumbEntryView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();
                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("Transaction.DailyThumbEntryInTimeOutTimeUpdate");

                dbCommon.AddInParameter(cmd, "DailyThumbEntryKey", DbType.Int32, DailyThumbEntryId);
                dbCommon.AddInParameter(cmd, "EntryDate", DbType.String, EntryDate);
                dbCommon.AddInParameter(cmd, "InTime", DbType.String, InTime);
                dbCommon.AddInParameter(cmd, "OutTime", DbType.String, OutTime);
                dbCommon.AddInParameter(cmd, "OutPersonalMinutes", DbType.Int32, OutPersonalMinutes);
                dbCommon.AddInParameter(cmd, "Remark", DbType.String, Remark);
                dbCommon.AddInParameter(cmd, "EmployeeId", DbType.Int32, EmployeeId);
                dbCommon.AddInParameter(cmd, "AttendanceTypePropId", DbType.Int32, AttendanceTypePropId);
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                con.Close();
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 1;
                // As in DailyThumbEntryImport, this assignment replaces the reply, so the final
                // status comes from the read.
                objreturndbmlDailyThumbEntryView = DailyThumbEntryGetByEntryDate(EntryDate, secuinfo);
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlDailyThumbEntryView.objdbmlStatus.StatusId = 99;
                objreturndbmlDailyThumbEntryView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlDailyThumbEntryView;
        }     

        #endregion

        #region AttendanceRegister

        /// <summary>
        /// Returns the attendance register for the month named by MonthDate; the text is passed
        /// straight to the procedure.
        /// </summary>
        public returndbmlAttendanceRegisterView AttendanceRegisterGetByMonth(String MonthDate, SecurityInfo secuinfo)
        {
            returndbmlAttendanceRegisterView objreturndbmlAttendanceRegisterView = new returndbmlAttendanceRegisterView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[AttendanceRegisterGetByMonth]", MonthDate);
                dbCommon.LoadDataSet(cmd, ds, "AttendanceRegisterView");

                ObservableCollection<dbmlAttendanceRegisterView> objdbmlAttendanceRegisterView = new ObservableCollection<dbmlAttendanceRegisterView>(
                    ds.Tables["AttendanceRegisterView"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlAttendanceRegisterView>(dRow); })
                    );

                objreturndbmlAttendanceRegisterView.objdbmlAttendanceRegisterView = objdbmlAttendanceRegisterView;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 99;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlAttendanceRegisterView;
        }

        /// <summary>
        /// Returns the same register narrowed to one employee, passing MonthDate then EmployeeId by
        /// position.
        /// </summary>
        public returndbmlAttendanceRegisterView AttendanceRegisterGetByMonthEmployeeId(String MonthDate,Int32 EmployeeId, SecurityInfo secuinfo)
        {
            returndbmlAttendanceRegisterView objreturndbmlAttendanceRegisterView = new returndbmlAttendanceRegisterView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[AttendanceRegisterGetByMonthEmployeeId]", MonthDate,EmployeeId);
                dbCommon.LoadDataSet(cmd, ds, "AttendanceRegisterView");

                ObservableCollection<dbmlAttendanceRegisterView> objdbmlAttendanceRegisterView = new ObservableCollection<dbmlAttendanceRegisterView>(
                    ds.Tables["AttendanceRegisterView"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlAttendanceRegisterView>(dRow); })
                    );

                objreturndbmlAttendanceRegisterView.objdbmlAttendanceRegisterView = objdbmlAttendanceRegisterView;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 99;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlAttendanceRegisterView;
        }
        /// <summary>
        /// Sends every non-ZZ, non-DUMMY property of the view as a parameter. Unlike the employee
        /// and work-entry writers, it does not replace UpdateId, so such a property, if present,
        /// carries the client's value. The reply carries a status only, with no refreshed rows.
        /// </summary>
        public returndbmlAttendanceRegisterView AttendanceRegisterUpdate(dbmlAttendanceRegisterView objdbmlAttendanceRegisterView, SecurityInfo secuinfo)
        {
            returndbmlAttendanceRegisterView objreturndbmlAttendanceRegisterView = new returndbmlAttendanceRegisterView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[AttendanceRegisterUpdate]");
                foreach (var PropInfoCol in objdbmlAttendanceRegisterView.GetType().GetProperties())
                {
                    string strcolname = PropInfoCol.Name;
                    {
                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                        {
                            DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                            dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(objdbmlAttendanceRegisterView, null));
                        }
                    }
                }
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 1;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 99;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }

            return objreturndbmlAttendanceRegisterView;
        }

        /// <summary>
        /// Runs the opening-leaves procedure for one year and month in a transaction. The work
        /// happens in the database, and the reply carries only a status.
        /// </summary>
        public returndbmlAttendanceRegisterView AttendanceRegisterGenerateOpeningLeavesByMonth(Int32 Year, Int32 Month, SecurityInfo secuinfo)
        {
            returndbmlAttendanceRegisterView objreturndbmlAttendanceRegisterView = new returndbmlAttendanceRegisterView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[AttendanceRegisterGenerateOpeningLeavesByMonth]");
                // Year and Month are passed by name as Int32 values without range checks here, so
                // a month of 13 reaches the procedure unchanged.
                dbCommon.AddInParameter(cmd, "Year", DbType.Int32, Year);
                dbCommon.AddInParameter(cmd, "Month", DbType.Int32, Month);
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 1;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 99;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }

            return objreturndbmlAttendanceRegisterView;
        }

        /// <summary>
        /// Runs the balance-leaves procedure for one year and month in the same way, in its own
        /// transaction, with a status-only reply.
        /// </summary>
        public returndbmlAttendanceRegisterView AttendanceRegisterGenerateBalanceLeavesByMonth(Int32 Year, Int32 Month, SecurityInfo secuinfo)
        {
            returndbmlAttendanceRegisterView objreturndbmlAttendanceRegisterView = new returndbmlAttendanceRegisterView();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Transaction].[AttendanceRegisterGenerateBalanceLeavesByMonth]");
                dbCommon.AddInParameter(cmd, "Year", DbType.Int32, Year);
                dbCommon.AddInParameter(cmd, "Month", DbType.Int32, Month);
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 1;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlAttendanceRegisterView.objdbmlStatus.StatusId = 99;
                objreturndbmlAttendanceRegisterView.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }

            return objreturndbmlAttendanceRegisterView;
        }

        #endregion
        #region Holiday

        /// <summary>
        /// Returns the year's holidays as dbmlHolidayView rows, stored in the reply's
        /// objdbmlHoliday collection.
        /// </summary>
        public returndbmlHoliday HolidayGetByYear(Int32 intYear, SecurityInfo secuinfo)
        {
            returndbmlHoliday objreturndbmlHoliday = new returndbmlHoliday();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                DbCommand cmd = null;
                DataSet ds = new DataSet();

                cmd = dbCommon.GetStoredProcCommand("[Master].[HolidayGetByYear]", intYear);
                dbCommon.LoadDataSet(cmd, ds, "Holiday");

                ObservableCollection<dbmlHolidayView> objdbmlHolidayView = new ObservableCollection<dbmlHolidayView>(
                    ds.Tables["Holiday"].AsEnumerable()
                    .Select(dRow => { return ConvertTableToListNew<dbmlHolidayView>(dRow); })
                    );

                objreturndbmlHoliday.objdbmlHoliday = objdbmlHolidayView;
                objreturndbmlHoliday.objdbmlStatus.StatusId = 1;
            }
            catch (Exception ex)
            {
                objreturndbmlHoliday.objdbmlStatus.StatusId = 99;
                objreturndbmlHoliday.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            return objreturndbmlHoliday;
        }

        /// <summary>
        /// Inserts a holiday from the view. HolidayDate is sent as the string in ZZHolidayDate
        /// instead of the date property, and the reply holds only a status.
        /// </summary>
        public returndbmlHoliday HolidayInsert(dbmlHolidayView objdbmlHolidayView, SecurityInfo secuinfo)
        {
            returndbmlHoliday objreturndbmlHoliday = new returndbmlHoliday();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[HolidayInsert]");
                foreach (var PropInfoCol in objdbmlHolidayView.GetType().GetProperties())
                {
                    string strcolname = PropInfoCol.Name;
                    {
                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                        {
                            if (PropInfoCol.Name == "HolidayDate")
                            {
                                dbCommon.AddInParameter(cmd, "HolidayDate", DbType.String, objdbmlHolidayView.ZZHolidayDate);
                            }
                            else
                            {
                                DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(objdbmlHolidayView, null));
                            }
                        }
                    }
                }
                dbCommon.ExecuteNonQuery(cmd, trans);
                trans.Commit();
                con.Close();
                objreturndbmlHoliday.objdbmlStatus.StatusId = 1;
                objreturndbmlHoliday.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlHoliday.objdbmlStatus.StatusId = 99;
                objreturndbmlHoliday.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }

            return objreturndbmlHoliday;
        }

        /// <summary>
        /// Updates a holiday with the same parameter building as HolidayInsert, including the
        /// string HolidayDate from ZZHolidayDate.
        /// </summary>
        public returndbmlHoliday HolidayUpdate(dbmlHolidayView objdbmlHolidayView, SecurityInfo secuinfo)
        {
            returndbmlHoliday objreturndbmlHoliday = new returndbmlHoliday();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[HolidayUpdate]");

                foreach (var PropInfoCol in objdbmlHolidayView.GetType().GetProperties())
                {
                    string strcolname = PropInfoCol.Name;
                    {
                        if ((strcolname.Substring(0, 2).ToUpper() != "ZZ") && (strcolname != "DUMMY") && (strcolname != "ZZDumSeq"))
                        {
                            if (PropInfoCol.Name == "HolidayDate")
                            {
                                dbCommon.AddInParameter(cmd, "HolidayDate", DbType.String, objdbmlHolidayView.ZZHolidayDate);
                            }
                            else
                            {
                                DbType SendDataType = ConvertNullableIntoDatatype(PropInfoCol);
                                dbCommon.AddInParameter(cmd, PropInfoCol.Name.ToString(), SendDataType, PropInfoCol.GetValue(objdbmlHolidayView, null));
                            }
                        }
                    }
                }
                dbCommon.ExecuteNonQuery(cmd,trans);
                trans.Commit();
                con.Close();
                objreturndbmlHoliday.objdbmlStatus.StatusId = 1;
                objreturndbmlHoliday.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                if (con != null)
                    con.Close();
                objreturndbmlHoliday.objdbmlStatus.StatusId = 99;
                objreturndbmlHoliday.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }

            return objreturndbmlHoliday;
        }

        /// <summary>
        /// Deletes a holiday by id in a transaction, reports "Successful" without reading the
        /// affected-row count, and closes the connection in finally.
        /// </summary>
        public returndbmlHoliday HolidayDelete(Int32 HolidayId, SecurityInfo secuinfo)
        {
            returndbmlHoliday objreturndbmlHoliday = new returndbmlHoliday();
            try
            {
                Database dbCommon = new SqlDatabase(GF.StrSetConnection(secuinfo));
                con = dbCommon.CreateConnection();
                con.Open();

                trans = con.BeginTransaction();
                DbCommand cmd = null;

                cmd = dbCommon.GetStoredProcCommand("[Master].[HolidayDelete]", HolidayId);

                dbCommon.ExecuteNonQuery(cmd,trans);

                trans.Commit();

                objreturndbmlHoliday.objdbmlStatus.StatusId = 1;
                objreturndbmlHoliday.objdbmlStatus.Status = "Successful";
            }
            catch (Exception ex)
            {
                if (trans != null && trans.Connection != null)
                    trans.Rollback();
                objreturndbmlHoliday.objdbmlStatus.StatusId = 99;
                objreturndbmlHoliday.objdbmlStatus.Status = ex.Message + ex.StackTrace;
            }
            finally
            {
                con.Close();
            }
            return objreturndbmlHoliday;
        }

        #endregion
    }
}
