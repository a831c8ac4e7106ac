/*
 * Maps objects to MySQL tables by reflection. The lowercased class name of the object passed in is
 * the table name, and each selected column is copied into the public property of the same name on
 * a new instance of that class. Row readers build a SELECT with a fixed column list, append the
 * caller's clause text unchanged and hand the reader to returnObjectData. Scalar methods return
 * COUNT or SUM results, with NULL mapped to zero. save chooses between write (INSERT, then reload
 * by the new id) and update (UPDATE by id). Every method goes through openConnection and keeps its
 * connection, command and reader in shared fields, so calls on one instance must not overlap.
 */
using System;
using System.Reflection;
using RaldeVik.Objects;
using System.Data;
using MySql.Data.MySqlClient;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace RaldeVik.MYSQL
{
    class MYSQL_connect
    {
        /// <summary>
        /// Shared by every method; each call overwrites it with a command created on its newest
        /// connection.
        /// </summary>
        MySqlCommand command;
        /// <summary>
        /// Set by openConnection and replaced on every call; a nested call, such as write calling
        /// retrieveAll, leaves it pointing at the inner call's connection when it returns.
        /// </summary>
        MySqlConnection connection;
        /// <summary>
        /// Holds the reader of the latest row query; it is only read inside the method that ran
        /// that query.
        /// </summary>
        MySqlDataReader Reader;

        #region BEANS
        /// <summary>
        /// Starts empty; the row readers use it as their initial result before returnObjectData
        /// replaces it with a newly built list.
        /// </summary>
        public ArrayList Bean = new ArrayList();
        #endregion

        #region CONSTRUCTOR
        public MYSQL_connect()
        {
        }
        #endregion

        #region MANAGER
        /// <summary>
        /// / RETRIEVE LOCAL BASED ON ALL CLEAN SQL QUERY STUFF
        /// EG: retrieveAll(new Bean(),"where this = 1 limit 10 order by blah desc")
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public ArrayList retrieveAll(object obj, string queryString)
        {
            // Replaced by the list built from the reader when the query succeeds; on any exception
            // the rethrow means this initial value is never returned.
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                // The command only needs the connection object, so it can be created before the
                // connection is opened.
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // The table comes from the runtime class, e.g. an object of class Jobcard reads
                // from `jobcard`. queryString is appended unchanged, so it must be valid SQL to
                // follow the FROM part, such as a WHERE, ORDER BY or LIMIT clause, or empty.
                this.command.CommandText = "SELECT * FROM `" + type.Name.ToLower() + "`" + " " + queryString;//SELECT * FROM `<table_name>` USING queryString
                // openConnection only builds the connection, so it has to be opened here before
                // the reader runs.
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e) { throw e; }
            finally
            {
                // Runs whether or not the query threw, so the connection is released before the
                // list is returned; by then the rows have already been copied into objects.
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }


        public ArrayList retrieveAllJobsJustCartage(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // Only rands_cartage is selected, so each returned object has just that property
                // set and the rest keep their constructor defaults.
                this.command.CommandText = "SELECT rands_cartage FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }



        public ArrayList retrieveAllFunds(string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                // Passing null selects the main connection string in openConnection, since only an
                // Efile object picks the other one.
                this.connection = this.openConnection(null); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                this.command.CommandText = "SELECT total_funds FROM `jobcard` " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                Jobcard jc = new Jobcard();
                // The new Jobcard is only the type template for returnObjectData, which creates
                // one Jobcard per row holding just total_funds.
                tmp_array = returnObjectData(jc, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }

        public ArrayList retrieveEfile(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                // For an Efile the connection uses the first connection string in openConnection;
                // any other type goes to the main one.
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // Only these five columns are read, so the class must have properties named id,
                // type, extension, file_name and date, and every other property of the returned
                // objects stays at its default.
                this.command.CommandText = "SELECT id, type, extension, file_name, date FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }

        public ArrayList retrieveOutstandingStockOrders(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // stockName must match a property name on obj's class in spelling and case,
                // because returnObjectData looks properties up by column name.
                this.command.CommandText = "SELECT stockName FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }

        public int getCountOforders(object obj, string queryString)
        {
            int ret = 0;

            try
            {
                this.connection = this.openConnection(obj);
                this.command = this.connection.CreateCommand();//Create SQl Command
                Type type = obj.GetType();//getting object type
                this.command.CommandText = "SELECT COUNT(*) FROM `" + type.Name.ToLower() + "`" + " " + queryString;//query string
                this.connection.Open();//Connection
                object result = this.command.ExecuteScalar();
                // ExecuteScalar yields the first column of the first row; null and DBNull both
                // fall back to 0.
                if (result != DBNull.Value && result != null) ret = Convert.ToInt32(result); else ret = 0;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return ret;
        }

        public double getSumOfMetres(object obj, string queryString, int call)
        {
            double ret = 0.00;

            try
            {
                this.connection = this.openConnection(obj);
                this.command = this.connection.CreateCommand();//Create SQl Command
                Type type = obj.GetType();//getting object type
                // call chooses the summed column: 1 sums salvage_metres, 1000 sums actual_metres,
                // and any other value, e.g. 0 or 2, sums contract_price.
                if (call == 1)
                {
                    this.command.CommandText = "SELECT (SUM(salvage_metres)) AS Total FROM `" + type.Name.ToLower() + "`" + " " + queryString;//query string
                }
                else if (call == 1000)
                {
                    this.command.CommandText = "SELECT (SUM(actual_metres)) AS Total FROM `" + type.Name.ToLower() + "`" + " " + queryString;//query string
                }
                else
                {
                    this.command.CommandText = "SELECT (SUM(contract_price)) AS Total FROM `" + type.Name.ToLower() + "`" + " " + queryString;//query string
                }



                this.connection.Open();//Connection
                object result = this.command.ExecuteScalar();
                if (result != DBNull.Value && result != null) ret = Convert.ToDouble(result); else ret = 0.00;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return ret;
        }

        public double getSUMGeneric(object obj, string queryString, int call, string what)
        {
            double ret = 0.00;

            try
            {
                this.connection = this.openConnection(obj);
                this.command = this.connection.CreateCommand();//Create SQl Command
                Type type = obj.GetType();//getting object type
                  
                    // what is placed inside SUM() unchanged, so it can be a column name or an
                    // expression such as a product of two columns.
                    this.command.CommandText = "SELECT (SUM("+ what  + ")) AS Total FROM `" + type.Name.ToLower() + "`" + " " + queryString;//query string
                  


                this.connection.Open();//Connection
                object result = this.command.ExecuteScalar();
                if (result != DBNull.Value && result != null) ret = Convert.ToDouble(result); else ret = 0.00;
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return ret;
        }
        /// <summary>
        /// / RETRIEVE LOCAL BASED ON ALL CLEAN SQL QUERY STUFF
        /// EG: retrieveAll(new Bean(),"where this = 1 limit 10 order by blah desc")
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public ArrayList retrieveAllJobsGrossProfit(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // Only rands_labour is selected; the other properties of each returned object stay
                // at their defaults.
                this.command.CommandText = "SELECT rands_labour FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }


        /// <summary>
        /// / RETRIEVE LOCAL BASED ON ALL CLEAN SQL QUERY STUFF
        /// EG: retrieveAll(new Bean(),"where this = 1 limit 10 order by blah desc")
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="queryString"></param>
        /// <returns></returns>
        public ArrayList retrieveAllGrossProfit(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // Each of these thirteen columns needs a property of the same name on obj's class;
                // the returned objects have only these set.
                this.command.CommandText = "SELECT id, profit, extra_cartage, extra_brick_added, payment_due, completion_date, total_com, override_amount, first_names, allocated_to, surname, sale_price, contract_price FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }


        public ArrayList retrieveAllSuppliers(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // Returns objects with only id and supplier_name filled in.
                this.command.CommandText = "SELECT id, supplier_name FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }

        public ArrayList retrieveAllStock(object obj, string queryString)
        {
            ArrayList tmp_array = Bean;

            try
            {
                this.connection = this.openConnection(obj); //Open Connection
                this.command = this.connection.CreateCommand(); //Create SQl Command
                Type type = obj.GetType();//getting object type
                // type is backquoted in the column list; each of these columns fills the property
                // of the same name.
                this.command.CommandText = "SELECT stock_code, `type`, colour, size, name, price_at_0, price_at_5, price_at_10, price_at_15, comm_price, special, brick_only_special, special_expires FROM `" + type.Name.ToLower() + "`" + " " + queryString;
                this.connection.Open();//Connection
                this.Reader = this.command.ExecuteReader();//RUN QUERY
                tmp_array = returnObjectData(obj, Reader);
            }
            catch (Exception e)
            {
                throw e;
            }
            finally
            {
                this.connection.Close();//CLOSE QUERY CONNECTION
            }
            return tmp_array;
        }

        /// <summary>
        /// / SAVE LOCAL MYSQL STUFF
        /// EG: save(new Bean())
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        /// 
        public object save(object obj)
        {
            object Result = null;
            // Only properties with both a getter and a setter are searched for id.
            IEnumerable<PropertyInfo> props = obj.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite);
            foreach (PropertyInfo prop in props)
            {
                if (prop.Name == "id")//IF WE HAVE ID BOTH UPDATE AND UPDATE ON PRIMARY KEY ID
                {
                    // A zero id marks an unsaved object, so it is inserted; a null id also
                    // converts to 0 and takes the insert path. Any other value updates the row
                    // with that id.
                    if (Convert.ToInt32(prop.GetValue(obj, null)) == 0)
                    {
                        // write returns the row reloaded from the database, with its new id and
                        // timestamps, or null if the insert failed.
                        Result = write(obj);
                    }
                    else
                    {
                        // On success the caller gets back the same object it passed in; update
                        // does not change its modified property in memory.
                        Result = update(obj) ? obj : null;
                    }
                    // Only the first property named id matters; if the class has no such property
                    // the loop ends with no match and null is returned.
                    break;
                }
            }
            return Result;
        }

        /// <summary>
        /// Check if something is true.
        /// </summary>
        /// <param name="obj"></param>
        /// <param name="call"></param>
        /// <returns></returns>
        public bool CheckTrue(object obj, string call)
        {
            // call is used as the clause after the table name, e.g. "WHERE id = 5"; any returned
            // row makes the result true, and every matching row is loaded into an object just to
            // be counted.
            return retrieveAll(obj, call).Count > 0;
        }
         
        /// <summary>
        /// / INSERT LATEST DATA IN 
        /// EG: write(new Bean())
        /// </summary>
        /// <param name="obj"></param>
        public object write(object obj)
        {
            object tmp = null;
            try
            {
                // The timestamp built next formats local time as year, month, day, hour, minute,
                // second and milliseconds in 17 digits, which fits in a long; it is written to
                // both created and modified.
                Type type = obj.GetType();//reflecting current class
                                       // build millisecond timestamp
                long timestamp = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                // The new connection is not yet open, so the Close below has no effect and the
                // Open starts the session the insert runs on.
                connection = openConnection(obj);//OPENING CONNECTION FRESHLY TO START FROM ZERO
                command = connection.CreateCommand();//CREATING COMMMAND ON FRESH CONNECTION
                connection.Close();//CLOSING CONNECTION
                connection.Open();//OPENING CONNECTION

                //START 
                string str = "INSERT INTO `" + type.Name.ToLower() + "` VALUES(";//INSERT INTO `<<CLASS>>` VALUES(
                IEnumerable<PropertyInfo> props = obj.GetType().GetProperties().Where(p => p.CanRead && p.CanWrite);//GETTING ALL PUBLIC PROPERTIES AVAILABLE
                // VALUES without a column list fills columns by position, so the table must start
                // with id, created, modified and deleted, followed by the remaining properties in
                // the order reflection lists them.
                str += "@id, @created, @modified, @deleted ";//ADDING DEFAULT DATA TIMESTAMP FOR CREATED , MODIFIED AND THE ID AND WITHIN THIS FUNC DELETED IS HADNLED BY DEFAULT
                foreach (PropertyInfo prop in props)
                {
                    // These four names already have placeholders above; skipping them keeps each
                    // parameter name in the statement once.
                    if (prop.Name != "id" && prop.Name != "modified" && prop.Name != "created" && prop.Name != "deleted")
                    {
                        str += ", @" + prop.Name;
                    }
                }
                str += ")";
                //END INSERT QUERY STRINGS
                command.CommandText = str;
                //ADDING VALUES TO THE INSERT CUSTOM VALUES
                foreach (PropertyInfo prop in props)
                {
                    string value = "";


                    try
                    {
                        // A null property makes ToString throw; the empty catch leaves value as
                        // the empty string.
                        value = prop.GetValue(obj, null).ToString();
                    }
                    catch { }
                    // add created and modified information in the created object
                    if (prop.Name == "created" || prop.Name == "modified") { value = timestamp.ToString(); }

                    // Null properties are sent as the empty string from above. created and
                    // modified always get the timestamp string, whatever the object held. Every
                    // other property is bound with its own typed value, including id, which is
                    // sent as 0 so MySQL's auto-increment assigns a new key.
                    if (prop.GetValue(obj, null) == null)
                    {
                        command.Parameters.AddWithValue("@" + prop.Name, value);
                    }
                    else
                    {
                        if (prop.Name == "created" || prop.Name == "modified") { command.Parameters.AddWithValue("@" + prop.Name, value); }
                        else { command.Parameters.AddWithValue("@" + prop.Name, prop.GetValue(obj, null)); }
                    }

                }
                // The insert runs with the parameters bound above.
                command.Prepare();
                command.ExecuteNonQuery();
                // LastInsertedId on the command still holds the generated key after Close, and
                // retrieveAll opens its own connection to fetch that row, whose first element
                // becomes the result.
                connection.Close();
                //FINALLY RETURN THE NEW ID OBJECT . THE ROW WITH THE ID THAT THIS INSERT GOT
                tmp = retrieveAll(obj, "WHERE id = " + command.LastInsertedId)[0];
            }
            catch
            {
                // Any failure, including one during the reload, is reported in a message box
                // instead of being thrown, and null is returned.
                MessageBox.Show("ERROR ON SAVE!\nPlease contact support");
            }
            finally
            {
                // By this point the field may refer to the connection retrieveAll created, which
                // is already closed.
                connection.Close();
            }
            return tmp;
        }

        public bool update(object obj)
        {//INITIATE CONNECTION OPENING
            bool ret = false;
            try
            {
                // Close on the unopened connection has no effect; the Open that follows starts the
                // session.
                connection = openConnection(obj);
                connection.Close();//CLOSING CONNECTION
                connection.Open();//OPENING CONNECTION
                command = connection.CreateCommand();//CREATING COMMMAND ON FRESH CONNECTION
                                                     //CONSTRUCTING UPDATE STRING
                Type type = obj.GetType();
                long timestamp = long.Parse(DateTime.Now.ToString("yyyyMMddHHmmssfff"));

                // Unlike write, update walks every public property, not only the readable and
                // writable ones.
                string str = "UPDATE " + type.Name.ToLower() + " SET ";
                IList<PropertyInfo> props = new List<PropertyInfo>(type.GetProperties());
                string param = "";
                int pCount = props.Count;
                int i = 0;
                string primaryKey = "";
                // Builds `name` = @name pairs for every property except id, created and modified,
                // and keeps id for the WHERE. E.g. with properties id, created, modified, deleted,
                // title in that order, pCount is 5: deleted gets a trailing comma because i is 4,
                // title does not because i equals 5, giving SET `deleted` = @deleted , `title` =
                // @title.
                foreach (PropertyInfo prop in props)
                {
                    i++;
                    Console.WriteLine(prop.Name);
                    if (prop.Name != "id" && prop.Name != "created" && prop.Name != "modified")
                    {
                        string name = prop.Name;
                        param = "@" + name;
                        str += "`" + name + "` = " + param + " ";
                    }

                    if (prop.Name != "id" && prop.Name != "created" && prop.Name != "modified")
                    {
                        if (i != pCount) { str += ", "; }
                    }
                    if (prop.Name == "id")
                    {
                        // id is read as text and placed directly into the WHERE clause.
                        primaryKey = prop.GetValue(obj, null).ToString();
                    }
                }
                // modified is written as a literal timestamp rather than a parameter, and this
                // tail supplies the comma after the last SET pair; continuing the example with id
                // 7 gives ... `title` = @title , modified = <timestamp> WHERE id = 7. created is
                // never changed.
                str += ", modified = " + timestamp.ToString() + " WHERE id = " + primaryKey;

                //COMPLETING UPDATE STRING NOW PROCEED WITH VALUES MAPPING
                foreach (PropertyInfo prop in props)
                {
                    // Adds one parameter per SET placeholder, using the same exclusions as the
                    // text built above so names and values line up.
                    if (prop.Name != "id" && prop.Name != "created" && prop.Name != "modified")
                    {
                        object Fvalue = prop.GetValue(obj, null);
                        string pName = prop.Name;
                        param = "@" + pName;
                        try
                        {
                            if (Fvalue == null)
                            {
                                // A null value is bound as a null parameter value.
                                command.Parameters.AddWithValue("@" + pName, null);
                            }
                            else
                            {
                                command.Parameters.AddWithValue(param, Fvalue);
                            }
                        }
                        catch
                        {
                            // If adding the typed value throws, its text form is bound instead.
                            command.Parameters.AddWithValue(param, Fvalue.ToString());
                        }
                    }
                }
                command.CommandText = str;
                command.Prepare();
                command.ExecuteNonQuery();
                // Set only after the statement ran; it does not depend on how many rows matched,
                // so an id with no row still returns true.
                ret = true;
            }
            catch
            {
                // Errors are shown to the user and swallowed, so save returns null for them.
                MessageBox.Show("ERROR ON SAVE!\nPlease contact support");
            }
            finally
            {
                connection.Close();
            }
            return ret;
        }
        // SET OPEN CONNECTION MANAGEMENT THING
        public MySqlConnection openConnection(object obj)
        {
            try
            {
                // A non-empty SERVER value under the application's per-user registry key replaces
                // the host in whichever connection string is chosen; a missing value reads as the
                // empty default and changes nothing.
                string server = Application.UserAppDataRegistry.GetValue("SERVER", "")?.ToString();
                string conStr = "SERVER = files-db.example; DATABASE = files_db; UID = <db-user>; PASSWORD = <db-password>";
                // Only an object whose exact type is Efile keeps the first connection string; null
                // and every other type, including classes derived from Efile, use the second.
                if (obj == null || obj.GetType() != typeof(Efile))
                {
                    conStr = "SERVER = main-db.example; DATABASE = main_db; UID = <db-user>; PASSWORD = <db-password>";
                }
                if (!string.IsNullOrEmpty(server))
                {
                    // MySqlConnectionStringBuilder parses the string and changes only its Server
                    // part, keeping the database, user and password.
                    conStr = new MySqlConnectionStringBuilder(conStr) { Server = server }.ConnectionString;
                }
                // The connection is created closed; every caller opens it itself.
                connection = new MySqlConnection(conStr);
            }
            catch
            {
                // If building the connection throws, the connection stored by an earlier call is
                // closed and that earlier object is what gets returned.
                closeConnection();
            }
            return connection;
        }
        public void closeConnection()
        {
            // Closes only the connection currently held in the shared field.
            connection.Close();
        }
        public ArrayList returnObjectData(object obj, MySqlDataReader read)
        {
            // Always a new list, empty when the reader has no rows.
            ArrayList tmpArray = new ArrayList();
            Type objType = obj.GetType();
            while (read.Read())
            {
                // The type needs a public parameterless constructor; one new instance is made per
                // row.
                object o = Activator.CreateInstance(objType);
                // Other NULL columns are skipped, leaving the property at its default; non-null
                // values are set as the provider returns them, so each property type must accept
                // that value's type.
                for (int i = 0; i < read.FieldCount; i++)
                {
                    string name = read.GetName(i);

                    // The lookup uses the exact column name, so every returned column must have a
                    // public property spelled the same way on the type.
                    PropertyInfo prop = objType.GetProperty(name);

                    // created and modified are read as text and converted to long, matching the
                    // 17-digit timestamps written by write and update; if conversion fails, e.g.
                    // for NULL, which Convert.ToString turns into an empty string, the property
                    // keeps its default.
                    if (prop.Name == "created" || prop.Name == "modified")
                    {
                        string dta = Convert.ToString(read[i]);
                        try
                        {
                            prop.SetValue(o, Convert.ToInt64(dta), null);
                        }
                        catch { }

                    }
                    else if (!read.IsDBNull(i)) { prop.SetValue(o, read[i], null); }
                }
                tmpArray.Add(o);
            }
            return tmpArray;
        }

        public bool testConnection()
        {
            bool ret = false;
            try
            {
                // A null object selects the main database connection.
                connection = openConnection(null);
                connection.Open();
                // Any failure to open is swallowed, so the method reports false rather than
                // throwing.
                if (connection.State == ConnectionState.Open) { ret = true; }
            }
            catch
            {

            }
            finally
            {
                connection.Close();
            }
            return ret;
        }


        public ArrayList returnStockHistory(int StockCode, string fromdate, string todate, string area)
        {
            ArrayList arrayList = new ArrayList();
            try
            {
                connection = openConnection(null);
                command = connection.CreateCommand();
                // Joins jobs to jobcard on jobs.order, keeps undeleted jobs for the given stock
                // code, bounds contract_date by the two dates and matches town by substring; rows
                // come out ordered by allocated_to.
                command.CommandText = "select jobcard.allocated_to, jobcard.id, jobcard.`title`, jobcard.`first_names`, jobcard.`surname`, jobs.`total_price`, jobcard.`contract_price`, jobcard.`amount_outstanding` from jobcard, jobs where jobs.stock = " + StockCode + " AND jobcard.id = jobs.order AND jobs.deleted = 'no' AND jobcard.`contract_date` >= @fromdate AND jobcard.`contract_date` <= @todate and town like @area order by jobcard.allocated_to";
                command.Parameters.AddWithValue("@fromdate", fromdate + "%");
                command.Parameters.AddWithValue("@todate", todate + "%");
                // Wrapping area in % makes it a substring match; an empty area becomes %% and
                // matches every non-null town.
                command.Parameters.AddWithValue("@area", "%" + area + "%");
                connection.Open();//Connection
                Reader = command.ExecuteReader();//RUN QUERY

                while (Reader.Read())
                {
                    Stock_History_Report stock_History_Report = new Stock_History_Report();
                    // client reads as title and surname, a comma, then first names; GetString on
                    // NULL in any of these columns throws, and the exception is rethrown to the
                    // caller.
                    stock_History_Report.client = Reader.GetString("title") + " " + Reader.GetString("surname") + ", " + Reader.GetString("first_names");
                    // Numbers are read as text and then converted, so a value that does not parse
                    // as a number throws.
                    stock_History_Report.id = Convert.ToInt32(Reader.GetString("id"));
                    stock_History_Report.price = Convert.ToDouble(Reader.GetString("total_price"));
                    stock_History_Report.contract = Convert.ToDouble(Reader.GetString("contract_price"));
                    stock_History_Report.outstanding = Convert.ToDouble(Reader.GetString("amount_outstanding"));
                    stock_History_Report.sales_rep = Reader.GetString("allocated_to");
                    arrayList.Add(stock_History_Report);
                }
                // Closing here and again in finally is harmless, because Close on a closed
                // connection does nothing.
                closeConnection();
            }
            catch (Exception c)
            {
                throw c;
            }
            finally
            {
                connection.Close();
            }
            return arrayList;
        }

        /// <summary>
        /// Runs each line, in order, as a statement on the main database.
        /// </summary>
        /// <param name="lines"></param>
        public void RunUpdates(ArrayList lines)
        {
            try
            {
                connection = openConnection(null);
                command = connection.CreateCommand();
                connection.Open();//Connection
                // Each element must be a string, or the foreach cast throws. Statements run one by
                // one on the same open connection with no transaction, so a failing line stops the
                // loop, leaves earlier lines applied and passes the exception to the caller.
                foreach (string line in lines)
                {
                    command.CommandText = line;
                    command.ExecuteNonQuery();
                }
            }
            finally
            {
                connection.Close();//CLOSE QUERY CONNECTION
            }
        }
        #endregion
    }
}
