/*
 * Turns vehicle message rows into what the map shows. GetSymbol picks a direction or status icon
 * from speed, heading and engine state, and the two name maps give the icon file for each symbol.
 * GetObjectPushpinDetails builds the pushpin text from GetPins (sensor readings and the iButton
 * driver), GetRfidInfo with FindDriverByRfid, and the tachograph helpers. Those helpers read the
 * shared MapsManager message sets and the ClientContext driver table. GetSymbolState and
 * GetDataSourceValue read one configured sensor value, first from a column tagged with an extended
 * property and then through the client data source row, and use -1 to mean no value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;
using tavl.Properties;
using Jalterex.Globalization;
using Jalterex.Mapping;
using Telleza.Common;
using Jalterex.Logging;

namespace tavl.Mapping {
  /// <summary>
  /// Stateless helpers. All state lives in the static name maps, which are filled once by the
  /// static constructor before any member is first used.
  /// </summary>
  public class MapUtils {
    private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

    private static readonly Dictionary<Symbol, string> SymbolNameMap;

    private static readonly Dictionary<Symbol, string> SymbolNameSmallMap;

    private static readonly Dictionary<Symbol, string> SymbolNameModernMap;

    /// <summary>
    /// Runs once, before the first use of any MapUtils member. It fills both name maps and then
    /// initializes the icon factory, so IconFactory.Instance is ready by the time anything here
    /// returns.
    /// </summary>
    static MapUtils() {
      // The capacity is the number of Symbol values. The direction and dot entries are set by hand
      // and the stop entries by the loop below.
      SymbolNameMap = new Dictionary<Symbol, string>(Enum.GetValues(typeof(Symbol)).Length);

      SymbolNameMap[Symbol.East] = "GREENE.ICO";
      SymbolNameMap[Symbol.North] = "GREENN.ICO";
      SymbolNameMap[Symbol.NorthEast] = "GREENNE.ICO";
      SymbolNameMap[Symbol.NorthWest] = "GREENNW.ICO";
      SymbolNameMap[Symbol.South] = "GREENS.ICO";
      SymbolNameMap[Symbol.SouthEast] = "GREENSE.ICO";
      SymbolNameMap[Symbol.SouthWest] = "GREENSW.ICO";
      SymbolNameMap[Symbol.West] = "GREENW.ICO";
      SymbolNameMap[Symbol.GreenDot] = "GREENDOT.ICO";
      SymbolNameMap[Symbol.RedDot] = "REDDOT.ICO";
      SymbolNameMap[Symbol.YellowDot] = "YELLOWDOT.ICO";
      // Default has no icon of its own and reuses the green dot file.
      SymbolNameMap[Symbol.Default] = "GREENDOT.ICO";

      // Every symbol from Stop001 through Stop999 gets a png name built from the symbol's own
      // integer value, zero-padded to at least three digits by the 000 format.
      for (Symbol symbol = Symbol.Stop001; symbol <= Symbol.Stop999; symbol++) {
        SymbolNameMap[symbol] = string.Format("STOP_{0:000}.png", (int)symbol);
      }


      // Same keys as SymbolNameMap, with the SMALL variant of each icon file.
      SymbolNameSmallMap = new Dictionary<Symbol, string>(Enum.GetValues(typeof(Symbol)).Length);

      SymbolNameSmallMap[Symbol.East] = "GREENESMALL.ICO";
      SymbolNameSmallMap[Symbol.North] = "GREENNSMALL.ICO";
      SymbolNameSmallMap[Symbol.NorthEast] = "GREENNESMALL.ICO";
      SymbolNameSmallMap[Symbol.NorthWest] = "GREENNWSMALL.ICO";
      SymbolNameSmallMap[Symbol.South] = "GREENSSMALL.ICO";
      SymbolNameSmallMap[Symbol.SouthEast] = "GREENSESMALL.ICO";
      SymbolNameSmallMap[Symbol.SouthWest] = "GREENSWSMALL.ICO";
      SymbolNameSmallMap[Symbol.West] = "GREENWSMALL.ICO";
      SymbolNameSmallMap[Symbol.GreenDot] = "GREENDOTSMALL.ICO";
      SymbolNameSmallMap[Symbol.RedDot] = "REDDOTSMALL.ICO";
      SymbolNameSmallMap[Symbol.YellowDot] = "YELLOWDOTSMALL.ICO";
      SymbolNameSmallMap[Symbol.Default] = "GREENDOTSMALL.ICO";

      // Stop symbols use the same png names in both maps. Only the direction and dot icons have
      // small variants.
      for (Symbol symbol = Symbol.Stop001; symbol <= Symbol.Stop999; symbol++) {
        SymbolNameSmallMap[symbol] = string.Format("STOP_{0:000}.png", (int)symbol);
      }

      IconFactory.Instance.Initialize();
    }


    /// <summary>
    /// Returns the shared dictionary itself, not a copy, so any change a caller makes is seen by
    /// every later caller.
    /// </summary>
    public static Dictionary<Symbol, string> SymbolNames {
      get { return SymbolNameMap; }
    }

    public static Dictionary<Symbol, string> SymbolNamesSmall {
      get { return SymbolNameSmallMap; }
    }

    /// <summary>
    /// Chooses the map symbol for one message row. The column names fall back from Speed and Angle
    /// to VectorSpeed and VectorAngle, so rows from either table shape work.
    /// </summary>
    public static Symbol GetSymbol(DataRow row) {
      var speed = row.Field<int?>(row.Table.Columns.Contains("Speed") ? "Speed" : "VectorSpeed") ?? ObjectMessages.UnknownSpeed;
      // A null angle becomes -1, and in C# -1 % 360 stays -1, which the heading branch below
      // treats as no heading. Other values wrap: 400 becomes 40 and maps to NorthEast.
      var angle = (row.Field<int?>(row.Table.Columns.Contains("Angle") ? "Angle" : "VectorAngle") ?? -1) % 360;
      // The engine is taken as running when the column is missing or null, so only an explicit
      // false forces a red dot.
      var engineOn = row.Table.Columns.Contains("EngineOn")
                       ? row.Field<bool?>("EngineOn") ?? true
                       : true;
      var minSpeed = AppConfig.Default.StopSpeed;
      var result = default(Symbol);

      // && binds tighter than ||. The dot is yellow when the speed is unknown and last known
      // locations are shown, or when this message's id appears in the MessageGoodGps table of the
      // last object messages, whatever its speed.
      if (speed == ObjectMessages.UnknownSpeed && AppConfig.Default.ShowLastKnownLocation || MapsManager.Default.LastObjectMessages.GetTable("MessageGoodGps").Any(x => Equals(x["MessageId"], row["MessageId"])))
        result = Symbol.YellowDot;
      else if (speed <= minSpeed || !engineOn)
        result = Symbol.RedDot;
      else if (speed > minSpeed) {
        // Headings are split into eight sectors centred on the compass points. For example, 23 is
        // North, 24 to 66 is NorthEast and 67 to 112 is East. Because 337 and above is caught by
        // the North test first, NorthWest only gets 293 to 336. A negative angle other than -1
        // (for example -10) passes angle <= 23 and shows North.
        if (angle == -1)
          result = Symbol.GreenDot;
        else if (angle >= 337 || angle <= 23)
          result = Symbol.North;
        else if (angle > 23 && angle < 67)
          result = Symbol.NorthEast;
        else if (angle >= 67 && angle <= 112)
          result = Symbol.East;
        else if (angle > 112 && angle < 158)
          result = Symbol.SouthEast;
        else if (angle >= 158 && angle <= 202)
          result = Symbol.South;
        else if (angle > 202 && angle < 248)
          result = Symbol.SouthWest;
        else if (angle >= 248 && angle <= 292)
          result = Symbol.West;
        else if (angle > 292 && angle < 338)
          result = Symbol.NorthWest;
      }
      // If no branch matched, the result stays default(Symbol), the enum value zero.
      return result;
    }

    /// <summary>
    /// Reads the configured object-symbol sensor through GetDataSourceValue. When the configured
    /// input type is None, no lookup happens and the result is None.
    /// </summary>
    public static SymbolState GetSymbolState(DataRow row) {
      var symbolState = SymbolState.None;
      var objectSymbolDataSourceType = AppConfig.Default.ObjectSymbolClientDataSourceType;

      if (objectSymbolDataSourceType != (int)InputType.None) {
        var value = GetDataSourceValue(objectSymbolDataSourceType, row);

        // Exactly zero means Pasive, a positive reading means Active, and a negative value
        // (GetDataSourceValue uses -1 for "no value") leaves the state None.
        if (value.Equals(0.0))
          symbolState = SymbolState.Pasive;
        else if (value > 0)
          symbolState = SymbolState.Active;
      }

      return symbolState;
    }

    /// <summary>
    /// Builds the sensor part of a pushpin for one message. It returns an empty string when the
    /// message id is not in the MESSAGE table of the given set.
    /// </summary>
    public static string GetPins(long messageId, DataSet objects) {
      // pushpin DetailsDescription
      var result = string.Empty;
      var info = new StringBuilder();
      var messageRow = objects.Tables["MESSAGE"].Rows.Find(messageId);
      if (messageRow == null)
        return result;

      // First() throws if the set has no MESSAGE-to-DATA relation. The data rows of this message
      // are its child rows through that relation.
      var dataRelation = objects.Relations.Cast<DataRelation>().First(r => r.ParentTable.TableName.Equals("MESSAGE", StringComparison.InvariantCultureIgnoreCase)
                                                                                && r.ChildTable.TableName.Equals("DATA", StringComparison.InvariantCultureIgnoreCase));
      var childRows = messageRow.GetChildRows(dataRelation);
      var numDataSourceRows = childRows.Length;

      // Finding IButtonIds
      var objectId = messageRow.Field<int>("ObjectId");
      var iButtonRow = GetIButtonRow(objectId, messageId, objects);

      // The iButton line is written only when the user has the right, the setting is on and an
      // iButton row exists for this message or object.
      if (UserRights.GetInstance().CanUseIButton() && AppConfig.Default.ShowIButton && iButtonRow != null) {
        var iButtonDriver = string.Empty;
        var dataSourceName = string.Empty;

        var queryBuilder = new StringBuilder();
        // Finds the object's iButton data source. Its name labels the driver line, and it is used
        // only when exactly one such row is found.
        var query = queryBuilder.AppendFormat("ObjectId={0} AND SourceNameId={1}",
            objectId, (int)DataSources.IButton).ToString();
        var dataSourceRows = objects.Tables["DATASOURCE"].Select(query);

        var iButtonIdObject = (long)iButtonRow["IButtonId"];

        // An IButtonId of zero writes no iButton line at all.
        if (iButtonIdObject != 0) {
          var driverRows = ClientContext.Default.Generic.Tables["Driver"].Select(string.Format("IButtonId={0}", iButtonIdObject));
          if (driverRows.Length > 0) {
            // A known driver shows by name. Otherwise the id is shown as hex, and if that
            // conversion throws ArgumentException the error is logged and the driver part stays
            // empty.
            iButtonDriver = driverRows[0]["Name"].ToString();
          } else {
            try {
              iButtonDriver = Converter.HexStringFromInt64(iButtonIdObject);
            } catch (ArgumentException ex) {
              Log.Error("While converting IButtonId.", ex);
            }
          }

          if (dataSourceRows.Length == 1 && dataSourceRows[0].Table.Columns.Contains(@"Name"))
            dataSourceName += dataSourceRows[0]["Name"].ToString();

          info.AppendFormat(@"{0}: {1}", dataSourceName, iButtonDriver);
        }
      }

      // Orders this message's readings for display and leaves out iButton sources, since those
      // were shown above.
      var orderedDataSourceRows = new List<DataRow>(childRows.Length);
      foreach (var drow in childRows) {
        var dataSourceRow = objects.Tables["DATASOURCE"].Rows.Find(drow["DataSourceId"]);

        if (!(numDataSourceRows > 0 && dataSourceRow.Table.Columns.Contains("SourceNameId") && dataSourceRow["SourceNameId"].Equals((int)DataSources.IButton))) {
          if (dataSourceRow["Name"].ToString().Equals("T", StringComparison.InvariantCultureIgnoreCase)) {
            // A source named T (any case) is inserted at the front, so it is listed first. Every
            // other source keeps its relation order.
            orderedDataSourceRows.Insert(0, drow);
          } else {
            orderedDataSourceRows.Add(drow);
          }
        }
      }

      // Each reading becomes one line, "Name: value". Readings whose Value does not parse as a
      // double are skipped without a line.
      foreach (var drow in orderedDataSourceRows) {
        var dataSourceRow = objects.Tables["DATASOURCE"].Rows.Find(drow["DataSourceId"]);

        double value;
        if (double.TryParse(drow["Value"].ToString(), out value)) {
          double min = Convert.ToDouble(dataSourceRow["Min"], CultureInfo.InvariantCulture);
          double max = Convert.ToDouble(dataSourceRow["Max"], CultureInfo.InvariantCulture);
          string localizedUnits = AppConfig.CurrentDisplayUnitsConverter.DisplayLocalizedUnitsStringFromMetricUnitsString(dataSourceRow["Units"].ToString());

          // Lines are separated with \n, which also separates them from an iButton line written
          // earlier.
          if (info.Length > 0)
            info.Append("\n");

          info.Append(dataSourceRow["Name"]);
          info.Append(": ");

          // Only values inside the source's Min..Max range are shown. Others show the short
          // not-available text followed by ", ".
          if (value >= min && value <= max) {
            object meaning = null;

            var dsId = (int)dataSourceRow["DataSourceId"];
            var cltDs = objects.Tables["DataSource"].Select("DataSourceId=" + dsId)[0];

            // When the source maps to a client data source with Interpret set, a matching
            // interpretation replaces the number. The loop does not stop at a match, so if ranges
            // overlap the last matching row wins.
            if (cltDs["ClientDataSourceId"] != DBNull.Value) {
              var cltDataSourceRow = objects.Tables["ClientDataSource"].Select("ClientDataSourceId=" + cltDs["ClientDataSourceId"]);
              if (cltDataSourceRow.Length > 0) {
                var row = cltDataSourceRow[0];

                if ((bool)row["Interpret"]) {
                  foreach (var interpretationRow in objects.Tables["DATASOURCEINTERPRETATION"].Select("ClientDataSourceId=" + row["ClientDataSourceId"]))
                    if ((double)interpretationRow["MinValue"] <= value && value <= (double)interpretationRow["MaxValue"]) {
                      meaning = interpretationRow["Meaning"];
                    }
                }
              }
            }

            if (meaning == null) {
              // Without a meaning, the value is converted from its stored units to the display
              // units, formatted with the source's Format string in the current culture, and
              // followed by the localized units in parentheses.
              info.Append(AppConfig.CurrentDisplayUnitsConverter.DisplayUnitsFrom(dataSourceRow["Units"].ToString(), value).ToString(dataSourceRow["Format"].ToString(), CultureInfo.CurrentCulture));
              info.Append(" (");
              info.Append(localizedUnits);
              info.Append(")");
            } else
              info.Append(meaning);
          } else {
            info.Append(Resources.NotAvailableShort);
            info.Append(", ");
          }
        }
      }

      return info.ToString();
    }


    /// <summary>
    /// Gets IButton data row from the specified data set.
    /// </summary>
    /// <remarks>IBUTTONDATA table has primaryKey field MessageId or ObjectId
    /// depending on the low and high IButton's places in AVL_IO.</remarks>
    /// <param name="objectId">Used to call IButton data row without messageId.</param>
    /// <param name="messageId">Used to call IButton data row.</param>
    /// <param name="objects">Data set to take IButton data row from.</param>
    /// <returns>IButton data row.</returns>
    private static DataRow GetIButtonRow(int objectId, long messageId, DataSet objects) {
      var iButtonTable = objects.Tables["IBUTTONDATA"];

      if (iButtonTable == null)
        return null;

      var cols = iButtonTable.PrimaryKey;

      if (cols.Length == 0)
        return null;

      if (cols[0].ColumnName == "MessageId")
        return iButtonTable.Rows.Find(messageId);

      if (cols[0].ColumnName == "ObjectId")
        return iButtonTable.Rows.Find(objectId);

      return null;
    }

    /// <summary>
    /// Returns the sensor value for an input type, or -1 when none can be found. The
    /// extended-property column is tried first. Any result of -1 or lower from it counts as missing
    /// and falls through to the client data source lookup.
    /// </summary>
    public static double GetDataSourceValue(int inputType, DataRow row) {
      var value = GetDsValueByColumnExtendedProp(inputType, row);

      if (value > -1)
        return value;

      // ClientId and ObjectId are "MESSAGE" table's fields and so we can't count
      // on them being present in every table.
      int clientId;
      if (row.Table.Columns.Contains("ClientId"))
        clientId = (int)row["ClientId"];
      else
        clientId = -1;

      int objectId;
      if (row.Table.Columns.Contains("ObjectId"))
        objectId = (int)row["ObjectId"];
      else
        objectId = -1;

      // Finds the client data source row configured for this input type, client and object. Its
      // Name is taken as the column to read from the row.
      var objSymbolClientDataSourceRow = ClientContext.Default.GetObjectClientDataSourceRow((Telleza.Common.InputType)inputType, clientId, objectId);

      var objSymbolClientDataSourceId = -1;
      if (objSymbolClientDataSourceRow != null)
        objSymbolClientDataSourceId = (int)objSymbolClientDataSourceRow["ClientDataSourceId"];
      if (objSymbolClientDataSourceId == -1)
        return -1;

      string objSymbolClientDataSourceName = null;
      if (objSymbolClientDataSourceRow != null)
        objSymbolClientDataSourceName = objSymbolClientDataSourceRow["Name"].ToString();
      // An unnamed data source, or a name that is not a column of this row, gives -1.
      if (string.IsNullOrEmpty(objSymbolClientDataSourceName) || !row.Table.Columns.Contains(objSymbolClientDataSourceName))
        return -1;

      value = -1;
      // DBNull stays -1. A double is returned as it is, and a string is parsed (for example "12.5"
      // gives 12.5, while "abc" gives -1). Any other column type also leaves -1.
      if (row[objSymbolClientDataSourceName] != DBNull.Value) {
        var type = row[objSymbolClientDataSourceName].GetType();

        if (type == typeof(double)) {
          value = (double)row[objSymbolClientDataSourceName];
        }
        if (type == typeof(string) && !double.TryParse(row[objSymbolClientDataSourceName].ToString(), out value)) {
          value = -1;
        }
      }

      return value;
    }

    /// <summary>
    /// Returns empty text unless the user may see RFID data and the value is a boxed long, so
    /// DBNull or int values show nothing.
    /// </summary>
    public static string GetRfidInfo(object value, DateTime gpsTime) {
      if (!UserRights.GetInstance().CanUseRfid() || !(value is long))
        return string.Empty;

      var driverName = FindDriverByRfid((long)value, gpsTime);
      // X16 writes the id as 16 upper-case hex digits with leading zeros, so 255 becomes
      // 00000000000000FF.
      var rfid = string.Format("{0:X16}", value);
      // The driver line, ending in a newline, is added only when FindDriverByRfid returned a name.
      var rfidDriver = string.IsNullOrEmpty(driverName) ? string.Empty : string.Format("{0}:{1}{2}", Resources.Driver, driverName, Environment.NewLine);
      var rfidInfo = string.Format(CultureInfo.InvariantCulture, Resources.RfidValueFormat, rfid);

      return string.Format("{0}{1}", rfidDriver, rfidInfo);
    }

    /// <summary>
    /// Builds the tachograph lines for the Objects page. Each driver found by TryGetTachoDriver
    /// adds a name (or its id when no name is known), a working state and a time-related state. The
    /// two blocks are joined by \n.
    /// </summary>
    public static string GetTachoDataInfo(int objectId) {
      var tachoData = "";

      if (AppConfig.Default.ShowTachographData) {
        string driverId;
        TachoDriverWorkingState workingState;
        TachoDriverTimeRelatedState timeRelatedState;
        string driverName;

        if (TryGetTachoDriver(objectId, TachoDriver.One, out driverId, out workingState, out timeRelatedState, out driverName))
          tachoData = Resources.TachoDriver1
                      + ": " + (string.IsNullOrEmpty(driverName) ? driverId : driverName)
                      + " (" + TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString(workingState) + ")\n"
                      + Resources.TachoDriver1TimeRelatedState_Pushpin + TypeDescriptor.GetConverter(typeof(TachoDriverTimeRelatedState)).ConvertToString(timeRelatedState);

        if (TryGetTachoDriver(objectId, TachoDriver.Two, out driverId, out workingState, out timeRelatedState, out driverName)) {
          if (tachoData.Length > 0)
            tachoData = tachoData + "\n";
          tachoData += Resources.TachoDriver2
                       + ": " + (string.IsNullOrEmpty(driverName) ? driverId : driverName)
                       + " (" + TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString(workingState) + ")\n"
                       + Resources.TachoDriver2TimeRelatedState_Pushpin + TypeDescriptor.GetConverter(typeof(TachoDriverTimeRelatedState)).ConvertToString(timeRelatedState);
        }
      }

      return tachoData;
    }

    /// <summary>
    /// Reads one driver's tachograph state for an object from the TACHODATA table of the last
    /// object messages. It returns false, leaving the defaults, when the table, the object's row or
    /// the driver id is missing.
    /// </summary>
    public static bool TryGetTachoDriver(int objectId, TachoDriver tDriver, out string tachoDriverId, out TachoDriverWorkingState tachoDriverWorkState, out TachoDriverTimeRelatedState driverTimeRelatedState, out string driverName) {
      tachoDriverId = string.Empty;
      tachoDriverWorkState = TachoDriverWorkingState.Unknown;
      driverTimeRelatedState = TachoDriverTimeRelatedState.Unknown;
      driverName = string.Empty;

      // The column names for driver one are the defaults, and they are swapped for driver two's
      // columns below.
      var driverCanIdString = @"TachoDriver1Id";
      var driverWorkingStateString = @"Driver1WorkingState";
      var driverTimeRelatedStateString = @"Driver1TimeRelatedState";

      if (tDriver == TachoDriver.Two) {
        driverCanIdString = @"TachoDriver2Id";
        driverWorkingStateString = @"Driver2WorkingState";
        driverTimeRelatedStateString = @"Driver2TimeRelatedState";
      }

      if (MapsManager.Default.LastObjectMessages.Tables.Contains("TACHODATA")) {
        var tachoRow = MapsManager.Default.LastObjectMessages.Tables["TACHODATA"].Rows.Find(objectId);

        if (tachoRow == null || tachoRow[driverCanIdString] == DBNull.Value) {
          tachoDriverId = string.Empty;
          return false;
        }

        tachoDriverId = tachoRow[driverCanIdString].ToString();
        // A null working state becomes byte.MaxValue and a null time-related state becomes 0
        // before the enum casts.
        tachoDriverWorkState = (TachoDriverWorkingState)(tachoRow.Field<byte?>(driverWorkingStateString) ?? byte.MaxValue);
        driverTimeRelatedState = (TachoDriverTimeRelatedState)(tachoRow.Field<byte?>(driverTimeRelatedStateString) ?? 0);

        // The object's latest message supplies the GPS time against which the driver assignment is
        // checked.
        var messageRow = MapsManager.Default.LastObjectMessages.Tables["MESSAGE"].Select(@"ObjectId=" + objectId)[0];
        if (messageRow == null)
          return true;

        // Without a DRIVER table that has a TachoDriverId column, the id and states are still
        // returned, but with no name.
        if (!ClientContext.Default.Generic.Tables.Contains("DRIVER") || !ClientContext.Default.Generic.Tables["DRIVER"].Columns.Contains("TachoDriverId"))
          return true;

        var gpsTime = (DateTime)messageRow["GpsTime"];
        // Matches drivers holding this tachograph id whose assignment had not been removed at the
        // message's GPS time. Single quotes are doubled so the id can sit inside the filter's
        // quoted literal, and the time is written in round-trip form.
        var driverRows = new DataView(ClientContext.Default.Generic.Tables["DRIVER"],
            string.Format("TachoDriverId='{0}' AND (TachoDriverIdRemoveTime IS NULL OR TachoDriverIdRemoveTime > '{1}')",
                tachoRow[driverCanIdString].ToString().Replace("'", "''"), gpsTime.ToString("o", ClientContext.Default.Generic.Tables["DRIVER"].Locale)),
            "TachoDriverId", DataViewRowState.CurrentRows);

        if (driverRows.Count > 0)
          driverName = driverRows[0]["Name"].ToString();

        return true;
      }

      return false;
    }

    /// <summary>
    /// Returns the name of the first driver whose RFID equals the given id and whose assignment was
    /// still current at gpsTime. If the table or column is missing, the result is an empty string.
    /// If the table exists but no driver matches, FirstOrDefault gives null.
    /// </summary>
    public static string FindDriverByRfid(long rfid, DateTime gpsTime) {
      if (ClientContext.Default.Generic.Tables.Contains("Driver") && ClientContext.Default.Generic.Tables[@"Driver"].Columns.Contains("RFID")) {
        return ClientContext.Default.Generic.Tables["Driver"]
            .AsEnumerable()
            .Where(r => {
              var value = r.Field<long?>("RFID");
              // A null RFID compares as 0 in GetValueOrDefault, so HasValue is what excludes null
              // ids. A null RfidRemoveTime counts as a current assignment.
              var removeTime = r.Field<DateTime?>("RfidRemoveTime");
              return value.GetValueOrDefault() == rfid && value.HasValue && (!removeTime.HasValue || removeTime.Value > gpsTime);
            })
            .Select(r => r.Field<string>("Name"))
            .FirstOrDefault();
      }
      return string.Empty;
    }

    /// <summary>
    /// Builds the whole pushpin text for an object row. In order, it holds the date, time and speed
    /// line, then the RFID, tachograph, sensor and coordinate parts. Each optional part starts with
    /// its own newline, so empty parts leave no blank lines.
    /// </summary>
    public static string GetObjectPushpinDetails(DataRow objectRow) {
      var messageId = objectRow.Field<long?>(@"MessageId") ?? -1;
      var objectId = objectRow.Field<int?>(@"ObjectId") ?? -1;
      // A missing time falls back to 2000-01-01, which is then used to check RFID assignments.
      var gpsTime = objectRow.Field<DateTime?>("DateTime") ?? new DateTime(2000, 01, 01);
      var rfidInfo = objectRow.Table.Columns.Contains(@"RFID") ? GetRfidInfo(objectRow["RFID"], gpsTime) : string.Empty;
      rfidInfo = string.IsNullOrEmpty(rfidInfo) ? string.Empty : string.Concat("\n", rfidInfo);

      var tachoData = string.Empty;
      string pins;
      // The table name picks the source. Rows of the Objects table read the last object messages
      // and tachograph state by object. Any other row is treated as a track point and reads the
      // track messages.
      if (objectRow.Table.TableName == "Objects") {
        // for Objects page
        pins = GetPins(messageId, MapsManager.Default.LastObjectMessages);
        tachoData = GetTachoDataInfo(objectId);
        tachoData = tachoData.Length > 0 ? string.Concat("\n", tachoData) : tachoData;
      } else {
        // for Track page
        pins = GetPins(messageId, MapsManager.Default.TrackMessages);
        if (AppConfig.Default.ShowTachographData && MapsManager.Default.TrackMessages.Tables.Contains("TACHODATA")) {
          // Track tachograph data comes from the merged table behind the track binding source,
          // matched to this point by MessageId.
          var mergedData = (DataTable)MapsManager.Default.TrackBindingSource.DataSource;

          if (mergedData.Columns.Contains("Tacho_DateTime")) {
            // Get row associated with this objectRow
            var id = messageId;
            var row = mergedData.Select(@"MessageId = " + id)
                .FirstOrDefault();

            if (row != null) {
              var nullableValue = row.Field<DateTime?>("Tacho_DateTime");

              if (nullableValue != null) {
                var time = (DateTime)nullableValue;
                // "T" formats the tachograph time with the current culture's long time pattern.
                var tachoTimestamp = time.ToString("T");
                var sb = new StringBuilder();

                // The timestamp is written only as part of driver one's block. If the
                // Tacho_Driver1CardPresent column is missing, neither the timestamp nor driver one
                // appears.
                if (mergedData.Columns.Contains("Tacho_Driver1CardPresent")) {
                  var tacho_Driver1CardPresent = row.Field<bool?>("Tacho_Driver1CardPresent");
                  // With a card present, the driver id and both states are shown. Otherwise a
                  // card-not-present line is shown, and that includes a null card flag.
                  if (tacho_Driver1CardPresent.GetValueOrDefault() && tacho_Driver1CardPresent != null) {
                    sb.AppendLine().Append(Resources.TachoTimestamp).Append(@": ").Append(tachoTimestamp)
                    .AppendLine().Append(Resources.TachoDriver1)
                        .Append(@": ").Append(row.Field<string>("Tacho_Driver1Id"))
                        .Append(@" (").Append(TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString((TachoDriverWorkingState)row.Field<byte>("Tacho_Driver1WorkingState"))).AppendLine(")")
                        .Append(Resources.TachoDriver1TimeRelatedState_Pushpin).Append(TypeDescriptor.GetConverter(typeof(TachoDriverTimeRelatedState)).ConvertToString((TachoDriverTimeRelatedState)row.Field<byte>("Tacho_Driver1TimeRelatedState"))).AppendLine();
                  } else {
                    sb.AppendLine().Append(Resources.TachoTimestamp).Append(@": ").Append(tachoTimestamp)
                        .AppendLine().Append(Resources.TachoDriver1).Append(@": ").Append(Resources.TachoCardNotPresent).AppendLine();
                  }
                }

                if (mergedData.Columns.Contains("Tacho_Driver2CardPresent")) {
                  var tacho_Driver2CardPresent = row.Field<bool?>("Tacho_Driver2CardPresent");
                  if (tacho_Driver2CardPresent.GetValueOrDefault() && tacho_Driver2CardPresent != null) {
                    // Driver two's block follows driver one's trailing newline directly and has no
                    // timestamp of its own.
                    sb.Append(Resources.TachoDriver2)
                        .Append(@": ").Append(row.Field<string>("Tacho_Driver2Id"))
                        .Append(@" (").Append(TypeDescriptor.GetConverter(typeof(TachoDriverWorkingState)).ConvertToString((TachoDriverWorkingState)row.Field<byte>("Tacho_Driver2WorkingState"))).AppendLine(")")
                        .Append(Resources.TachoDriver2TimeRelatedState_Pushpin).Append(TypeDescriptor.GetConverter(typeof(TachoDriverTimeRelatedState)).ConvertToString((TachoDriverTimeRelatedState)row.Field<byte>("Tacho_Driver2TimeRelatedState")));
                  } else {
                    sb.Append(Resources.TachoDriver2).Append(@": ").Append(Resources.TachoCardNotPresent);
                  }
                }
                tachoData = sb.ToString();
              }
            }
          }
        }
      }

      pins = pins.Length > 0 ? string.Concat("\n", pins) : pins;

      // A null DateTime falls back to 2000-01-01, the same as gpsTime earlier.
      var dateTime = objectRow.Field<DateTime?>("DateTime") ?? new DateTime(2000, 01, 01);
      var speed = objectRow.Field<int?>(@"Speed") ?? ObjectMessages.UnknownSpeed;

      var coordinates = string.Empty;
      // Coordinates are shown only when the setting is on and the speed is known. Latitude is read
      // from Y and longitude from X.
      if (AppConfig.Default.ShowCoordinatesOnMap && speed != ObjectMessages.UnknownSpeed) {
        var latLongLabels = Resources.Lat;

        var lat = objectRow.Field<double?>("Y") ?? 0.0; // in case db contains nulls
        var lon = objectRow.Field<double?>("X") ?? 0.0;

        var latInfo = new StringBuilder(latLongLabels).Append(" ");
        var lonInfo = new StringBuilder(Resources.Lon).Append(" ");

        // Pads the shorter of the two labels with spaces so that both numbers start in the same
        // column.
        var labelDiff = latLongLabels.Length - Resources.Lon.Length;
        if (labelDiff > 0)
          lonInfo.Append(string.Empty.PadRight(labelDiff));
        else if (labelDiff < 0)
          latInfo.Append(string.Empty.PadRight(-labelDiff));

        // Compares the length of the integer parts, including any minus sign, so that the numbers
        // line up. With lat 54.7 and lon 9.1 the lengths are 2 and 1, so the longitude gets one
        // leading space. A value of -3.5 truncates to "-3", which has length 2.
        var latIntLength = Math.Truncate(lat).ToString(CultureInfo.InvariantCulture).Length;

        var lonIntLength = Math.Truncate(lon).ToString(CultureInfo.InvariantCulture).Length;

        var intValuesDiff = latIntLength - lonIntLength;
        if (intValuesDiff > 0) {
          latInfo.Append(lat.ToString(NumberFormatInfo.InvariantInfo));
          lonInfo.Append(string.Empty.PadLeft(intValuesDiff)).Append(lon.ToString(NumberFormatInfo.InvariantInfo));
        } else if (intValuesDiff < 0) {
          latInfo.Append(string.Empty.PadLeft(-intValuesDiff)).Append(lat.ToString(NumberFormatInfo.InvariantInfo));
          lonInfo.Append(lon.ToString(NumberFormatInfo.InvariantInfo));
        } else {
          latInfo.Append(lat.ToString(NumberFormatInfo.InvariantInfo));
          lonInfo.Append(lon.ToString(NumberFormatInfo.InvariantInfo));
        }

        // Two newlines put a blank line between the coordinates and the text above.
        coordinates = string.Format(CultureInfo.InvariantCulture, "\n\n{0}\n{1}", latInfo, lonInfo);
      }

      // Adding the time of day to DateTime.MinValue produces a DateTime that formats as 24-hour
      // hours, minutes and seconds.
      var countDownStep = dateTime.TimeOfDay;
      var speedDisplayingUnitsConverter = new DisplayUnitsConverter(AppConfig.Default.MeasurementSystem);

      // The label format receives a newline, the short date, the time and the speed. A known speed
      // is converted from km/h and formatted with "0.#", so 12.34 becomes 12.3 and 12 becomes 12.
      // A literal {0} is also passed in, and FormatSpeedUnits fills it with the speed units.
      var msg = new[] {speedDisplayingUnitsConverter.FormatSpeedUnits(string.Format(CultureInfo.InvariantCulture,
                        Resources.PointLabelFormatWithUnits,
                        "\n", dateTime.ToShortDateString(), DateTime.MinValue.Add(countDownStep).ToString("HH:mm:ss"),
                         speed != ObjectMessages.UnknownSpeed ? speedDisplayingUnitsConverter.DisplayUnitsFromKm(speed).ToString(@"0.#", CultureInfo.CurrentCulture) : Resources.NotAvailableShort, "{0}")),
                rfidInfo, tachoData, pins, coordinates};

      return string.Concat(msg);
    }

    /// <summary>
    /// Looks for the first column whose ClientDataSourceType extended property equals the input
    /// type and parses that column's value. A missing column, the None input type, or a value that
    /// does not parse (DBNull gives an empty string) all give -1.
    /// </summary>
    private static double GetDsValueByColumnExtendedProp(int inputType, DataRow row) {
      if (inputType == (int)InputType.None)
        return -1;

      var column = row.Table.Columns
          .Cast<DataColumn>()
          .FirstOrDefault(c => c.ExtendedProperties.Contains("ClientDataSourceType") &&
              (int)c.ExtendedProperties["ClientDataSourceType"] == inputType);
      double value;
      if (column != null && double.TryParse(row[column.Ordinal].ToString(), out value))
        return value;

      return -1;
    }
  }
}
