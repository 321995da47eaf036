/*
 * Turns an objects DataSet into a typed DataSourceTable with one row per object. Create declares
 * every column as a value function over a DataRowItem. GetDataRows builds each DataRowItem by
 * joining the object's rows from the related tables on ObjectId. Create then fills the table with
 * those items and awaits each columns provider's Update. Small registerer objects carry the state
 * that column lambdas share: the display converter, the alarm map, data sources per object, and
 * per-column ids. The Options built from app settings, user rights and the tables present are
 * stored on the table, so HasOptionsChanged can later tell whether those settings now differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Telleza.Common;
using Telleza.Common.Conventions;
using Telleza.Common.Track;
using Jalterex.Globalization;
using Jalterex.IO.Zones;
using tavl.Formatting.Common;
using tavl.Properties;

namespace tavl.Formatting.Objects
{
  public static class ObjectsDataSource
  {
    /// <summary>
    /// Stands in for GpsTime when an object has no message row, so the DateTime column still gets a
    /// value.
    /// </summary>
    private static readonly DateTime DefaultDateTime = new DateTime(2000, 1, 1);

    /// <summary>
    /// Lazily yields one DataRowItem per row of the Object table; the lookups below are built on
    /// the first MoveNext, not at the call. Each per-object table is keyed by ObjectId with
    /// ToDictionary, so a second row for the same object in any of them throws ArgumentException,
    /// while a missing row just leaves that part null.
    /// </summary>
    private static IEnumerable<ObjectsDataSource.DataRowItem> GetDataRows(
      this DataSet objectsDataSet)
    {
      Dictionary<int, DataRow> objectRows = objectsDataSet.GetTable("Object").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      Dictionary<int, DataRow> messageRows = objectsDataSet.GetTable("Message").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      // Data rows are grouped with a lookup rather than a dictionary because one message carries
      // many readings, one per data source.
      ILookup<long, DataRow> messageDataRows = objectsDataSet.GetTable("Data").ToLookup<DataRow, long>(x => x.Field<long>("MessageId"));
      Dictionary<int, DataRow> iButtonDataRows = objectsDataSet.GetTable("iButtonData").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      Dictionary<int, DataRow> rfidDataRows = objectsDataSet.GetTable("RFID").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      Dictionary<int, DataRow> tachoDataRows = objectsDataSet.GetTable("TachoData").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      Dictionary<int, DataRow> moduleRows = objectsDataSet.GetTable("Module").ToDictionary<DataRow, int>(x => x.Field<int>("ObjectId"));
      ILookup<int, int> keyIdsByObject = objectsDataSet.GetTable("ObjectKey").ToLookup<DataRow, int, int>(x => x.Field<int>("ObjectId"), x => x.Field<int>("KeyId"));
      // The key rows come from the session's generic Key table, not from this DataSet; ObjectKey
      // only links objects to key ids.
      Dictionary<int, DataRow> objectKeyRows = SessionData.ClientContext.Generic.GetTable("Key").ToDictionary<DataRow, int>(x => x.Field<int>("KeyId"));
      foreach (KeyValuePair<int, DataRow> keyValuePair in objectRows)
      {
        int key = keyValuePair.Key;
        DataRow objectRow = keyValuePair.Value;
        // Stays 0 when the object has no message row or its MessageId is null; messageDataRows[0]
        // then yields only Data rows with MessageId 0, which usually leaves Data empty.
        long messageId = 0;
        DataRow dataRow;
        if (messageRows.TryGetValue(key, out dataRow))
          messageId = dataRow.Field<long?>("MessageId").GetValueOrDefault();
        DataRow messageRow;
        messageRows.TryGetValue(key, out messageRow);
        DataRow iButtonDataRow;
        iButtonDataRows.TryGetValue(key, out iButtonDataRow);
        DataRow rfidDataRow;
        rfidDataRows.TryGetValue(key, out rfidDataRow);
        DataRow tachoDataRow;
        tachoDataRows.TryGetValue(key, out tachoDataRow);
        DataRow moduleRow;
        moduleRows.TryGetValue(key, out moduleRow);
        // An ILookup indexer returns an empty sequence for an object without keys, so such an
        // object gets an empty key map.
        IEnumerable<DataRow> objectKeyValues = keyIdsByObject[key].Select<int, DataRow>(x => objectKeyRows.GetValue<int, DataRow>(x, null));
        // Re-keyed by KeyDescriptionId so each filter column can fetch the object's key for its
        // description in one lookup; two keys of the same description on one object would throw
        // here.
        Dictionary<int, DataRow> keyRowsByDescription = objectKeyValues.ToDictionary<DataRow, int>(x => x.Field<int>("KeyDescriptionId"));
        // Readings are keyed by DataSourceId, because IsEngineOn and the DataSource_ columns look
        // them up by DataSource.Id.
        Dictionary<int, double> messageData = messageDataRows[messageId].ToDictionary(x => x.Field<int>("DataSourceId"), x => x.Field<double>("Value"));
        yield return new ObjectsDataSource.DataRowItem(key, objectRow, messageId, messageRow, messageData, tachoDataRow, iButtonDataRow, rfidDataRow, keyRowsByDescription, moduleRow);
      }
    }

    /// <summary>
    /// Tells whether the settings a table was built with differ from the current ones. Null
    /// arguments give false, and a table without a stored Options object gives true. Otherwise a
    /// fresh Options is compared by value: the measurement system and the four show flags.
    /// </summary>
    public static bool HasOptionsChanged(DataSet objectsDataSet, DataSourceTable dataSourceTable)
    {
      if (objectsDataSet == null || dataSourceTable == null)
        return false;
      if (!(dataSourceTable.ExtendedProperties["Options"] is ObjectsDataSource.Options storedOptions))
        return true;
      ObjectsDataSource.Options currentOptions = ObjectsDataSource.Options.CreateOptions(objectsDataSet);
      return storedOptions != currentOptions;
    }

    /// <summary>
    /// Declares fixed columns, provider columns, then the alarm, iButton, RFID, tachograph, object
    /// filter and data source columns, in that order. It then fills rows and awaits each provider's
    /// Update, so providers update an already filled table. Options are computed once here and also
    /// stored on the table for HasOptionsChanged.
    /// </summary>
    public static async Task<DataSourceTable<ObjectsDataSource.DataRowItem>> Create(
      DataSet objectsDataSet,
      IList<IObjectColumnsProvider> columnsProviders,
      ICollection<string> visibleColumns)
    {
      // Only data sources that pass IsValidDataSource get columns and count for ignition lookups.
      DataSource[] dataSources = DataSource.FromDataSet(objectsDataSet).Where<DataSource>(new Func<DataSource, bool>(DataSource.IsValidDataSource)).ToArray<DataSource>();
      ObjectsDataSource.ContextColumnRegisterer columnRegisterer = new ObjectsDataSource.ContextColumnRegisterer();
      // Without an AlarmInfo table, alarms stays null, which GetAlarmStatus and GetAlarmInfo turn
      // into AlarmStatus.None and an empty string.
      columnRegisterer.alarms = objectsDataSet.Tables.Contains("AlarmInfo") ? ObjectsDataSource.AlarmsToDictionary(objectsDataSet.Tables["AlarmInfo"]) : null;
      ObjectsDataSource.Options options = ObjectsDataSource.Options.CreateOptions(objectsDataSet);
      columnRegisterer.converter = options.Converter;
      // Groups data sources by object; an object with no sources gets an empty sequence, which
      // IsEngineOn reads as having no ignition input.
      columnRegisterer.dataSourceObjectMap = dataSources.ToLookup<DataSource, int>(x => x.ObjectId);
      DataSourceTable<ObjectsDataSource.DataRowItem> dataSourceTable = new DataSourceTable<ObjectsDataSource.DataRowItem>("Objects");
      dataSourceTable.ExtendedProperties["Options"] = options;
      dataSourceTable.Column<long>("MessageId", c => c.Value(x => x.MessageId).Hidden(false));
      dataSourceTable.Column<int>("ObjectId", c => c.Value(x => x.ObjectId).Hidden(false));
      dataSourceTable.Column<string>("Number", c => c.Value(x => x.ObjectRow.SelectValue("Number")).Constant());
      dataSourceTable.Column<string>("Comment", c => c.Value(x => x.ObjectRow.SelectValue("Comment")).Constant());
      // Falls back to DefaultDateTime when the object has no message row, since SelectValue then
      // returns null.
      dataSourceTable.Column<DateTime>("DateTime", c => c.Value(x => x.MessageRow.SelectValue("GpsTime") ?? ObjectsDataSource.DefaultDateTime).Constant());
      dataSourceTable.Column<int>("Speed", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, int>>(columnRegisterer.RegisterSpeed));
      dataSourceTable.Column<int>("Altitude", c => c.Value(x => x.MessageRow.SelectValue("Altitude")).Hidden(false));
      dataSourceTable.Column<int>("Angle", c => c.Value(x => x.MessageRow.SelectValue("VectorAngle")).Hidden(false));
      dataSourceTable.Column<double>("X", c => c.Value(x => x.MessageRow.SelectValue("X")).Hidden(false));
      dataSourceTable.Column<double>("Y", c => c.Value(x => x.MessageRow.SelectValue("Y")).Hidden(false));
      dataSourceTable.Column<int>("ClientId", c => c.Value(x => x.ObjectRow.SelectValue("ClientId")).Hidden(false));
      dataSourceTable.Column<string>("ClientName", c =>
      {
        c.Caption(() => Resources.Client);
        c.Value(x =>
        {
          // Rows without an object row take the session's client name. Otherwise the name is
          // looked up by ClientId in the main form's client table. DefaultIfEmpty supplies that
          // same session name when no client matches, so First never throws.
          if (x.ObjectRow == null)
            return TrackData.ClientName;
          int clientId = x.ObjectRow.Field<int>("ClientId");
          return DataSetExtensions.GetTable(MainForm.Instance.ClientDataTable).Where<DataRow>(r => r.Field<int>("ClientId") == clientId).Select<DataRow, string>(r => r.Field<string>("Name")).DefaultIfEmpty<string>(TrackData.ClientName).First<string>();
        });
        c.Value(TrackData.ClientName);
        // The hidden flag follows whether the current user is an admin.
        c.Hidden(SessionData.ClientContext.User.IsAdmin());
      });
      dataSourceTable.Column<bool>("EngineOn", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, bool>>(columnRegisterer.RegisterEngineOn));
      dataSourceTable.Column<ObjectState>("Status", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, ObjectState>>(columnRegisterer.RegisterStatus));
      dataSourceTable.Column<int>("ModuleTypeId", c => c.Value(x => x.ModuleRow.SelectValue("ModuleTypeId")).Hidden(false));
      dataSourceTable.Column<int>("ModuleTypeModificationId", c => c.Value(x => x.ModuleRow.SelectValue("ModuleTypeModificationId")).Hidden(false));
      // The module's IMEI and the object's VIN, which the list's double-click opens the object's
      // records from (FrmObjects.RowActionsAndAlarms.cs DoObjectGridViewRowDoubleClick); hidden until the user
      // shows them.
      dataSourceTable.Column<string>("IMEI", c => c.Value(x => x.ModuleRow.SelectValue("Imei")).Hidden(true));
      dataSourceTable.Column<string>("VIN", c => c.Value(x => x.ObjectRow.SelectValue("VIN")).Hidden(true));
      // Providers register their columns before the optional columns below, so their columns come
      // earlier in declaration order.
      foreach (IObjectColumnsProvider columnsProvider in (IEnumerable<IObjectColumnsProvider>) columnsProviders)
        columnsProvider.Register(dataSourceTable, visibleColumns);
      // The two alarm columns exist only when alarm event refresh is enabled in the app config;
      // both read the shared alarm map.
      if (AppConfig.Default.AlarmEventRefreshEnabled)
      {
        dataSourceTable.Column<AlarmStatus>("AlarmStatus", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, AlarmStatus>>(columnRegisterer.Register));
        dataSourceTable.Column<string>("AlarmInfo", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, string>>(columnRegisterer.Register));
      }
      if (options.ShowIButtons)
        dataSourceTable.Column<long>("IButton", c =>
        {
          c.Caption(() => Resources.IButton);
          c.Value(x =>
          {
            // A missing iButton row, a null id and an id of 0 all become DBNull, so only real ids
            // reach the display function that maps them to a driver name.
            if (x.IButtonDataRow == null)
              return DBNull.Value;
            long? iButtonId = x.IButtonDataRow.Field<long?>("IButtonId");
            if (!iButtonId.HasValue || iButtonId.Value == 0L)
              return DBNull.Value;
            return iButtonId.Value;
          });
          c.Display<long>((_, x) => DriversService.Default.GetIButtonDriverName(x));
        });
      if (options.ShowRfid)
        dataSourceTable.Column<long>("RFID", c =>
        {
          c.Caption(() => Resources.RFID);
          c.Value(x =>
          {
            // Same rule as the iButton column: no RFID row, a null value or 0 gives DBNull.
            if (x.RfidDataRow == null)
              return DBNull.Value;
            long? rfid = x.RfidDataRow.Field<long?>("RFID");
            if (!rfid.HasValue || rfid.Value == 0L)
              return DBNull.Value;
            return rfid.Value;
          });
          c.Display<long>((_, x) => DriversService.Default.GetRfidDriverName(x));
        });
      if (options.ShowTachographData)
      {
        // One registerer carries the two enum type converters, fetched once here and shared by the
        // four tachograph state columns.
        ObjectsDataSource.ObjectsDataSourceTachographColumnRegisterer tachographRegisterer = new ObjectsDataSource.ObjectsDataSourceTachographColumnRegisterer();
        tachographRegisterer.columnRegisterer = columnRegisterer;
        tachographRegisterer.driverWorkingTypeDescriptor = TypeDescriptor.GetConverter(typeof (TachoDriverWorkingState));
        tachographRegisterer.timeRelatedStateTypeDescriptor = TypeDescriptor.GetConverter(typeof (TachoDriverTimeRelatedState));
        dataSourceTable.Column<string>("Tacho_Driver1Id", c =>
        {
          c.Caption(() => Resources.TachoDriver1);
          c.Value(x =>
          {
            // No tacho row, or a blank or whitespace driver id, gives DBNull; only real ids go to
            // the driver name lookup.
            if (x.TachoDataRow == null)
              return DBNull.Value;
            string driverId = x.TachoDataRow.Field<string>("TachoDriver1Id");
            return !string.IsNullOrWhiteSpace(driverId) ? driverId : DBNull.Value;
          });
          c.Display<string>((_, x) => DriversService.Default.GetTachoDriverName(x));
        });
        dataSourceTable.Column<byte>("Tacho_Driver1WorkingState", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, byte>>(tachographRegisterer.RegisterDriver1WorkingState));
        dataSourceTable.Column<byte>("Tacho_Driver1TimeRelatedState", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, byte>>(tachographRegisterer.RegisterDriver1TimeRelatedState));
        dataSourceTable.Column<string>("Tacho_Driver2Id", c =>
        {
          c.Caption(() => Resources.TachoDriver2);
          c.Value(x =>
          {
            if (x.TachoDataRow == null)
              return DBNull.Value;
            string driverId = x.TachoDataRow.Field<string>("TachoDriver2Id");
            return !string.IsNullOrWhiteSpace(driverId) ? driverId : DBNull.Value;
          });
          c.Display<string>((_, x) => DriversService.Default.GetTachoDriverName(x));
        });
        dataSourceTable.Column<byte>("Tacho_Driver2WorkingState", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, byte>>(tachographRegisterer.RegisterDriver2WorkingState));
        dataSourceTable.Column<byte>("Tacho_Driver2TimeRelatedState", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, byte>>(tachographRegisterer.RegisterDriver2TimeRelatedState));
      }
      // ShowObjectFilter is true when the session's KeyDescription table has rows; each
      // description then gets a hidden name column and a hidden code column.
      if (options.ShowObjectFilter)
      {
        foreach (var data in DataSetExtensions.GetTable(SessionData.ClientContext.Generic, "KeyDescription").Select(x => new
        {
          Id = x.Field<int>("KeyDescriptionId"),
          Name = x.Field<string>("Name")
        }))
        {
          // A new registerer per description, so each pair of columns captures its own id and name
          // rather than a shared loop variable.
          ObjectsDataSource.ObjectsDataSourceFilterColumnRegisterer filterRegisterer = new ObjectsDataSource.ObjectsDataSourceFilterColumnRegisterer();
          filterRegisterer.columnRegisterer = columnRegisterer;
          filterRegisterer.id = data.Id;
          filterRegisterer.name = data.Name;
          // Column names embed the description id; for example, description 7 gives
          // ObjectFilter_7_Name and ObjectFilter_7_Code.
          dataSourceTable.Column<string>("ObjectFilter_" + filterRegisterer.id + "_Name", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, string>>(filterRegisterer.RegisterName));
          dataSourceTable.Column<string>("ObjectFilter_" + filterRegisterer.id + "_Code", new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, string>>(filterRegisterer.RegisterCode));
        }
      }
      // One column per data source name from DataSourceNamer, each group holding the sources of
      // that name across objects.
      foreach (IGrouping<string, DataSource> sourceGroup in DataSourceNamer.GetColumnNames(dataSources))
      {
        ObjectsDataSource.ObjectsDataSourceDataSourceColumnRegisterer dataSourceRegisterer = new ObjectsDataSource.ObjectsDataSourceDataSourceColumnRegisterer();
        dataSourceRegisterer.columnRegisterer = columnRegisterer;
        dataSourceRegisterer.dataSourceName = sourceGroup.Key;
        // Maps each object to its source of this name; two sources of one name on the same object
        // would throw ArgumentException here.
        dataSourceRegisterer.dataSourcesByObject = sourceGroup.ToDictionary<DataSource, int>(x => x.ObjectId);
        DataColumn dataColumn = dataSourceTable.Column<double>("DataSource_" + dataSourceRegisterer.dataSourceName, new Action<IDataColumnConfig<ObjectsDataSource.DataRowItem, double>>(dataSourceRegisterer.Register));
        // The first source's type stands for the whole group and is kept on the column as an int
        // under ClientDataSourceType.
        dataColumn.ExtendedProperties["ClientDataSourceType"] = (int) sourceGroup.ToList<DataSource>()[0].Type;
      }
      // GetDataRows is lazy, so all the object, message and key lookups are built during Fill.
      dataSourceTable.Fill(ObjectsDataSource.GetDataRows(objectsDataSet));
      foreach (IObjectColumnsProvider columnsProvider in (IEnumerable<IObjectColumnsProvider>) columnsProviders)
        await columnsProvider.Update();
      return dataSourceTable;
    }

    /// <summary>
    /// A null row yields null instead of throwing, which lets columns read optional rows such as
    /// message, module or tacho without their own checks.
    /// </summary>
    private static object SelectValue(this DataRow dataRow, string columnName)
    {
      return dataRow == null ? null : dataRow[columnName];
    }

    /// <summary>
    /// No message row means NotCommunicating. Otherwise a null VectorSpeed becomes
    /// ObjectMessages.UnknownSpeed. ObjectMessages.GetState then decides the state from that speed,
    /// the GPS time and the ignition result.
    /// </summary>
    private static object GetStatus(
      this ObjectsDataSource.DataRowItem x,
      ILookup<int, DataSource> dataSourceObjectMap)
    {
      DataRow messageRow = x.MessageRow;
      if (messageRow == null)
        return ObjectState.NotCommunicating;
      int? vectorSpeed = messageRow.Field<int?>("VectorSpeed");
      int speed = vectorSpeed ?? ObjectMessages.UnknownSpeed;
      bool isEngineOn = x.IsEngineOn(dataSourceObjectMap);
      return ObjectMessages.GetState(speed, messageRow.Field<DateTime>("GpsTime"), isEngineOn);
    }

    /// <summary>
    /// Objects absent from the alarm map, or every object when the map is null, get
    /// AlarmStatus.None.
    /// </summary>
    private static AlarmStatus GetAlarmStatus(
      this ObjectsDataSource.DataRowItem x,
      IDictionary<int, AlarmStatus> alarms)
    {
      return alarms == null || !alarms.ContainsKey(x.ObjectId) ? AlarmStatus.None : alarms[x.ObjectId];
    }

    /// <summary>
    /// Same lookup as GetAlarmStatus, but returns the localized text for the status; no alarm gives
    /// an empty string.
    /// </summary>
    private static string GetAlarmInfo(
      this ObjectsDataSource.DataRowItem x,
      IDictionary<int, AlarmStatus> alarms)
    {
      return alarms == null || !alarms.ContainsKey(x.ObjectId) ? string.Empty : ObjectsDataSource.GetAlarmInfoColumnValue(alarms[x.ObjectId]);
    }

    /// <summary>
    /// The object's first Ignition data source decides. With no such source, or no reading from it
    /// in the object's message, the engine counts as on. Otherwise a reading whose absolute value
    /// exceeds 0.5 is on: 1 or -1 is on, 0 or 0.3 is off.
    /// </summary>
    private static bool IsEngineOn(
      this ObjectsDataSource.DataRowItem x,
      ILookup<int, DataSource> dataSourceObjectMap)
    {
      DataSource dataSource = dataSourceObjectMap[x.ObjectId].FirstOrDefault<DataSource>(d => d.Type == InputType.Ignition);
      if (dataSource == null)
        return true;
      double reading;
      return !x.Data.TryGetValue(dataSource.Id, out reading) || Math.Abs(reading) > 0.5;
    }

    /// <summary>
    /// Maps ObjectId to the status worked out from each alarm row; two alarm rows for one object
    /// throw ArgumentException.
    /// </summary>
    public static IDictionary<int, AlarmStatus> AlarmsToDictionary(DataTable alarms)
    {
      return alarms.AsEnumerable().ToDictionary<DataRow, int, AlarmStatus>(r => r.Field<int>("ObjectId"), new Func<DataRow, AlarmStatus>(ObjectsDataSource.GetAlarmStatus));
    }

    /// <summary>
    /// New, Confirmed and HelpSent get localized text; any other status, None included, gives an
    /// empty string.
    /// </summary>
    public static string GetAlarmInfoColumnValue(AlarmStatus status)
    {
      switch (status)
      {
        case AlarmStatus.New:
          return Resources.AlarmNew;
        case AlarmStatus.Confirmed:
          return Resources.AlarmConfirmed;
        case AlarmStatus.HelpSent:
          return Resources.AlarmHelpSent;
        default:
          return string.Empty;
      }
    }

    /// <summary>
    /// A row with a HelpSentLoginId is HelpSent whatever LoginId holds; otherwise a null LoginId
    /// means New and a set one means Confirmed.
    /// </summary>
    public static AlarmStatus GetAlarmStatus(DataRow row)
    {
      if (row == null)
        return AlarmStatus.None;
      if (row["HelpSentLoginId"] != DBNull.Value)
        return AlarmStatus.HelpSent;
      return row["LoginId"] == DBNull.Value ? AlarmStatus.New : AlarmStatus.Confirmed;
    }

    /// <summary>
    /// Immutable bundle of everything one object's row needs. It holds the object's id, the object
    /// row, the message id and row, and readings by data source id. It also holds the optional
    /// tacho, iButton, RFID and module rows, and the key rows by key description. Each optional row
    /// is null when the object has none.
    /// </summary>
    public sealed class DataRowItem
    {
      private readonly int _objectId;
      private readonly DataRow _objectRow;
      private readonly long _messageId;
      private readonly DataRow _messageRow;
      private readonly IDictionary<int, double> _data;
      private readonly DataRow _tachoDataRow;
      private readonly DataRow _iButtonDataRow;
      private readonly DataRow _rfidDataRow;
      private readonly IDictionary<int, DataRow> _objectKeyRows;
      private readonly DataRow _moduleRow;

      public DataRowItem(
        int objectId,
        DataRow objectRow,
        long messageId,
        DataRow messageRow,
        IDictionary<int, double> data,
        DataRow tachoDataRow,
        DataRow iButtonDataRow,
        DataRow rfidDataRow,
        IDictionary<int, DataRow> objectKeyRows,
        DataRow moduleRow)
      {
        this._objectId = objectId;
        this._objectRow = objectRow;
        this._messageId = messageId;
        this._messageRow = messageRow;
        this._data = data;
        this._tachoDataRow = tachoDataRow;
        this._iButtonDataRow = iButtonDataRow;
        this._rfidDataRow = rfidDataRow;
        this._objectKeyRows = objectKeyRows;
        this._moduleRow = moduleRow;
      }

      public int ObjectId
      {
        get
        {
          return this._objectId;
        }
      }

      public DataRow ObjectRow
      {
        get
        {
          return this._objectRow;
        }
      }

      public long MessageId
      {
        get
        {
          return this._messageId;
        }
      }

      public DataRow MessageRow
      {
        get
        {
          return this._messageRow;
        }
      }

      public IDictionary<int, double> Data
      {
        get
        {
          return this._data;
        }
      }

      public DataRow TachoDataRow
      {
        get
        {
          return this._tachoDataRow;
        }
      }

      public DataRow IButtonDataRow
      {
        get
        {
          return this._iButtonDataRow;
        }
      }

      public DataRow RfidDataRow
      {
        get
        {
          return this._rfidDataRow;
        }
      }

      public IDictionary<int, DataRow> ObjectKeyRows
      {
        get
        {
          return this._objectKeyRows;
        }
      }

      public DataRow ModuleRow
      {
        get
        {
          return this._moduleRow;
        }
      }
    }

    /// <summary>
    /// Settings that decide which optional columns Create declares and how values are converted.
    /// Equality covers the measurement system and the four flags; the converter is left out since
    /// it is built from the measurement system alone.
    /// </summary>
    private sealed class Options : IEquatable<ObjectsDataSource.Options>
    {
      private readonly MeasurementSystem _measurementSystem;
      private readonly bool _showIButtons;
      private readonly bool _showRfid;
      private readonly bool _showTachographData;
      private readonly bool _showObjectFilter;
      private readonly DisplayUnitsConverter _converter;

      private Options(
        MeasurementSystem measurementSystem,
        bool showIButtons,
        bool showRfid,
        bool showTachographData,
        bool showObjectFilter)
      {
        this._measurementSystem = measurementSystem;
        this._showIButtons = showIButtons;
        this._showRfid = showRfid;
        this._showTachographData = showTachographData;
        this._showObjectFilter = showObjectFilter;
        // Built once per Options, so every column of a table shares the converter for the
        // measurement system in force when the table was created.
        this._converter = new DisplayUnitsConverter(this._measurementSystem);
      }

      /// <summary>
      /// Each of the iButton, RFID and tachograph flags needs its app setting on and the matching
      /// table in the DataSet; iButton and RFID also need the user right. The object filter depends
      /// only on the session's KeyDescription table having rows.
      /// </summary>
      public static ObjectsDataSource.Options CreateOptions(DataSet objectsDataSet)
      {
        DataSet generic = SessionData.ClientContext.Generic;
        MeasurementSystem measurementSystem = AppConfig.Default.MeasurementSystem;
        bool showIButtons = AppConfig.Default.ShowIButton && UserRights.GetInstance().CanUseIButton() && objectsDataSet.Tables.Contains("IBUTTONDATA");
        bool showRfid = AppConfig.Default.ShowRFID && UserRights.GetInstance().CanUseRfid() && objectsDataSet.Tables.Contains("RFID");
        bool showTachographData = AppConfig.Default.ShowTachographData && objectsDataSet.Tables.Contains("TACHODATA");
        bool showObjectFilter = generic.GetTable("KeyDescription").Any<DataRow>();
        return new ObjectsDataSource.Options(measurementSystem, showIButtons, showRfid, showTachographData, showObjectFilter);
      }

      public MeasurementSystem MeasurementSystem
      {
        get
        {
          return this._measurementSystem;
        }
      }

      public bool ShowIButtons
      {
        get
        {
          return this._showIButtons;
        }
      }

      public bool ShowRfid
      {
        get
        {
          return this._showRfid;
        }
      }

      public bool ShowTachographData
      {
        get
        {
          return this._showTachographData;
        }
      }

      public DisplayUnitsConverter Converter
      {
        get
        {
          return this._converter;
        }
      }

      public bool ShowObjectFilter
      {
        get
        {
          return this._showObjectFilter;
        }
      }

      public override bool Equals(object obj)
      {
        return this.Equals(obj as ObjectsDataSource.Options);
      }

      public bool Equals(ObjectsDataSource.Options other)
      {
        // The cast to object keeps this check from calling the overloaded == operator, which
        // itself calls Equals.
        if ((object) null == other)
          return false;
        if ((object) this == other)
          return true;
        return this._measurementSystem == other._measurementSystem && this._showIButtons.Equals(other._showIButtons) && (this._showRfid.Equals(other._showRfid) && this._showTachographData.Equals(other._showTachographData)) && this._showObjectFilter.Equals(other._showObjectFilter);
      }

      /// <summary>
      /// Multiplies by 397 and XORs in each compared field in turn, so Options that are equal by
      /// Equals also get equal hashes.
      /// </summary>
      public override int GetHashCode()
      {
        int hashCode = (int) this._measurementSystem;
        hashCode = hashCode * 397 ^ this._showIButtons.GetHashCode();
        hashCode = hashCode * 397 ^ this._showRfid.GetHashCode();
        hashCode = hashCode * 397 ^ this._showTachographData.GetHashCode();
        return hashCode * 397 ^ this._showObjectFilter.GetHashCode();
      }

      /// <summary>
      /// object.Equals handles nulls on either side and then calls the overridden Equals, so two
      /// nulls compare equal.
      /// </summary>
      public static bool operator ==(
        ObjectsDataSource.Options left,
        ObjectsDataSource.Options right)
      {
        return object.Equals(left, right);
      }

      public static bool operator !=(
        ObjectsDataSource.Options left,
        ObjectsDataSource.Options right)
      {
        return !object.Equals(left, right);
      }
    }

    /// <summary>
    /// Holds state shared by the column lambdas of one Create call: data sources per object, the
    /// display converter and the alarm map. The lambdas read these fields when a value is computed.
    /// </summary>
    private sealed class ContextColumnRegisterer
    {
      public ILookup<int, DataSource> dataSourceObjectMap;
      public DisplayUnitsConverter converter;
      public IDictionary<int, AlarmStatus> alarms;

      /// <summary>
      /// Unknown or missing speed becomes DBNull as the cell value. The display converts the speed
      /// through DisplayUnitsFromKm and shows at most two decimals: a converted 12.5 shows as
      /// "12.5" and 40 as "40". The UnknownSpeed value itself shows as the not-available text.
      /// </summary>
      public void RegisterSpeed(IDataColumnConfig<ObjectsDataSource.DataRowItem, int> c)
      {
        c.Constant();
        c.Value(x =>
        {
          DataRow messageRow = x.MessageRow;
          if (messageRow == null)
            return DBNull.Value;
          int? vectorSpeed = messageRow.Field<int?>("VectorSpeed");
          int speed = vectorSpeed ?? ObjectMessages.UnknownSpeed;
          return speed != ObjectMessages.UnknownSpeed ? speed : DBNull.Value;
        });
        c.Display<int>((_, x) => x == ObjectMessages.UnknownSpeed ? Resources.NotAvailable : this.converter.DisplayUnitsFromKm(x).ToString("0.##"));
        c.Display(Resources.NotAvailable);
      }

      public void RegisterEngineOn(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, bool> c)
      {
        c.Value(x => x.IsEngineOn(this.dataSourceObjectMap)).Hidden(false).Constant();
      }

      public void RegisterStatus(IDataColumnConfig<ObjectsDataSource.DataRowItem, ObjectState> c)
      {
        c.Value(x => x.GetStatus(this.dataSourceObjectMap)).Constant();
      }

      /// <summary>
      /// The overload is chosen by column type: this one feeds the AlarmStatus column, and the
      /// string one feeds the AlarmInfo column.
      /// </summary>
      public void Register(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, AlarmStatus> c)
      {
        c.Value(x => x.GetAlarmStatus(this.alarms)).Constant();
      }

      public void Register(IDataColumnConfig<ObjectsDataSource.DataRowItem, string> c)
      {
        c.Value(x => x.GetAlarmInfo(this.alarms)).Constant();
      }
    }

    /// <summary>
    /// Tachograph state columns read raw bytes from the tacho row. Each column's display casts its
    /// byte to the state enum and shows the text from that enum's TypeConverter, while the cell
    /// value stays the byte.
    /// </summary>
    private sealed class ObjectsDataSourceTachographColumnRegisterer
    {
      public ObjectsDataSource.ContextColumnRegisterer columnRegisterer;
      public TypeConverter driverWorkingTypeDescriptor;
      public TypeConverter timeRelatedStateTypeDescriptor;

      public void RegisterDriver1WorkingState(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, byte> c)
      {
        c.Caption(() => Resources.TachoDriver1WorkingState);
        c.Value(x => x.TachoDataRow.SelectValue("Driver1WorkingState"));
        c.Display<byte>((a, x) => this.driverWorkingTypeDescriptor.ConvertToString((TachoDriverWorkingState) x));
      }

      public void RegisterDriver1TimeRelatedState(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, byte> c)
      {
        c.Caption(() => Resources.TachoDriver1TimeRelatedState);
        c.Value(x => x.TachoDataRow.SelectValue("Driver1TimeRelatedState"));
        c.Display<byte>((a, x) => this.timeRelatedStateTypeDescriptor.ConvertToString((TachoDriverTimeRelatedState) x));
      }

      public void RegisterDriver2WorkingState(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, byte> c)
      {
        c.Caption(() => Resources.TachoDriver2WorkingState);
        c.Value(x => x.TachoDataRow.SelectValue("Driver2WorkingState"));
        c.Display<byte>((a, x) => this.driverWorkingTypeDescriptor.ConvertToString((TachoDriverWorkingState) x));
      }

      public void RegisterDriver2TimeRelatedState(
        IDataColumnConfig<ObjectsDataSource.DataRowItem, byte> c)
      {
        c.Caption(() => Resources.TachoDriver2TimeRelatedState);
        c.Value(x => x.TachoDataRow.SelectValue("Driver2TimeRelatedState"));
        c.Display<byte>((a, x) => this.timeRelatedStateTypeDescriptor.ConvertToString((TachoDriverTimeRelatedState) x));
      }
    }

    private sealed class ObjectsDataSourceFilterColumnRegisterer
    {
      public ObjectsDataSource.ContextColumnRegisterer columnRegisterer;
      public int id;
      public string name;

      /// <summary>
      /// Value is the Name of the object's key for this description; an object without such a key
      /// gets null through SelectValue. The caption joins the description name and the localized
      /// Name word.
      /// </summary>
      public void RegisterName(IDataColumnConfig<ObjectsDataSource.DataRowItem, string> c)
      {
        c.Caption(() => this.name + " - " + Resources.Name);
        c.Value(x =>
        {
          DataRow dataRow = x.ObjectKeyRows.GetValue<int, DataRow>(this.id, null);
          return dataRow.SelectValue("Name");
        });
        c.Hidden(true);
      }

      /// <summary>
      /// Same lookup as RegisterName, but reads the key's Code.
      /// </summary>
      public void RegisterCode(IDataColumnConfig<ObjectsDataSource.DataRowItem, string> c)
      {
        c.Caption(() => this.name + " - " + Resources.Code);
        c.Value(x =>
        {
          DataRow dataRow = x.ObjectKeyRows.GetValue<int, DataRow>(this.id, null);
          return dataRow.SelectValue("Code");
        });
        c.Hidden(true);
      }
    }

    /// <summary>
    /// One per data source name; maps each object to its source of that name, so a single column
    /// can show readings from different sources per object.
    /// </summary>
    private sealed class ObjectsDataSourceDataSourceColumnRegisterer
    {
      public ObjectsDataSource.ContextColumnRegisterer columnRegisterer;
      public string dataSourceName;
      public Dictionary<int, DataSource> dataSourcesByObject;

      public void Register(IDataColumnConfig<ObjectsDataSource.DataRowItem, double> c)
      {
        c.Caption(this.dataSourceName);
        // Gives DBNull when the object has no source of this name, has no reading in its message,
        // or the reading is NaN. A reading that IsValid rejects gives null.
        c.Value(x =>
        {
          DataSource dataSource;
          if (!this.dataSourcesByObject.TryGetValue(x.ObjectId, out dataSource))
            return DBNull.Value;
          double reading;
          if (!x.Data.TryGetValue(dataSource.Id, out reading) || reading.IsNaN())
            return DBNull.Value;
          return dataSource.IsValid(reading) ? reading : null;
        });
        // The display reads the ObjectId column of the table row to find the object's source, then
        // formats the value through that source with the shared converter; an object without a
        // source gets null text.
        c.Display<double>((dataRow, value) =>
        {
          int key = dataRow.Field<int>("ObjectId");
          DataSource dataSource;
          return !this.dataSourcesByObject.TryGetValue(key, out dataSource) ? null : dataSource.FormatValue(value, this.columnRegisterer.converter);
        });
      }
    }
  }
}
